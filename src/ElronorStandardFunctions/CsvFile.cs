using System;
using System.Collections.Generic;
using System.IO;
using System.Text;

namespace ElronorStandardFunctions
{
    /// <summary>
    /// Reads a comma-separated file one record at a time. Quoted fields may hold commas, doubled
    /// quotes and line breaks.
    /// </summary>
    public class CsvFile
    {
        public string LastError = "";

        public StringList ColumnHeaders = new StringList();

        public int ColumnCount
        {
            get
            {
                return ColumnHeaders.Count;
            }
        }

        private StreamReader Reader;

        public bool OpenFile(string FilePath)
        {
            try
            {
                Reader = new StreamReader(FilePath, true);
                return true;
            }
            catch (Exception e)
            {
                LastError = e.Message;
                return false;
            }
        }

        /// <summary>
        /// Reads the first record as the column headers; false when the file has none.
        /// </summary>
        public bool GetColumnHeaders()
        {
            ColumnHeaders.Clear();
            List<string> Fields = ReadRecord();
            if (Fields == null)
            {
                LastError = "The file has no header row";
                return false;
            }
            ColumnHeaders.AddRange(Fields);
            return true;
        }

        /// <summary>
        /// Fills Values with the next record, sized to the header count: missing fields are "",
        /// extra fields are dropped. False at the end of the file.
        /// </summary>
        public bool GetNextRecordColumnValues(ref string[] Values)
        {
            List<string> Fields = ReadRecord();
            if (Fields == null)
            {
                return false;
            }
            if (Values == null || Values.Length != ColumnCount)
            {
                Values = new string[ColumnCount];
            }
            for (int i = 0; i < Values.Length; i++)
            {
                Values[i] = i < Fields.Count ? Fields[i] : "";
            }
            return true;
        }

        public void CloseFile()
        {
            if (Reader != null)
            {
                Reader.Close();
                Reader = null;
            }
        }

        /// <summary>
        /// The fields of the next non-blank record, or null at the end of the file.
        /// </summary>
        private List<string> ReadRecord()
        {
            if (Reader == null)
            {
                return null;
            }
            List<string> Fields = new List<string>();
            StringBuilder Field = new StringBuilder();
            bool InQuotes = false;
            bool AnyText = false;
            int c;
            while ((c = Reader.Read()) != -1)
            {
                if (InQuotes)
                {
                    if (c != '"')
                    {
                        Field.Append((char)c);
                    }
                    else if (Reader.Peek() == '"')
                    {
                        Field.Append((char)Reader.Read());
                    }
                    else
                    {
                        InQuotes = false;
                    }
                }
                else if (c == '"')
                {
                    InQuotes = true;
                }
                else if (c == ',')
                {
                    Fields.Add(Field.ToString());
                    Field.Clear();
                }
                else if (c == '\r' || c == '\n')
                {
                    if (c == '\r' && Reader.Peek() == '\n')
                    {
                        Reader.Read();
                    }
                    if (AnyText)
                    {
                        break;
                    }
                    // a blank line
                    continue;
                }
                else
                {
                    Field.Append((char)c);
                }
                AnyText = true;
            }
            if (!AnyText)
            {
                return null;
            }
            Fields.Add(Field.ToString());
            return Fields;
        }
    }
}
