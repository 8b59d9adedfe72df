/*
 * Runs the export path against the shared Sql fixture's Exports database. SampleMaps pairs the
 * sample CSV's headers with the Documents table's columns. Export runs an ExportManager with those
 * maps and checks its two label counters. Each test then reads the Documents rows back through
 * Sql.Query. xUnit makes a new instance for every test, so the constructor's DELETE gives every
 * test an empty table. Typed builds settings from a raw connection string, which lets a test reach
 * a dead address, a one-connection pool or a missing database.
 */
using System;
using System.Data;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using LorriZa;
using Xunit;

namespace MainForm.Tests
{
    /// <summary>
    /// The SQL steps against the SQL Server stand-in: reading the table's columns and exporting.
    /// </summary>
    [Collection("SqlServer")]
    public class ExportTests
    {
        private readonly SqlServerStandIn Sql;

        public ExportTests(SqlServerStandIn Sql_)
        {
            Sql = Sql_;
            Sql.Query("Exports", "DELETE FROM Documents");
        }

        /// <summary>
        /// Resolved from the repository root rather than the working directory, so the path stays
        /// valid while Export changes CurrentDirectory.
        /// </summary>
        private static readonly string SampleCsv = Path.Combine(SqlServerStandIn.RepositoryRoot, "samples", "documents.csv");

        /// <summary>
        /// The maps a user adds on the Field Mappings tab for the sample CSV.
        /// </summary>
        private FieldMapList SampleMaps()
        {
            SourceFieldList Sources = new SourceFieldList();
            Sources.GetFromCsvFile(SampleCsv);
            DestFieldList Dests = Sql.Settings("Exports", "Documents").GetTableFieldList("Documents");
            FieldMapList Maps = new FieldMapList();
            // Each pair is a CSV header and a Documents column. "Extracted Attachments" is mapped
            // twice, to FilePath and to FileData, so one source column feeds both the stored path
            // and the file's bytes.
            foreach (string[] Pair in new[] {
                new[] { "Universal Id", "DocumentId" }, new[] { "Title", "Title" }, new[] { "Pages", "Pages" },
                new[] { "Amount", "Amount" }, new[] { "Received", "Received" }, new[] { "Attachments", "FileName" },
                new[] { "Extracted Attachments", "FilePath" }, new[] { "Extracted Attachments", "FileData" } })
            {
                // Asserting on Append's result makes a refused map fail here, at the pair that
                // caused it, rather than later as a missing column.
                Assert.True(Maps.Append(new FieldMap(Sources.Find(s => s.Name == Pair[0]), Dests.GetByFieldname(Pair[1]))));
            }
            return Maps;
        }

        private ExportManager Export(string CsvFilePath, FieldMapList Maps, FileAttachOpts Option, SqlServerSettings Server = null)
        {
            ExportManager Manager = new ExportManager();
            Manager.CsvFilePath = CsvFilePath;
            Manager.FieldMaps = Maps;
            Manager.AttachOpt = Option;
            // IsDemo is set for every export in this class, which is why the sixty-row test below
            // stops at fifty.
            Manager.IsDemo = true;
            // With no Server given, the export targets the fixture's Exports.Documents settings.
            // Passing settings lets a test point at a missing database instead.
            Manager.SqlServer = Server ?? Sql.Settings("Exports", "Documents");
            Label Processed = new Label();
            Label Exported = new Label();
            // Reading Handle creates each label's window handle even though the labels are on no
            // form.
            _ = Processed.Handle;
            _ = Exported.Handle;
            // The sample's attachment paths are relative to the repository root.
            string Folder = Environment.CurrentDirectory;
            Environment.CurrentDirectory = SqlServerStandIn.RepositoryRoot;
            Manager.ExportNow(Processed, Exported);
            Environment.CurrentDirectory = Folder;
            // The counters are compared with the label texts only after a completed export. A
            // failed run leaves the labels unchecked.
            if (Manager.ExportComplete)
            {
                Assert.Equal(Manager.ProcessedCount.ToString(), Processed.Text);
                Assert.Equal(Manager.ExportedCount.ToString(), Exported.Text);
            }
            return Manager;
        }

