/*
 * Runs the main window of a database-driven desktop client. On load it reads the installed
 * version, may force a password change, and then starts the MenuGenerator worker, which hands
 * GenerateMenu back to the UI thread to fill the menu strip and the quick-access toolbar from
 * stored-procedure results. When that worker finishes it starts the UpgradeCheck worker, which
 * compares the upgrade server's version numbers with CurrentDll and CurrentObject. Its completion
 * handler shows or hides the Upgrader button and arms a timer that repeats the check. Menu items
 * and toolbar buttons both open screens through OpenMenuObject, which looks the name up in the
 * cached MenuData table.
 */
using MainForm.Properties;
using System;
using System.IO;
using System.Collections;
using System.Data;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;
using System.Security.Cryptography;
using TurboAccount;
using System.Text;

namespace MainForm
{
    public class MainForm : System.Windows.Forms.Form
    {

        //Code Start
        #region Global Attribute
        public string VCloudUpgradeServer = "Data Source=upgrade.example;Initial Catalog=VCloudServer;user id=sa;password=<password>";
        /// <summary>
        /// Used for the version, menu, toolbar, pending-count and profile queries, and handed to
        /// the password and mobile dialogs and, with spaces replaced, to the external upgrade
        /// program.
        /// </summary>
        public string ConnectionString = "Data Source=dbserver.example;Initial Catalog=ZEMS_VCloudServerTest;user id=sa;password=<password>";
        /// <summary>
        /// Read only by toolStripButton3_Click, which passes it to UpdateEms.
        /// </summary>
        public string VCloudServerConnString = "Data Source=dbserver.example;Initial Catalog=Z_VCloudServer;user id=sa;password=<password>";
        public string LoginName = "DEMOUSER";
        /// <summary>
        /// Recomputed from the clock in OpenMenuObject every time an object is opened, so any value
        /// set from outside is overwritten there.
        /// </summary>
        public int YearID = 0;
        public int ProfileID = 0;
        public string LicenseKey = string.Empty;
        public int DBID = 0;
        /// <summary>
        /// Set to true only in MainForm_Load, right after the form closes itself because the
        /// first-login password dialog returned 1.
        /// </summary>
        public bool Relogin = false;
        /// <summary>
        /// Filled from the first row of the version check in MainForm_Load, and later turned into
        /// integers by DLLCHecker_DoWork for comparison with the server's revision and build.
        /// </summary>
        string CurrentDll = string.Empty;
        string CurrentObject = string.Empty;
        /// <summary>
        /// A value of 1 makes MainForm_Load open the password dialog; the dialog receives it
        /// through Convert.ToBoolean, so any non-zero value counts as true there.
        /// </summary>
        public int FirstTimeLogin = 0;
        public string Organisation = string.Empty;
        /// <summary>
        /// Written on the UpgradeCheck worker thread and read in its completion handler on the UI
        /// thread; this code only ever sets it to true, so once an upgrade has been seen it stays
        /// set.
        /// </summary>
        bool UpgradeAvailable = false;
        /// <summary>
        /// Compared with the Upgrader tooltip so the button is shown again only when the advertised
        /// version text changes.
        /// </summary>
        string UpgradeInfo= string.Empty;
        /// <summary>
        /// Starts false so the first completed upgrade check launches the upgrade program in
        /// DllCheck mode once; toolStripButton8_Click sets it back to false, so the check after a
        /// manual upgrade launches DllCheck again.
        /// </summary>
        bool CheckStartupDll = false;
        /// <summary>
        /// Holds the table from the last GenerateMenu call; OpenMenuObject filters it by menu name,
        /// so it stays null until the first menu build has run.
        /// </summary>
        DataTable MenuData;
        #endregion



        #region Constructor

        public MainForm()
        {
            InitializeComponent();
        }

        #endregion



        #region Form Events

        /// <summary>
        /// Label text is set before the version query and again after it, and the menu worker is
        /// started only at the end, once the password step is done.
        /// </summary>
        private void MainForm_Load(object sender, System.EventArgs e)
        {
            LoggedUser.Text = LoginName;
            // Limiting MaximizedBounds to the working area of the window's screen keeps the
            // maximized form from covering the taskbar.
            this.MaximizedBounds = System.Windows.Forms.Screen.FromHandle(this.Handle).WorkingArea;
            this.WindowState=System.Windows.Forms.FormWindowState.Maximized;
            this.Text = "EMS (" + Organisation + ")";
            // With a null result or no rows, CurrentDll and CurrentObject stay empty and the label
            // reads "Version : .".
            DataTable DLLCHecker = new SqlLibrary().ExecuteSpNew(ConnectionString, "VCloud_SystemProc_ClientUpgradeCheck", null, false, false);
            if (DLLCHecker != null)
            {
                if (DLLCHecker.Rows.Count > 0)
                {

                    CurrentDll = DLLCHecker.Rows[0]["DLLVersion"].ToString();
                    CurrentObject = DLLCHecker.Rows[0]["TableSqlVersion"].ToString();
                }
            }
            // For example, DLLVersion "128" and TableSqlVersion "2858" give "Version : 128.2858".
            VersionInfo.Text = "Version : " + CurrentDll + "."  +  CurrentObject;
            CompanyName.Text = Organisation;
            LoggedUser.Text = LoginName;

            if (FirstTimeLogin == 1)
            {
                // A result of 1 means the dialog still reports a first-time login. The form then
                // closes and raises Relogin, and the return keeps the menu worker from starting.
                int Msg=OpenChangePassword();
                if (Msg == 1)
                {
                    this.Close();
                    Relogin = true;
                    return;
                }
            }
            MenuGenerator.RunWorkerAsync();
        }


