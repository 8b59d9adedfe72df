/*
 * Copies the rows of a CSV file into a SQL Server table through one parameterised INSERT command
 * built from the field maps. ExportNow opens the file, reads its headers, resolves each map's
 * column position with FieldMaps.Initialize and opens the connection. It then reads one row at a
 * time and passes the values to ExportSourceRecord, which may insert several rows for one record
 * when attachment columns hold several values. Progress goes to two labels through Invoke and the
 * cancel flag is polled between rows, so ExportNow can run on a worker thread while CancelExport
 * is called from the UI. CsvFilePath, FieldMaps, SqlServer and AttachOpt must be set first.
 */
using System;
using System.Data.SqlClient;
using System.Data.SqlTypes;
using ElronorStandardFunctions;
using System.Windows.Forms;

namespace LorriZa
{
    public class ExportManager
    {
        public SourceDataFormat SourceDataFormat;

        public DateMode SourceDateMode;

        public string CsvFilePath = "";

        public FieldMapList FieldMaps;

        public string SourceFieldMultiValueDelimiter = ";";

        public SqlServerSettings SqlServer = new SqlServerSettings();

        /// <summary>
        /// Chooses how a record is written when its attachment columns hold several delimited
        /// values; ExportSourceRecord inserts only for Expand and FirstOnly.
        /// </summary>
        public FileAttachOpts AttachOpt;

        public bool IsDemo;

        /// <summary>
        /// Counts records, not inserted rows: a record expanded into three rows adds one toward
        /// this limit.
        /// </summary>
        public int MaxDemoRecords = 50;

        /// <summary>
        /// Set together with ExportComplete when a demo export stops at MaxDemoRecords.
        /// </summary>
        public bool DemoLimitReached;

        /// <summary>
        /// Polled at the top and bottom of each pass through the row loop, so a cancel takes effect
        /// between records, never partway through one.
        /// </summary>
        public bool DoCancelExport;

        /// <summary>
        /// True after every row was read or the demo limit was reached; stays false after a cancel
        /// or an error.
        /// </summary>
        public bool ExportComplete;

        public bool IsExporting;

        public int RowNumber;

        public int ExportedCount;
        public int ProcessedCount;
        public int RecordsWithAttachmentsExportedCount;

        public bool RecordExported;
        public bool RecordHasFieldErrors;
        public bool RecordHasAttachmentErrors;
        public bool RecordHasAttachments;

        public string LastError = "";
        public int RecordNotExportedCount;
        public int RecordsWithFieldErrorsCount;
        public int RecordsWithAttachmentErrorsCount;
        public int RecordsWithAnyErrorsCount;

        private CsvFile SourceCsvFile;

        public ExportManager()
        {
        }

