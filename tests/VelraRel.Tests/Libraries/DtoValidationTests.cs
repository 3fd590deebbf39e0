/*
 * Checks the validation rules of StockReceiptDto and CashDisbursementDetailDto through small form
 * subclasses. The tests read HasErrors and the per-property GetErrors after a full validation,
 * then set valid values and validate again.
 */
using VelraRel.Shared.Dto;

namespace VelraRel.Tests.Libraries;

public class DtoValidationTests
{
    // ValidateAllProperties is protected: a view model calls it from inside, as these do.
    public sealed class StockReceiptForm : StockReceiptDto
    {
        public void Validate() => ValidateAllProperties();
    }

    public sealed class DisbursementLineForm : CashDisbursementDetailDto
    {
        public void Validate() => ValidateAllProperties();
    }

    [Fact]
    public void A_stock_receipt_reports_each_broken_rule_and_clears_them_once_mended()
    {
        // An empty transaction number, supplier 0 and amount 0 each break one rule.
        var receipt = new StockReceiptForm { TransactionNumber = "", SupplierId = 0, InvoiceAmount = 0m };
        receipt.Validate();

        Assert.True(receipt.HasErrors);
        Assert.Contains(receipt.GetErrors(nameof(StockReceiptDto.TransactionNumber)), e => e.ErrorMessage!.Contains("is required"));
        Assert.Contains(receipt.GetErrors(nameof(StockReceiptDto.SupplierId)), e => e.ErrorMessage == "Supplier is a mandatory field");
        Assert.Contains(receipt.GetErrors(nameof(StockReceiptDto.InvoiceAmount)), e => e.ErrorMessage == "A amount above 0 is required");
        // InvoiceNumber is left unset and is expected to carry no error.
        Assert.Empty(receipt.GetErrors(nameof(StockReceiptDto.InvoiceNumber)));

        receipt.TransactionNumber = "INV-100";
        receipt.SupplierId = 7;
        receipt.InvoiceAmount = 125.50m;
        // Validate runs again after the values change, and all earlier errors are expected to be
        // gone.
        receipt.Validate();
        Assert.False(receipt.HasErrors);
    }

    [Fact]
    public void A_disbursement_line_needs_a_category()
    {
        // A new line has no category set, and Assert.Single requires exactly one error on that
        // property.
        var line = new DisbursementLineForm();
        line.Validate();
        Assert.Equal("Please select a category", Assert.Single(line.GetErrors(nameof(CashDisbursementDetailDto.DisbursementCategoryId))).ErrorMessage);

        line.DisbursementCategoryId = 3;
        line.Validate();
        Assert.False(line.HasErrors);
    }
}
