/*
 * Describes one CSV source column by its header name and the kind of data it holds.
 */
using System;
using System.Data.SqlClient;
using System.Windows.Forms;

namespace LorriZa
{
    public class SourceField : ICloneable
    {
        public string Name { get; set; }
        public SourceFieldTypes Type { get; set; }

        public object Clone()
        {
            return MemberwiseClone();
        }

        public SourceField(string Name_, SourceFieldTypes Type_)
        {
            Name = Name_;
            Type = Type_;
        }

        /// <summary>
        /// Reads the type from saved text in the form FieldMap.GetCsvString writes it, for example
        /// "AttachmentFilePaths", matching without regard to case.
        /// </summary>
        public SourceField(string Name_, string TypeString)
        {
            Name = Name_;
            SourceFieldTypes SourceType = SourceFieldTypes.Any;
            Enum.TryParse(TypeString, true, out SourceType);
            Type = SourceType;
        }
    }
}
