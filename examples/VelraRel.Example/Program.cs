// A short tour of the libraries: customer ID validation, exception handling, DTO validation and a cash-up variance.
using System.ComponentModel.DataAnnotations;
using Microsoft.Extensions.Logging;
using VelraRel.Model;
using VelraRel.Shared.Dto;
using VelraRel.Shared.Dto.Reports;
using VelraRel.Shared.Helpers;

// Each customer is validated through System.ComponentModel validation of Customer, so whatever
// rules Customer declares for the identity type and ID number decide what is printed.
foreach (var customer in new[]
{
    new Customer { FirstName = "Thabo", CustomerIdentityType = IdentityType.SouthAfricanId, IdNumber = "8001015009087" },
    new Customer { FirstName = "Lindiwe", CustomerIdentityType = IdentityType.SouthAfricanId, IdNumber = "8002305009084" },
})
{
    var errors = new List<ValidationResult>();
    // validateAllProperties: true makes every validation attribute run, not only Required; a false
    // result comes with at least one entry in the list, so errors.First() is reached only on the
    // failing branch.
    var valid = Validator.TryValidateObject(customer, new ValidationContext(customer), errors, validateAllProperties: true);
    Console.WriteLine($"Customer {customer.FirstName} ({customer.IdNumber}): {(valid ? "valid" : errors.First().ErrorMessage)}");
}

// The using declaration disposes the factory at program end, which lets the console logger finish
// writing its queued lines.
using var loggerFactory = LoggerFactory.Create(builder => builder.AddSimpleConsole(o => o.SingleLine = true));
var exceptionHandler = new ExceptionHandlingService(loggerFactory.CreateLogger<ExceptionHandlingService>());
var handled = await exceptionHandler.HandleGeneralExceptionAsync(new ArgumentNullException("stockItem"), "Example", "Main");
Console.WriteLine($"Handled exception ({handled.ExResponseType}): {handled.SterilizedMessage}");

var receipt = new StockReceiptForm { SupplierId = 0, InvoiceAmount = 250m };
receipt.Validate();
Console.WriteLine($"Stock receipt has errors: {receipt.HasErrors}; {string.Join("; ", receipt.GetErrors().Select(e => e.ErrorMessage))}");

var cashUp = new MainCashUpReportDto { SafeTheoreticalCash = 5000m, SafeActualCashOnHand = 4950m, RetailSystemCountCash = 2000m, RetailActualCash = 2010m };
Console.WriteLine($"Cash-up cash variance: {cashUp.CashVariance:0.00} (safe {cashUp.SafeCashVariance:0.00}, retail {cashUp.RetailCashVariance:0.00})");

/// <summary>A stock receipt form that validates itself, as the app's view models do.</summary>
public sealed class StockReceiptForm : StockReceiptDto
{
    /// <summary>
    /// Wraps the inherited ValidateAllProperties so the example can run validation on a receipt
    /// before reading HasErrors and GetErrors.
    /// </summary>
    public void Validate() => ValidateAllProperties();
}
