// Sets variables for Vendors
namespace FixativeFront.Models
{
    /// <summary>
    /// Plain data holder for a vendor's contact, location, description and expertise details.
    /// Fixative refers to a vendor by its vendorID.
    /// </summary>
    public class Vendor
    {
        public int vendorID { get; set; }
        public string vendorName { get; set; }
        public string vendorAddress { get; set; }
        public string vendorAddress1 { get; set; }
        public string vendorCity { get; set; }
        public string vendorState { get; set; }
        public string vendorCountry { get; set; }
        public string vendorPhone { get; set; }
        public string vendorPhone800 { get; set; }
        public string vendorFax { get; set; }
        public string vendorEmail { get; set; }
        public string vendorWebsite { get; set; }
        public string vendorComments { get; set; }
        public string vendorDescription { get; set; }
        public string areaOfExpertise { get; set; }
        public string additionalExpertise { get; set; }
        /// <summary>
        /// Stored as an int rather than a bool. Nothing here limits it to particular values or
        /// reads its meaning.
        /// </summary>
        public int vendorActive { get; set; }


        public Vendor() { }
    }
}
