/*
 * Checks MainForm, the menu shell, and its helper classes against the Ems and VCloudServer
 * databases of the shared Sql fixture. Shell builds a MainForm with a connection string, login and
 * profile, then calls GenerateMenu to fill MainMenu and toolStrip1 for that profile. The menu
 * tests read the items back and click one. Other tests call SqlLibrary, LoginExtension, the
 * password and mobile dialogs and CalculateMD5Hash directly. One test compiles a small program and
 * runs it under mono, because the code it tests works in the running program's folder.
 */
using System;
using System.CodeDom.Compiler;
using System.Collections;
using System.Data;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Microsoft.CSharp;
using TurboAccount;
using Xunit;

namespace MainForm.Tests
{
    /// <summary>
    /// MainForm.cs, the menu shell, and the classes it uses, against the SQL Server stand-in's
    /// Ems and VCloudServer databases.
    /// </summary>
    [Collection("SqlServer")]
    public class MenuShellTests
    {
        private readonly SqlServerStandIn Sql;

        public MenuShellTests(SqlServerStandIn Sql_)
        {
            Sql = Sql_;
        }

        private string ConnectionString(string Database)
        {
            // Every test logs in as sa with the same password; only the catalog changes.
            return "Data Source=" + Sql.ServerName + ";Initial Catalog=" + Database + ";User ID=sa;Password=secret";
        }

        private static T Find<T>(Control Parent, string Name) where T : Control
        {
            return (T)Parent.Controls.Find(Name, true)[0];
        }

        private MainForm Shell(int ProfileID)
        {
            MainForm Form = new MainForm();
            Form.ConnectionString = ConnectionString("Ems");
            Form.LoginName = "DEMOUSER";
            Form.ProfileID = ProfileID;
            // The connection string, menu, form and login are all passed in. ProfileID is not, yet
            // profiles 1 and 2 give different menus, so GenerateMenu reads it from the form.
            Form.GenerateMenu(Form.ConnectionString, Find<MenuStrip>(Form, "MainMenu"), Form, Form.LoginName);
            return Form;
        }

        private static string[] Texts(ToolStripItemCollection Items)
        {
            // Separators appear as "-", so the list of texts also shows where each separator sits.
            return Items.Cast<ToolStripItem>().Select(i => i is ToolStripSeparator ? "-" : i.Text).ToArray();
        }

        /// <summary>
        /// The MD5 in BitConverter's form, as the upgrade procedures give it.
        /// </summary>
        private static string Checksum(string Text)
        {
            // BitConverter.ToString writes upper-case hex pairs joined by dashes, unlike
            // CalculateMD5Hash's unbroken form tested at the end.
            return BitConverter.ToString(System.Security.Cryptography.MD5.Create().ComputeHash(System.Text.Encoding.ASCII.GetBytes(Text)));
        }

        [Fact]
        public void MenuAndToolBarComeFromTheProfilesRows()
        {
            using (MainForm Form = Shell(1))
            {
                MenuStrip Menu = Find<MenuStrip>(Form, "MainMenu");
                // Profile 1 gives Masters and Tools. Profile 2, below, gives Accounts and Tools.
                Assert.Equal(new[] { "Masters", "Tools" }, Texts(Menu.Items));
                ToolStripMenuItem Masters = (ToolStripMenuItem)Menu.Items[0];
                Assert.Equal(new[] { "Customers", "Suppliers", "-", "Stock Report" }, Texts(Masters.DropDownItems));
                Assert.NotNull(Masters.DropDownItems[0].Image);

                ToolStrip Tools = Find<ToolStrip>(Form, "toolStrip1");
                // Only the visible ToolBarButton items count. Their tooltips show that Customers
                // and Stock Report are on the toolbar but Suppliers is not.
                Assert.Equal(new[] { "Customers", "Stock Report" }, Tools.Items.Cast<ToolStripItem>()
                    .Where(i => i.Name.StartsWith("ToolBarButton") && i.Available).Select(i => i.ToolTipText).ToArray());
                // Only the prefix is checked; the count or list after it is not.
                Assert.StartsWith("Pending Modules : ", Tools.Items["toolStripLabel1"].Text);
            }
            using (MainForm Form = Shell(2))
            {
                Assert.Equal(new[] { "Accounts", "Tools" }, Texts(Find<MenuStrip>(Form, "MainMenu").Items));
            }
        }

