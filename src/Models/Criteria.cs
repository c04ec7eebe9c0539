/*
 * Holds a named criterion with an integer ID and an optional linked list of sub-criteria. It
 * offers Java-style getter and setter methods next to its auto-properties, and its text form is
 * its name.
 */
using System.Collections.Generic;

namespace FixativeFront.Models
{
    public class Criteria
    {
        public int criteriaID { get; set; }
        public string criteriaName { get; set; }
        /// <summary>
        /// Neither constructor sets this list, so it stays null until a caller assigns it.
        /// </summary>
        public LinkedList<SubCriteria> subCriteria { get; set; }


        public Criteria() { }

        public Criteria(int id, string name)
        {
            criteriaID = id;
            criteriaName = name;
        }

        public void setName(string name)
        {
            criteriaName = name;
        }

        public void setId(int id)
        {
            criteriaID = id;
        }

        public int getId()
        {
            return criteriaID;
        }


        /// <summary>
        /// Any text rendering of a Criteria shows only its name, not its ID or sub-criteria.
        /// </summary>
        public override string ToString()
        {
            return criteriaName;
        }
    }
}
