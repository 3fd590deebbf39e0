/*
 * Holds a product category with its division, category type and flags for serial number
 * validation, testing and use of make; its only constructor takes the composite value, so every
 * instance starts with Composite set.
 */
using System.ComponentModel.DataAnnotations.Schema;



namespace VelraRel.Model
{
    [NotMapped]
    public class VwProductCategorySecond
    {
        public VwProductCategorySecond(string composite)
        {

            Composite = composite;
        }
         public long ProductCategoryId { get; set; }
        public string Division { get; set; }

        /// <summary>
        /// Mapped to camelCase column names, unlike the snake_case used elsewhere.
        /// </summary>
        [Column("divisionId")]
        public long DivisionId { get; set; }


        [Column("catType")]
        public string CatType { get; set; }

        public string Category { get; set; }
        public string Composite { get; set; }

        public bool ValidateSerialNumber { get; set; }

        public bool TestingRequired { get; set; }
        public bool UseMake { get; set; }
    }
}
