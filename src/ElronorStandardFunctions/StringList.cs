using System.Collections.Generic;

namespace ElronorStandardFunctions
{
    /// <summary>
    /// A list of strings, such as the column headers of a CSV file.
    /// </summary>
    public class StringList : List<string>
    {
        /// <summary>
        /// Index of the first exact (case-sensitive) match, or -1.
        /// </summary>
        public int FindIndex(string Value)
        {
            return IndexOf(Value);
        }
    }
}
