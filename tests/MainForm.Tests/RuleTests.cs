/*
 * Checks the rules the wizard's steps depend on without a database. It covers splitting a CSV
 * header into typed source fields, which source and destination type pairs a field map allows, and
 * keeping one map per destination column. It also covers saving and reopening maps as CSV, finding
 * map sources by header name, reading a date pattern's part order, and moving between wizard
 * steps. Every test builds its own objects and temp files, so the tests share no state and can run
 * in any order.
 */
using System.Data;
using System.IO;
using ElronorStandardFunctions;
using LorriZa;
using Xunit;

namespace MainForm.Tests
{
    /// <summary>
    /// The rules the wizard's steps rest on: reading the CSV header, map types, the map list and
    /// the step moves.
    /// </summary>
    public class RuleTests
    {
        /// <summary>
        /// Gives each test its own file with exactly the given text, so a test can feed a CSV
        /// reader empty, malformed or quoted input.
        /// </summary>
        private static string TempFile(string Text)
        {
            string FilePath = Path.GetTempFileName();
            File.WriteAllText(FilePath, Text);
            return FilePath;
        }

        /// <summary>
        /// Every map built here has a source column named "Source" and a destination length of 0,
        /// so a test only varies the source type and the destination name and SQL type.
        /// </summary>
        private static FieldMap Map(SourceFieldTypes SourceType, string DestName, string DestType)
        {
            return new FieldMap(new SourceField("Source", SourceType), new DestField(DestName, DestType, 0));
        }

        [Fact]
        public void HeaderNamesGiveAttachmentTypesAndQuotedHeadersStayWhole()
        {
            SourceFieldList Fields = new SourceFieldList();
            // The second header is quoted and holds a comma, so the reader must keep "Title, full"
            // as one column: six headers must give six fields, not seven.
            Assert.True(Fields.GetFromCsvFile(TempFile("Universal Id,\"Title, full\",Extracted Attachments,Attachments,Attachment Source Field Names,Notes\r\n1,2,3,4,5,6\r\n")));

            // The expected order is alphabetical, not the file's order. The types below line up by
            // position: the three attachment headers get their attachment types, "Universal Id"
            // gets UniversalId, and the rest get Any.
            Assert.Equal(new[] { "Attachment Source Field Names", "Attachments", "Extracted Attachments", "Notes", "Title, full", "Universal Id" }, Fields.ConvertAll(f => f.Name).ToArray());
            Assert.Equal(new[] { SourceFieldTypes.AttachmentSourceFieldNames, SourceFieldTypes.AttachmentFileNames, SourceFieldTypes.AttachmentFilePaths, SourceFieldTypes.Any, SourceFieldTypes.Any, SourceFieldTypes.UniversalId }, Fields.ConvertAll(f => f.Type).ToArray());
        }

        [Fact]
        public void SourceFieldsFailOnAMissingOrEmptyFile()
        {
            SourceFieldList Fields = new SourceFieldList();
            // A path that does not exist must make the call return false with some error text
            // rather than throw.
            Assert.False(Fields.GetFromCsvFile("/no/such/file.csv"));
            Assert.NotEqual("", Fields.LastError);

            // An empty file has no header row, so the call fails with this fixed message.
            Assert.False(Fields.GetFromCsvFile(TempFile("")));
            Assert.Equal("Unable to get column headers", Fields.LastError);
        }

