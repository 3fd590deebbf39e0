/*
 * Flattens one buyshop transaction into a row for a daily listing: identifiers, customer contact
 * details, maturity date, the type and status enums from the model, and the money figures such as
 * capital, fees, interest and payout. It holds no logic; every value is filled by whoever builds
 * the row.
 */
using VelraRel.Model;

namespace VelraRel.Shared.Dto
{
    public class BuyshopDailyTransactionsDto
    {
        public long BuyshopTransactionId { get; set; }

        public DateTimeOffset Created { get; set; }

        public string? TransactionNumber { get; set; }

        /// <summary>
        /// The null! initialiser only silences the nullable warning, so the creator must assign
        /// Customer, CellNumber and Telephone or they stay null.
        /// </summary>
        public string Customer { get; set; } = null!;

        public DateOnly MaturityDate { get; set; }

        public BuyshopTransType BuyshopTransTypeId { get; set; }

        public decimal Capital { get; set; }

        public decimal DiscountedServiceFee { get; set; }

        public decimal DiscountOnFee { get; set; }

        public decimal InitiationFee { get; set; }

        public decimal Interest { get; set; }

        public decimal MaxFeeOnLoan { get; set; }

        public decimal SecuredAmount { get; set; }

        public decimal ServiceFeeTotal { get; set; }

        public decimal TotalCoc { get; set; }

        public decimal CustomerPayout { get; set; }

        public bool InitiationFeePaid { get; set; }

        public string CellNumber { get; set; } = null!;

        public string Telephone { get; set; } = null!;

        public BuyshopTransStatus BuyshopTransStatusId { get; set; }
    }
}
