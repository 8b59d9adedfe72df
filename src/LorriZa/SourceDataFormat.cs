/*
 * Pairs a source data format type with its display name for a combo box; ToString returns the name
 * and Clone returns a shallow copy.
 */
using System;
using System.Windows.Forms;

namespace LorriZa
{
    public class SourceDataFormat : ICloneable
    {
        public SourceDataFormatType Format;

        public object Clone()
        {
            return MemberwiseClone();
        }

        public string Name = "";

        public SourceDataFormat(string Name_, SourceDataFormatType Format_)
        {
            Name = Name_;
            Format = Format_;
        }

        public override string ToString()
        {
            return Name;
        }
    }
}
