/*
 * Describes one column of the destination SQL table: its name, its SqlDbType and its maximum
 * length. One constructor takes the values read from the database schema, and the other takes the
 * text of a saved field-map row.
 */
using System;
using System.Data.SqlClient;
using System.Windows.Forms;

namespace LorriZa
{
    public class DestField : ICloneable
    {
        public string Name { get; set; }
        public System.Data.SqlDbType Type { get; set; }
        public int MaxLength { get; set; }

        public object Clone()
        {
            return MemberwiseClone();
        }

        /// <summary>
        /// The schema's "numeric" is SQL Server's other name for decimal; other type names that are
        /// not SqlDbType members, such as sql_variant, give Variant.
        /// </summary>
        public DestField(string Name_, string TypeString, int MaxLength_)
        {
            Name = Name_;
            System.Data.SqlDbType SqlType = System.Data.SqlDbType.Variant;
            // The parse ignores case, so "nvarchar" from the schema becomes NVarChar.
            if (!Enum.TryParse(TypeString, true, out SqlType))
            {
                SqlType = String.Equals(TypeString, "numeric", StringComparison.OrdinalIgnoreCase) ? System.Data.SqlDbType.Decimal : System.Data.SqlDbType.Variant;
            }
            Type = SqlType;
            MaxLength = MaxLength_;
        }

        /// <summary>
        /// Takes the type and length as text, in the form FieldMap.GetCsvString writes them, for
        /// example "NVarChar" and "50"; the type name is matched without regard to case.
        /// </summary>
        public DestField(string Name_, string TypeString, string MaxLengthString)
        {
            Name = Name_;
            System.Data.SqlDbType SqlType = System.Data.SqlDbType.Variant;
            Enum.TryParse(TypeString, true, out SqlType);
            Type = SqlType;
            int MaxLength_ = -1;
            Int32.TryParse(MaxLengthString, out MaxLength_);
            MaxLength = MaxLength_;
        }
    }
}
