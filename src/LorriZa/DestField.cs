using System;
using System.Data.SqlClient;
using System.Windows.Forms;

namespace LorriZa
{
    /// <summary>
    /// A destination table column as read from INFORMATION_SCHEMA, with a type parsed from its
    /// name.
    /// </summary>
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
        /// Unrecognised type names leave Variant only on success paths: Enum.TryParse sets the out
        /// value to default (BigInt) when it fails.
        /// </summary>
        public DestField(string Name_, string TypeString, int MaxLength_)
        {
            Name = Name_;
            System.Data.SqlDbType SqlType = System.Data.SqlDbType.Variant;
            Enum.TryParse(TypeString, true, out SqlType);
            Type = SqlType;
            MaxLength = MaxLength_;
        }

        /// <summary>
        /// Used when reading a saved map CSV; an unparsable length becomes 0 because TryParse
        /// overwrites the -1.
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