        public void ExportNow(Label LabelProcessedCount, Label LabelExportedCount)
        {
            ExportedCount = 0;
            ProcessedCount = 0;
            RecordsWithAnyErrorsCount = 0;
            DoCancelExport = false;
            ExportComplete = false;
            // Every goto and the normal end of the method reach CloseFiles, which clears this
            // flag.
            IsExporting = true;
            DemoLimitReached = false;
                        
            SourceCsvFile = new CsvFile();

            if (!SourceCsvFile.OpenFile(CsvFilePath))
            {
                LastError = "CSV file error. Unable to open file " + CsvFilePath;
                goto CloseFiles;
            }

            if (!SourceCsvFile.GetColumnHeaders())
            {
                LastError = "CSV file error. Unable to get column headers for " + CsvFilePath;
                goto CloseFiles;
            }

            // Sized once to the header count and passed by ref to GetNextRecordColumnValues for
            // each row.
            string[] ValueStrings = new string[SourceCsvFile.ColumnCount];

            // Must run before the command is built: it gives each map its column position and
            // parameter index and separates out the expandable maps.
            if (!FieldMaps.Initialize(SourceCsvFile.ColumnHeaders))
            {
                LastError = FieldMaps.LastError + ". CSV file " + CsvFilePath;
                goto CloseFiles;
            }

            // Leaving this block, including by a goto, disposes the connection.
            using (SqlConnection SqlConn = new SqlConnection(SqlServer.ConnectionString))
            {
                try
                {
                    SqlConn.Open();
                }
                catch(Exception ex)
                {
                    LastError = ex.Message;
                    goto CloseFiles;
                }

                // The parameters @p0, @p1 and so on follow the order of FieldMaps, which is the
                // same order Initialize used for each map's MapIndex, so the list must not be
                // re-sorted in between.
                SqlCommand InsertCommand = FieldMaps.CreateInsertSqlCommand(SqlConn, SqlServer.TableName);

                while (SourceCsvFile.GetNextRecordColumnValues(ref ValueStrings))
                {
                    if (DoCancelExport)
                    {
                        goto CloseFiles;
                    }

                    ProcessedCount++;
                    // Invoke runs the text update on the label's own thread and waits for it, as
                    // Windows Forms controls require.
                    LabelProcessedCount.Invoke((MethodInvoker)delegate
                    {
                        LabelProcessedCount.Text = ProcessedCount.ToString();
                    });

                    // A row the server refuses, or a value or file that can't be read, stops the
                    // export with its error.
                    try
                    {
                        RecordExported = ExportSourceRecord(ValueStrings, InsertCommand);
                    }
                    catch (Exception ex)
                    {
                        LastError = ex.Message;
                        goto CloseFiles;
                    }
                    if (RecordExported)
                    {
                        ExportedCount++;
                        LabelExportedCount.Invoke((MethodInvoker)delegate
                        {
                            LabelExportedCount.Text = ExportedCount.ToString();
                        });
                    }

                    // With the default of 50, the demo stops right after the fiftieth exported
                    // record.
                    if (IsDemo)
                    {
                        if (ExportedCount >= MaxDemoRecords)
                        {
                            ExportComplete = true;
                            DemoLimitReached = true;
                            goto CloseFiles;
                        }
                    }

                    if (DoCancelExport)
                    {
                        goto CloseFiles;
                    }
                }
            }
            // Reached only when every row was read without cancel, error or demo stop.
            ExportComplete = true;

        // Each early exit jumps here so that the CSV file is closed and IsExporting is cleared.
        CloseFiles:

            if (SourceCsvFile != null)
            {
                SourceCsvFile.CloseFile();
            }
            IsExporting = false;
        }

        /// <summary>
        /// Returns true when an insert ran; a failed insert or an unreadable file throws rather
        /// than returning false. If expandable maps are present and AttachOpt is neither Expand nor
        /// FirstOnly, nothing is inserted and the method returns false.
        /// </summary>
        public bool ExportSourceRecord(string[] ValueStrings, SqlCommand Command)
        {
            bool RecordExported = false;

            // With expandable maps the expanded values are written into their source positions
            // before the record is inserted.
            if (FieldMaps.HasExpandable)
            {
                switch (AttachOpt)
                {
                    case FileAttachOpts.Expand:
                        FieldMaps.GetExpandedValues(ValueStrings, SourceFieldMultiValueDelimiter);
                        // Example with delimiter ";": maps holding "a.pdf;b.pdf" and "x" give
                        // ExpandedItemCount 2, so two rows are inserted: the first with a.pdf and
                        // x, the second with b.pdf and an empty string. The values in ValueStrings
                        // are overwritten in place.
                        for (int i = 0; i < FieldMaps.ExpandedItemCount; i++)
                        {
                            foreach (FieldMap FieldMap in this.FieldMaps.ExpandableMaps)
                            {
                                if (i < FieldMap.ExpandedValues.Length)
                                {
                                    ValueStrings[FieldMap.SourceIndex] = FieldMap.ExpandedValues[i];
                                }
                                else
                                {
                                    ValueStrings[FieldMap.SourceIndex] = "";
                                }
                            }
                            RecordExported = FieldMaps.SetValues(ValueStrings, Command);
                        }
                        break;
                    case FileAttachOpts.FirstOnly:
                        FieldMaps.GetExpandedValues(ValueStrings, SourceFieldMultiValueDelimiter);
                        foreach (FieldMap FieldMap in this.FieldMaps.ExpandableMaps)
                        {
                            // Split always yields at least one element, so index 0 exists even for
                            // an empty value, which is inserted as an empty string.
                            ValueStrings[FieldMap.SourceIndex] = FieldMap.ExpandedValues[0];
                        }
                        RecordExported = FieldMaps.SetValues(ValueStrings, Command);
                        break;
                }
            }
            else
            {
                RecordExported = FieldMaps.SetValues(ValueStrings, Command);
            }
            return RecordExported;
        }

        public void CancelExport()
        {
            DoCancelExport = true;
        }

    }

}