        [Fact]
        public void AModuleItemOpensTheModuleInsideTheWindowWithTheMenusValues()
        {
            using (MainForm Form = Shell(1))
            {
                ToolStripMenuItem Masters = (ToolStripMenuItem)Find<MenuStrip>(Form, "MainMenu").Items[0];
                // Index 1 is Suppliers; index 0 is Customers.
                Masters.DropDownItems[1].PerformClick();

                // Clicking the item opens exactly one MDI child. Its type is checked by full name,
                // and the values the shell handed it are read by reflection.
                Form Module = Assert.Single(Form.MdiChildren);
                Assert.Equal("EmsModule.ModuleForm", Module.GetType().FullName);
                Func<string, object> Value = Name => Module.GetType().GetProperty(Name).GetValue(Module);
                Assert.Equal("Suppliers", Value("MenuObject"));
                Assert.Equal("EmsModule", Value("ModuleName"));
                Assert.Equal(2, Value("ModuleID"));
                Assert.Equal("DEMOUSER", Value("LoginName"));
                Assert.Equal(1, Value("ProfileID"));
                Assert.Equal(Form.ConnectionString, Value("ConnectionString"));
            }
        }

        [Fact]
        public void ExecuteSpNewBindsParametersByNameAndGivesNullOnFailure()
        {
            SqlLibrary Library = new SqlLibrary();
            // Each parameter is one "@Name=Value" string, bound by name to the procedure's
            // parameters.
            ArrayList Values = new ArrayList { "@LicenseKey=ANY", "@Object=VersionInfo", "@LastID=1" };
            DataTable Rows = Library.ExecuteSpNew(ConnectionString("VCloudServer"), "VCloud_SystemProc_ClientUpgrade_GetVersion", Values, false, false);
            Assert.Equal("129:2860:2026-12-01", Rows.Rows[0]["VersionInfo"]);

            // An unknown procedure gives null rather than an exception.
            Assert.Null(Library.ExecuteSpNew(ConnectionString("VCloudServer"), "NoSuchProcedure", null, false));
            // A parameter given without "=Value" also gives null.
            Assert.Null(Library.ExecuteSpNew(ConnectionString("VCloudServer"), "GetDLLStream", new ArrayList { "@RecID" }, false));
        }

        [Fact]
        public void UpdateEmsWritesOnlyTheFilesWhoseChecksumDiffers()
        {
            // A new folder for each run, so files left by other runs cannot affect it.
            string Folder = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "ems-" + Guid.NewGuid().ToString("N"))).FullName;
            string Readme = Path.Combine(Folder, "EmsReadme.txt");
            string Help = Path.Combine(Folder, "EmsHelp.txt");
            File.WriteAllText(Readme, "EMS client files, version 129.2860\n");
            // The old timestamp shows afterwards whether UpdateEms rewrote the readme.
            File.SetLastWriteTime(Readme, new DateTime(2020, 1, 1));
            File.WriteAllText(Help, "old help");

            new LoginExtension().UpdateEms(Folder, ConnectionString("VCloudServer"), "DEMO-LICENCE", 1, "DEMOUSER");

