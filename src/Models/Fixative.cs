/*
 * Holds the full record for one fixative product: its use, handling, chemical and safety
 * properties, cost, coverage and timestamps. It links to its supplier by vendorID and by a Vendor
 * object.
 */
namespace FixativeFront.Models
{
    public class Fixative
    {
        public string productName { get; set; }
        public string productUse { get; set; }
        public int productID { get; set; }
        public string instructions { get; set; }
        public string combustion { get; set; }
        public string cost { get; set; }
        public string coverage { get; set; }
        public string advantages { get; set; }
        public string previousUse { get; set; }
        public string productUrl { get; set; }
        public int vendorID { get; set; }
        /// <summary>
        /// Measured values such as pH, specific gravity and viscosity are kept as plain strings, so
        /// nothing here parses or checks their units or ranges.
        /// </summary>
        public string pH { get; set; }
        public string ingredients { get; set; }
        public string sg { get; set; }
        public string viscosity { get; set; }
        public string solubilityInWater { get; set; }
        public string volatilePercentage { get; set; }
        public string incompatibility { get; set; }
        public string conditionsToAvoid { get; set; }
        public string hazardousDecomposition { get; set; }
        public string HMISRating { get; set; }
        public string thickness { get; set; }
        public string density { get; set; }
        public string shelfLife { get; set; }
        public string flashPoint { get; set; }
        public string comments { get; set; }
        public string createdOn { get; set; }
        public string updatedOn { get; set; }

        /// <summary>
        /// Unlike the other members, this is a public field, not a property. The constructor does
        /// not set it, so it stays null until a caller assigns it, and nothing here keeps it in
        /// step with vendorID.
        /// </summary>
        public Vendor vendor;

        public Fixative() { }

    }
}
