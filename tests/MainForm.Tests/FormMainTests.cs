using System.Configuration;
using System.Linq;
using System.IO;
using System.Reflection;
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
            get { return (ApplicationSettingsBase)typeof(FormMain).Assembly.GetType("MainForm.Properties.Settings").GetProperty("Default").GetValue(null); }
        }

        private static T Find<T>(Form Form, string Name) where T : Control
        {
            return (T)Form.Controls.Find(Name, true)[0];
        }

        /// <summary>
        /// Types into a field the way a user does: focus in, type, focus out.
        /// </summary>
        private static void Type(Form Form, string Name, string Text)
        {
            Control Field = Find<Control>(Form, Name);
            Form.ActiveControl = Field;
            Field.Text = Text;
            Form.ActiveControl = Find<Control>(Form, "btnNextStep");
        }

        private static FormMain Open()
        {
            FormMain Form = new FormMain();
            Form.Show();
            Application.DoEvents();
            return Form;
        }

        [Fact]
        public void NextRefusesAMissingFileAndMovesOnWithARealCsv()
        {
            Settings.Reset();
            string Csv = Path.GetTempFileName();
            File.WriteAllText(Csv, "Title,Attachments\nA,a.txt\n");
            using (FormMain Form = Open())
            {
                TabControl Tabs = Find<TabControl>(Form, "tabControl1");
                Assert.Equal("tabSourceData", Tabs.SelectedTab.Name);

                Type(Form, "textCsvFilePath", Csv + ".missing");
                Assert.False(Form.ValidateStep("Source"));
                string LastError = (string)typeof(FormMain).GetField("LastError", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(Form);
                Assert.Equal("Source Data Error: can not open file " + Csv + ".missing", LastError);

                Type(Form, "textCsvFilePath", Csv);
                Find<Button>(Form, "btnNextStep").PerformClick();
                Assert.Equal("tabSqlServer", Tabs.SelectedTab.Name);
            }
        }

        [Fact]
        public void FieldsTypedInOneRunAreBackInTheNextWithThePasswordEncrypted()
        {
            Settings.Reset();
            using (FormMain Form = Open())
            {
                Type(Form, "textCsvFilePath", "/data/in.csv");
                Type(Form, "textMultiDelimiter", "|");
                ComboBox Dates = Find<ComboBox>(Form, "comboCsvDateFormat");
                Form.ActiveControl = Dates;
                Dates.SelectedIndex = 2;
                Find<ComboBox>(Form, "comboAuthentication").SelectedIndex = 1;
                Type(Form, "textSqlServerName", "127.0.0.1,1433");
                Type(Form, "textSqlUserName", "exporter");
                Type(Form, "textSqlPassword", "pa55 word");
                Type(Form, "textSqlDatabase", "Exports");
                Type(Form, "textSqlTable", "Documents");
            }

            Settings.Reload();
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

        [Fact]
        public void RemovingTheLastMapKeepsTheOthersInTheGridAndTheMapFile()
        {
            Settings.Reset();
            string Csv = Path.GetTempFileName();
            File.WriteAllText(Csv, "Title,Attachments,Extracted Attachments\nA,a.txt,files/a.txt\n");
            using (FormMain Form = Open())
            {
                Type(Form, "textCsvFilePath", Csv);
                Find<Button>(Form, "btnNextStep").PerformClick();
                Find<ComboBox>(Form, "comboAuthentication").SelectedIndex = 1;
                Type(Form, "textSqlServerName", Sql.ServerName);
                Type(Form, "textSqlUserName", "exporter");
                Type(Form, "textSqlPassword", "secret");
                Type(Form, "textSqlDatabase", "Exports");
                Type(Form, "textSqlTable", "Documents");
                Find<Button>(Form, "btnNextStep").PerformClick();
                Assert.Equal("tabFieldMappings", Find<TabControl>(Form, "tabControl1").SelectedTab.Name);

                DataGridView Sources = Find<DataGridView>(Form, "GridSourceFields");
                DataGridView Dests = Find<DataGridView>(Form, "GridDestFields");
                DataGridView Maps = Find<DataGridView>(Form, "GridFieldMaps");
                Find<Button>(Form, "btnFieldMapsClear").PerformClick();
                foreach (string[] Pair in new[] { new[] { "Title", "Title" }, new[] { "Attachments", "FileName" }, new[] { "Extracted Attachments", "FilePath" } })
                {
                    Sources.CurrentCell = Sources.Rows.Cast<DataGridViewRow>().First(r => r.Cells[0].Value.Equals(Pair[0])).Cells[0];
                    Dests.CurrentCell = Dests.Rows.Cast<DataGridViewRow>().First(r => r.Cells[0].Value.Equals(Pair[1])).Cells[0];
                    Find<Button>(Form, "btnFieldMapAddNow").PerformClick();
                }
                Assert.Equal(3, Maps.Rows.Count);

                Maps.CurrentCell = Maps.Rows[2].Cells[0];
                Find<Button>(Form, "btnFieldMapRem").PerformClick();
                Assert.Equal(2, Maps.Rows.Count);
                string MapFile = Path.Combine(System.Environment.GetFolderPath(System.Environment.SpecialFolder.LocalApplicationData), "SqlAttachments", "defaultmaps.csv");
                Assert.Equal(3, File.ReadAllLines(MapFile).Length);
            }
        }
    }
}
