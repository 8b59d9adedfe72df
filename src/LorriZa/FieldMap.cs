/*
 * Links one CSV source column to one destination table column and classifies the pair. GetMapType
 * marks attachment pairs: a source of file paths, file names or attachment source-field names
 * mapped to a text column, or file paths mapped to varbinary. Those pairs become expandable, which
 * FieldMapList and ExportManager use to split multi-value cells and, for varbinary, to load file
 * contents. SourceIndex and MapIndex stay -1 until FieldMapList.Initialize fills them for an
 * export. GetCsvString writes the five-column row that the string-array constructor reads back.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;
using System.IO;

namespace LorriZa
{
    public class FieldMap : ICloneable
    {
        public SourceField sourceField;

        public DestField destField;

        public string SqlFieldname
        {
            get
            {
                return destField.Name;
            }
        }

        public System.Data.SqlDbType SqlFieldType
        {
            get
            {
                return destField.Type;
            }
        }

        public int SqlFieldMaxLength
        {
            get
            {
                return destField.MaxLength;
            }
        }

        public string SourceFieldname
        {
            get
            {
                return sourceField.Name;
            }
        }

        /// <summary>
        /// Stores copies of both fields, so later edits to the source or destination lists leave
        /// this map unchanged.
        /// </summary>
        public FieldMap(SourceField sourceField_, DestField destField_)
        {
            sourceField = (SourceField)sourceField_.Clone();
            destField = (DestField)destField_.Clone();
            InitializeProperies();
        }

        /// <summary>
        /// Reads one saved row in GetCsvString's order: source name, source type, destination name,
        /// destination type, destination length. A row of any other length leaves both fields null.
        /// </summary>
        public FieldMap(string[] ValueStrings)
        {
            if (ValueStrings.Length != 5)
            {
                return;
            }
            sourceField = new SourceField(ValueStrings[0], ValueStrings[1]);
            destField = new DestField(ValueStrings[2], ValueStrings[3], ValueStrings[4]);
            InitializeProperies();
        }

        /// <summary>
        /// Set by InitializeProperies from GetMapType; None means the value is copied as it is.
        /// </summary>
        public SpecialTypes SpecialType = SpecialTypes.None;

        public bool IsAttachmentRelated;

        public bool IsExpandable;

        /// <summary>
        /// Position of the source column in the CSV header row; -1 until FieldMapList.Initialize
        /// finds it.
        /// </summary>
        public int SourceIndex = -1;

        public int MapIndex = -1;

        /// <summary>
        /// Text of the latest GetMapType problem; cleared each time GetMapType runs.
        /// </summary>
        public string MapError = "";

        /// <summary>
        /// The pieces of the current row's value split by the multi-value delimiter, refilled for
        /// each row by FieldMapList.GetExpandedValues.
        /// </summary>
        public string[] ExpandedValues;

        /// <summary>
        /// Shallow copy: the clone shares sourceField, destField and the ExpandedValues array with
        /// this map.
        /// </summary>
        public object Clone()
        {
            return MemberwiseClone();
        }

        /// <summary>
        /// Runs in both constructors and again in FieldMapList.Initialize, so a map is reclassified
        /// before each export; the four attachment types set both flags to true.
        /// </summary>
        public void InitializeProperies()
        {
            SpecialType = GetMapType();
            switch (SpecialType)
            {
                case SpecialTypes.File:
                case SpecialTypes.FileName:
                case SpecialTypes.FilePath:
                case SpecialTypes.FileSourceField:
                    IsExpandable = true;
                    IsAttachmentRelated = true;
                    break;
            }
        }
        
        public SpecialTypes GetMapType()
        {
            MapError = "";
            SpecialTypes MapType = SpecialTypes.None;

            if (this.sourceField == null || this.destField == null)
            {
                MapType = SpecialTypes.Invalid;
                MapError = "Mapping Error no source or destition fields defined";
            }

            // Example: an AttachmentFilePaths source with a VarBinary destination gives File,
            // which loads the file's bytes; the same source with NVarChar gives FilePath, which
            // stores the path text.
            switch (sourceField.Type)
            {
                case SourceFieldTypes.AttachmentFilePaths:
                    switch (destField.Type)
                    {
                        case SqlDbType.NChar:
                        case SqlDbType.NText:
                        case SqlDbType.NVarChar:
                        case SqlDbType.Text:
                        case SqlDbType.VarChar:
                            MapType = SpecialTypes.FilePath;
                            break;
                        case SqlDbType.VarBinary:
                            MapType = SpecialTypes.File;
                            break;
                        default:
                            MapType = SpecialTypes.Unsuported;
                            MapError = "Mapping AttachmentFilePaths to SQL data type " + destField.Type.ToString() + " is not supported";
                            break;
                    }
                    break;
                case SourceFieldTypes.AttachmentFileNames:
                    switch (destField.Type)
                    {
                        case SqlDbType.NChar:
                        case SqlDbType.NText:
                        case SqlDbType.NVarChar:
                        case SqlDbType.Text:
                        case SqlDbType.VarChar:
                            MapType = SpecialTypes.FileName;
                            break;
                        case SqlDbType.VarBinary:
                            MapType = SpecialTypes.Unsuported;
                            MapError = "Mapping AttachmentFileNames to SQL data type  " + destField.Type.ToString() + " is not supported. Use AttachmentFilePaths instead";
                            break;
                        default:
                            MapType = SpecialTypes.Unsuported;
                            MapError = "Mapping AttachmentFileNames to SQL data type " + destField.Type.ToString() + " is not supported";
                            break;
                    }
                    break;
                case SourceFieldTypes.AttachmentSourceFieldNames:
                    switch (destField.Type)
                    {
                        case SqlDbType.NChar:
                        case SqlDbType.NText:
                        case SqlDbType.NVarChar:
                        case SqlDbType.Text:
                        case SqlDbType.VarChar:
                            MapType = SpecialTypes.FileSourceField;
                            break;
                        case SqlDbType.VarBinary:
                            MapType = SpecialTypes.Unsuported;
                            MapError = "Mapping AttachmentSourceFieldNames to SQL data type " + destField.Type.ToString() + " is not supported. Use AttachmentFilePaths instead";
                            break;
                        default:
                            MapType = SpecialTypes.Unsuported;
                            MapError = "Mapping AttachmentSourceFieldNames to SQL data type " + destField.Type.ToString() + " is not supported";
                            break;
                    }
                    break;
                // Ordinary source types give None whatever the destination type is.
                default:
                    MapType = SpecialTypes.None;
                    break;
            }
            return MapType;
        }

        /// <summary>
        /// Writes the five values in the order the string-array constructor reads them, with type
        /// names from the enums' ToString, for example "Any" or "NVarChar".
        /// </summary>
        public string GetCsvString()
        {
            return sourceField.Name + ","
                + sourceField.Type.ToString() + ","
                + destField.Name + ","
                + destField.Type.ToString() + ","
                + destField.MaxLength.ToString();
        }
    }
}
