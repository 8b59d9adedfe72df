/*
 * A list of destination columns with lookup and sorting by column name.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Windows.Forms;

namespace LorriZa
{
    public class DestFieldList : List<DestField>
    {
        /// <summary>
        /// Compares names exactly, case included, and returns the first match or null.
        /// </summary>
        public DestField GetByFieldname(string Fieldname)
        {
            foreach (DestField f in this)
            {
                if (f.Name == Fieldname)
                {
                    return f;
                }
            }
            return null;
        }

        public void SortByName()
        {
            Sort((f1, f2) => f1.Name.CompareTo(f2.Name));
        }
    }
}