        /// <summary>
        /// Settings with a typed connection string; a short timeout, as SqlClient retries a
        /// failed login until it runs out.
        /// </summary>
        private static SqlServerSettings Typed(string ConnectionString)
        {
            // ManualySpecify is chosen and ServerName and DatabaseName are blank, so Data Source,
            // catalog and credentials all come from ManualConnectionString.
            return new SqlServerSettings
            {
                ServerName = "",
                DatabaseName = "",
                ManualConnectionString = ConnectionString,
                TableName = "Documents",
                Authentication = new SqlAuthenticationList().GetSqlAuthenticationByMode(SqlAuthenticationModes.ManualySpecify)
            };
        }

        [Fact]
        public void TableFieldListGivesNamesTypesAndLengths()
        {
            DestFieldList Fields = Sql.Settings("Exports", "Documents").GetTableFieldList("Documents");
            // Columns come back sorted by name, each as name, SqlDbType and MaxLength. MaxLength
            // is -1 for varbinary(max), as in "FileData VarBinary -1", and 0 for types that take
            // no length, such as Int and DateTime.
            Assert.Equal(
                "Amount Decimal 0|DocumentId NVarChar 20|FileData VarBinary -1|FileName NVarChar 260|FilePath NVarChar 400|Pages Int 0|Received DateTime 0|Title NVarChar 200",
                string.Join("|", Fields.Select(f => f.Name + " " + f.Type + " " + f.MaxLength)));

            // A missing table gives an empty list, not null. Null is what a failed connection
            // gives, as checked at the end of this test.
            Assert.Empty(Sql.Settings("Exports", "Nope").GetTableFieldList("Nope"));

            Sql.Query("Exports", "CREATE TABLE IF NOT EXISTS Prices (Price numeric(10,2))");
            // A numeric column reports SqlDbType.Decimal, the same as decimal.
            Assert.Equal(SqlDbType.Decimal, Sql.Settings("Exports", "Prices").GetTableFieldList("Prices")[0].Type);

            // With a pool of one connection, a second read waits for the first one's connection.
            SqlServerSettings OneConnection = Typed("Data Source=" + Sql.ServerName + ";Initial Catalog=Exports;Max Pool Size=1;Connect Timeout=2;User ID=a;Password=b");
            // Both reads must give a list. With Max Pool Size=1 and a two-second timeout, the
            // second read can only succeed if the first one's connection went back to the pool.
            Assert.NotNull(OneConnection.GetTableFieldList("Documents"));
            Assert.NotNull(OneConnection.GetTableFieldList("Documents"));

            // The connection fails, so the result is null rather than an empty list, and LastError
            // holds a non-empty message.
            SqlServerSettings Nowhere = Typed("Data Source=127.0.0.1,1;Connect Timeout=2;User ID=a;Password=b");
            Assert.Null(Nowhere.GetTableFieldList("Documents"));
            Assert.NotEqual("", Nowhere.LastError);
        }

        [Fact]
        public void ExpandExportsOneRowPerAttachmentWithTheFilesBytes()
        {
            // Three CSV rows are processed and exported but four table rows result, because one
            // document lists two attachments and Expand writes one row per attachment.
            ExportManager Manager = Export(SampleCsv, SampleMaps(), FileAttachOpts.Expand);
            Assert.True(Manager.ExportComplete);
            Assert.Equal(3, Manager.ProcessedCount);
            Assert.Equal(3, Manager.ExportedCount);

            // Ordering by DocumentId, then FileName, fixes the positions: the invoice row, the
            // quote and terms rows of D-1002, then the row whose file is missing.
            DataRow[] Rows = Sql.Query("Exports", "SELECT * FROM Documents ORDER BY DocumentId, FileName").Select();
            Assert.Equal(4, Rows.Length);
            Assert.Equal("Invoice ACME", Rows[0]["Title"]);
            Assert.Equal(2, Rows[0]["Pages"]);
            Assert.Equal(1250.50m, Rows[0]["Amount"]);
            Assert.Equal(new DateTime(2026, 11, 2, 9, 30, 0), Rows[0]["Received"]);
            Assert.Equal("invoice-1001.txt", Rows[0]["FileName"]);
            Assert.Equal(File.ReadAllBytes(Path.Combine(SqlServerStandIn.RepositoryRoot, "samples/files/invoice-1001.txt")), Rows[0]["FileData"]);

            Assert.Equal(new[] { "quote-1002.txt", "terms-1002.txt" }, new[] { Rows[1]["FileName"], Rows[2]["FileName"] });
            Assert.Equal("Quote, Globex", Rows[2]["Title"]);
            Assert.Equal("samples/files/terms-1002.txt", Rows[2]["FilePath"]);
            // The stored FilePath stays relative, but the bytes were read while CurrentDirectory
            // was the repository root.
            Assert.Equal("Terms of quote 1002: payment within 30 days\n", Encoding.UTF8.GetString((byte[])Rows[2]["FileData"]));

            // An attachment that is not on disk still gets its row, with DBNull in FileData.
            Assert.Equal("missing-1003.txt", Rows[3]["FileName"]);
            Assert.Equal(DBNull.Value, Rows[3]["FileData"]);
        }

