/*
 * Builds the list of source columns from a CSV file's header row and tags the columns whose exact
 * header names mark attachments or the universal id. The list is then sorted by name, so its order
 * differs from the file's column order; FieldMapList.Initialize finds each column's position by
 * name at export time.
 */
using ElronorStandardFunctions;
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Windows.Forms;

namespace LorriZa
{
    public class SourceFieldList : List<SourceField>
    {
        public string LastError = "";

        public bool GetFromCsvFile(string CsvFilePath)
        {
            // Cleared first, so a failed read leaves the list empty.
            Clear();

            ElronorStandardFunctions.CsvFile SourceCsvFile = new ElronorStandardFunctions.CsvFile();

            if (!SourceCsvFile.OpenFile(CsvFilePath))
            {
                LastError = SourceCsvFile.LastError;
                return false;
            }

            if (!SourceCsvFile.GetColumnHeaders())
            {
                LastError = "Unable to get column headers";
                SourceCsvFile.CloseFile();
                return false;
            }
            foreach (string ColumnHeader in SourceCsvFile.ColumnHeaders)
            {
                SourceFieldTypes Type = SourceFieldTypes.Any;
                // Header text is matched exactly, case included, so "attachments" would become an
                // ordinary Any column.
                switch (ColumnHeader)
                {
                    case "Extracted Attachments":
                        Type = SourceFieldTypes.AttachmentFilePaths;
                        break;
                    case "Attachments":
                        Type = SourceFieldTypes.AttachmentFileNames;
                        break;
                    case "Attachment Source Field Names":
                        Type = SourceFieldTypes.AttachmentSourceFieldNames;
                        break;
                    case "Universal Id":
                        Type = SourceFieldTypes.UniversalId;
                        break;
                    default:
                        Type = SourceFieldTypes.Any;
                        break;
                }
                SourceField Field = new SourceField(ColumnHeader, Type);
                Add(Field);
            }
            SortByName();
            SourceCsvFile.CloseFile();
            return true;
        }
        
        public void SortByName()
        {
            Sort((f1, f2) => f1.Name.CompareTo(f2.Name));
        }
    }
}
