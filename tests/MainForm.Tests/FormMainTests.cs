/*
 * Drives FormMain through its controls, found by name, much as a user would. Type puts focus on a
 * field, sets its text and moves focus to btnNextStep, and clicks on btnNextStep move between
 * tabs. The Settings property reaches the form's Settings.Default by reflection, so a test can
 * Reset it before opening the form or Reload it to read what the form stored. OpenWithMaps walks
 * the Source Data and SQL Server tabs into Field Mappings and builds maps through the two grids.
 * Answer closes, with a chosen result, the boxes these steps raise.
 */
using System;
using System.Configuration;
using System.Linq;
using System.IO;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace MainForm.Tests
{
    /// <summary>
    /// The wizard window as the start opens it.
    /// </summary>
    [Collection("SqlServer")]
    public class FormMainTests
    {
        private readonly SqlServerStandIn Sql;

        public FormMainTests(SqlServerStandIn Sql_)
        {
            Sql = Sql_;
        }

        private static ApplicationSettingsBase Settings
        {
            // Looked up by full name in FormMain's assembly and read through the static Default
            // property, which is why GetValue is given a null target.
            get { return (ApplicationSettingsBase)typeof(FormMain).Assembly.GetType("MainForm.Properties.Settings").GetProperty("Default").GetValue(null); }
        }

        private static T Find<T>(Form Form, string Name) where T : Control
        {
            // Searches all nested controls and takes the first match. A name that matches nothing
            // throws IndexOutOfRangeException.
            return (T)Form.Controls.Find(Name, true)[0];
        }

        /// <summary>
        /// Types into a field the way a user does: focus in, type, focus out.
        /// </summary>
        private static void Type(Form Form, string Name, string Text)
        {
            Control Field = Find<Control>(Form, Name);
            // Focus is on the field while its text changes and then moves away, matching the focus
            // changes that surround typing.
            Form.ActiveControl = Field;
            Field.Text = Text;
            Form.ActiveControl = Find<Control>(Form, "btnNextStep");
        }

        private static FormMain Open()
        {
            FormMain Form = new FormMain();
            // Show runs the form's Load, and DoEvents handles the messages waiting after it,
            // before the test touches any control.
            Form.Show();
            Application.DoEvents();
            return Form;
        }

        [Fact]
        public void NextRefusesAMissingFileAndMovesOnWithARealCsv()
        {
            // Reset first, so values stored by other tests do not fill the form.
            Settings.Reset();
            string Csv = Path.GetTempFileName();
            File.WriteAllText(Csv, "Title,Attachments\nA,a.txt\n");
            using (FormMain Form = Open())
            {
                TabControl Tabs = Find<TabControl>(Form, "tabControl1");
                Assert.Equal("tabSourceData", Tabs.SelectedTab.Name);

                Type(Form, "textCsvFilePath", Csv + ".missing");
                // ValidateStep is called directly to see the refusal. LastError is a private
                // field, so it is read by reflection.
                Assert.False(Form.ValidateStep("Source"));
                string LastError = (string)typeof(FormMain).GetField("LastError", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(Form);
                Assert.Equal("Source Data Error: can not open file " + Csv + ".missing", LastError);

                Type(Form, "textCsvFilePath", Csv);
                // With a readable CSV, Next moves from Source Data to the SQL Server tab.
                Find<Button>(Form, "btnNextStep").PerformClick();
                Assert.Equal("tabSqlServer", Tabs.SelectedTab.Name);
            }
        }

        [Fact]
        public void FieldsTypedInOneRunAreBackInTheNextWithThePasswordEncrypted()
        {
            // Nothing in this test calls Save, so the values found after Reload must have been
            // stored by the form itself during this first run.
            Settings.Reset();
            using (FormMain Form = Open())
            {
                Type(Form, "textCsvFilePath", "/data/in.csv");
                Type(Form, "textMultiDelimiter", "|");
                ComboBox Dates = Find<ComboBox>(Form, "comboCsvDateFormat");
                Form.ActiveControl = Dates;
                // The combo gets focus before its index changes, like the text fields. Index 2
                // comes back below as yyyy/MM/dd, and index 1 of comboAuthentication as SQL server
                // authentication.
                Dates.SelectedIndex = 2;
                Find<ComboBox>(Form, "comboAuthentication").SelectedIndex = 1;
                Type(Form, "textSqlServerName", "127.0.0.1,1433");
                Type(Form, "textSqlUserName", "exporter");
                Type(Form, "textSqlPassword", "pa55 word");
                Type(Form, "textSqlDatabase", "Exports");
                Type(Form, "textSqlTable", "Documents");
            }

            Settings.Reload();
            // The stored password must differ from what was typed, while the reopened form below
            // shows the typed text again.
            Assert.NotEqual("pa55 word", Settings["SqlPassword"]);
            using (FormMain Form = Open())
            {
                Assert.Equal("/data/in.csv", Find<TextBox>(Form, "textCsvFilePath").Text);
                Assert.Equal("|", Find<TextBox>(Form, "textMultiDelimiter").Text);
                Assert.Equal("yyyy/MM/dd", Find<ComboBox>(Form, "comboCsvDateFormat").Text);
                Assert.Equal("SQL server authentication", Find<ComboBox>(Form, "comboAuthentication").Text);
                Assert.Equal("127.0.0.1,1433", Find<TextBox>(Form, "textSqlServerName").Text);
                Assert.Equal("exporter", Find<TextBox>(Form, "textSqlUserName").Text);
                Assert.Equal("pa55 word", Find<TextBox>(Form, "textSqlPassword").Text);
                Assert.Equal("Exports", Find<TextBox>(Form, "textSqlDatabase").Text);
                Assert.Equal("Documents", Find<TextBox>(Form, "textSqlTable").Text);
            }
        }

        /// <summary>
        /// Opens the wizard on a CSV and the stand-in's Documents table, clears the maps and adds
        /// one for each pair of source field and column, as a user picks them in the two grids.
        /// </summary>
        private FormMain OpenWithMaps(string CsvText, params string[] Pairs)
        {
            Settings.Reset();
            string Csv = Path.GetTempFileName();
            File.WriteAllText(Csv, CsvText);
            FormMain Form = Open();
            Type(Form, "textCsvFilePath", Csv);
            Find<Button>(Form, "btnNextStep").PerformClick();
            // SQL server authentication, with the fixture's server name and the Exports database.
            Find<ComboBox>(Form, "comboAuthentication").SelectedIndex = 1;
            Type(Form, "textSqlServerName", Sql.ServerName);
            Type(Form, "textSqlUserName", "exporter");
            Type(Form, "textSqlPassword", "secret");
            Type(Form, "textSqlDatabase", "Exports");
            Type(Form, "textSqlTable", "Documents");
            Find<Button>(Form, "btnNextStep").PerformClick();
            // If the SQL Server step is refused, the helper fails here rather than in the grid
            // lookups below.
            Assert.Equal("tabFieldMappings", Find<TabControl>(Form, "tabControl1").SelectedTab.Name);

            DataGridView Sources = Find<DataGridView>(Form, "GridSourceFields");
            DataGridView Dests = Find<DataGridView>(Form, "GridDestFields");
            // Clearing first drops any maps the form starts with, so GridFieldMaps holds only the
            // given pairs.
            Find<Button>(Form, "btnFieldMapsClear").PerformClick();
            // Pairs alternate a source name and a column name. An odd count would read past the
            // end at i + 1.
            for (int i = 0; i < Pairs.Length; i += 2)
            {
                // Rows are matched on their first cell's value. First throws when no row has that
                // name.
                Sources.CurrentCell = Sources.Rows.Cast<DataGridViewRow>().First(r => r.Cells[0].Value.Equals(Pairs[i])).Cells[0];
                Dests.CurrentCell = Dests.Rows.Cast<DataGridViewRow>().First(r => r.Cells[0].Value.Equals(Pairs[i + 1])).Cells[0];
                Find<Button>(Form, "btnFieldMapAddNow").PerformClick();
            }
            return Form;
        }

        /// <summary>
        /// Answers the next message box with this caption, as a user clicks one of its buttons. The
        /// timer stops once the box has been answered.
        /// </summary>
        private static System.Windows.Forms.Timer Answer(string Caption, DialogResult Result)
        {
            // A Windows Forms timer ticks on the thread that created it, so it keeps firing inside
            // the modal message loop of the box it is waiting for.
            System.Windows.Forms.Timer Tick = new System.Windows.Forms.Timer { Interval = 50 };
            Tick.Tick += (s, e) =>
            {
                // The box is found by caption among Application.OpenForms. Setting DialogResult on
                // a modal form closes it with that result.
                Form Box = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Text == Caption);
                if (Box != null)
                {
                    // Stopping before answering keeps a later box with the same caption from being
                    // answered by this timer.
                    Tick.Stop();
                    Box.DialogResult = Result;
                }
            };
            Tick.Start();
            return Tick;
        }

        [Fact]
        public void RemovingTheLastMapKeepsTheOthersInTheGridAndTheMapFile()
        {
            using (FormMain Form = OpenWithMaps("Title,Attachments,Extracted Attachments\nA,a.txt,files/a.txt\n",
                "Title", "Title", "Attachments", "FileName", "Extracted Attachments", "FilePath"))
            {
                DataGridView Maps = Find<DataGridView>(Form, "GridFieldMaps");
                Assert.Equal(3, Maps.Rows.Count);

                // Selects the third and last row, the Extracted Attachments map.
                Maps.CurrentCell = Maps.Rows[2].Cells[0];
                Find<Button>(Form, "btnFieldMapRem").PerformClick();
                Assert.Equal(2, Maps.Rows.Count);
                string MapFile = Path.Combine(System.Environment.GetFolderPath(System.Environment.SpecialFolder.LocalApplicationData), "SqlAttachments", "defaultmaps.csv");
                // defaultmaps.csv under LocalApplicationData\SqlAttachments is expected to have
                // three lines once two maps are left.
                Assert.Equal(3, File.ReadAllLines(MapFile).Length);
            }
        }

        /// <summary>
        /// The stand-in is held back, so the export is still connecting when the window is closed,
        /// right after Export Now, and the abort is confirmed. The window runs on its own thread so
        /// that a hang fails the test rather than stopping the run.
        /// </summary>
        [Fact]
        public void ClosingDuringAnExportAndAbortingStopsItAndCloses()
        {
            // Empty the table first, because the final count is the number of rows the aborted
            // export wrote.
            Sql.Query("Exports", "DELETE FROM Documents");
            Exception Failure = null;
            Thread Window = new Thread(() =>
            {
                try
                {
                    FormMain Form = OpenWithMaps("Universal Id\n" + string.Join("\n", Enumerable.Range(1, 60).Select(i => "D-" + i)), "Universal Id", "DocumentId");
                    Find<Button>(Form, "btnNextStep").PerformClick();
                    Find<Button>(Form, "btnNextStep").PerformClick();
                    // Armed before Export Now, so a box captioned Confirm that appears after the
                    // click is answered OK.
                    Answer("Confirm", DialogResult.OK);
                    // Hold(true) holds back the fixture's server, and a separate thread releases
                    // it after a second. The export is therefore still connecting when Close runs,
                    // and it can still end afterwards.
                    Sql.Hold(true);
                    new Thread(() => { Thread.Sleep(1000); Sql.Hold(false); }).Start();
                    Find<Button>(Form, "btnExportNow").PerformClick();
                    // Armed after the click so that the box captioned Exporting, raised by Close,
                    // gets Yes, the abort.
                    System.Windows.Forms.Timer Abort = Answer("Exporting", DialogResult.Yes);
                    Form.Close();
                    // If Close asked nothing, this timer would still be enabled.
                    Assert.False(Abort.Enabled, "Closing did not ask about the running export");
                    Assert.True(Form.IsDisposed);
                }
                catch (Exception e)
                {
                    Failure = e;
                }
            }) { IsBackground = true };
            Window.Start();
            // A limit of sixty seconds turns a hang into a failed assert. IsBackground lets the
            // test run end even if that thread never does.
            Assert.True(Window.Join(TimeSpan.FromSeconds(60)), "The window hung after the abort was confirmed");
            // Asserts inside the thread are caught into Failure and checked here, because an
            // exception on the window's thread would not fail the test by itself.
            Assert.Null(Failure);
            // At most one row may have been written before the abort took effect.
            Assert.InRange(Sql.Query("Exports", "SELECT DocumentId FROM Documents").Rows.Count, 0, 1);
        }
    }
}