        [Fact]
        public void FirstOnlyExportsTheFirstAttachmentOfARow()
        {
            Assert.True(Export(SampleCsv, SampleMaps(), FileAttachOpts.FirstOnly).ExportComplete);
            // D-1002 is the only document with two attachments, so it is where FirstOnly differs
            // from Expand: a single row holding quote-1002.txt.
            DataRow[] Rows = Sql.Query("Exports", "SELECT DocumentId, FileName, FileData FROM Documents WHERE DocumentId = 'D-1002'").Select();
            Assert.Single(Rows);
            Assert.Equal("quote-1002.txt", Rows[0]["FileName"]);
            Assert.Equal("Quote 1002 for Globex: 300.00\n", Encoding.UTF8.GetString((byte[])Rows[0]["FileData"]));
        }

        [Fact]
        public void DemoStopsAfterFiftyExportedRows()
        {
            string Csv = Path.GetTempFileName();
            // Sixty data rows, ten more than the demo cap, with only the Universal Id column
            // mapped.
            File.WriteAllLines(Csv, new[] { "Universal Id,Title" }.Concat(Enumerable.Range(1, 60).Select(i => "D-" + i + ",Row " + i)));
            FieldMapList Maps = new FieldMapList();
            // The map is built by hand from a SourceField and a DestField, without reading a CSV
            // or a table.
            Maps.Append(new FieldMap(new SourceField("Universal Id", SourceFieldTypes.UniversalId), new DestField("DocumentId", "nvarchar", 20)));

            ExportManager Manager = Export(Csv, Maps, FileAttachOpts.Expand);
            Assert.True(Manager.DemoLimitReached);
            Assert.Equal(50, Manager.ExportedCount);
            // Exactly 50 rows in the table shows that nothing past the cap was written.
            Assert.Equal(50, Sql.Query("Exports", "SELECT DocumentId FROM Documents").Rows.Count);
        }

        [Fact]
        public void ExportStopsWithTheErrorWhenTheDatabaseIsMissingOrAValueDoesNotFitItsColumn()
        {
            // With a missing catalog, the server's login error ends up in LastError, and
            // IsExporting is back to false after the failure.
            ExportManager Manager = Export(SampleCsv, SampleMaps(), FileAttachOpts.Expand,
                Typed("Data Source=" + Sql.ServerName + ";Initial Catalog=NoSuchDatabase;Connect Timeout=2;User ID=a;Password=b"));
            Assert.False(Manager.ExportComplete);
            Assert.False(Manager.IsExporting);
            Assert.Contains("Cannot open database \"NoSuchDatabase\"", Manager.LastError);

            string Csv = Path.GetTempFileName();
            // The second row's Pages value "n/a" cannot go into the int column. D-1 is written,
            // then the export stops, so ExportedCount is 1 and D-3 is never exported.
            File.WriteAllText(Csv, "Universal Id,Pages\nD-1,3\nD-2,n/a\nD-3,4\n");
            FieldMapList Maps = new FieldMapList();
            Maps.Append(new FieldMap(new SourceField("Universal Id", SourceFieldTypes.UniversalId), new DestField("DocumentId", "nvarchar", 20)));
            Maps.Append(new FieldMap(new SourceField("Pages", SourceFieldTypes.Any), new DestField("Pages", "int", 0)));
            Manager = Export(Csv, Maps, FileAttachOpts.Expand);
            Assert.False(Manager.ExportComplete);
            Assert.False(Manager.IsExporting);
            Assert.Equal(1, Manager.ExportedCount);
            Assert.Contains("Failed to convert parameter value", Manager.LastError);
        }
    }
}
