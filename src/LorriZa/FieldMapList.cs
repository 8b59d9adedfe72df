/*
 * Holds the field maps the user builds and prepares them for export. Maps are added through
 * Append, which keeps destination names unique, and the list can be saved to and loaded from a
 * five-column CSV file. Before an export, Initialize resolves each map's CSV column and parameter
 * index and splits the maps into ExpandableMaps and NonExpandableMaps; CreateInsertSqlCommand then
 * builds one INSERT whose @pN parameters follow the same list order. For each row,
 * GetExpandedValues splits multi-value attachment cells and SetValues fills the parameters and
 * runs the insert. Sorting changes positions, so Initialize must run after any re-sort.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Text;
using System.Windows.Forms;
using System.IO;

namespace LorriZa
{
    public class FieldMapList : List<FieldMap>
    {
        public string LastError = "";

        /// <summary>
        /// Set by Initialize when any map is expandable; ExportSourceRecord then splits values
        /// before inserting.
        /// </summary>
        public bool HasExpandable;

        public bool HasAttachmentRelated;

        public bool HasAttachment;

        public FieldMapList ExpandableMaps;

        public FieldMapList NonExpandableMaps;

        /// <summary>
        /// The largest number of pieces that any expandable map's value split into for the current
        /// row.
        /// </summary>
        public int ExpandedItemCount;

        private enum SortOrders
        {
            SourceFieldname,
            DestFieldname,
            DestFieldType
        }

        /// <summary>
        /// Append re-sorts by this order after each add; it starts as DestFieldname.
        /// </summary>
        private SortOrders SortOrder = SortOrders.DestFieldname;

        /// <summary>
        /// Copies each map with FieldMap.Clone, so the new list's maps share their SourceField,
        /// DestField and ExpandedValues with the originals. The flags and the ExpandableMaps and
        /// NonExpandableMaps lists are not copied.
        /// </summary>
        public FieldMapList Clone()
        {
            FieldMapList Clone = new FieldMapList();
            foreach (FieldMap M in this)
            {
                FieldMap C = (FieldMap)M.Clone();
                Clone.Add(C);
            }
            return Clone;
        }

        /// <summary>
        /// Splits each expandable map's value at its SourceIndex by the delimiter, keeping empty
        /// pieces, and records the largest piece count. Example: "a;;b" gives three pieces, "a", ""
        /// and "b", and an empty cell gives one empty piece. Needs Initialize first for
        /// ExpandableMaps and SourceIndex; returns true in every case.
        /// </summary>
        public bool GetExpandedValues(string[] ValueStrings, string MultiValueDelimeter)
        {
            this.ExpandedItemCount = 0;
            if (ExpandableMaps != null)
            {
                foreach (FieldMap m in ExpandableMaps)
                {
                    m.ExpandedValues = ValueStrings[m.SourceIndex].Split(new string[] { MultiValueDelimeter }, StringSplitOptions.None);
                    if (m.ExpandedValues.Length > ExpandedItemCount)
                    {
                        ExpandedItemCount = m.ExpandedValues.Length;
                    }
                }
            }
            return true;
        }

        /// <summary>
        /// True only when every map's destination name is a column in DestFields, compared
        /// case-sensitively; an empty map list passes.
        /// </summary>
        public bool ValidateMapInDestFields(DestFieldList DestFields)
        {
            foreach (FieldMap FieldMap in this)
            {
                if (DestFields.GetByFieldname(FieldMap.SqlFieldname) == null)
                {
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// Replaces the list's contents with the maps in a saved file. The file must have exactly
        /// five columns and a first header of "SourceFieldname", as SaveToCsvFile writes it; an
        /// exception shows a message box and returns false. Loaded maps can be checked against a
        /// table with ValidateMapInDestFields.
        /// </summary>
        public bool GetFromCsvFile(string CsvFilePath)
        {
            bool Success = false;
            ElronorStandardFunctions.CsvFile SourceFile = null;

            try
            {
                // Cleared first, so a failed load leaves the list empty or holding only the rows
                // read before the failure.
                this.Clear();
                SourceFile = new ElronorStandardFunctions.CsvFile();

                if (!SourceFile.OpenFile(CsvFilePath))
                {
                    LastError = SourceFile.LastError;
                    // Nothing was opened, so this exit skips CloseFiles.
                    return false;
                }

                if (!SourceFile.GetColumnHeaders())
                {
                    LastError = SourceFile.LastError;
                    goto CloseFiles;
                }

                if (SourceFile.ColumnCount != 5)
                {
                    LastError = "Csv is not a valid FieldMap Csv file";
                    goto CloseFiles;
                }

                if (SourceFile.ColumnHeaders[0] != "SourceFieldname")
                {
                    LastError = "Csv is not a valid FieldMap Csv file";
                    goto CloseFiles;
                }

                string[] ValueStrings = new string[SourceFile.ColumnCount];

                while (SourceFile.GetNextRecordColumnValues(ref ValueStrings))
                {
                    FieldMap Map = new FieldMap(ValueStrings);
                    Add(Map);
                }
                Success = true;
            }
            catch (Exception e)
            {
                MessageBox.Show("Can not get Field Maps. Error: " + e.Message);
            }

        CloseFiles:

            if (SourceFile != null)
            {
                SourceFile.CloseFile();
            }

            return Success;
        }

        /// <summary>
        /// Overwrites any existing file; the header row has the five columns that GetFromCsvFile
        /// checks by count and by first name.
        /// </summary>
        public bool SaveToCsvFile(string CsvFilePath)
        {
            bool Success = false;
            try
            {
                using (StreamWriter Writer = new StreamWriter(CsvFilePath))
                {
                    Writer.Write("SourceFieldname,SourceFiledType,DestFieldname,DestFieldType,DestMaxLength");
                    Writer.WriteLine("");

                    foreach (FieldMap FieldMap in this)
                    {
                        Writer.Write(FieldMap.GetCsvString());
                        Writer.WriteLine("");
                    }
                }
                Success = true;
            }
            catch (Exception e)
            {
                MessageBox.Show("Save not save Field Map File Error: " + e.Message);
            }
            return Success;
        }

        /// <summary>
        /// Sets the parameter at each map's MapIndex from the value at its SourceIndex, then runs
        /// the insert once. A file-path map into varbinary sends the file's bytes, or SQL NULL when
        /// no file exists at that path. Other values go as text and are converted to the
        /// parameter's SqlDbType when the command runs, and a value that can't be converted throws.
        /// Errors from the file read or the insert propagate; otherwise the method returns true.
        /// </summary>
        public bool SetValues(string[] ValueStrings, SqlCommand Command)
        {
            foreach (FieldMap Map in this)
            {
                if (Map.SourceIndex > -1)
                {
                    if ((Map.sourceField.Type == SourceFieldTypes.AttachmentFilePaths)
                    && (Map.destField.Type == SqlDbType.VarBinary))
                    {
                        string FullFilename = ValueStrings[Map.SourceIndex];
                        if (File.Exists(FullFilename))
                        {
                            byte[] FileBytes = File.ReadAllBytes(FullFilename);
                            Command.Parameters[Map.MapIndex].Value = FileBytes;
                        }
                        else
                        {
                            Command.Parameters[Map.MapIndex].Value = System.Data.SqlTypes.SqlBinary.Null;
                        }
                    }
                    else
                    {
                        Command.Parameters[Map.MapIndex].Value = ValueStrings[Map.SourceIndex];
                    }
                }
                else
                {
                    MessageBox.Show("Map.SourceIndex <= -1");
                }
            }
            Command.ExecuteNonQuery();
            return true;
        }

        /// <summary>
        /// Copies the selected rows' bound maps first, then removes each by destination name, which
        /// Append keeps unique; returns true if any map was removed.
        /// </summary>
        public bool RemoveSelected(DataGridViewSelectedRowCollection SelectedRowColl)
        {
            bool Removed = false;

            FieldMapList SelectedMaps = new FieldMapList();

            foreach (DataGridViewRow r in SelectedRowColl)
            {
                SelectedMaps.Add((FieldMap)r.DataBoundItem);
            }
            foreach (FieldMap FieldMap in SelectedMaps)
            {
                int Index = GetIndexByDestFieldName(FieldMap.destField.Name);
                if (Index > -1)
                {
                    this.RemoveAt(Index);
                    Removed = true;
                }
            }
            return Removed;
        }

        /// <summary>
        /// Index of the first map whose destination name matches exactly, or -1.
        /// </summary>
        public int GetIndexByDestFieldName(string DestFieldname)
        {
            for (int i = 0; i < this.Count; i++)
            {
                if (this[i].destField.Name == DestFieldname)
                {
                    return i;
                }
            }
            return -1;
        }

        /// <summary>
        /// Gives each map its list position as MapIndex and its CSV column as SourceIndex, and
        /// sorts it into ExpandableMaps or NonExpandableMaps. Stops at the first map whose source
        /// name is not among the headers and returns false with LastError set; maps after it keep
        /// their earlier indexes.
        /// </summary>
        public bool Initialize(ElronorStandardFunctions.StringList CsvColumnHeaders)
        {
            // Both lists are rebuilt on each call, so repeated exports don't add a map twice.
            this.ExpandableMaps = new FieldMapList();
            this.NonExpandableMaps = new FieldMapList();

            int Index = -1;
            foreach (FieldMap Map in this)
            {
                Map.InitializeProperies();
                Index++;
                Map.MapIndex = Index;
                Map.SourceIndex = CsvColumnHeaders.FindIndex(Map.SourceFieldname);
                if (Map.SourceIndex == -1)
                {
                    LastError = "FieldMaps Error: No matching field '" + Map.SourceFieldname + "' found in source data";
                    return false;
                }

                // Any attachment-related map marks the whole list as having expandable and
                // attachment maps.
                switch (Map.SpecialType)
                {
                    case SpecialTypes.File:
                        HasExpandable = true;
                        HasAttachment = true;
                        HasAttachmentRelated = true;
                        break;
                    case SpecialTypes.FileName:
                    case SpecialTypes.FilePath:
                    case SpecialTypes.FileSourceField:
                        HasExpandable = true;
                        HasAttachment = true;
                        HasAttachmentRelated = true;
                        break;
                }

                if (Map.IsExpandable)
                {
                    HasExpandable = true;
                    ExpandableMaps.Add(Map);
                }
                else
                {
                    NonExpandableMaps.Add(Map);
                }
            }
            return true;
        }

        public SqlCommand CreateInsertSqlCommand(SqlConnection SqlConn, string TableName)
        {
            SqlCommand cmd = new SqlCommand(GetInsertSqlString(TableName), SqlConn);

            int p = 0;
            foreach (FieldMap Map in this)
            {
                cmd.Parameters.Add("@p" + p.ToString(), Map.SqlFieldType);
                p++;
            }
            return cmd;
        }

        /// <summary>
        /// Wraps a name in brackets and doubles any closing bracket, so "Order]Items" becomes
        /// "[Order]]Items]" and null becomes "[]". Dots are not split, so "dbo.Files" is quoted as
        /// one name.
        /// </summary>
        private static string QuoteIdentifier(string Name)
        {
            return "[" + (Name ?? "").Replace("]", "]]") + "]";
        }

        public string GetInsertSqlString(string TableName)
        {
            StringBuilder sql = new StringBuilder();
            sql.Append("INSERT INTO ");
            sql.Append(QuoteIdentifier(TableName));
            sql.Append("(");

            int i = 0;
            foreach (FieldMap Map in this)
            {
                i++;
                if (i > 1)
                {
                    sql.Append(",");
                }
                sql.Append(QuoteIdentifier(Map.SqlFieldname));
            }
            sql.Append(") VALUES (");

            i = 0;
            foreach (FieldMap Map in this)
            {
                i++;
                if (i > 1)
                {
                    sql.Append(",");
                }
                sql.Append("@p" + (i - 1).ToString());
            }
            sql.Append(")");

            return sql.ToString();
        }

        /// <summary>
        /// Rejects a map whose destination column is already mapped and sets LastError; otherwise
        /// adds the map and re-sorts, which can move existing maps to new positions.
        /// </summary>
        public bool Append(FieldMap Map)
        {
            if (this.GetIndexByDestFieldName(Map.destField.Name) > -1)
            {
                LastError = "Sql Destination field (column) '" + Map.destField.Name + "' already defined in FieldMaps";
                return false; 
            }
            this.Add(Map);
            this.SortByDefaultOrder();
            return true;
        }

        public void SortByDefaultOrder()
        {
            switch (this.SortOrder)
            {
                case SortOrders.SourceFieldname:
                    this.SortBySourceFieldname();
                    break;
                case SortOrders.DestFieldname:
                    this.SortByDestFieldname();
                    break;
                case SortOrders.DestFieldType:
                    this.SortByDestFieldType();
                    break;
            }
        }

        /// <summary>
        /// These sorts use String.CompareTo, which follows the current culture; a null name throws.
        /// </summary>
        public void SortBySourceFieldname()
        {
            Sort((m1, m2) => m1.SourceFieldname.CompareTo(m2.SourceFieldname));
        }

        public void SortByDestFieldname()
        {
            Sort((m1, m2) => m1.SqlFieldname.CompareTo(m2.SqlFieldname));
        }

        public void SortByDestFieldType()
        {
            // Orders by the numeric value of the SqlDbType enum, not by the type name.
            Sort((m1, m2) => m1.destField.Type.CompareTo(m2.destField.Type));
        }

    }
}
