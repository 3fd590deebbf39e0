/*
 * Row of a factory purchases report; the required members force every initializer to set the date,
 * supplier and invoice, while both costs default to zero.
 */
namespace VelraRel.Shared.Dto.Reports
{
    public class FactoryPurchasesDto
    {
        public required DateTimeOffset Date { get; set; }

        public required string Supplier { get; set; }

        public required string Invoice { get; set; }

        public decimal ExclCost { get; set; }

        public decimal InclCost { get; set; }
    }
}