        /// <summary>
        /// Hides every ToolStripButton whose name contains "ToolBarButton" (only ToolBarButton1 to
        /// ToolBarButton30 match, because Contains is case-sensitive), then shows again the ones
        /// that the stored procedure returns for this user and profile.
        /// </summary>
        public void RefreshToolBarButton(string UserName)
        {
            foreach (ToolStripItem tsiCurrent in toolStrip1.Items)
            {
                if (tsiCurrent.GetType().Name == "ToolStripButton")
                {
                    if (tsiCurrent.Name.Contains("ToolBarButton"))
                        tsiCurrent.Visible = false;
                }
            }

            ArrayList arrDatalist = new ArrayList();
            arrDatalist.Add("@LoginName=" + UserName);
            arrDatalist.Add("@ProfileID=" + ProfileID.ToString());
            arrDatalist.Add("@Mode=GetToolBarButton");
            DataTable ToolBarRow = new SqlLibrary().ExecuteSpNew(ConnectionString, "VCloud_SystemProc_UserMenu_ToolBar_GetValue", arrDatalist, true);
            if (ToolBarRow != null)
            {
                if (ToolBarRow.Rows.Count > 0)
                {
                    foreach (DataRow _row in ToolBarRow.Rows)
                    {
                        foreach (ToolStripItem tsiCurrentBar in toolStrip1.Items)
                        {
                            if (tsiCurrentBar.GetType().Name == "ToolStripButton")
                            {
                                // Each row picks a button by its sort id: ToolButtonSortID 3
                                // lights up ToolBarButton3, and an id above 30 matches no button
                                // and is skipped.
                                if (tsiCurrentBar.Name == "ToolBarButton" + _row["ToolButtonSortID"].ToString())
                                {
                                    Image I = null;
                                    // The icon is found by the MenuID text; an id that has no key
                                    // in imageList1 falls back to the form_32 resource.
                                    int ind = imageList1.Images.IndexOfKey(_row["MenuID"].ToString());
                                    if (ind > -1)
                                        tsiCurrentBar.Image = imageList1.Images[ind];
                                    else
                                        tsiCurrentBar.Image = global::MainForm.Properties.Resources.form_32;
                                    // The tooltip carries the menu name, which
                                    // ToolBarButton1_Click passes to OpenMenuObject, so it must
                                    // equal a MenuName in MenuData.
                                    tsiCurrentBar.ToolTipText = _row["MenuName"].ToString();
                                    tsiCurrentBar.Visible = true;
                                }
                            }
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Refreshes the toolbar, loads the menu rows into MenuData, adds one top-level item for
        /// each row whose ParentID is 0 and lets AddChildMenuItems fill each one recursively, then
        /// updates the pending-modules label. The toolbar query uses the UserName parameter, while
        /// the menu query uses the LoginName field.
        /// </summary>
        public void GenerateMenu(string ConnectionString, System.Windows.Forms.MenuStrip FrmMenuStrip, System.Windows.Forms.Form Frm, string UserName)
        {
            Form frmForm = new Form();
            frmForm = Frm;
            RefreshToolBarButton(UserName);
            ArrayList arrDataAbstract = new System.Collections.ArrayList();
            arrDataAbstract.Add("@LoginName=" + LoginName);
            arrDataAbstract.Add("@ProfileID=" + ProfileID.ToString());
            MenuData = new SqlLibrary().ExecuteSpNew(ConnectionString, "VCloud_SystemProc_UserMenu_GetValue", arrDataAbstract,true,true);
            if (MenuData != null)
            {
                if (MenuData.Rows.Count > 0)
                {
                    try
                    {

                        // Columns are read by position: column 0 is the item text, column 1 a type
                        // compared with "MENU" and "MODULE", and column 2 the node id that
                        // children carry as ParentID. Rows of type "MENU" get no click handler.
                        DataRow[] rowsfound = MenuData.Select("ParentID = 0");
                        foreach (DataRow dr in rowsfound)
                        {
                            if (dr[1].ToString().ToUpper() != "MENU")
                                AddChildMenuItems(FrmMenuStrip.Items.Add(dr[0].ToString(), null, (sender, e) => { FrmMenuStripClicked(sender, e, Frm); }), dr[2].ToString(), Frm, MenuData);
                            else
                                AddChildMenuItems(FrmMenuStrip.Items.Add(dr[0].ToString(), null, null), dr[2].ToString(), Frm, MenuData);
                        }

                    }
                    catch (Exception ex)
                    {
                        // An exception stops the remaining top-level items; the items already
                        // added stay on the strip.
                        MessageBox.Show("Menu: " + ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                    finally
                    { }
                }
            }

            // The label shows whatever the first cell holds; a null or empty result shows the
            // default text instead.
            DataTable dt_Pending = new SqlLibrary().ExecuteSpNew(ConnectionString, "VCloud_SystemProc_Temp_PendingCount", null, true,true);
            if (dt_Pending != null)
            {
                if (dt_Pending.Rows.Count > 0)
                    toolStripLabel1.Text = dt_Pending.Rows[0][0].ToString();
                else
                    toolStripLabel1.Text = "Pending Modules : 0";
            }
            else
                toolStripLabel1.Text = "Pending Modules : 0";
        }
        /// <summary>
        /// Adds every row whose ParentID equals NodeID under the given item and recurses with each
        /// child's own id, so the tree's depth follows the table. The recursion stops at a node
        /// that no row names as its parent.
        /// </summary>
        private void AddChildMenuItems(ToolStripItem parent, string NodeID, Form Frm, DataTable DT)
        {
            var parentMenuItem = (ToolStripMenuItem)parent;
            // NodeID goes straight into the filter expression, so it must be text the filter can
            // read as a number, such as "12".
            DataRow[] rowsfound = DT.Select("ParentID= " + NodeID);
            foreach (DataRow dr in rowsfound)
            {
                // The collection creates a separator for the text "-", and a separator can't be
                // cast to ToolStripMenuItem, which is why this branch doesn't recurse.
                if (dr[0].ToString() == "-")
                {
                    parentMenuItem.DropDownItems.Add(dr[0].ToString(), null, null);
                }
                else
                {
                    if (dr[1].ToString().ToUpper() != "MENU")
                    {
                        // Items that are neither "MENU" nor "MODULE" get the red bullet. A
                        // "MODULE" item takes the imageList1 image keyed by its node id, or no
                        // image if that key is missing.
                        if (dr[1].ToString().ToUpper() != "MODULE")
                            AddChildMenuItems(parentMenuItem.DropDownItems.Add(dr[0].ToString(), Properties.Resources.bullet_red, (sender, e) => { FrmMenuStripClicked(sender, e, Frm); }), dr[2].ToString(), Frm, DT);
                        else
                        {
                            Image I = null;
                            int ind = imageList1.Images.IndexOfKey(dr[2].ToString());
                            if (ind > -1)
                                I = imageList1.Images[ind];
                            AddChildMenuItems(parentMenuItem.DropDownItems.Add(dr[0].ToString(), I, (sender, e) => { FrmMenuStripClicked(sender, e, Frm); }), dr[2].ToString(), Frm, DT);
                        }
                    }
                    else
                        AddChildMenuItems(parentMenuItem.DropDownItems.Add(dr[0].ToString(), null, null), dr[2].ToString(), Frm, DT);
                }
            }
        }


        /// <summary>
        /// Colors the clicked item blue and opens the object named by the item's text. A click on
        /// the entry whose text equals CustomToolBar's tooltip also reloads the toolbar afterwards,
        /// as AddShortCutCommand_Click does.
        /// </summary>
        void FrmMenuStripClicked(object sender, System.EventArgs e, System.Windows.Forms.Form Frm)
        {

            if (((ToolStripItem)sender).BackColor != Color.Blue)
                ((ToolStripItem)sender).BackColor = Color.Blue;
            string objName = ((ToolStripItem)sender).Text;
            string mnuID = string.Empty;
            if (((ToolStripItem)sender).Image != null)
                mnuID = "REPORT";
            else
                mnuID = "MODULE";
            OpenMenuObject(objName);
            if (objName == CustomToolBar.ToolTipText)
                RefreshToolBarButton(LoginName);
        }

        /// <summary>
        /// Shows the password dialog modally and returns 0 only if the dialog has cleared its
        /// FirstTimeLogin flag, otherwise 1. A first-time user who closes the dialog without
        /// finishing gets 1. When the dialog is opened from the menu, the result is ignored.
        /// </summary>
        public int OpenChangePassword()
        {
            int result = 1;
            ChangeUserPassword oFrm = new ChangeUserPassword();
            oFrm.ConnectionString = this.ConnectionString;
            oFrm.UserName = LoginName;
            oFrm.FirstTimeLogin = Convert.ToBoolean(FirstTimeLogin);
            oFrm.ShowDialog();
            if (!oFrm.FirstTimeLogin)
                result = 0;
            return result;
        }
        /// <summary>
        /// Handles "Change Password" here in any letter case. Any other name is looked up in
        /// MenuData and handed to EMSLinkLib with the row's ModuleName and PageID; a name with no
        /// matching row does nothing.
        /// </summary>
        private void OpenMenuObject(string MenuName)
        {
            if (MenuName.ToUpper() == "CHANGE PASSWORD")
            {
                OpenChangePassword();
            }
            else
            {
                DataView dvr = new DataView(MenuData);
                // Doubling single quotes keeps a name such as "Owner's List" from breaking the
                // filter expression.
                dvr.RowFilter = "MenuName='" + MenuName.Replace("'", "''") + "'";
                if (dvr.Count > 0)
                {
                    string ModuleName = dvr[0]["ModuleName"].ToString();
                    int ModuleID = Convert.ToInt32(dvr[0]["PageID"].ToString());
                    string MenuObject = MenuName;
                    int ModuleDocumentType = 4;
                    // YearID uses a two-digit year that turns over after month 3: if Year minus
                    // 2000 is 25, month 2 gives YearID 26 and month 7 gives 25.
                    int CurrentYear = System.DateTime.Now.Year - 2000;
                    int CurrMonth = System.DateTime.Now.Month;
                    if (CurrMonth <= 3)
                        YearID = CurrentYear + 1;
                    else
                        YearID = CurrentYear;


                    new EMSLinkLib.EMSLinkLib().OpenObject(this, MenuObject, ConnectionString, ModuleID, YearID, 99, LoginName, ModuleName, ProfileID, 0);
                }
            }
        }

        #endregion

        #region Menu Events

        /// <summary>
        /// Runs on a pool thread but only posts GenerateMenu to the UI thread, because the controls
        /// may only be touched there. BeginInvoke returns at once, so RunWorkerCompleted can fire
        /// before GenerateMenu has run.
        /// </summary>
        private void MenuGenerator_DoWork(object sender, System.ComponentModel.DoWorkEventArgs e)
        {
            this.BeginInvoke(new System.Action(() => GenerateMenu(ConnectionString, MainMenu, this, LoginName)));
        }

        private void toolStripButton1_Click(object sender, System.EventArgs e)
        {
            // Clearing the items first keeps the rebuild from adding a second copy of every
            // top-level item.
            MainMenu.Items.Clear();
            MenuGenerator.RunWorkerAsync();
        }


        #endregion

        #region Quick Access



        private void toolStripButton4_Click(object sender, System.EventArgs e)
        {
            // Button2 as the default means pressing Enter answers No.
            if (MessageBox.Show("Msg : V0008" + Environment.NewLine + "Want to Quit From Erp", "Warning", System.Windows.Forms.MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.Yes)
                Close();
        }

        /// <summary>
        /// Shared click handler for all thirty numbered toolbar buttons; each one opens the object
        /// named in its own tooltip.
        /// </summary>
        private void ToolBarButton1_Click(object sender, System.EventArgs e)
        {
            string ToolTip = ((ToolStripButton)sender).ToolTipText;
            OpenMenuObject(ToolTip);
        }

        #endregion

        private void AddShortCutCommand_Click(object sender, System.EventArgs e)
        {
            OpenMenuObject(CustomToolBar.ToolTipText);
            RefreshToolBarButton(LoginName);
        }

        /// <summary>
        /// Hashes the ASCII bytes of the input, in which any non-ASCII character becomes '?', and
        /// returns 32 upper-case hex digits with no separators; a byte 0x0A becomes "0A".
        /// </summary>
        public string CalculateMD5Hash(string input)
        {
            // step 1, calculate MD5 hash from input
            MD5 md5 = System.Security.Cryptography.MD5.Create();
            byte[] inputBytes = System.Text.Encoding.ASCII.GetBytes(input);
            byte[] hash = md5.ComputeHash(inputBytes);

            // step 2, convert byte array to hex string
            StringBuilder sb = new StringBuilder();
            for (int i = 0; i < hash.Length; i++)
            {
                sb.Append(hash[i].ToString("X2"));
            }
            return sb.ToString();
        }

        private void toolStripButton3_Click(object sender, System.EventArgs e)
        {
            new LoginExtension().UpdateEms(Application.StartupPath, VCloudServerConnString, LicenseKey, DBID, LoginName);
        }

        private void toolStripButton2_Click(object sender, System.EventArgs e)
        {
            // A two-click toggle: the first click shows the box filled with the current profile,
            // and the second click applies what was typed.
            if (!ProfileInfo.Visible)
            {
                ProfileInfo.Visible = true;
                ProfileInfo.Text = ProfileID.ToString();
            }
            else
            {
                ArrayList arrProfile = new ArrayList();
                // A profile that is not a number stays in the box, and nothing changes.
                int NewProfileID;
                if (!int.TryParse(ProfileInfo.Text, out NewProfileID))
                    return;
                // The profile is changed on the server and the menu rebuild is started before
                // ProfileID is updated. GenerateMenu is still posted to this busy UI thread, so it
                // runs after this handler returns and already sees the new ProfileID.
                arrProfile.Add("@ProfileID=" + ProfileInfo.Text);
                new SqlLibrary().ExecuteSpNew(ConnectionString, "VCloud_SystemProc_ChangeProfile", arrProfile, true);
                MainMenu.Items.Clear();
                MenuGenerator.RunWorkerAsync();
                ProfileInfo.Visible = false;
                ProfileID = NewProfileID;
            }
        }

 
        private void toolStripButton9_Click(object sender, EventArgs e)
        {
            MobileConnect oFrm = new MobileConnect();
            oFrm.ConnectionString = ConnectionString;
            oFrm.LoginUser = LoginName;
            oFrm.ShowDialog();
        }

        private void MenuGenerator_RunWorkerCompleted(object sender, System.ComponentModel.RunWorkerCompletedEventArgs e)
        {
            // Chains the upgrade check after every menu build; the IsBusy test skips the start
            // while a check begun by the timer is still running.
            if (!this.UpgradeCheck.IsBusy)
                this.UpgradeCheck.RunWorkerAsync();
        }
        /// <summary>
        /// Starts SystemUpgrade.exe from the program folder without waiting for it. Arguments are
        /// split on spaces, so spaces in the connection string become "~" to keep it one argument:
        /// "Data Source=x" is passed as "Data~Source=x".
        /// </summary>
        public void OpenUpgrade(string Mode)
        {
            string dummy = "ZDUpgradeTest";
            string sConnection = ConnectionString;
            Process upgrade = new Process();
            upgrade.StartInfo.FileName = Application.StartupPath + "\\SystemUpgrade.exe";
            upgrade.StartInfo.Arguments = dummy + " " + ConnectionString.Replace(" ", "~") + " " + Mode;
            upgrade.Start();
        }


        /// <summary>
        /// UpgradeCheck's DoWork handler, run on a worker thread. It reads "revision:build:date"
        /// from the upgrade server, splits it on ':' and sets UpgradeAvailable when the server is
        /// ahead. With the local version at 128.2858, a server value of "128:2860:…" has an equal
        /// revision but a higher build, so an upgrade is flagged.
        /// </summary>
        private void DLLCHecker_DoWork(object sender, System.ComponentModel.DoWorkEventArgs e)
        {
            ArrayList arrDataAbstract = new System.Collections.ArrayList();
            arrDataAbstract.Add("@LicenseKey=" + LicenseKey);
            arrDataAbstract.Add("@Object=VersionInfo");
            arrDataAbstract.Add("@LastID=0");
            DataTable DT = new SqlLibrary().ExecuteSpNew(VCloudUpgradeServer, "VCloud_SystemProc_ClientUpgrade_GetVersion", arrDataAbstract,false,false);
            if (DT != null)
            {
                if (DT.Rows.Count > 0)
                {
                    int revision = Convert.ToInt32(DT.Rows[0]["VersionInfo"].ToString().Split(':')[0]);
                    int build = Convert.ToInt32(DT.Rows[0]["VersionInfo"].ToString().Split(':')[1]);
                    string Date = DT.Rows[0]["VersionInfo"].ToString().Split(':')[2];
                    if (revision > Convert.ToInt32(CurrentDll))
                        UpgradeAvailable = true;
                    else if (build > Convert.ToInt32(CurrentObject))
                        UpgradeAvailable = true;
                    // The text is built whether or not an upgrade was found; the completion
                    // handler uses it only when UpgradeAvailable is set.
                    UpgradeInfo="Version : " + revision.ToString() + "." + build.ToString() + " Released on " + Date;
                }
            }
        }

        /// <summary>
        /// For each file row from the upgrade server, it hashes the local copy and downloads a new
        /// copy only when the file is missing or its MD5 differs from DLLCheckSum; allowDownload
        /// set to true means the checksums matched and the fetch is skipped.
        /// </summary>
        public void GenerateWorkEnvironment(string UpgradeServerConnString)
        {
            string ads = Application.StartupPath;
            string serverPath = Application.StartupPath;
            ArrayList arrDataAbstract = new System.Collections.ArrayList();
            arrDataAbstract.Add("@LicenseKey=" + LicenseKey);
            DataTable DT = new SqlLibrary().ExecuteSpNew(UpgradeServerConnString, "CheckDLLUpgrade", arrDataAbstract,false,false);
            if (DT != null)
            {
                if (DT.Rows.Count > 0)
                {
                    foreach (DataRow dr in DT.Rows)
                    {
                        int RecID = Convert.ToInt32(dr["RecID"]);
                        string existingfile = dr["DLLNAme"].ToString();
                        string DLLCheckSum = dr["DLLCheckSum"].ToString();
                        bool allowDownload = false;
                        string basePath = Path.GetFullPath(serverPath + "\\");
                        // GetFullPath resolves ".." segments, so a name that resolves outside the
                        // program folder fails the StartsWith test and its row is skipped.
                        string targetFile = Path.GetFullPath(serverPath + "\\" + existingfile);
                        if (!targetFile.StartsWith(basePath, StringComparison.OrdinalIgnoreCase))
                            continue;
                        if (File.Exists(targetFile))
                        {
                            string checksum = string.Empty;
                            using (var md5 = MD5.Create())
                            {
                                using (var stream = File.OpenRead(targetFile))
                                {
                                    // BitConverter writes the hash as dash-separated upper-case
                                    // pairs, so bytes 0x1F and 0xA0 give "1F-A0"; DLLCheckSum has
                                    // to use the same format to match.
                                    checksum = BitConverter.ToString(md5.ComputeHash(stream));
                                }
                            }
                            if (checksum == DLLCheckSum)
                                allowDownload = true;
                        }
                        if (!allowDownload)
                        {
                            ArrayList arrDataAbstract1 = new System.Collections.ArrayList();
                            arrDataAbstract1.Add("@RecID=" + RecID);
                            DataTable DT1 = new SqlLibrary().ExecuteSpNew(UpgradeServerConnString, "GetDLLStream", arrDataAbstract1, true,false);
                            if (DT1 != null && DT1.Rows.Count > 0)
                            {
                                Byte[] blobstream = (Byte[])DT1.Rows[0]["DLLStream"];
                                File.WriteAllBytes(targetFile, blobstream);
                            }

                        }
                        // Waits 50 milliseconds between files.
                        System.Threading.Thread.Sleep(50);
                    }
                }
            }
        }

        private void MainForm_Activated(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Upgrader's click handler. It hides the button, waits half a second, clears
        /// CheckStartupDll so the next completed check runs DllCheck again, and launches Upgrade
        /// mode.
        /// </summary>
        private void toolStripButton8_Click(object sender, EventArgs e)
        {
            Upgrader.Visible = false;
            System.Threading.Thread.Sleep(500);
            CheckStartupDll = false;
            OpenUpgrade("Upgrade");
        }

        /// <summary>
        /// Runs on the UI thread after each check. The button is shown only when the advertised
        /// text differs from its tooltip, so a version that was already clicked and hidden does not
        /// come back. Arming the 30-second timer at the end makes the checks repeat about 30
        /// seconds after each one finishes.
        /// </summary>
        private void UpgradeCheck_RunWorkerCompleted(object sender, System.ComponentModel.RunWorkerCompletedEventArgs e)
        {
            if (!CheckStartupDll)
            {
                CheckStartupDll=true;
                OpenUpgrade("DllCheck");
            }
            if (UpgradeAvailable)
            {
                if (UpgradeInfo != Upgrader.ToolTipText)
                {
                    Upgrader.ToolTipText = UpgradeInfo;
                    Upgrader.Visible = true;
                }
            }
            else
            {
                if(Upgrader.Visible)
                Upgrader.Visible = false;
            }
            UpgradeCheckWatchDog.Enabled = true;
        }

        /// <summary>
        /// Disabling the timer in its own tick makes it fire once per arming; the next check's
        /// completion handler arms it again.
        /// </summary>
        private void UpgradeCheckWatchDog_Tick(object sender, EventArgs e)
        {
            if (!UpgradeCheck.IsBusy)
                UpgradeCheck.RunWorkerAsync();
            UpgradeCheckWatchDog.Enabled = false;
        }

        //Code End

        #region Designer

        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.MenuStrip MainMenu;
        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.ImageList imageList1;
        private System.Windows.Forms.ToolStripButton toolStripButton1;
        private System.Windows.Forms.ToolStripButton toolStripButton4;
        /// <summary>
        /// DoWork is MenuGenerator_DoWork, and RunWorkerCompleted starts UpgradeCheck.
        /// </summary>
        private System.ComponentModel.BackgroundWorker MenuGenerator;
        private System.Windows.Forms.ToolStrip toolStrip2;
        private System.Windows.Forms.ToolStripButton toolStripButton5;
        private System.Windows.Forms.ToolStripButton toolStripButton6;
        private System.Windows.Forms.ToolStripButton toolStripButton7;
        private System.Windows.Forms.ToolStripButton Upgrader;
        private System.Windows.Forms.ToolStripLabel toolStripLabel1;
        private System.Windows.Forms.ToolStripLabel LoggedUser;
        private System.Windows.Forms.ToolStripButton CustomToolBar;
        private System.Windows.Forms.ToolStripButton toolStripButton2;
        /// <summary>
        /// Each of the thirty numbered buttons starts hidden and is wired to ToolBarButton1_Click;
        /// RefreshToolBarButton decides which ones appear.
        /// </summary>
        private System.Windows.Forms.ToolStripButton ToolBarButton1;
        private System.Windows.Forms.ToolStripButton ToolBarButton2;
        private System.Windows.Forms.ToolStripButton ToolBarButton3;
        private System.Windows.Forms.ToolStripButton ToolBarButton4;
        private System.Windows.Forms.ToolStripButton ToolBarButton5;
        private System.Windows.Forms.ToolStripButton ToolBarButton6;
        private System.Windows.Forms.ToolStripButton ToolBarButton7;
        private System.Windows.Forms.ToolStripButton ToolBarButton8;
        private System.Windows.Forms.ToolStripButton ToolBarButton9;
        private System.Windows.Forms.ToolStripButton ToolBarButton10;
        private System.Windows.Forms.ToolStripButton ToolBarButton11;
        private System.Windows.Forms.ToolStripButton ToolBarButton12;
        private System.Windows.Forms.ToolStripButton ToolBarButton13;
        private System.Windows.Forms.ToolStripButton ToolBarButton14;
        private System.Windows.Forms.ToolStripButton ToolBarButton15;
        private System.Windows.Forms.ToolStripButton ToolBarButton16;
        private System.Windows.Forms.ToolStripButton ToolBarButton17;
        private System.Windows.Forms.ToolStripButton ToolBarButton18;
        private System.Windows.Forms.ToolStripButton ToolBarButton19;
        private System.Windows.Forms.ToolStripButton ToolBarButton20;
        private System.Windows.Forms.ToolStripButton ToolBarButton21;
        private System.Windows.Forms.ToolStripButton ToolBarButton22;
        private System.Windows.Forms.ToolStripButton ToolBarButton23;
        private System.Windows.Forms.ToolStripButton ToolBarButton24;
        private System.Windows.Forms.ToolStripButton ToolBarButton25;
        private System.Windows.Forms.ToolStripButton ToolBarButton26;
        private System.Windows.Forms.ToolStripButton ToolBarButton27;
        private System.Windows.Forms.ToolStripButton ToolBarButton28;
        private System.Windows.Forms.ToolStripButton ToolBarButton29;
        private System.Windows.Forms.ToolStripButton ToolBarButton30;
        private System.Windows.Forms.ToolStripButton toolStripButton3;
        /// <summary>
        /// Hidden text box that toolStripButton2_Click uses to show and enter the profile id.
        /// </summary>
        private System.Windows.Forms.TextBox ProfileInfo;
        private System.Windows.Forms.ToolStripButton toolStripButton9;
        /// <summary>
        /// Its DoWork handler is DLLCHecker_DoWork and its completion handler is
        /// UpgradeCheck_RunWorkerCompleted.
        /// </summary>
        private System.ComponentModel.BackgroundWorker UpgradeCheck;
        private System.Windows.Forms.ToolStripLabel VersionInfo;
        /// <summary>
        /// Interval is 30000 milliseconds; it is enabled only by UpgradeCheck_RunWorkerCompleted.
        /// </summary>
        private System.Windows.Forms.Timer UpgradeCheckWatchDog;
        private System.Windows.Forms.ToolStripLabel CompanyName;

        /// <summary>
        /// components owns imageList1 and the timer, so disposing it releases both along with the
        /// form.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates the controls and wires their handlers; among them, Upgrader's click goes to
        /// toolStripButton8_Click and CustomToolBar's to AddShortCutCommand_Click. The image keys
        /// set on imageList1 here are the keys that the toolbar and menu code look up by MenuID or
        /// node id.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainForm));
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.toolStripLabel1 = new System.Windows.Forms.ToolStripLabel();
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.MenuGenerator = new System.ComponentModel.BackgroundWorker();
            this.ProfileInfo = new System.Windows.Forms.TextBox();
            this.UpgradeCheck = new System.ComponentModel.BackgroundWorker();
            this.UpgradeCheckWatchDog = new System.Windows.Forms.Timer(this.components);
            this.toolStrip2 = new System.Windows.Forms.ToolStrip();
            this.CompanyName = new System.Windows.Forms.ToolStripLabel();
            this.toolStripButton5 = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton6 = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton7 = new System.Windows.Forms.ToolStripButton();
            this.VersionInfo = new System.Windows.Forms.ToolStripLabel();
            this.Upgrader = new System.Windows.Forms.ToolStripButton();
            this.LoggedUser = new System.Windows.Forms.ToolStripLabel();
            this.toolStripButton4 = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton3 = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton1 = new System.Windows.Forms.ToolStripButton();
            this.CustomToolBar = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton2 = new System.Windows.Forms.ToolStripButton();
            this.ToolBarButton1 = new System.Windows.Forms.ToolStripButton();
            this.ToolBarButton2 = new System.Windows.Forms.ToolStripButton();
            this.ToolBarButton3 = new System.Windows.Forms.ToolStripButton();
            this.ToolBarButton4 = new System.Windows.Forms.ToolStripButton();
            this.ToolBarButton5 = new System.Windows.Forms.ToolStripButton();
            this.ToolBarButton6 = new System.Windows.Forms.ToolStripButton();
            this.ToolBarButton7 = new System.Windows.Forms.ToolStripButton();
            this.ToolBarButton8 = new System.Windows.Forms.ToolStripButton();
            this.ToolBarButton9 = new System.Windows.Forms.ToolStripButton();
            this.ToolBarButton10 = new System.Windows.Forms.ToolStripButton();
            this.ToolBarButton11 = new System.Windows.Forms.ToolStripButton();
            this.ToolBarButton12 = new System.Windows.Forms.ToolStripButton();
            this.ToolBarButton13 = new System.Windows.Forms.ToolStripButton();
            this.ToolBarButton14 = new System.Windows.Forms.ToolStripButton();
            this.ToolBarButton15 = new System.Windows.Forms.ToolStripButton();
            this.ToolBarButton16 = new System.Windows.Forms.ToolStripButton();
            this.ToolBarButton17 = new System.Windows.Forms.ToolStripButton();
            this.ToolBarButton18 = new System.Windows.Forms.ToolStripButton();
            this.ToolBarButton19 = new System.Windows.Forms.ToolStripButton();
            this.ToolBarButton20 = new System.Windows.Forms.ToolStripButton();
            this.ToolBarButton21 = new System.Windows.Forms.ToolStripButton();
            this.ToolBarButton22 = new System.Windows.Forms.ToolStripButton();
            this.ToolBarButton23 = new System.Windows.Forms.ToolStripButton();
            this.ToolBarButton24 = new System.Windows.Forms.ToolStripButton();
            this.ToolBarButton25 = new System.Windows.Forms.ToolStripButton();
            this.ToolBarButton26 = new System.Windows.Forms.ToolStripButton();
            this.ToolBarButton27 = new System.Windows.Forms.ToolStripButton();
            this.ToolBarButton28 = new System.Windows.Forms.ToolStripButton();
            this.ToolBarButton29 = new System.Windows.Forms.ToolStripButton();
            this.ToolBarButton30 = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton9 = new System.Windows.Forms.ToolStripButton();
            this.MainMenu = new System.Windows.Forms.MenuStrip();
            this.toolStrip1.SuspendLayout();
            this.toolStrip2.SuspendLayout();
            this.SuspendLayout();

            this.toolStrip1.AutoSize = false;
            this.toolStrip1.ImageScalingSize = new System.Drawing.Size(20, 20);
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
                this.toolStripButton4,
                this.toolStripButton3,
                this.toolStripLabel1,
                this.toolStripButton1,
                this.CustomToolBar,
                this.toolStripButton2,
                this.ToolBarButton1,
                this.ToolBarButton2,
                this.ToolBarButton3,
                this.ToolBarButton4,
                this.ToolBarButton5,
                this.ToolBarButton6,
                this.ToolBarButton7,
                this.ToolBarButton8,
                this.ToolBarButton9,
                this.ToolBarButton10,
                this.ToolBarButton11,
                this.ToolBarButton12,
                this.ToolBarButton13,
                this.ToolBarButton14,
                this.ToolBarButton15,
                this.ToolBarButton16,
                this.ToolBarButton17,
                this.ToolBarButton18,
                this.ToolBarButton19,
                this.ToolBarButton20,
                this.ToolBarButton21,
                this.ToolBarButton22,
                this.ToolBarButton23,
                this.ToolBarButton24,
                this.ToolBarButton25,
                this.ToolBarButton26,
                this.ToolBarButton27,
                this.ToolBarButton28,
                this.ToolBarButton29,
                this.ToolBarButton30,
                this.toolStripButton9});
            this.toolStrip1.Location = new System.Drawing.Point(0, 58);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(1350, 48);
            this.toolStrip1.TabIndex = 1;
            this.toolStrip1.Text = "toolStrip1";

            this.toolStripLabel1.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.toolStripLabel1.Font = new System.Drawing.Font("Tahoma", 10.2F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.toolStripLabel1.Name = "toolStripLabel1";
            this.toolStripLabel1.Size = new System.Drawing.Size(159, 45);
            this.toolStripLabel1.Text = "Pending Modules : 0";

            this.imageList1.ImageStream = (System.Windows.Forms.ImageListStreamer)resources.GetObject("imageList1.ImageStream");
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList1.Images.SetKeyName(0, "arrow_refresh.png");
            this.imageList1.Images.SetKeyName(1, "1042");
            this.imageList1.Images.SetKeyName(2, "100");
            this.imageList1.Images.SetKeyName(3, "101");
            this.imageList1.Images.SetKeyName(4, "102");
            this.imageList1.Images.SetKeyName(5, "103");
            this.imageList1.Images.SetKeyName(6, "104");
            this.imageList1.Images.SetKeyName(7, "105");
            this.imageList1.Images.SetKeyName(8, "106");
            this.imageList1.Images.SetKeyName(9, "107");
            this.imageList1.Images.SetKeyName(10, "108");
            this.imageList1.Images.SetKeyName(11, "109");
            this.imageList1.Images.SetKeyName(12, "110");
            this.imageList1.Images.SetKeyName(13, "111");
            this.imageList1.Images.SetKeyName(14, "112");
            this.imageList1.Images.SetKeyName(15, "113");
            this.imageList1.Images.SetKeyName(16, "114");
            this.imageList1.Images.SetKeyName(17, "115");
            this.imageList1.Images.SetKeyName(18, "116");
            this.imageList1.Images.SetKeyName(19, "117");
            this.imageList1.Images.SetKeyName(20, "118");
            this.imageList1.Images.SetKeyName(21, "119");
            this.imageList1.Images.SetKeyName(22, "120");
            this.imageList1.Images.SetKeyName(23, "121");
            this.imageList1.Images.SetKeyName(24, "122");
            this.imageList1.Images.SetKeyName(25, "123");
            this.imageList1.Images.SetKeyName(26, "124");
            this.imageList1.Images.SetKeyName(27, "126");
            this.imageList1.Images.SetKeyName(28, "127");
            this.imageList1.Images.SetKeyName(29, "128");
            this.imageList1.Images.SetKeyName(30, "129");
            this.imageList1.Images.SetKeyName(31, "130");
            this.imageList1.Images.SetKeyName(32, "131");
            this.imageList1.Images.SetKeyName(33, "134");
            this.imageList1.Images.SetKeyName(34, "135");
            this.imageList1.Images.SetKeyName(35, "137");
            this.imageList1.Images.SetKeyName(36, "138");
            this.imageList1.Images.SetKeyName(37, "139");
            this.imageList1.Images.SetKeyName(38, "140");
            this.imageList1.Images.SetKeyName(39, "141");
            this.imageList1.Images.SetKeyName(40, "142");
            this.imageList1.Images.SetKeyName(41, "146");
            this.imageList1.Images.SetKeyName(42, "147");
            this.imageList1.Images.SetKeyName(43, "148");
            this.imageList1.Images.SetKeyName(44, "149");
            this.imageList1.Images.SetKeyName(45, "150");
            this.imageList1.Images.SetKeyName(46, "153");
            this.imageList1.Images.SetKeyName(47, "154");
            this.imageList1.Images.SetKeyName(48, "157");
            this.imageList1.Images.SetKeyName(49, "158");
            this.imageList1.Images.SetKeyName(50, "159");
            this.imageList1.Images.SetKeyName(51, "160");
            this.imageList1.Images.SetKeyName(52, "163");
            this.imageList1.Images.SetKeyName(53, "164");
            this.imageList1.Images.SetKeyName(54, "168");
            this.imageList1.Images.SetKeyName(55, "173");
            this.imageList1.Images.SetKeyName(56, "177");
            this.imageList1.Images.SetKeyName(57, "180");
            this.imageList1.Images.SetKeyName(58, "181");
            this.imageList1.Images.SetKeyName(59, "185");
            this.imageList1.Images.SetKeyName(60, "189");
            this.imageList1.Images.SetKeyName(61, "191");
            this.imageList1.Images.SetKeyName(62, "192");
            this.imageList1.Images.SetKeyName(63, "194");
            this.imageList1.Images.SetKeyName(64, "196");
            this.imageList1.Images.SetKeyName(65, "197");
            this.imageList1.Images.SetKeyName(66, "200");
            this.imageList1.Images.SetKeyName(67, "201");
            this.imageList1.Images.SetKeyName(68, "202");
            this.imageList1.Images.SetKeyName(69, "203");
            this.imageList1.Images.SetKeyName(70, "204");
            this.imageList1.Images.SetKeyName(71, "205");
            this.imageList1.Images.SetKeyName(72, "206");
            this.imageList1.Images.SetKeyName(73, "207");
            this.imageList1.Images.SetKeyName(74, "208");
            this.imageList1.Images.SetKeyName(75, "210");
            this.imageList1.Images.SetKeyName(76, "211");
            this.imageList1.Images.SetKeyName(77, "212");
            this.imageList1.Images.SetKeyName(78, "213");
            this.imageList1.Images.SetKeyName(79, "12444");

            this.MenuGenerator.DoWork += new System.ComponentModel.DoWorkEventHandler(this.MenuGenerator_DoWork);
            this.MenuGenerator.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.MenuGenerator_RunWorkerCompleted);

            this.ProfileInfo.Location = new System.Drawing.Point(1275, 109);
            this.ProfileInfo.Name = "ProfileInfo";
            this.ProfileInfo.Size = new System.Drawing.Size(75, 22);
            this.ProfileInfo.TabIndex = 7;
            this.ProfileInfo.Visible = false;

            this.UpgradeCheck.DoWork += new System.ComponentModel.DoWorkEventHandler(this.DLLCHecker_DoWork);
            this.UpgradeCheck.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.UpgradeCheck_RunWorkerCompleted);

            this.UpgradeCheckWatchDog.Interval = 30000;
            this.UpgradeCheckWatchDog.Tick += new System.EventHandler(this.UpgradeCheckWatchDog_Tick);

            this.toolStrip2.AutoSize = false;
            this.toolStrip2.BackgroundImage = global::MainForm.Properties.Resources.blue_hover;
            this.toolStrip2.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.toolStrip2.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.toolStrip2.ImageScalingSize = new System.Drawing.Size(20, 20);
            this.toolStrip2.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
                this.CompanyName,
                this.toolStripButton5,
                this.toolStripButton6,
                this.toolStripButton7,
                this.VersionInfo,
                this.Upgrader,
                this.LoggedUser});
            this.toolStrip2.Location = new System.Drawing.Point(0, 555);
            this.toolStrip2.Name = "toolStrip2";
            this.toolStrip2.Size = new System.Drawing.Size(1350, 35);
            this.toolStrip2.TabIndex = 5;
            this.toolStrip2.Text = "toolStrip2";

            this.CompanyName.Font = new System.Drawing.Font("Tahoma", 10.2F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.CompanyName.ForeColor = System.Drawing.Color.White;
            this.CompanyName.Name = "CompanyName";
            this.CompanyName.Size = new System.Drawing.Size(120, 32);
            this.CompanyName.Text = "toolStripLabel2";

            this.toolStripButton5.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButton5.Image = (System.Drawing.Image)resources.GetObject("toolStripButton5.Image");
            this.toolStripButton5.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton5.Name = "toolStripButton5";
            this.toolStripButton5.Size = new System.Drawing.Size(29, 32);
            this.toolStripButton5.Text = "toolStripButton1";

            this.toolStripButton6.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButton6.Image = (System.Drawing.Image)resources.GetObject("toolStripButton6.Image");
            this.toolStripButton6.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton6.Name = "toolStripButton6";
            this.toolStripButton6.Size = new System.Drawing.Size(29, 32);
            this.toolStripButton6.Text = "toolStripButton2";

            this.toolStripButton7.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButton7.Image = (System.Drawing.Image)resources.GetObject("toolStripButton7.Image");
            this.toolStripButton7.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton7.Name = "toolStripButton7";
            this.toolStripButton7.Size = new System.Drawing.Size(29, 32);
            this.toolStripButton7.Text = "toolStripButton3";

            this.VersionInfo.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.VersionInfo.BackColor = System.Drawing.Color.FromArgb(255, 255, 128);
            this.VersionInfo.BackgroundImage = global::MainForm.Properties.Resources.OrangeRectangle;
            this.VersionInfo.Font = new System.Drawing.Font("Tahoma", 10.2F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.VersionInfo.Name = "VersionInfo";
            this.VersionInfo.Size = new System.Drawing.Size(155, 32);
            this.VersionInfo.Text = "Version  : 128:2858";

            this.Upgrader.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.Upgrader.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.Upgrader.Image = global::MainForm.Properties.Resources.icons8_up_32;
            this.Upgrader.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.Upgrader.Name = "Upgrader";
            this.Upgrader.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.Upgrader.Size = new System.Drawing.Size(29, 32);
            this.Upgrader.Text = "toolStripButton4";
            this.Upgrader.ToolTipText = "Upgrade";
            this.Upgrader.Visible = false;
            this.Upgrader.Click += new System.EventHandler(this.toolStripButton8_Click);

            this.LoggedUser.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.LoggedUser.Font = new System.Drawing.Font("Tahoma", 10.2F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.LoggedUser.ForeColor = System.Drawing.Color.White;
            this.LoggedUser.Name = "LoggedUser";
            this.LoggedUser.Size = new System.Drawing.Size(120, 32);
            this.LoggedUser.Text = "toolStripLabel2";

            this.toolStripButton4.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.toolStripButton4.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButton4.Image = global::MainForm.Properties.Resources.close;
            this.toolStripButton4.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.toolStripButton4.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton4.Margin = new System.Windows.Forms.Padding(0, 1, 10, 2);
            this.toolStripButton4.Name = "toolStripButton4";
            this.toolStripButton4.Size = new System.Drawing.Size(29, 45);
            this.toolStripButton4.Text = "toolStripButton4";
            this.toolStripButton4.ToolTipText = "Quit";
            this.toolStripButton4.Click += new System.EventHandler(this.toolStripButton4_Click);

            this.toolStripButton3.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.toolStripButton3.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButton3.Image = (System.Drawing.Image)resources.GetObject("toolStripButton3.Image");
            this.toolStripButton3.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton3.Name = "toolStripButton3";
            this.toolStripButton3.Size = new System.Drawing.Size(29, 45);
            this.toolStripButton3.Text = "toolStripButton3";
            this.toolStripButton3.ToolTipText = "Update";
            this.toolStripButton3.Click += new System.EventHandler(this.toolStripButton3_Click);

            this.toolStripButton1.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.toolStripButton1.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButton1.Image = global::MainForm.Properties.Resources.Recycle_icon;
            this.toolStripButton1.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.toolStripButton1.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton1.Name = "toolStripButton1";
            this.toolStripButton1.Size = new System.Drawing.Size(36, 45);
            this.toolStripButton1.Text = "toolStripButton1";
            this.toolStripButton1.ToolTipText = "Refresh Menu";
            this.toolStripButton1.Click += new System.EventHandler(this.toolStripButton1_Click);

            this.CustomToolBar.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.CustomToolBar.Image = global::MainForm.Properties.Resources.Plus_32;
            this.CustomToolBar.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.CustomToolBar.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.CustomToolBar.Name = "CustomToolBar";
            this.CustomToolBar.Size = new System.Drawing.Size(36, 45);
            this.CustomToolBar.Text = "toolStripButton2";
            this.CustomToolBar.ToolTipText = "Custom Tool Bar";
            this.CustomToolBar.Click += new System.EventHandler(this.AddShortCutCommand_Click);

            this.toolStripButton2.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.toolStripButton2.BackColor = System.Drawing.SystemColors.Control;
            this.toolStripButton2.Font = new System.Drawing.Font("Tahoma", 10.2F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            this.toolStripButton2.ForeColor = System.Drawing.Color.Black;
            this.toolStripButton2.Image = global::MainForm.Properties.Resources.Bell_32;
            this.toolStripButton2.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.toolStripButton2.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton2.Name = "toolStripButton2";
            this.toolStripButton2.Size = new System.Drawing.Size(36, 45);
            this.toolStripButton2.Text = "6";
            this.toolStripButton2.TextImageRelation = System.Windows.Forms.TextImageRelation.Overlay;
            this.toolStripButton2.Click += new System.EventHandler(this.toolStripButton2_Click);

            this.ToolBarButton1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.ToolBarButton1.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.ToolBarButton1.Image = global::MainForm.Properties.Resources.form_32;
            this.ToolBarButton1.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.ToolBarButton1.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.ToolBarButton1.Name = "ToolBarButton1";
            this.ToolBarButton1.Size = new System.Drawing.Size(36, 45);
            this.ToolBarButton1.Text = "toolStripButton3";
            this.ToolBarButton1.Visible = false;
            this.ToolBarButton1.Click += new System.EventHandler(this.ToolBarButton1_Click);

            this.ToolBarButton2.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.ToolBarButton2.Image = (System.Drawing.Image)resources.GetObject("ToolBarButton2.Image");
            this.ToolBarButton2.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.ToolBarButton2.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.ToolBarButton2.Name = "ToolBarButton2";
            this.ToolBarButton2.Size = new System.Drawing.Size(29, 45);
            this.ToolBarButton2.Text = "toolStripButton3";
            this.ToolBarButton2.Visible = false;
            this.ToolBarButton2.Click += new System.EventHandler(this.ToolBarButton1_Click);

            this.ToolBarButton3.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.ToolBarButton3.Image = (System.Drawing.Image)resources.GetObject("ToolBarButton3.Image");
            this.ToolBarButton3.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.ToolBarButton3.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.ToolBarButton3.Name = "ToolBarButton3";
            this.ToolBarButton3.Size = new System.Drawing.Size(29, 45);
            this.ToolBarButton3.Text = "toolStripButton9";
            this.ToolBarButton3.Visible = false;
            this.ToolBarButton3.Click += new System.EventHandler(this.ToolBarButton1_Click);

            this.ToolBarButton4.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.ToolBarButton4.Image = (System.Drawing.Image)resources.GetObject("ToolBarButton4.Image");
            this.ToolBarButton4.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.ToolBarButton4.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.ToolBarButton4.Name = "ToolBarButton4";
            this.ToolBarButton4.Size = new System.Drawing.Size(29, 45);
            this.ToolBarButton4.Text = "toolStripButton10";
            this.ToolBarButton4.Visible = false;
            this.ToolBarButton4.Click += new System.EventHandler(this.ToolBarButton1_Click);

            this.ToolBarButton5.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.ToolBarButton5.Image = (System.Drawing.Image)resources.GetObject("ToolBarButton5.Image");
            this.ToolBarButton5.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.ToolBarButton5.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.ToolBarButton5.Name = "ToolBarButton5";
            this.ToolBarButton5.Size = new System.Drawing.Size(29, 45);
            this.ToolBarButton5.Text = "toolStripButton11";
            this.ToolBarButton5.Visible = false;
            this.ToolBarButton5.Click += new System.EventHandler(this.ToolBarButton1_Click);

            this.ToolBarButton6.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.ToolBarButton6.Image = (System.Drawing.Image)resources.GetObject("ToolBarButton6.Image");
            this.ToolBarButton6.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.ToolBarButton6.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.ToolBarButton6.Name = "ToolBarButton6";
            this.ToolBarButton6.Size = new System.Drawing.Size(29, 45);
            this.ToolBarButton6.Text = "toolStripButton12";
            this.ToolBarButton6.Visible = false;
            this.ToolBarButton6.Click += new System.EventHandler(this.ToolBarButton1_Click);

            this.ToolBarButton7.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.ToolBarButton7.Image = (System.Drawing.Image)resources.GetObject("ToolBarButton7.Image");
            this.ToolBarButton7.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.ToolBarButton7.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.ToolBarButton7.Name = "ToolBarButton7";
            this.ToolBarButton7.Size = new System.Drawing.Size(29, 45);
            this.ToolBarButton7.Text = "toolStripButton13";
            this.ToolBarButton7.Visible = false;
            this.ToolBarButton7.Click += new System.EventHandler(this.ToolBarButton1_Click);

            this.ToolBarButton8.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.ToolBarButton8.Image = (System.Drawing.Image)resources.GetObject("ToolBarButton8.Image");
            this.ToolBarButton8.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.ToolBarButton8.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.ToolBarButton8.Name = "ToolBarButton8";
            this.ToolBarButton8.Size = new System.Drawing.Size(29, 45);
            this.ToolBarButton8.Text = "toolStripButton14";
            this.ToolBarButton8.Visible = false;
            this.ToolBarButton8.Click += new System.EventHandler(this.ToolBarButton1_Click);

            this.ToolBarButton9.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.ToolBarButton9.Image = (System.Drawing.Image)resources.GetObject("ToolBarButton9.Image");
            this.ToolBarButton9.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.ToolBarButton9.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.ToolBarButton9.Name = "ToolBarButton9";
            this.ToolBarButton9.Size = new System.Drawing.Size(29, 45);
            this.ToolBarButton9.Text = "toolStripButton15";
            this.ToolBarButton9.Visible = false;
            this.ToolBarButton9.Click += new System.EventHandler(this.ToolBarButton1_Click);

            this.ToolBarButton10.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.ToolBarButton10.Image = (System.Drawing.Image)resources.GetObject("ToolBarButton10.Image");
            this.ToolBarButton10.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.ToolBarButton10.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.ToolBarButton10.Name = "ToolBarButton10";
            this.ToolBarButton10.Size = new System.Drawing.Size(29, 45);
            this.ToolBarButton10.Text = "toolStripButton16";
            this.ToolBarButton10.Visible = false;
            this.ToolBarButton10.Click += new System.EventHandler(this.ToolBarButton1_Click);

            this.ToolBarButton11.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.ToolBarButton11.Image = (System.Drawing.Image)resources.GetObject("ToolBarButton11.Image");
            this.ToolBarButton11.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.ToolBarButton11.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.ToolBarButton11.Name = "ToolBarButton11";
            this.ToolBarButton11.Size = new System.Drawing.Size(29, 45);
            this.ToolBarButton11.Text = "toolStripButton16";
            this.ToolBarButton11.Visible = false;
            this.ToolBarButton11.Click += new System.EventHandler(this.ToolBarButton1_Click);

            this.ToolBarButton12.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.ToolBarButton12.Image = (System.Drawing.Image)resources.GetObject("ToolBarButton12.Image");
            this.ToolBarButton12.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.ToolBarButton12.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.ToolBarButton12.Name = "ToolBarButton12";
            this.ToolBarButton12.Size = new System.Drawing.Size(29, 45);
            this.ToolBarButton12.Text = "toolStripButton16";
            this.ToolBarButton12.Visible = false;
            this.ToolBarButton12.Click += new System.EventHandler(this.ToolBarButton1_Click);

            this.ToolBarButton13.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.ToolBarButton13.Image = (System.Drawing.Image)resources.GetObject("ToolBarButton13.Image");
            this.ToolBarButton13.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.ToolBarButton13.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.ToolBarButton13.Name = "ToolBarButton13";
            this.ToolBarButton13.Size = new System.Drawing.Size(29, 45);
            this.ToolBarButton13.Text = "toolStripButton16";
            this.ToolBarButton13.Visible = false;
            this.ToolBarButton13.Click += new System.EventHandler(this.ToolBarButton1_Click);

            this.ToolBarButton14.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.ToolBarButton14.Image = (System.Drawing.Image)resources.GetObject("ToolBarButton14.Image");
            this.ToolBarButton14.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.ToolBarButton14.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.ToolBarButton14.Name = "ToolBarButton14";
            this.ToolBarButton14.Size = new System.Drawing.Size(29, 45);
            this.ToolBarButton14.Text = "toolStripButton16";
            this.ToolBarButton14.Visible = false;
            this.ToolBarButton14.Click += new System.EventHandler(this.ToolBarButton1_Click);

            this.ToolBarButton15.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.ToolBarButton15.Image = (System.Drawing.Image)resources.GetObject("ToolBarButton15.Image");
            this.ToolBarButton15.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.ToolBarButton15.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.ToolBarButton15.Name = "ToolBarButton15";
            this.ToolBarButton15.Size = new System.Drawing.Size(29, 45);
            this.ToolBarButton15.Text = "toolStripButton16";
            this.ToolBarButton15.Visible = false;
            this.ToolBarButton15.Click += new System.EventHandler(this.ToolBarButton1_Click);

            this.ToolBarButton16.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.ToolBarButton16.Image = (System.Drawing.Image)resources.GetObject("ToolBarButton16.Image");
            this.ToolBarButton16.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.ToolBarButton16.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.ToolBarButton16.Name = "ToolBarButton16";
            this.ToolBarButton16.Size = new System.Drawing.Size(29, 45);
            this.ToolBarButton16.Text = "toolStripButton16";
            this.ToolBarButton16.Visible = false;
            this.ToolBarButton16.Click += new System.EventHandler(this.ToolBarButton1_Click);

            this.ToolBarButton17.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.ToolBarButton17.Image = (System.Drawing.Image)resources.GetObject("ToolBarButton17.Image");
            this.ToolBarButton17.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.ToolBarButton17.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.ToolBarButton17.Name = "ToolBarButton17";
            this.ToolBarButton17.Size = new System.Drawing.Size(29, 45);
            this.ToolBarButton17.Text = "toolStripButton16";
            this.ToolBarButton17.Visible = false;
            this.ToolBarButton17.Click += new System.EventHandler(this.ToolBarButton1_Click);

            this.ToolBarButton18.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.ToolBarButton18.Image = (System.Drawing.Image)resources.GetObject("ToolBarButton18.Image");
            this.ToolBarButton18.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.ToolBarButton18.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.ToolBarButton18.Name = "ToolBarButton18";
            this.ToolBarButton18.Size = new System.Drawing.Size(29, 45);
            this.ToolBarButton18.Text = "toolStripButton16";
            this.ToolBarButton18.Visible = false;
            this.ToolBarButton18.Click += new System.EventHandler(this.ToolBarButton1_Click);

            this.ToolBarButton19.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.ToolBarButton19.Image = (System.Drawing.Image)resources.GetObject("ToolBarButton19.Image");
            this.ToolBarButton19.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.ToolBarButton19.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.ToolBarButton19.Name = "ToolBarButton19";
            this.ToolBarButton19.Size = new System.Drawing.Size(29, 45);
            this.ToolBarButton19.Text = "toolStripButton16";
            this.ToolBarButton19.Visible = false;
            this.ToolBarButton19.Click += new System.EventHandler(this.ToolBarButton1_Click);

            this.ToolBarButton20.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.ToolBarButton20.Image = (System.Drawing.Image)resources.GetObject("ToolBarButton20.Image");
            this.ToolBarButton20.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.ToolBarButton20.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.ToolBarButton20.Name = "ToolBarButton20";
            this.ToolBarButton20.Size = new System.Drawing.Size(29, 45);
            this.ToolBarButton20.Text = "toolStripButton16";
            this.ToolBarButton20.Visible = false;
            this.ToolBarButton20.Click += new System.EventHandler(this.ToolBarButton1_Click);

            this.ToolBarButton21.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.ToolBarButton21.Image = (System.Drawing.Image)resources.GetObject("ToolBarButton21.Image");
            this.ToolBarButton21.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.ToolBarButton21.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.ToolBarButton21.Name = "ToolBarButton21";
            this.ToolBarButton21.Size = new System.Drawing.Size(29, 45);
            this.ToolBarButton21.Text = "toolStripButton16";
            this.ToolBarButton21.Visible = false;
            this.ToolBarButton21.Click += new System.EventHandler(this.ToolBarButton1_Click);

            this.ToolBarButton22.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.ToolBarButton22.Image = (System.Drawing.Image)resources.GetObject("ToolBarButton22.Image");
            this.ToolBarButton22.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.ToolBarButton22.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.ToolBarButton22.Name = "ToolBarButton22";
            this.ToolBarButton22.Size = new System.Drawing.Size(29, 45);
            this.ToolBarButton22.Text = "toolStripButton16";
            this.ToolBarButton22.Visible = false;
            this.ToolBarButton22.Click += new System.EventHandler(this.ToolBarButton1_Click);

            this.ToolBarButton23.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.ToolBarButton23.Image = (System.Drawing.Image)resources.GetObject("ToolBarButton23.Image");
            this.ToolBarButton23.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.ToolBarButton23.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.ToolBarButton23.Name = "ToolBarButton23";
            this.ToolBarButton23.Size = new System.Drawing.Size(29, 45);
            this.ToolBarButton23.Text = "toolStripButton16";
            this.ToolBarButton23.Visible = false;
            this.ToolBarButton23.Click += new System.EventHandler(this.ToolBarButton1_Click);

            this.ToolBarButton24.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.ToolBarButton24.Image = (System.Drawing.Image)resources.GetObject("ToolBarButton24.Image");
            this.ToolBarButton24.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.ToolBarButton24.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.ToolBarButton24.Name = "ToolBarButton24";
            this.ToolBarButton24.Size = new System.Drawing.Size(29, 45);
            this.ToolBarButton24.Text = "toolStripButton16";
            this.ToolBarButton24.Visible = false;
            this.ToolBarButton24.Click += new System.EventHandler(this.ToolBarButton1_Click);

            this.ToolBarButton25.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.ToolBarButton25.Image = (System.Drawing.Image)resources.GetObject("ToolBarButton25.Image");
            this.ToolBarButton25.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.ToolBarButton25.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.ToolBarButton25.Name = "ToolBarButton25";
            this.ToolBarButton25.Size = new System.Drawing.Size(29, 45);
            this.ToolBarButton25.Text = "toolStripButton16";
            this.ToolBarButton25.Visible = false;
            this.ToolBarButton25.Click += new System.EventHandler(this.ToolBarButton1_Click);

            this.ToolBarButton26.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.ToolBarButton26.Image = (System.Drawing.Image)resources.GetObject("ToolBarButton26.Image");
            this.ToolBarButton26.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.ToolBarButton26.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.ToolBarButton26.Name = "ToolBarButton26";
            this.ToolBarButton26.Size = new System.Drawing.Size(29, 45);
            this.ToolBarButton26.Text = "toolStripButton16";
            this.ToolBarButton26.Visible = false;
            this.ToolBarButton26.Click += new System.EventHandler(this.ToolBarButton1_Click);

            this.ToolBarButton27.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.ToolBarButton27.Image = (System.Drawing.Image)resources.GetObject("ToolBarButton27.Image");
            this.ToolBarButton27.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.ToolBarButton27.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.ToolBarButton27.Name = "ToolBarButton27";
            this.ToolBarButton27.Size = new System.Drawing.Size(29, 45);
            this.ToolBarButton27.Text = "toolStripButton16";
            this.ToolBarButton27.Visible = false;
            this.ToolBarButton27.Click += new System.EventHandler(this.ToolBarButton1_Click);

            this.ToolBarButton28.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.ToolBarButton28.Image = (System.Drawing.Image)resources.GetObject("ToolBarButton28.Image");
            this.ToolBarButton28.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.ToolBarButton28.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.ToolBarButton28.Name = "ToolBarButton28";
            this.ToolBarButton28.Size = new System.Drawing.Size(29, 45);
            this.ToolBarButton28.Text = "toolStripButton16";
            this.ToolBarButton28.Visible = false;
            this.ToolBarButton28.Click += new System.EventHandler(this.ToolBarButton1_Click);

            this.ToolBarButton29.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.ToolBarButton29.Image = (System.Drawing.Image)resources.GetObject("ToolBarButton29.Image");
            this.ToolBarButton29.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.ToolBarButton29.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.ToolBarButton29.Name = "ToolBarButton29";
            this.ToolBarButton29.Size = new System.Drawing.Size(29, 45);
            this.ToolBarButton29.Text = "toolStripButton16";
            this.ToolBarButton29.Visible = false;
            this.ToolBarButton29.Click += new System.EventHandler(this.ToolBarButton1_Click);

            this.ToolBarButton30.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.ToolBarButton30.Image = (System.Drawing.Image)resources.GetObject("ToolBarButton30.Image");
            this.ToolBarButton30.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.ToolBarButton30.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.ToolBarButton30.Name = "ToolBarButton30";
            this.ToolBarButton30.Size = new System.Drawing.Size(29, 45);
            this.ToolBarButton30.Text = "toolStripButton16";
            this.ToolBarButton30.Visible = false;
            this.ToolBarButton30.Click += new System.EventHandler(this.ToolBarButton1_Click);

            this.toolStripButton9.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.toolStripButton9.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButton9.Image = global::MainForm.Properties.Resources.icons8_smartphone_32;
            this.toolStripButton9.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.toolStripButton9.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton9.Name = "toolStripButton9";
            this.toolStripButton9.Size = new System.Drawing.Size(36, 45);
            this.toolStripButton9.Text = "toolStripButton9";
            this.toolStripButton9.ToolTipText = "Connect Mobile Phone";
            this.toolStripButton9.Click += new System.EventHandler(this.toolStripButton9_Click);

            this.MainMenu.AllowItemReorder = true;
            this.MainMenu.AutoSize = false;
            this.MainMenu.BackColor = System.Drawing.Color.FromArgb(255, 128, 0);
            this.MainMenu.BackgroundImage = global::MainForm.Properties.Resources.OrangeRectangle;
            this.MainMenu.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.MainMenu.Font = new System.Drawing.Font("Tahoma", 10.2F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.MainMenu.ImageScalingSize = new System.Drawing.Size(20, 20);
            this.MainMenu.LayoutStyle = System.Windows.Forms.ToolStripLayoutStyle.HorizontalStackWithOverflow;
            this.MainMenu.Location = new System.Drawing.Point(0, 0);
            this.MainMenu.Name = "MainMenu";
            this.MainMenu.Size = new System.Drawing.Size(1350, 58);
            this.MainMenu.TabIndex = 0;
            this.MainMenu.Text = "menuStrip1";

            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1350, 590);
            this.Controls.Add(this.ProfileInfo);
            this.Controls.Add(this.toolStrip2);
            this.Controls.Add(this.toolStrip1);
            this.Controls.Add(this.MainMenu);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.IsMdiContainer = true;
            this.MainMenuStrip = this.MainMenu;
            this.Name = "MainForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.WindowsDefaultBounds;
            this.Text = "EMS2024 (Contoso Systems)";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.Activated += new System.EventHandler(this.MainForm_Activated);
            this.Load += new System.EventHandler(this.MainForm_Load);
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.toolStrip2.ResumeLayout(false);
            this.toolStrip2.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