        /// <summary>
        /// Each row gives a source type, a destination type as text, the special type expected, and
        /// the exact MapError, where an empty error means the pair is allowed. The same source type
        /// can give different cases: AttachmentFilePaths gives FilePath with nvarchar but File with
        /// varbinary. Any with varbinary gives None and no error.
        /// </summary>
        [Theory]
        [InlineData(SourceFieldTypes.AttachmentFilePaths, "nvarchar", SpecialTypes.FilePath, "")]
        [InlineData(SourceFieldTypes.AttachmentFilePaths, "varbinary", SpecialTypes.File, "")]
        [InlineData(SourceFieldTypes.AttachmentFilePaths, "int", SpecialTypes.Unsuported, "Mapping AttachmentFilePaths to SQL data type Int is not supported")]
        [InlineData(SourceFieldTypes.AttachmentFileNames, "text", SpecialTypes.FileName, "")]
        [InlineData(SourceFieldTypes.AttachmentFileNames, "varbinary", SpecialTypes.Unsuported, "Mapping AttachmentFileNames to SQL data type  VarBinary is not supported. Use AttachmentFilePaths instead")]
        [InlineData(SourceFieldTypes.AttachmentFileNames, "datetime", SpecialTypes.Unsuported, "Mapping AttachmentFileNames to SQL data type DateTime is not supported")]
        [InlineData(SourceFieldTypes.AttachmentSourceFieldNames, "nchar", SpecialTypes.FileSourceField, "")]
        [InlineData(SourceFieldTypes.AttachmentSourceFieldNames, "varbinary", SpecialTypes.Unsuported, "Mapping AttachmentSourceFieldNames to SQL data type VarBinary is not supported. Use AttachmentFilePaths instead")]
        [InlineData(SourceFieldTypes.AttachmentSourceFieldNames, "bit", SpecialTypes.Unsuported, "Mapping AttachmentSourceFieldNames to SQL data type Bit is not supported")]
        [InlineData(SourceFieldTypes.Any, "varbinary", SpecialTypes.None, "")]
        public void MapTypeAllowsOrRefusesEachPair(SourceFieldTypes SourceType, string DestType, SpecialTypes Expected, string Error)
        {
            FieldMap NewMap = Map(SourceType, "Dest", DestType);
            Assert.Equal(Expected, NewMap.SpecialType);
            Assert.Equal(Error, NewMap.MapError);
            // A map counts as expandable exactly when it got an allowed special type, never for
            // None or Unsuported.
            Assert.Equal(Expected != SpecialTypes.None && Expected != SpecialTypes.Unsuported, NewMap.IsExpandable);
        }

        [Fact]
        public void AppendRefusesASecondMapToOneDestinationColumn()
        {
            FieldMapList Maps = new FieldMapList();
            Assert.True(Maps.Append(Map(SourceFieldTypes.Any, "Title", "nvarchar")));
            Assert.True(Maps.Append(Map(SourceFieldTypes.Any, "Amount", "int")));
            // This third map has a different source type but reuses "Title", so the refusal
            // depends on the destination name alone. The list keeps its two earlier maps.
            Assert.False(Maps.Append(Map(SourceFieldTypes.UniversalId, "Title", "nvarchar")));
            Assert.Equal("Sql Destination field (column) 'Title' already defined in FieldMaps", Maps.LastError);
            // The list comes back ordered by destination column, Amount before Title, even though
            // Title was added first.
            Assert.Equal(new[] { "Amount", "Title" }, Maps.ConvertAll(m => m.SqlFieldname).ToArray());
            // Worked example: the table name "Docs]x" has its "]" doubled inside the brackets,
            // giving [Docs]]x]. The columns follow the list order, and the parameters are numbered
            // @p0 and @p1 in that same order.
            Assert.Equal("INSERT INTO [Docs]]x]([Amount],[Title]) VALUES (@p0,@p1)", Maps.GetInsertSqlString("Docs]x"));
        }

