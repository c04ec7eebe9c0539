/*
 * Holds a short form of a fixative product: just its ID, name and use. Its text form is the
 * product name.
 */
namespace FixativeFront.Models
{
    public class FixativePreview
    {
        public string productName { get; set; }
        public string productUse { get; set; }
        public int productID { get; set; }

        public FixativePreview() { }

        public FixativePreview(int id, string productName, string productUse)
        {
            productID = id;
            this.productName = productName;
            this.productUse = productUse;
        }


        /// <summary>
        /// Any text rendering shows only the product name, so two previews with the same name look
        /// the same.
        /// </summary>
        public override string ToString()
        {
            return productName;
        }



    }
}
