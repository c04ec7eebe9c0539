/*
 * Holds one option under a criterion, with an integer ID and a name. Its text form is the name.
 */
namespace FixativeFront.Models
{
    public class SubCriteria
    {
        public string subCriteriaName { get; set; }
        public int subCriteriaID { get; set; }

        public SubCriteria() { }

        public SubCriteria(int id, string name)
        {
            subCriteriaID = id;
            subCriteriaName = name;
        }

        /// <summary>
        /// A single option counts as one.
        /// </summary>
        public int Count()
        {
            return 1;
        }

        /// <summary>
        /// Returns the name unchanged, so a SubCriteria with no name gives null.
        /// </summary>
        public override string ToString()
        {
            return subCriteriaName;
        }

    }
}