            // The readme keeps its timestamp, so a file whose checksum matches is left alone. The
            // help file's content is replaced, and its new checksum is the one expected.
            Assert.Equal(new DateTime(2020, 1, 1), File.GetLastWriteTime(Readme));
            Assert.Equal("20-A3-3E-AB-0B-4D-4E-DC-1F-86-4F-91-25-E7-8D-E6", Checksum(File.ReadAllText(Help)));
        }

        /// <summary>
        /// GenerateWorkEnvironment and OpenUpgrade work in the running program's folder, so a small
        /// program built here runs them in a folder of its own.
        /// </summary>
        [Fact]
        public void WorkEnvironmentAndUpgraderWorkInTheProgramsFolder()
        {
            string Bin = AppDomain.CurrentDomain.BaseDirectory;
            string Folder = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "ems-" + Guid.NewGuid().ToString("N"))).FullName;
            string Readme = Path.Combine(Folder, "EmsReadme.txt");
            File.WriteAllText(Readme, "EMS client files, version 129.2860\n");
            File.SetLastWriteTime(Readme, new DateTime(2020, 1, 1));
            // SystemUpgrade.exe is copied beside Run.exe because OpenUpgrade works in the running
            // program's folder.
            File.Copy(Path.Combine(Bin, "SystemUpgrade.exe"), Path.Combine(Folder, "SystemUpgrade.exe"));
            // Run.exe references MainForm.exe in the test's bin folder, and MONO_PATH below lets
            // mono load it from there.
            CompilerParameters Build = new CompilerParameters(new[] { Path.Combine(Bin, "MainForm.exe"), "System.dll", "System.Windows.Forms.dll" }, Path.Combine(Folder, "Run.exe")) { GenerateExecutable = true };
            CompilerResults Built = new CSharpCodeProvider().CompileAssemblyFromSource(Build,
                "static class Run { static void Main(string[] a) { var f = new MainForm.MainForm(); f.LicenseKey = \"DEMO-LICENCE\"; f.ConnectionString = a[1];"
                + " f.GenerateWorkEnvironment(a[0]); f.OpenUpgrade(\"Upgrade\"); System.Threading.Thread.Sleep(3000); } }");
            Assert.Empty(Built.Errors);

            // Each connection string is quoted because "User ID" contains a space.
            ProcessStartInfo Start = new ProcessStartInfo("mono", Build.OutputAssembly + " \"" + ConnectionString("VCloudServer") + "\" \"" + ConnectionString("Ems") + "\"") { UseShellExecute = false };
            Start.EnvironmentVariables["MONO_PATH"] = Bin;
            using (Process Running = Process.Start(Start))
            {
                Running.WaitForExit();
                Assert.Equal(0, Running.ExitCode);
            }

            Assert.Equal(new DateTime(2020, 1, 1), File.GetLastWriteTime(Readme));
            Assert.Equal("20-A3-3E-AB-0B-4D-4E-DC-1F-86-4F-91-25-E7-8D-E6", Checksum(File.ReadAllText(Path.Combine(Folder, "EmsHelp.txt"))));
            // The log's one line carries the Ems connection string with each space replaced by
            // "~", followed by the "Upgrade" given to OpenUpgrade.
            Assert.Equal("ZDUpgradeTest " + ConnectionString("Ems").Replace(" ", "~") + " Upgrade", File.ReadAllText(Path.Combine(Folder, "SystemUpgrade.log")).Trim());
        }

        [Fact]
        public void ChangePasswordRefusesEmptyOrDifferingEntriesAndChangesItOnGoodOnes()
        {
            using (ChangeUserPassword Dialog = new ChangeUserPassword { ConnectionString = ConnectionString("Ems"), UserName = "DEMOUSER", FirstTimeLogin = true })
            {
                Dialog.Show();
                Button Change = Find<Button>(Dialog, "btnChange");
                Label Message = Find<Label>(Dialog, "labelMessage");
                // With both fields empty, the change is refused with a message.
                Change.PerformClick();
                Assert.Equal("Enter the new password", Message.Text);

                Find<TextBox>(Dialog, "textNewPassword").Text = "n3w pass";
                // The confirmation is one character short of the new password.
                Find<TextBox>(Dialog, "textConfirmPassword").Text = "n3w pas";
                Change.PerformClick();
                Assert.Equal("The password and its confirmation differ", Message.Text);
                // A refused change leaves FirstTimeLogin true. It turns false only once a change
                // goes through.
                Assert.True(Dialog.FirstTimeLogin);

                Find<TextBox>(Dialog, "textConfirmPassword").Text = "n3w pass";
                Change.PerformClick();
                Assert.False(Dialog.FirstTimeLogin);
            }
            // The new password is read back from the Users table after the dialog is disposed.
            Assert.Equal("n3w pass", Sql.Query("Ems", "SELECT Password FROM Users WHERE LoginName = 'DEMOUSER'").Rows[0][0]);
        }

        [Fact]
        public void MobileConnectShowsAQrCodeWithoutThePassword()
        {
            using (MobileConnect Dialog = new MobileConnect { ConnectionString = ConnectionString("Ems"), LoginUser = "DEMOUSER" })
            {
                Dialog.Show();
                Assert.NotNull(Find<PictureBox>(Dialog, "pictureQrCode").Image);
                // The label shows server, database and user taken from the connection string, with
                // no password part.
                Assert.Equal("Server=" + Sql.ServerName + ";Database=Ems;User=DEMOUSER", Find<Label>(Dialog, "labelConnect").Text);
            }
        }

        [Fact]
        public void CalculateMD5HashGivesUpperCaseHex()
        {
            using (MainForm Form = new MainForm())
            {
                // Upper-case hex with no separators: 32 characters for the 16 bytes of an MD5.
                Assert.Equal("900150983CD24FB0D6963F7D28E17F72", Form.CalculateMD5Hash("abc"));
            }
        }
    }
}