        [Fact]
        public void SavedMapsOpenAgainWithQuotedFields()
        {
            FieldMapList Maps = new FieldMapList();
            Maps.Append(Map(SourceFieldTypes.AttachmentFilePaths, "Files", "varbinary"));
            string MapFile = Path.GetTempFileName();
            Assert.True(Maps.SaveToCsvFile(MapFile));
            // The added row quotes a source name that holds doubled quotes and a line break, so
            // reading must undo the doubling and keep the break inside the field. Its columns are
            // source name, source type, destination name, SQL type and max length.
            File.AppendAllText(MapFile, "\"Name, \"\"full\"\"\nline two\",Any,Title,NVarChar,50\n");

            FieldMapList Opened = new FieldMapList();
            Assert.True(Opened.GetFromCsvFile(MapFile));
            Assert.Equal(2, Opened.Count);
            // The special type is worked out again when the file is read: AttachmentFilePaths with
            // varbinary gives File once more.
            Assert.Equal(SpecialTypes.File, Opened[0].SpecialType);
            Assert.Equal("Name, \"full\"\nline two", Opened[1].SourceFieldname);
            Assert.Equal(SqlDbType.NVarChar, Opened[1].SqlFieldType);
            Assert.Equal(50, Opened[1].SqlFieldMaxLength);

            // A CSV that parses but lacks the map file's header row is refused.
            Assert.False(Opened.GetFromCsvFile(TempFile("A,B\n1,2\n")));
            Assert.Equal("Csv is not a valid FieldMap Csv file", Opened.LastError);
        }

        [Fact]
        public void InitializeFindsSourceColumnsByNameOrNamesTheMissingOne()
        {
            FieldMapList Maps = new FieldMapList();
            Maps.Append(new FieldMap(new SourceField("Files", SourceFieldTypes.AttachmentFilePaths), new DestField("Data", "varbinary", -1)));
            Maps.Append(new FieldMap(new SourceField("Title", SourceFieldTypes.Any), new DestField("Name", "nvarchar", 50)));
            // The header order sets each map's SourceIndex: Title is 0, Id is 1 and Files is 2.
            StringList Headers = new StringList { "Title", "Id", "Files" };

            Assert.True(Maps.Initialize(Headers));
            Assert.Equal(2, Maps[0].SourceIndex);
            Assert.Equal(0, Maps[1].SourceIndex);
            // Only the Files-to-varbinary map is expandable, so ExpandableMaps holds one entry.
            Assert.True(Maps.HasExpandable);
            Assert.Single(Maps.ExpandableMaps);

            Headers.Remove("Title");
            // Once Title is gone, Initialize fails and the error names the source column it could
            // not match.
            Assert.False(Maps.Initialize(Headers));
            Assert.Equal("FieldMaps Error: No matching field 'Title' found in source data", Maps.LastError);
        }

        [Fact]
        public void DefaultDateLayoutFollowsTheCulturesPattern()
        {
            // The result follows the order of the day, month and year parts in the pattern; the
            // separator does not matter.
            Assert.Equal(DateFormatType.MonthDayYear, DateMode.GetFormatType("M/d/yyyy"));
            Assert.Equal(DateFormatType.YearMonthDay, DateMode.GetFormatType("yyyy-MM-dd"));
            Assert.Equal(DateFormatType.DayMonthYear, DateMode.GetFormatType("dd.MM.yyyy"));
        }

        [Fact]
        public void WizardStepsStopAtEitherEnd()
        {
            WizardSteps Steps = new WizardSteps();
            Steps.Add(new WizardStep("Source", "", "tabSourceData"));
            Steps.Add(new WizardStep("Export", "", "tabExport"));

            Assert.Equal("Source", Steps.GetFirstStep().Name);
            // GetFirstStep sets the position to index 0, so going back from there returns null and
            // sets LastError instead of moving.
            Assert.Null(Steps.GetPreviousStep());
            Assert.Equal("No prior steps defined", Steps.LastError);
            Assert.Equal("Export", Steps.GetNextStep().Name);
            Assert.True(Steps.IsLastStep);
            // At the last step, GetNextStep returns null and the position stays at index 1.
            Assert.Null(Steps.GetNextStep());
            Assert.Equal("No Wizard further steps defined", Steps.LastError);
            Assert.Equal(1, Steps.CurrentIndex);
            // An unknown tab name returns null. A known name with true also makes that step
            // current, which is why IsFirstStep is true afterwards.
            Assert.Null(Steps.GetStepByTabName("tabNone", true));
            Assert.Equal("Source", Steps.GetStepByTabName("tabSourceData", true).Name);
            Assert.True(Steps.IsFirstStep);
        }
    }
}
