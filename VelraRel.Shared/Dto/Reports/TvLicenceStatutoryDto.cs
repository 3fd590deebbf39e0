/*
 * Row of a TV licence statutory report that pairs a sold product and its stock code with the
 * buyer's identity, address, contacts, licence details and sales transaction; none of the strings
 * is initialized, so each stays null until set.
 */
namespace VelraRel.Shared.Dto.Reports
{
    public class TvLicenceStatutoryDto
    {
        public DateTime ReportDate { get; set; }

        public string Product { get; set; }

        public string StockCode { get; set; }

        public string Customer { get; set; }

        public string IdNumber { get; set; }

        public string CustomerAddress { get; set; }

        public string CustomerTvLicence { get; set; }

        public string SalesTransaction { get; set; }

        public string CustomerContacts { get; set; }

        public string TvLicenceReference { get; set; }
    }
}
