/*
 * A five-step Windows Forms wizard collects the settings for copying CSV data and its file
 * attachments into a SQL Server table, stores each entry in the application's user settings, and
 * runs the copy on a worker thread. Each tab belongs to one WizardStep. Next validates the current
 * step before moving on, edits mark the current step as not validated, and UiUpdateActionButtons
 * turns Previous, Next and Export Now on or off from the step list and the export state. Source
 * fields are read from the CSV file and destination fields from the table, through the
 * ExportManager's SqlServer settings. Mappings between them are kept in a default CSV under the
 * local application data folder. Export Now creates a new ExportManager, and the worker thread
 * calls back to the UI thread to copy every setting into it before the export and to report the
 * result afterwards.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using System.Threading;

using LorriZa;
using ElronorStandardFunctions;

namespace MainForm
{

    /// <summary>
    /// Main form for export settings and export
    /// </summary>
    public class FormMain : System.Windows.Forms.Form
    {
        /// <summary>Application name set to 'SqlAttachments'</summary>
        public string AppName = "SqlAttachments";

        /// <summary>
        /// Ordered wizard steps with a current position and a per-step IsValidated flag. The tabs,
        /// the Previous and Next buttons and Export Now all follow this list.
        /// </summary>
        WizardSteps WizSteps = new WizardSteps();
        /// <summary>
        /// Items bound to comboSourceDataFormat in FormMain_Load. The selected item is cloned into
        /// the export settings.
        /// </summary>
        SourceDataFormatList SourceDataFormats = new SourceDataFormatList();

        /// <summary>
        /// Items bound to comboCsvDateFormat. The selected DateMode is cloned into each export.
        /// </summary>
        DateModeList DateModes = new DateModeList();

        /// <summary>
        /// Bound to comboFileAttOptions in FormMain_Load. GetSelected is read both when saving the
        /// option and when filling the export settings.
        /// </summary>
        FileAttachmentOptionList FileAttachmentOptions = new FileAttachmentOptionList();

        /// <summary>
        /// Data source of comboAuthentication, so the combo items are SqlAuthentication objects and
        /// not the designer strings.
        /// </summary>
        SqlAuthenticationList SqlAuthentications = new SqlAuthenticationList();
        /// <summary>
        /// Set in FormMain_Load, falling back to Windows mode, and again on each combo change. It
        /// must be non-null before UiRefreshSqlOptions or UiSetExportSqlServerSettings runs,
        /// because both read it without a check.
        /// </summary>
        private SqlAuthentication ActiveSqlAuthentication;

        /// <summary>
        /// Filled from the CSV path by GetFromCsvFile on load, on the Field Mappings tab and during
        /// Source validation. Bound to GridSourceFields.
        /// </summary>
        SourceFieldList SourceFields = new SourceFieldList();
        /// <summary>
        /// Replaced by every GetTableFieldList call. Null means the read failed and
        /// SqlServer.LastError has the reason. An empty list is reported as the table not being
        /// found. ValidateStepFieldMaps checks maps against whatever list was loaded last.
        /// </summary>
        DestFieldList DestFields = new DestFieldList();
        /// <summary>
        /// The working mappings. They are saved to and loaded from defaultmaps.csv, and a clone
        /// goes into each export.
        /// </summary>
        FieldMapList FieldMaps = new FieldMapList();

        /// <summary>
        /// Between runs, only its SqlServer settings are used, for field lists and validation.
        /// btnExportNow_Click replaces it for every run, so a new instance holds no settings until
        /// the worker thread copies them in.
        /// </summary>
        private ExportManager Export = new ExportManager();

        /// <summary>
        /// Both values are copied into every ExportManager and shown in the confirmation text
        /// before an export.
        /// </summary>
        private bool IsDemo = true;
        private int MaxDemoRecords = 50;

        /// <summary>
        /// Holds the latest export thread so FormMain_FormClosing can test IsAlive and wait for it.
        /// It stays null until the first export.
        /// </summary>
        private Thread ExportThread;

        /// <summary>
        /// Message from the last failing validation or step move, read by callers after a false
        /// return. A later success does not clear it.
        /// </summary>
        private string LastError = "";

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TabPage tabSqlServer;
        private System.Windows.Forms.Button btnExportNow;
        private System.Windows.Forms.Label lblProductDescription;
        private System.Windows.Forms.Label labelSqlServerName;
        private System.Windows.Forms.TextBox textSqlServerName;
        private System.Windows.Forms.Label labelSqlPassword;
        private System.Windows.Forms.Label labelSqlUserName;
        private System.Windows.Forms.TextBox textSqlPassword;
        private System.Windows.Forms.TextBox textSqlUserName;
        private System.Windows.Forms.ComboBox comboAuthentication;
        private System.Windows.Forms.Label labelAuthentication;
        private System.Windows.Forms.Label LabelSqlDatabase;
        private System.Windows.Forms.TextBox textSqlDatabase;
        private System.Windows.Forms.Label labelSqlConnectionString;
        private System.Windows.Forms.TextBox textSqlConnectionString;
        private System.Windows.Forms.Button btnCancelExport;
        public System.Windows.Forms.Label labelExportedCount;
        public System.Windows.Forms.Label labelProcessedCount;
        private System.Windows.Forms.Label labelExported;
        private System.Windows.Forms.Label labelProcessed;
        private System.Windows.Forms.Button btnOpenLogFolder;
        private TabPage tabSourceData;
        private TabPage tabFieldMappings;
        private ComboBox comboSourceDataFormat;
        private Panel panel1;
        private ComboBox comboCsvDateFormat;
        private Label label7;
        private Button btnBrowseCsvFilePath;
        private TextBox textCsvFilePath;
        private Label labelCsvFilePath;
        private Label labelSourceData;
        private TextBox textSqlTable;
        private Label LabelSqlTable;
        private DataGridView GridFieldMaps;
        private Button btnSaveFieldMapsToCsv;
        private Label LabelFieldMappings;
        private DataGridView GridDestFields;
        private Label LabelDestFields;
        private Label LabelSourceFields;
        private DataGridView GridSourceFields;
        private Button btnSourceFieldsRefresh;
        private Button btnDestFieldsRefresh;
        private Label LabelStatus;
        private Button btnSaveAsFieldMapsToCsv;
        private Button btnFileMapsOpenFile;
        private Button btnFieldMapsClear;
        private Button btnNextStep;
        private Button btnFieldMapRem;
        private Button btnFieldMapAddNow;
        private TabPage tabExport;
        private Button btnPrevStep;
        private Label label2;
        private Label LabelExportText;
        private Button btnSelValidate;
        private Label LabelSqlValidate;
        private TabPage tabFileAttachments;
        private Label label3;
        private TextBox textMultiDelimiter;
        private ComboBox comboFileAttOptions;
        private Label label4;
        /// <summary>
        /// True while FormMain_Load fills the controls. Handlers that check it then skip saving
        /// settings and clearing step validation, so loading stored values does not undo them.
        /// </summary>
        private bool UiUpdating;

        /// <summary>
        /// Constructor
        /// </summary>
        public FormMain()
        {
            // The order here is the wizard order. The third argument must match a designer tab
            // Name, because GetStepByTabName looks steps up by it. The step names must match the
            // cases in UiActivateStep and ValidateStep.
            WizSteps.Add(new WizardStep("Source", "Source data settings", "tabSourceData"));
            WizSteps.Add(new WizardStep("SQL", "SQL Server connection and table settings", "tabSqlServer"));
            WizSteps.Add(new WizardStep("FieldMaps", "Field Mappings", "tabFieldMappings"));
            WizSteps.Add(new WizardStep("FileAttachments", "File Attachments", "tabFileAttachments"));
            WizSteps.Add(new WizardStep("Export", "Export Data", "tabExport"));

            ///
            /// Required to initialize Windows Form designer support
            /// 
            InitializeComponent();

            ///
            /// Position the main form, centered on screen
            /// 
            StartPosition = FormStartPosition.CenterScreen;

        }

        /// <summary>
        /// Copies every on-screen setting into the given manager. It reads controls, so it must run
        /// on the UI thread; ExportNow calls it through Invoke.
        /// </summary>
        private void UiSetExportSettings(ExportManager Export)
        {
            // This only shows a message. It does not return, so the settings below are still
            // written.
            if (Export.IsExporting)
            {
                MessageBox.Show("Do not use UiSetExportSettings while a potential export thread in progress");
            }
            Export.IsDemo = IsDemo;
            Export.MaxDemoRecords = MaxDemoRecords;

            // Items[SelectedIndex] needs a selected item, because an index of -1 throws. A Clone
            // of the item is handed over, not the bound list object.
            Export.SourceDateMode = (DateMode)((DateMode)comboCsvDateFormat.Items[comboCsvDateFormat.SelectedIndex]).Clone();
            Export.CsvFilePath = textCsvFilePath.Text;

            // Same pattern as the date mode: a selection is required and a Clone is stored.
            Export.SourceDataFormat = (SourceDataFormat)((SourceDataFormat)comboSourceDataFormat.Items[comboSourceDataFormat.SelectedIndex]).Clone();

            // The delimiter is passed as typed. FormMain_Load only puts in ";" when the stored
            // value is empty.
            Export.SourceFieldMultiValueDelimiter = textMultiDelimiter.Text;

            // Fills the manager's own SqlServer object in place with the server, login, database,
            // table and authentication values.
            UiSetExportSqlServerSettings(Export.SqlServer);

            // The export gets a clone of the map list, so later edits on the Field Mappings tab go
            // to FieldMaps and not to the copy held by Export.
            Export.FieldMaps = FieldMaps.Clone();

            Export.AttachOpt = FileAttachmentOptions.GetSelected().Option;
        }
        // ui to sql settings
        private void UiSetExportSqlServerSettings(SqlServerSettings SqlSettings)
        {
            SqlSettings.ServerName = textSqlServerName.Text;

            SqlSettings.UserName = textSqlUserName.Text;
            SqlSettings.Password = textSqlPassword.Text;

            SqlSettings.DatabaseName = textSqlDatabase.Text;

            SqlSettings.TableName = textSqlTable.Text;

            SqlSettings.ManualConnectionString = textSqlConnectionString.Text;

            // Throws if ActiveSqlAuthentication is still null, which means it depends on
            // FormMain_Load having run first.
            SqlSettings.Authentication = (SqlAuthentication)ActiveSqlAuthentication.Clone();
        }

        /// <summary>
        /// Runs on ExportThread, not the UI thread. btnExportNow_Click makes a fresh ExportManager
        /// for every run, so counters and flags such as ExportComplete, DemoLimitReached and
        /// RecordsWithAnyErrorsCount start clean each time.
        /// </summary>
        private void ExportNow()
        {
            // Invoke blocks the worker until the UI thread has run the delegate, so every setting
            // is in place before ExportNow starts.
            this.Invoke(new MethodInvoker(() =>
            {
                UiSetExportSettings(Export);
            }));
            // The two count labels are passed to the manager, and this call returns when the
            // export ends.
            Export.ExportNow(labelProcessedCount, labelExportedCount);
            // Back on the UI thread, the buttons are reset after every run. A result message
            // appears only when ExportComplete is set.
            this.Invoke(new MethodInvoker(() =>
            {
                btnCancelExport.Enabled = false;
                btnExportNow.Enabled = true;
                if (Export.ExportComplete)
                {
                    // An error count above zero takes precedence: that message is shown even if
                    // the demo limit was also reached.
                    if (Export.RecordsWithAnyErrorsCount > 0)
                    {
                        MessageBox.Show("Import completed with some errors. Check the log, 'Open Log folder' button and open log file for details");
                    }
                    else if (Export.DemoLimitReached == true)
                    {
                        MessageBox.Show("Export Complete - In demonstration was limited to " + Export.MaxDemoRecords + " records");
                    }
                    else
                    {
                        MessageBox.Show("Export Complete");
                    }
                }
            }));
        }

        private void btnExportNow_Click(object sender, EventArgs e)
        {
            string strMsg = "Please confirm you wish to export now?";
            // The note uses the form's MaxDemoRecords, the same value UiSetExportSettings later
            // gives the manager.
            if (IsDemo)
            {
                strMsg += "\n\nPlease note in demo mode a maximum of " + MaxDemoRecords + " rows will be exported";
            }
            // Only OK starts the export. Cancel or closing the box leaves the buttons unchanged.
            if (MessageBox.Show(strMsg, "Confirm", MessageBoxButtons.OKCancel) == System.Windows.Forms.DialogResult.OK)
            {
                // Cancel is enabled before the thread starts, so it can act on the new manager at
                // once.
                btnCancelExport.Enabled = true;
                btnExportNow.Enabled = false;
                // Made here, on the UI thread, so Cancel and closing act on the manager that runs.
                Export = new ExportManager();
                // A new thread per run. It runs ExportNow, which first fills this manager's
                // settings through Invoke.
                ExportThread = new Thread(ExportNow);
                ExportThread.Start();
            }
        }

        /// <summary>
        /// Restores all saved settings into the controls with UiUpdating set, reloads the source
        /// fields and the default field maps, then moves the wizard to its first step.
        /// </summary>
        private void FormMain_Load(object sender, EventArgs e)
        {
            UiUpdating = true;

            // Assigning DataSource can raise SelectedIndexChanged. The UiUpdating flag keeps that
            // handler from saving or invalidating anything.
            comboAuthentication.DataSource = SqlAuthentications;

            textCsvFilePath.Text = global::MainForm.Properties.Settings.Default["CsvFilePath"].ToString();

            // An empty stored delimiter is replaced by ";". For example, a fresh settings store
            // shows ";", while a stored "|" is shown as "|".
            textMultiDelimiter.Text = global::MainForm.Properties.Settings.Default["MultivalueDelimiter"].ToString() == "" ? ";" : global::MainForm.Properties.Settings.Default["MultivalueDelimiter"].ToString();

            comboSourceDataFormat.DataSource = SourceDataFormats;
            // The setting holds the enum as an int, written by comboSourceDataFormat_Leave, and is
            // cast back here.
            SourceDataFormatType csvFormatType = (SourceDataFormatType)global::MainForm.Properties.Settings.Default["SourceDataFormat"];
            SourceDataFormats.SetComboBox(comboSourceDataFormat, csvFormatType);

            DateFormatType DateType = (DateFormatType)global::MainForm.Properties.Settings.Default["SourceDateFormat"];
            comboCsvDateFormat.DataSource = DateModes;
            // A stored date type of Unknown means nothing was saved yet, so the list's default type
            // is used.
            DateModes.SetComboBox(comboCsvDateFormat, (DateType == DateFormatType.Unknown) ? DateModes.DefaultDateFormatType : DateType);

            // Set file attachment options
            FileAttachmentOptions.BindComboBox(comboFileAttOptions);
            // Restores the stored attachment option, again stored as an int and cast back to
            // FileAttachOpts.
            FileAttachmentOptions.SetSelected((FileAttachOpts)global::MainForm.Properties.Settings.Default["FileAttachmentOption"], true);

            // Set SQL settings
            textSqlServerName.Text = global::MainForm.Properties.Settings.Default["SqlServerName"].ToString();

            // make sql authentication selections
            ActiveSqlAuthentication = SqlAuthentications.GetSqlAuthenticationByMode((SqlAuthenticationModes)global::MainForm.Properties.Settings.Default["SqlAuthenticationMode"]);
            // A null lookup falls back to Windows mode. In that branch the combo index is not set,
            // so the combo keeps whatever selection binding gave it.
            if (ActiveSqlAuthentication == null)
            {
                ActiveSqlAuthentication = SqlAuthentications.GetSqlAuthenticationByMode(SqlAuthenticationModes.Windows);
            }
            else
            {
                // Selects the combo row at the Index stored on the SqlAuthentication found by
                // mode.
                comboAuthentication.SelectedIndex = ActiveSqlAuthentication.Index;
            }

            textSqlConnectionString.Text = global::MainForm.Properties.Settings.Default["SqlConnectionString"].ToString();
            textSqlUserName.Text = global::MainForm.Properties.Settings.Default["SqlUserName"].ToString();
            // The password is stored encrypted and is decrypted here with the same key argument
            // that textSqlPassword_Leave passes to Encrypt.
            textSqlPassword.Text = EncryptionHelper.Decrypt(global::MainForm.Properties.Settings.Default["SqlPassword"].ToString(), "ENCRYPTION_KEY_PLACEHOLDER");
            textSqlDatabase.Text = global::MainForm.Properties.Settings.Default["SqlDatabase"].ToString();
            textSqlTable.Text = global::MainForm.Properties.Settings.Default["SqlTable"].ToString();

            // Shows or hides the login and connection string fields for the authentication mode
            // that was just restored.
            UiRefreshSqlOptions();

            // The result is not checked. A missing or unreadable file only leaves SourceFields as
            // GetFromCsvFile left it.
            SourceFields.GetFromCsvFile(textCsvFilePath.Text);

            // load default maps
            if(System.IO.File.Exists(GetFieldMapCsvLocalAppPath()))
            {
                // The grid is rebound only when the load succeeds.
                if (FieldMaps.GetFromCsvFile(GetFieldMapCsvLocalAppPath()))
                {
                    UiRefreshFieldMaps();
                }
            }

            // Asks WizSteps for its next step and selects that step's tab, which also fires
            // tabControl1_Selected.
            ActivateNextStep();

            // From here on, text and selection changes persist settings and clear validation.
            UiUpdating = false;
        }

        /// <summary>
        /// Windows mode hides the login and connection string fields. ManualySpecify shows only the
        /// connection string. Any other mode shows user name and password. The designer places the
        /// user name and connection string boxes at the same spot, so only one of them should be
        /// visible at a time.
        /// </summary>
        private void UiRefreshSqlOptions()
        {
            switch (ActiveSqlAuthentication.Mode)
            {
                case SqlAuthenticationModes.Windows:
                    textSqlUserName.Visible = false;
                    textSqlPassword.Visible = false;
                    labelSqlUserName.Visible = false;
                    labelSqlPassword.Visible = false;
                    textSqlConnectionString.Visible = false;
                    labelSqlConnectionString.Visible = false;
                    break;
                case SqlAuthenticationModes.ManualySpecify:
                    textSqlUserName.Visible = false;
                    textSqlPassword.Visible = false;
                    labelSqlUserName.Visible = false;
                    labelSqlPassword.Visible = false;
                    textSqlConnectionString.Visible = true;
                    labelSqlConnectionString.Visible = true;
                    break;
                default:
                    textSqlConnectionString.Visible = false;
                    labelSqlConnectionString.Visible = false;
                    textSqlUserName.Visible = true;
                    textSqlPassword.Visible = true;
                    labelSqlUserName.Visible = true;
                    labelSqlPassword.Visible = true;
                    break;
            }
        }

        /// <summary>
        /// Lets the user pick the CSV file and saves the path at once. Unlike
        /// btnBrowseCsvFilePath_Click_1, it does not clear the step's validation.
        /// </summary>
        private void btnBrowseCsvFilePath_Click(object sender, EventArgs e)
        {
            OpenFileDialog openFileDialog = new OpenFileDialog();
            openFileDialog.Filter = "CSV files|*.csv|All files|*.*";
            if (openFileDialog.ShowDialog() == DialogResult.OK)
            {
                textCsvFilePath.Text = openFileDialog.FileName;
                global::MainForm.Properties.Settings.Default["CsvFilePath"] = textCsvFilePath.Text;
                global::MainForm.Properties.Settings.Default.Save();
            }
        }

        // Store each setting if we leave the field
        private void textSqlServerName_Leave(object sender, EventArgs e)
        {
            global::MainForm.Properties.Settings.Default["SqlServerName"] = textSqlServerName.Text;
            global::MainForm.Properties.Settings.Default.Save();
        }

        private void textUserName_Leave(object sender, EventArgs e)
        {
            global::MainForm.Properties.Settings.Default["SqlUserName"] = textSqlUserName.Text;
            global::MainForm.Properties.Settings.Default.Save();
        }

        private void textSqlPassword_Leave(object sender, EventArgs e)
        {
            // Stores the password only in encrypted form, using the same key argument that
            // FormMain_Load passes to Decrypt.
            global::MainForm.Properties.Settings.Default["SqlPassword"] = EncryptionHelper.Encrypt(textSqlPassword.Text, "ENCRYPTION_KEY_PLACEHOLDER");
            global::MainForm.Properties.Settings.Default.Save();
        }

        private void textSqlDatabase_Leave(object sender, EventArgs e)
        {
            global::MainForm.Properties.Settings.Default["SqlDatabase"] = textSqlDatabase.Text;
            global::MainForm.Properties.Settings.Default.Save();
        }

        private void textCsvFilePath_Leave(object sender, EventArgs e)
        {
            global::MainForm.Properties.Settings.Default["CsvFilePath"] = textCsvFilePath.Text;
            global::MainForm.Properties.Settings.Default.Save();
        }

        /// <summary>
        /// Skipped while loading. Otherwise it takes the chosen SqlAuthentication, saves its mode
        /// as an int, updates the visible fields and clears the current step's validation.
        /// </summary>
        private void comboAuthentication_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (!UiUpdating)
            {
                ActiveSqlAuthentication = (SqlAuthentication)comboAuthentication.Items[comboAuthentication.SelectedIndex];
                global::MainForm.Properties.Settings.Default["SqlAuthenticationMode"] = (int)ActiveSqlAuthentication.Mode;
                global::MainForm.Properties.Settings.Default.Save();

                UiRefreshSqlOptions();

                // This clears the step WizSteps reports as current, which is not necessarily the
                // SQL step.
                WizSteps.GetCurrentStep().IsValidated = false;
            }
        }

        private void textConnectionString_Leave(object sender, EventArgs e)
        {
            global::MainForm.Properties.Settings.Default["SqlConnectionString"] = textSqlConnectionString.Text;
            global::MainForm.Properties.Settings.Default.Save();
        }

        /// <summary>
        /// Opens the app's LocalApplicationData folder named by AppName, creating it first. This is
        /// the same folder that holds defaultmaps.csv. The designer hides this button.
        /// </summary>
        private void btnOpenLogFolder_Click(object sender, EventArgs e)
        {
            string strAppData = Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData) + "\\" + AppName;

            // check that the directory exists
            if (Directory.Exists(strAppData) == false)
            {
                // create the directory
                Directory.CreateDirectory(strAppData);
            }


            // Process.Start with a folder path hands it to the shell, which opens the folder.
            if (Directory.Exists(strAppData))
            {
                System.Diagnostics.Process.Start(strAppData);
            }
        }

        /// <summary>
        /// The designer wires this handler to the Field Mappings Save button. It writes the current
        /// maps to defaultmaps.csv, not to a user-chosen file.
        /// </summary>
        private void btnRefreshFieldMapGrid_Click(object sender, EventArgs e)
        {
            if (!FieldMaps.SaveToCsvFile(GetFieldMapCsvLocalAppPath()))
            {
                MessageBox.Show("Unable to save FieldMaps to Csv. Error: " + FieldMaps.LastError, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// The DataSource is cleared and then set again to the same list. This makes the grid
        /// rebuild its rows after the list changed in place. The list's CurrencyManager is
        /// refreshed first, so it does not keep a position past the end of a shortened list.
        /// </summary>
        private void UiRefreshFieldMaps()
        {
            GridFieldMaps.DataSource = null;
            ((CurrencyManager)BindingContext[FieldMaps]).Refresh();
            GridFieldMaps.Rows.Clear();
            GridFieldMaps.DataSource = FieldMaps;
        }

        /// <summary>
        /// Builds a map from the one selected source row and the one selected destination row,
        /// appends it and rebinds the grid. This handler does not check SpecialType, save the maps
        /// or clear validation.
        /// </summary>
        private void btnFieldMapAdd_Click(object sender, EventArgs e)
        {
            // Exactly one row must be selected in each grid. Both grids have MultiSelect off, so
            // zero rows is the case this test skips.
            if (GridSourceFields.SelectedRows.Count == 1 && GridDestFields.SelectedRows.Count == 1)
            {
                // get index
                SourceField sField = (SourceField)GridSourceFields.SelectedRows[0].DataBoundItem;
                DestField dField = (DestField)GridDestFields.SelectedRows[0].DataBoundItem;
                FieldMap NewMap = new FieldMap(sField, dField);
                if (FieldMaps.Append(NewMap))
                {
                    UiRefreshFieldMaps();
                }
                else
                {
                    MessageBox.Show("Unable to add field map. Error: " + FieldMaps.LastError, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
        }

        private void btnSourceFieldsRefresh_Click(object sender, EventArgs e)
        {
            // Rebinds the grid to the current SourceFields without reading the CSV again.
            GridSourceFields.DataSource = null;
            GridSourceFields.Rows.Clear();
            GridSourceFields.DataSource = SourceFields;
        }

        /// <summary>
        /// The handler the designer wires to Browse. It saves a non-empty chosen path and clears
        /// the current step's validation.
        /// </summary>
        private void btnBrowseCsvFilePath_Click_1(object sender, EventArgs e)
        {
            OpenFileDialog openFileDialog = new OpenFileDialog();
            openFileDialog.Title = "Open source CSV data file";
            openFileDialog.Filter = "Csv files|*.csv|All files|*.*";
            if (openFileDialog.ShowDialog() == DialogResult.OK)
            {
                if (openFileDialog.FileName != "")
                {
                    textCsvFilePath.Text = openFileDialog.FileName;
                    global::MainForm.Properties.Settings.Default["CsvFilePath"] = openFileDialog.FileName;
                    global::MainForm.Properties.Settings.Default.Save();
                    InvalidateStepOnChange();
                }
            }
        }

        private void textSqlTable_Leave(object sender, EventArgs e)
        {
            global::MainForm.Properties.Settings.Default["SqlTable"] = textSqlTable.Text;
            global::MainForm.Properties.Settings.Default.Save();
        }

        /// <summary>
        /// Pushes the SQL settings into Export first, so the field list is read with the connection
        /// values now on screen.
        /// </summary>
        private void btnDestFieldsRefresh_Click(object sender, EventArgs e)
        {
            // Assigning a new list to DestFields replaces the object that ValidateStepFieldMaps
            // later checks maps against.
            UiSetExportSqlServerSettings(Export.SqlServer);
            DestFields = Export.SqlServer.GetTableFieldList(Export.SqlServer.TableName);
            GridDestFields.DataSource = null;
            GridDestFields.Rows.Clear();
            GridDestFields.DataSource = DestFields;
        }
        
        private void tabControl1_Enter(object sender, EventArgs e)
        {
        }

        private void tabControl1_Selecting(object sender, TabControlCancelEventArgs e)
        {
        }

        /// <summary>
        /// Runs when the Field Mappings tab is selected. It rereads the CSV fields, copies the
        /// on-screen SQL settings and reloads the table's columns, so both grids match the earlier
        /// steps.
        /// </summary>
        private void UiTabSelectedFieldMappings()
        {
            Cursor.Current = Cursors.WaitCursor;
            LabelStatus.Text = "...getting fields from sql database table";
            // A failed read only shows a message. The grid is still rebound to whatever
            // SourceFields holds.
            if(!SourceFields.GetFromCsvFile(textCsvFilePath.Text))
            {
                MessageBox.Show("'Source Data' problems. Unable to get SourceFields. Error: " + SourceFields.LastError, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            UiSetExportSqlServerSettings(Export.SqlServer);
            GridSourceFields.DataSource = null;
            ((CurrencyManager)BindingContext[SourceFields]).Refresh();
            GridSourceFields.Rows.Clear();
            GridSourceFields.DataSource = SourceFields;

            DestFields = Export.SqlServer.GetTableFieldList(Export.SqlServer.TableName);

            // There are three outcomes. A non-empty list is bound, an empty list is reported as a
            // missing table, and null reports the SqlServer error.
            if (DestFields != null && DestFields.Count > 0)
            {
                GridDestFields.DataSource = null;
                GridDestFields.Rows.Clear();
                GridDestFields.DataSource = DestFields;
            }
            else if(DestFields != null && DestFields.Count == 0) {
                MessageBox.Show("'SQL Server' settings problem. Could not find table '" + Export.SqlServer.TableName + "' in database '" + Export.SqlServer.DatabaseName + ". Check Sql settings.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            else
            {
                MessageBox.Show("'SQL Server' settings problem. Could not get fields for database '" + Export.SqlServer.DatabaseName + "' table '" + Export.SqlServer.TableName + "'. Check Sql settings. Error: " + Export.SqlServer.LastError, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            LabelStatus.Text = "";
            Cursor.Current = Cursors.Default;
        }

        /// <summary>
        /// Runs on every tab change, whether from a click or from UiActivateStep setting
        /// SelectedIndex. Some tabs load data or validate on entry, and then the buttons are
        /// updated.
        /// </summary>
        private void tabControl1_Selected(object sender, TabControlEventArgs e)
        {
            string strNextTabName = tabControl1.SelectedTab.Name;
            // NextStep is used only for the Export tab, whose step name is passed to ValidateStep.
            WizardStep NextStep = WizSteps.GetStepByTabName(strNextTabName, true);

            // dynamic content for selected tab
            if (tabControl1.SelectedTab == tabControl1.TabPages["tabFieldMappings"])
            {
                UiTabSelectedFieldMappings();
            }

            if (tabControl1.SelectedTab == tabControl1.TabPages["tabExport"])
            {
                // ValidateStepExport rechecks every earlier step that is not validated, and
                // LastError then holds one line per failing step.
                if (!ValidateStep(NextStep.Name))
                {
                    LabelExportText.Text = "Validation Error: " + LastError;
                }
                else
                {
                    LabelExportText.Text = "Select the 'Export Now' button to start the export";
                }
            }

            UiUpdateActionButtons();

        }

        /// <summary>
        /// Removes the selected map rows and rebinds the grid, without saving the maps or clearing
        /// validation.
        /// </summary>
        private void btnFieldMapRemove_Click(object sender, EventArgs e)
        {
            if (GridFieldMaps.SelectedRows.Count > 0)
            {
                if (FieldMaps.RemoveSelected(GridFieldMaps.SelectedRows))
                {
                    UiRefreshFieldMaps();
                }
            }
        }

        /// <summary>
        /// Wired to the Save As button. It writes the maps to a file the user picks, leaving
        /// defaultmaps.csv unchanged.
        /// </summary>
        private void btnSaveFieldMapsToCsv_Click(object sender, EventArgs e)
        {
            SaveFileDialog FileDialog = new SaveFileDialog();
            FileDialog.Title = "Save Field Maps Csv file";
            FileDialog.Filter = "Map Csv files|*.csv|All files|*.*";
            if (FileDialog.ShowDialog() == DialogResult.OK)
            {
                if (FileDialog.FileName != "")
                {
                    if (!FieldMaps.SaveToCsvFile(FileDialog.FileName))
                    {
                        MessageBox.Show("Unable save to selected file. Error: " + FieldMaps.LastError, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }
            }
        }

        /// <summary>
        /// Clears only the in-memory list and the grid. defaultmaps.csv and step validation are
        /// left as they are.
        /// </summary>
        private void btnFieldMapRemoveAll_Click(object sender, EventArgs e)
        {
            FieldMaps.Clear();
            UiRefreshFieldMaps();
        }


        /// <summary>
        /// Loads maps from a chosen file. The grid is rebound and the step's validation cleared
        /// whether or not the load reports success, so the grid shows whatever FieldMaps then
        /// holds.
        /// </summary>
        private void btnFileMapsOpenFile_Click(object sender, EventArgs e)
        {
            OpenFileDialog FileDialog = new OpenFileDialog();
            FileDialog.Filter = "Map Csv files|*.csv|All files|*.*";
            if (FileDialog.ShowDialog() == DialogResult.OK)
            {
                if (FileDialog.FileName != "")
                {
                    if (System.IO.File.Exists(FileDialog.FileName))
                    {
                        if (!FieldMaps.GetFromCsvFile(FileDialog.FileName))
                        {
                            MessageBox.Show("Unable open selected file. Error: " + FieldMaps.LastError, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }
                        UiRefreshFieldMaps();
                        InvalidateStepOnChange(); 
                    }
                    else
                    {
                        MessageBox.Show("Unable open selected file", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }
            }
         }
        /// <summary>
        /// Returns LocalApplicationData plus AppName and creates that folder if needed, so callers
        /// can write into it at once.
        /// </summary>
        private string GetLocalAppPath()
        {
            string strAppData = Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData);
            string strAppPath = strAppData + "\\" + AppName;
            // check that the directory exists
            if (Directory.Exists(strAppPath) == false)
            {
                // create the directory
                Directory.CreateDirectory(strAppPath);
            }

            return strAppPath;
        }
        
        private string GetFieldMapCsvLocalAppPath()
        {
            // With AppName "SqlAttachments", the result is the LocalApplicationData path followed
            // by "\SqlAttachments\defaultmaps.csv".
            return GetLocalAppPath() + "\\defaultmaps.csv";
        }

        private void btnFieldMapsClear_Click(object sender, EventArgs e)
        {
            // The empty list is also written to defaultmaps.csv, so the next start loads no maps.
            FieldMaps.Clear();
            FieldMaps.SaveToCsvFile(GetFieldMapCsvLocalAppPath());
            UiRefreshFieldMaps();
            InvalidateStepOnChange();
        }

        /// <summary>
        /// Wired to Remove. Unlike btnFieldMapRemove_Click, a successful removal is saved to
        /// defaultmaps.csv and clears the step's validation.
        /// </summary>
        private void btnFieldMapRem_Click(object sender, EventArgs e)
        {
            if (GridFieldMaps.SelectedRows.Count > 0)
            {
                if (FieldMaps.RemoveSelected(GridFieldMaps.SelectedRows))
                {
                    FieldMaps.SaveToCsvFile(GetFieldMapCsvLocalAppPath());
                    UiRefreshFieldMaps();
                    InvalidateStepOnChange();
                }
            }
        }

        /// <summary>
        /// Wired to Add Map. It needs one selected row in each grid.
        /// </summary>
        private void btnFieldMapAddNow_Click(object sender, EventArgs e)
        {
            if (GridSourceFields.SelectedRows.Count == 1 && GridDestFields.SelectedRows.Count == 1)
            {
                // get index
                SourceField sField = (SourceField)GridSourceFields.SelectedRows[0].DataBoundItem;
                DestField dField = (DestField)GridDestFields.SelectedRows[0].DataBoundItem;
                FieldMap NewMap = new FieldMap(sField, dField);
                // A map FieldMap marks as Unsuported is never appended, and its MapError is shown.
                if (NewMap.SpecialType == SpecialTypes.Unsuported)
                {
                    MessageBox.Show("Map error: " + NewMap.MapError, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                else
                {
                    if (FieldMaps.Append(NewMap))
                    {
                        // Saving after every add means FormMain_Load restores the same maps on the
                        // next start.
                        FieldMaps.SaveToCsvFile(GetFieldMapCsvLocalAppPath());
                        UiRefreshFieldMaps();
                        InvalidateStepOnChange();
                    }
                    else
                    {
                        MessageBox.Show("Map error: " + FieldMaps.LastError, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }

            }
        }

        private void btnNextStep_Click(object sender, EventArgs e)
        {
            UiNextStep();
        }

        /// <summary>
        /// Try to activate the next step, if the current step fails validation display a message box to the user
        /// </summary>
        private void UiNextStep()
        {
            // The current step must pass ValidateStep before the wizard moves. On failure, the
            // step stays and LastError is shown.
            WizardStep CurrStep = WizSteps.GetCurrentStep();
            if (!ValidateStep(CurrStep.Name))
            {
                MessageBox.Show("Validation Error: " + LastError, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            else
            {
                ActivateNextStep();
            }
        }

        private void UiPreviousStep()
        {
            // A null result, for example at the first step, shows WizSteps.LastError and leaves
            // the tab unchanged.
            WizardStep Step = WizSteps.GetPreviousStep();
            if(Step == null)
            {
                MessageBox.Show("Error: " + WizSteps.LastError, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            
            UiActivateStep(Step.Name);
        }

        private void UiActivateStep(string StepName)
        {
            // The indices 0 to 4 follow the order in which the designer adds tabs, which matches
            // the constructor's step order. An unknown name changes no tab but still updates the
            // buttons.
            switch (StepName)
            {
                case "Source":
                    tabControl1.SelectedIndex = 0;
                    break;
                case "SQL":
                    tabControl1.SelectedIndex = 1;
                    break;
                case "FieldMaps":
                    tabControl1.SelectedIndex = 2;
                    break;
                case "FileAttachments":
                    tabControl1.SelectedIndex = 3;
                    break;
                case "Export":
                    tabControl1.SelectedIndex = 4;
                    break;
                default:
                    break;
            }

            UiUpdateActionButtons();
        }

        /// <summary>
        /// Check the state of the tabs and update buttons accordingly
        /// </summary>
        private void UiUpdateActionButtons()
        {
            // Export Now needs WizSteps to report exactly three validated steps, and no export in
            // progress.
            bool AllStepsValid = (WizSteps.GetIsValidatedCount() == 3) ? true : false;

            // IsFirstStep and IsLastStep come from WizSteps' current position, not from the
            // selected tab.
            btnPrevStep.Enabled = !WizSteps.IsFirstStep;

            btnNextStep.Enabled = !WizSteps.IsLastStep;

            btnExportNow.Enabled = (AllStepsValid == true && Export.IsExporting == false) ? true : false;
        }

        public bool ActivateNextStep()
        {
            // A null result stores WizSteps.LastError in LastError and returns false without
            // changing the tab.
            WizardStep Step = WizSteps.GetNextStep();

            if (Step == null)
            {
                this.LastError = WizSteps.LastError;
                return false;
            }

            UiActivateStep(Step.Name);
            
            return true;
        }

        public bool ValidateStep(String StepName)
        {
            // The names must match those given in the constructor. FileAttachments always passes
            // without touching its IsValidated flag, and any other name fails.
            switch (StepName)
            {
                case "Source":
                    return ValidateStepSource();
                case "SQL":
                    return ValidateStepSqlServer();
                case "FieldMaps":
                    return ValidateStepFieldMaps();
                case "FileAttachments":
                    return true;
                case "Export":
                    return ValidateStepExport();
                default:
                    return false;
            }
        }

        public bool ValidateStepSource()
        {
            // The flag is cleared first, so any failed check below leaves the step not validated.
            WizardStep Step = WizSteps.GetStep("Source");
            Step.IsValidated = false;
            // A missing file returns false at once. An existing file passes only if its fields
            // load, which also refreshes SourceFields.
            if (System.IO.File.Exists(textCsvFilePath.Text))
            {
                if (SourceFields.GetFromCsvFile(textCsvFilePath.Text))
                {
                    Step.IsValidated = true;
                }
                else
                {
                    LastError = "Source Data problem. Could not get source field from file error: " + SourceFields.LastError;
                }
            }
            else
            {
                LastError = "Source Data Error: can not open file " + textCsvFilePath.Text;
                return false;
            }

            return Step.IsValidated;
        }

        public bool ValidateStepSqlServer()
        {
            // Besides setting the step flag, this reloads DestFields, which the field map check
            // uses next.
            Cursor.Current = Cursors.WaitCursor;

            WizardStep Step = WizSteps.GetStep("SQL");
            Step.IsValidated = false;

            UiSetExportSqlServerSettings(Export.SqlServer);

            DestFields = Export.SqlServer.GetTableFieldList(Export.SqlServer.TableName);

            // Same three outcomes as on the Field Mappings tab, but the message goes into
            // LastError instead of a message box.
            if (DestFields != null && DestFields.Count > 0)
            {
                Step.IsValidated = true;
            }
            else if (DestFields != null && DestFields.Count == 0)
            {
                LastError = "Could not find table '" + Export.SqlServer.TableName + "' in database '" + Export.SqlServer.DatabaseName + ". Check Sql settings.";
            }
            else
            {
                LastError = "Could not get fields for database '" + Export.SqlServer.DatabaseName + "' table '" + Export.SqlServer.TableName + "'. Check Sql settings. Error: " + Export.SqlServer.LastError;
            }

            Cursor.Current = Cursors.Default;
            return Step.IsValidated;
        }

        /// <summary>
        /// Passes only with at least one map whose destination columns ValidateMapInDestFields
        /// finds in the last loaded DestFields. With no maps it fails before that check.
        /// </summary>
        public bool ValidateStepFieldMaps()
        {
            Cursor.Current = Cursors.WaitCursor;

            WizardStep Step = WizSteps.GetStep("FieldMaps");
            Step.IsValidated = false;

            if (FieldMaps.Count >= 1)
            {
                if(FieldMaps.ValidateMapInDestFields(DestFields))
                {
                    Step.IsValidated = true;
                }
                else
                {
                    LastError = "'Field Mappings' settings problem. Some of the destination field (columns) were not found in the destination table";
                }
            }
            else
            {
                LastError = "'Field Mappings' settings problem. You must have at least one field mapped";
            }
            Cursor.Current = Cursors.WaitCursor;
            Cursor.Current = Cursors.Default;
            return Step.IsValidated;
        }

        /// <summary>
        /// Rechecks each earlier step that is not yet validated and joins their errors. For
        /// example, if Source and FieldMaps both fail, LastError gets two lines and the count is 2,
        /// so Export is not validated. Steps already validated are not rechecked.
        /// </summary>
        public bool ValidateStepExport()
        {
            WizardStep Step = WizSteps.GetStep("Export");
            Step.IsValidated = false;

            string strErrors = "";
            int IntErrorCount = 0;
            // check all steps are valid
            foreach (WizardStep oStep in WizSteps)
            {
                // The Export step is skipped, so ValidateStep never calls this method again from
                // inside its own loop.
                if (oStep.Name != "Export" && oStep.IsValidated == false)
                {
                    if (!ValidateStep(oStep.Name))
                    {
                        strErrors += LastError + "\n";
                        IntErrorCount++;
                    }
                }
            }
            Step.IsValidated = (IntErrorCount == 0) ? true : false;
            if (!Step.IsValidated)
            {
                this.LastError = strErrors;
            }

            return Step.IsValidated;
        }

        private void btnPrevStep_Click(object sender, EventArgs e)
        {
            UiPreviousStep();
        }

        /// <summary>
        /// Saves the chosen date format as its enum int, and only when an item is selected.
        /// </summary>
        private void comboCsvDateFormat_Leave(object sender, EventArgs e)
        {
            if (comboCsvDateFormat.SelectedIndex > -1)
            {
                DateMode DateMode = (DateMode)comboCsvDateFormat.Items[comboCsvDateFormat.SelectedIndex];
                global::MainForm.Properties.Settings.Default["SourceDateFormat"] = (int)DateMode.Type;
                global::MainForm.Properties.Settings.Default.Save();
            }
        }

        /// <summary>
        /// Saves the chosen source format as its enum int, which FormMain_Load casts back to
        /// SourceDataFormatType.
        /// </summary>
        private void comboSourceDataFormat_Leave(object sender, EventArgs e)
        {
            if (comboSourceDataFormat.SelectedIndex > -1)
            {
                SourceDataFormat SourceDataFormat = (SourceDataFormat)comboSourceDataFormat.Items[comboSourceDataFormat.SelectedIndex];
                global::MainForm.Properties.Settings.Default["SourceDataFormat"] = (int)SourceDataFormat.Format;
                global::MainForm.Properties.Settings.Default.Save();
            }
        }

        private void textSqlDatabase_TextChanged(object sender, EventArgs e)
        {
            InvalidateStepOnChange();
        }

        private void textSqlTable_TextChanged(object sender, EventArgs e)
        {
            InvalidateStepOnChange();
        }

        private void textSqlServerName_TextChanged(object sender, EventArgs e)
        {
            InvalidateStepOnChange();
        }

        private void textSqlConnectionString_TextChanged(object sender, EventArgs e)
        {
            InvalidateStepOnChange();
        }

        private void textSqlUserName_TextChanged(object sender, EventArgs e)
        {
            InvalidateStepOnChange();
        }

        private void textSqlPassword_TextChanged(object sender, EventArgs e)
        {
            InvalidateStepOnChange();
        }

        /// <summary>
        /// Clears validation for the step WizSteps reports as current, not for the step that owns
        /// the changed control, and then updates the buttons. This is skipped while loading.
        /// </summary>
        private void InvalidateStepOnChange()
        {
            if (!UiUpdating)
            {
                WizardStep CurrStep = WizSteps.GetCurrentStep();
                CurrStep.IsValidated = false;
                UiUpdateActionButtons();
            }
        }


        private void textCsvFilePath_TextChanged(object sender, EventArgs e)
        {
            InvalidateStepOnChange();
        }

        /// <summary>
        /// The Check Connection button runs the SQL step validation, shows the result in
        /// LabelSqlValidate and updates the buttons, so a pass can enable Export Now.
        /// </summary>
        private void btnSelValidate_Click(object sender, EventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;
            LabelSqlValidate.Text = "";
            if(ValidateStepSqlServer())
            {
                LabelSqlValidate.Text = "Connection Working - Validated";
            }
            else
            {
                LabelSqlValidate.Text = "Connection Error: " + LastError;
            }
            UiUpdateActionButtons();
            Cursor.Current = Cursors.Default;
        }

        private void btnCancelExport_Click(object sender, EventArgs e)
        {
            // Cancels through the current manager, the same one the running thread uses, because
            // btnExportNow_Click creates it before starting the thread.
            Export.CancelExport();
        }

        /// <summary>
        /// While the export thread runs, from Export Now on, closing asks first. If the user
        /// chooses to abort, the UI thread handles its messages every 20 ms until the export thread
        /// has ended, so the thread's Invoke calls can run, before the form may close. No or Cancel
        /// keeps the form open.
        /// </summary>
        private void FormMain_FormClosing(object sender, FormClosingEventArgs e)
        {
            // ExportThread is null before the first export, and a finished thread is no longer
            // alive. In both cases the form closes without asking.
            if(ExportThread != null && ExportThread.IsAlive)
            {
                if(MessageBox.Show("An export is in progress do you wish to abort?", "Exporting", MessageBoxButtons.YesNoCancel) == DialogResult.Yes)
                {
                    Export.CancelExport();
                    while(!ExportThread.Join(20))
                    {
                        Application.DoEvents();
                    }
                }
                else
                {
                    e.Cancel = true;
                }
            }
        }

        private void textMultiDelimiter_Leave(object sender, EventArgs e)
        {
            // An empty value is saved as typed, and FormMain_Load turns it into ";" on the next
            // start.
            global::MainForm.Properties.Settings.Default["MultivalueDelimiter"] = textMultiDelimiter.Text;
            global::MainForm.Properties.Settings.Default.Save();
        }

        private void textMultiDelimiter_TextChanged(object sender, EventArgs e)
        {
            InvalidateStepOnChange();
        }

        /// <summary>
        /// The Leave handler the designer wires to the CSV path box. It saves the path as typed.
        /// </summary>
        private void textCsvFilePath_Leave_1(object sender, EventArgs e)
        {
            global::MainForm.Properties.Settings.Default["CsvFilePath"] = textCsvFilePath.Text;
            global::MainForm.Properties.Settings.Default.Save();
        }

        /// <summary>
        /// Skipped while loading. Otherwise it saves the selected attachment option as an int.
        /// </summary>
        private void comboFileAttOptions_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (!UiUpdating)
            {
                global::MainForm.Properties.Settings.Default["FileAttachmentOption"] = (int)FileAttachmentOptions.GetSelected().Option;
                global::MainForm.Properties.Settings.Default.Save();
            }
        }

        /// <summary>
        /// Disposes the designer component container when there is one, then the form's base
        /// resources.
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
        /// Creates and places all controls and connects their events. The wiring decides which
        /// handler runs: Save calls btnRefreshFieldMapGrid_Click, Save As calls
        /// btnSaveFieldMapsToCsv_Click, and Browse calls btnBrowseCsvFilePath_Click_1. It also sets
        /// Export Now and Cancel to start disabled and hides Open Log Folder.
        /// </summary>
        private void InitializeComponent()
        {
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabSourceData = new System.Windows.Forms.TabPage();
            this.comboSourceDataFormat = new System.Windows.Forms.ComboBox();
            this.labelSourceData = new System.Windows.Forms.Label();
            this.panel1 = new System.Windows.Forms.Panel();
            this.label3 = new System.Windows.Forms.Label();
            this.textMultiDelimiter = new System.Windows.Forms.TextBox();
            this.comboCsvDateFormat = new System.Windows.Forms.ComboBox();
            this.label7 = new System.Windows.Forms.Label();
            this.btnBrowseCsvFilePath = new System.Windows.Forms.Button();
            this.textCsvFilePath = new System.Windows.Forms.TextBox();
            this.labelCsvFilePath = new System.Windows.Forms.Label();
            this.btnOpenLogFolder = new System.Windows.Forms.Button();
            this.tabSqlServer = new System.Windows.Forms.TabPage();
            this.LabelSqlValidate = new System.Windows.Forms.Label();
            this.btnSelValidate = new System.Windows.Forms.Button();
            this.textSqlTable = new System.Windows.Forms.TextBox();
            this.LabelSqlTable = new System.Windows.Forms.Label();
            this.labelSqlServerName = new System.Windows.Forms.Label();
            this.textSqlServerName = new System.Windows.Forms.TextBox();
            this.labelSqlConnectionString = new System.Windows.Forms.Label();
            this.labelSqlUserName = new System.Windows.Forms.Label();
            this.labelAuthentication = new System.Windows.Forms.Label();
            this.labelSqlPassword = new System.Windows.Forms.Label();
            this.textSqlConnectionString = new System.Windows.Forms.TextBox();
            this.textSqlPassword = new System.Windows.Forms.TextBox();
            this.comboAuthentication = new System.Windows.Forms.ComboBox();
            this.textSqlDatabase = new System.Windows.Forms.TextBox();
            this.LabelSqlDatabase = new System.Windows.Forms.Label();
            this.textSqlUserName = new System.Windows.Forms.TextBox();
            this.tabFieldMappings = new System.Windows.Forms.TabPage();
            this.label2 = new System.Windows.Forms.Label();
            this.btnFieldMapAddNow = new System.Windows.Forms.Button();
            this.btnFieldMapRem = new System.Windows.Forms.Button();
            this.btnFieldMapsClear = new System.Windows.Forms.Button();
            this.btnFileMapsOpenFile = new System.Windows.Forms.Button();
            this.btnSaveAsFieldMapsToCsv = new System.Windows.Forms.Button();
            this.GridDestFields = new System.Windows.Forms.DataGridView();
            this.LabelDestFields = new System.Windows.Forms.Label();
            this.btnDestFieldsRefresh = new System.Windows.Forms.Button();
            this.btnSourceFieldsRefresh = new System.Windows.Forms.Button();
            this.LabelSourceFields = new System.Windows.Forms.Label();
            this.GridSourceFields = new System.Windows.Forms.DataGridView();
            this.LabelFieldMappings = new System.Windows.Forms.Label();
            this.btnSaveFieldMapsToCsv = new System.Windows.Forms.Button();
            this.GridFieldMaps = new System.Windows.Forms.DataGridView();
            this.tabFileAttachments = new System.Windows.Forms.TabPage();
            this.comboFileAttOptions = new System.Windows.Forms.ComboBox();
            this.label4 = new System.Windows.Forms.Label();
            this.tabExport = new System.Windows.Forms.TabPage();
            this.LabelExportText = new System.Windows.Forms.Label();
            this.btnExportNow = new System.Windows.Forms.Button();
            this.lblProductDescription = new System.Windows.Forms.Label();
            this.btnCancelExport = new System.Windows.Forms.Button();
            this.labelExportedCount = new System.Windows.Forms.Label();
            this.labelProcessedCount = new System.Windows.Forms.Label();
            this.labelExported = new System.Windows.Forms.Label();
            this.labelProcessed = new System.Windows.Forms.Label();
            this.LabelStatus = new System.Windows.Forms.Label();
            this.btnNextStep = new System.Windows.Forms.Button();
            this.btnPrevStep = new System.Windows.Forms.Button();
            this.tabControl1.SuspendLayout();
            this.tabSourceData.SuspendLayout();
            this.panel1.SuspendLayout();
            this.tabSqlServer.SuspendLayout();
            this.tabFieldMappings.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.GridDestFields)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.GridSourceFields)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.GridFieldMaps)).BeginInit();
            this.tabFileAttachments.SuspendLayout();
            this.tabExport.SuspendLayout();
            this.SuspendLayout();
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.tabSourceData);
            this.tabControl1.Controls.Add(this.tabSqlServer);
            this.tabControl1.Controls.Add(this.tabFieldMappings);
            this.tabControl1.Controls.Add(this.tabFileAttachments);
            this.tabControl1.Controls.Add(this.tabExport);
            this.tabControl1.Location = new System.Drawing.Point(2, 29);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(1065, 525);
            this.tabControl1.TabIndex = 0;
            this.tabControl1.Selecting += new System.Windows.Forms.TabControlCancelEventHandler(this.tabControl1_Selecting);
            this.tabControl1.Selected += new System.Windows.Forms.TabControlEventHandler(this.tabControl1_Selected);
            this.tabControl1.Enter += new System.EventHandler(this.tabControl1_Enter);
            // 
            // tabSourceData
            // 
            this.tabSourceData.Controls.Add(this.comboSourceDataFormat);
            this.tabSourceData.Controls.Add(this.labelSourceData);
            this.tabSourceData.Controls.Add(this.panel1);
            this.tabSourceData.Controls.Add(this.btnOpenLogFolder);
            this.tabSourceData.Location = new System.Drawing.Point(4, 22);
            this.tabSourceData.Name = "tabSourceData";
            this.tabSourceData.Padding = new System.Windows.Forms.Padding(3);
            this.tabSourceData.Size = new System.Drawing.Size(1057, 499);
            this.tabSourceData.TabIndex = 3;
            this.tabSourceData.Text = "Source Data";
            this.tabSourceData.UseVisualStyleBackColor = true;
            // 
            // comboSourceDataFormat
            // 
            this.comboSourceDataFormat.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboSourceDataFormat.FormattingEnabled = true;
            this.comboSourceDataFormat.Location = new System.Drawing.Point(198, 41);
            this.comboSourceDataFormat.Name = "comboSourceDataFormat";
            this.comboSourceDataFormat.Size = new System.Drawing.Size(121, 21);
            this.comboSourceDataFormat.TabIndex = 31;
            this.comboSourceDataFormat.Leave += new System.EventHandler(this.comboSourceDataFormat_Leave);
            // 
            // labelSourceData
            // 
            this.labelSourceData.AutoSize = true;
            this.labelSourceData.Location = new System.Drawing.Point(24, 44);
            this.labelSourceData.Name = "labelSourceData";
            this.labelSourceData.Size = new System.Drawing.Size(100, 13);
            this.labelSourceData.TabIndex = 32;
            this.labelSourceData.Text = "Source data format:";
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.label3);
            this.panel1.Controls.Add(this.textMultiDelimiter);
            this.panel1.Controls.Add(this.comboCsvDateFormat);
            this.panel1.Controls.Add(this.label7);
            this.panel1.Controls.Add(this.btnBrowseCsvFilePath);
            this.panel1.Controls.Add(this.textCsvFilePath);
            this.panel1.Controls.Add(this.labelCsvFilePath);
            this.panel1.Location = new System.Drawing.Point(0, 61);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(1057, 373);
            this.panel1.TabIndex = 33;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(24, 64);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(169, 13);
            this.label3.TabIndex = 31;
            this.label3.Text = "Multivalue delimiter (Source fields):";
            // 
            // textMultiDelimiter
            // 
            this.textMultiDelimiter.Location = new System.Drawing.Point(198, 61);
            this.textMultiDelimiter.Name = "textMultiDelimiter";
            this.textMultiDelimiter.Size = new System.Drawing.Size(121, 20);
            this.textMultiDelimiter.TabIndex = 32;
            this.textMultiDelimiter.Text = ";";
            this.textMultiDelimiter.TextChanged += new System.EventHandler(this.textMultiDelimiter_TextChanged);
            this.textMultiDelimiter.Leave += new System.EventHandler(this.textMultiDelimiter_Leave);
            // 
            // comboCsvDateFormat
            // 
            this.comboCsvDateFormat.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboCsvDateFormat.FormattingEnabled = true;
            this.comboCsvDateFormat.Location = new System.Drawing.Point(198, 33);
            this.comboCsvDateFormat.Name = "comboCsvDateFormat";
            this.comboCsvDateFormat.Size = new System.Drawing.Size(121, 21);
            this.comboCsvDateFormat.TabIndex = 29;
            this.comboCsvDateFormat.Leave += new System.EventHandler(this.comboCsvDateFormat_Leave);
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(24, 36);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(87, 13);
            this.label7.TabIndex = 30;
            this.label7.Text = "CSV date format:";
            // 
            // btnBrowseCsvFilePath
            // 
            this.btnBrowseCsvFilePath.Location = new System.Drawing.Point(683, 6);
            this.btnBrowseCsvFilePath.Name = "btnBrowseCsvFilePath";
            this.btnBrowseCsvFilePath.Size = new System.Drawing.Size(74, 21);
            this.btnBrowseCsvFilePath.TabIndex = 13;
            this.btnBrowseCsvFilePath.Text = "Browse";
            this.btnBrowseCsvFilePath.UseVisualStyleBackColor = true;
            this.btnBrowseCsvFilePath.Click += new System.EventHandler(this.btnBrowseCsvFilePath_Click_1);
            // 
            // textCsvFilePath
            // 
            this.textCsvFilePath.Location = new System.Drawing.Point(198, 7);
            this.textCsvFilePath.Name = "textCsvFilePath";
            this.textCsvFilePath.Size = new System.Drawing.Size(479, 20);
            this.textCsvFilePath.TabIndex = 11;
            this.textCsvFilePath.TextChanged += new System.EventHandler(this.textCsvFilePath_TextChanged);
            this.textCsvFilePath.Leave += new System.EventHandler(this.textCsvFilePath_Leave_1);
            // 
            // labelCsvFilePath
            // 
            this.labelCsvFilePath.AutoSize = true;
            this.labelCsvFilePath.Location = new System.Drawing.Point(24, 10);
            this.labelCsvFilePath.Name = "labelCsvFilePath";
            this.labelCsvFilePath.Size = new System.Drawing.Size(68, 13);
            this.labelCsvFilePath.TabIndex = 12;
            this.labelCsvFilePath.Text = "CSV file path";
            // 
            // btnOpenLogFolder
            // 
            this.btnOpenLogFolder.Location = new System.Drawing.Point(42, 456);
            this.btnOpenLogFolder.Name = "btnOpenLogFolder";
            this.btnOpenLogFolder.Size = new System.Drawing.Size(111, 28);
            this.btnOpenLogFolder.TabIndex = 29;
            this.btnOpenLogFolder.Text = "Open Log Folder";
            this.btnOpenLogFolder.UseVisualStyleBackColor = true;
            this.btnOpenLogFolder.Visible = false;
            this.btnOpenLogFolder.Click += new System.EventHandler(this.btnOpenLogFolder_Click);
            // 
            // tabSqlServer
            // 
            this.tabSqlServer.Controls.Add(this.LabelSqlValidate);
            this.tabSqlServer.Controls.Add(this.btnSelValidate);
            this.tabSqlServer.Controls.Add(this.textSqlTable);
            this.tabSqlServer.Controls.Add(this.LabelSqlTable);
            this.tabSqlServer.Controls.Add(this.labelSqlServerName);
            this.tabSqlServer.Controls.Add(this.textSqlServerName);
            this.tabSqlServer.Controls.Add(this.labelSqlConnectionString);
            this.tabSqlServer.Controls.Add(this.labelSqlUserName);
            this.tabSqlServer.Controls.Add(this.labelAuthentication);
            this.tabSqlServer.Controls.Add(this.labelSqlPassword);
            this.tabSqlServer.Controls.Add(this.textSqlConnectionString);
            this.tabSqlServer.Controls.Add(this.textSqlPassword);
            this.tabSqlServer.Controls.Add(this.comboAuthentication);
            this.tabSqlServer.Controls.Add(this.textSqlDatabase);
            this.tabSqlServer.Controls.Add(this.LabelSqlDatabase);
            this.tabSqlServer.Controls.Add(this.textSqlUserName);
            this.tabSqlServer.Location = new System.Drawing.Point(4, 22);
            this.tabSqlServer.Name = "tabSqlServer";
            this.tabSqlServer.Padding = new System.Windows.Forms.Padding(3);
            this.tabSqlServer.Size = new System.Drawing.Size(1057, 499);
            this.tabSqlServer.TabIndex = 0;
            this.tabSqlServer.Text = "SQL Server";
            this.tabSqlServer.UseVisualStyleBackColor = true;
            // 
            // LabelSqlValidate
            // 
            this.LabelSqlValidate.Location = new System.Drawing.Point(137, 200);
            this.LabelSqlValidate.Name = "LabelSqlValidate";
            this.LabelSqlValidate.Size = new System.Drawing.Size(896, 177);
            this.LabelSqlValidate.TabIndex = 34;
            // 
            // btnSelValidate
            // 
            this.btnSelValidate.Location = new System.Drawing.Point(137, 160);
            this.btnSelValidate.Name = "btnSelValidate";
            this.btnSelValidate.Size = new System.Drawing.Size(111, 28);
            this.btnSelValidate.TabIndex = 33;
            this.btnSelValidate.Text = "Check Connection";
            this.btnSelValidate.UseVisualStyleBackColor = true;
            this.btnSelValidate.Click += new System.EventHandler(this.btnSelValidate_Click);
            // 
            // textSqlTable
            // 
            this.textSqlTable.Location = new System.Drawing.Point(137, 125);
            this.textSqlTable.Name = "textSqlTable";
            this.textSqlTable.Size = new System.Drawing.Size(264, 20);
            this.textSqlTable.TabIndex = 16;
            this.textSqlTable.TextChanged += new System.EventHandler(this.textSqlTable_TextChanged);
            this.textSqlTable.Leave += new System.EventHandler(this.textSqlTable_Leave);
            // 
            // LabelSqlTable
            // 
            this.LabelSqlTable.AutoSize = true;
            this.LabelSqlTable.Location = new System.Drawing.Point(23, 128);
            this.LabelSqlTable.Name = "LabelSqlTable";
            this.LabelSqlTable.Size = new System.Drawing.Size(34, 13);
            this.LabelSqlTable.TabIndex = 17;
            this.LabelSqlTable.Text = "Table";
            // 
            // labelSqlServerName
            // 
            this.labelSqlServerName.AutoSize = true;
            this.labelSqlServerName.Location = new System.Drawing.Point(23, 48);
            this.labelSqlServerName.Name = "labelSqlServerName";
            this.labelSqlServerName.Size = new System.Drawing.Size(83, 13);
            this.labelSqlServerName.TabIndex = 1;
            this.labelSqlServerName.Text = "Sql server name";
            // 
            // textSqlServerName
            // 
            this.textSqlServerName.Location = new System.Drawing.Point(137, 45);
            this.textSqlServerName.Name = "textSqlServerName";
            this.textSqlServerName.Size = new System.Drawing.Size(264, 20);
            this.textSqlServerName.TabIndex = 0;
            this.textSqlServerName.TextChanged += new System.EventHandler(this.textSqlServerName_TextChanged);
            this.textSqlServerName.Leave += new System.EventHandler(this.textSqlServerName_Leave);
            // 
            // labelSqlConnectionString
            // 
            this.labelSqlConnectionString.AutoSize = true;
            this.labelSqlConnectionString.Location = new System.Drawing.Point(432, 48);
            this.labelSqlConnectionString.Name = "labelSqlConnectionString";
            this.labelSqlConnectionString.Size = new System.Drawing.Size(91, 13);
            this.labelSqlConnectionString.TabIndex = 15;
            this.labelSqlConnectionString.Text = "Connection String";
            // 
            // labelSqlUserName
            // 
            this.labelSqlUserName.AutoSize = true;
            this.labelSqlUserName.Location = new System.Drawing.Point(432, 48);
            this.labelSqlUserName.Name = "labelSqlUserName";
            this.labelSqlUserName.Size = new System.Drawing.Size(58, 13);
            this.labelSqlUserName.TabIndex = 7;
            this.labelSqlUserName.Text = "User name";
            // 
            // labelAuthentication
            // 
            this.labelAuthentication.AutoSize = true;
            this.labelAuthentication.Location = new System.Drawing.Point(23, 75);
            this.labelAuthentication.Name = "labelAuthentication";
            this.labelAuthentication.Size = new System.Drawing.Size(78, 13);
            this.labelAuthentication.TabIndex = 3;
            this.labelAuthentication.Text = "Authentication ";
            // 
            // labelSqlPassword
            // 
            this.labelSqlPassword.AutoSize = true;
            this.labelSqlPassword.Location = new System.Drawing.Point(432, 74);
            this.labelSqlPassword.Name = "labelSqlPassword";
            this.labelSqlPassword.Size = new System.Drawing.Size(53, 13);
            this.labelSqlPassword.TabIndex = 8;
            this.labelSqlPassword.Text = "Password";
            // 
            // textSqlConnectionString
            // 
            this.textSqlConnectionString.Location = new System.Drawing.Point(546, 45);
            this.textSqlConnectionString.Multiline = true;
            this.textSqlConnectionString.Name = "textSqlConnectionString";
            this.textSqlConnectionString.Size = new System.Drawing.Size(487, 48);
            this.textSqlConnectionString.TabIndex = 14;
            this.textSqlConnectionString.TextChanged += new System.EventHandler(this.textSqlConnectionString_TextChanged);
            this.textSqlConnectionString.Leave += new System.EventHandler(this.textConnectionString_Leave);
            // 
            // textSqlPassword
            // 
            this.textSqlPassword.Location = new System.Drawing.Point(546, 71);
            this.textSqlPassword.Name = "textSqlPassword";
            this.textSqlPassword.PasswordChar = 'x';
            this.textSqlPassword.Size = new System.Drawing.Size(264, 20);
            this.textSqlPassword.TabIndex = 6;
            this.textSqlPassword.TextChanged += new System.EventHandler(this.textSqlPassword_TextChanged);
            this.textSqlPassword.Leave += new System.EventHandler(this.textSqlPassword_Leave);
            // 
            // comboAuthentication
            // 
            this.comboAuthentication.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboAuthentication.FormattingEnabled = true;
            this.comboAuthentication.Items.AddRange(new object[] {
            "Windows authentication",
            "SQL server authentication",
            "Active directory - Universal with MFA support",
            "Active directory - Password",
            "Active directory - Integrated"});
            this.comboAuthentication.Location = new System.Drawing.Point(137, 72);
            this.comboAuthentication.Name = "comboAuthentication";
            this.comboAuthentication.Size = new System.Drawing.Size(264, 21);
            this.comboAuthentication.TabIndex = 4;
            this.comboAuthentication.SelectedIndexChanged += new System.EventHandler(this.comboAuthentication_SelectedIndexChanged);
            // 
            // textSqlDatabase
            // 
            this.textSqlDatabase.Location = new System.Drawing.Point(137, 99);
            this.textSqlDatabase.Name = "textSqlDatabase";
            this.textSqlDatabase.Size = new System.Drawing.Size(264, 20);
            this.textSqlDatabase.TabIndex = 9;
            this.textSqlDatabase.TextChanged += new System.EventHandler(this.textSqlDatabase_TextChanged);
            this.textSqlDatabase.Leave += new System.EventHandler(this.textSqlDatabase_Leave);
            // 
            // LabelSqlDatabase
            // 
            this.LabelSqlDatabase.AutoSize = true;
            this.LabelSqlDatabase.Location = new System.Drawing.Point(23, 102);
            this.LabelSqlDatabase.Name = "LabelSqlDatabase";
            this.LabelSqlDatabase.Size = new System.Drawing.Size(53, 13);
            this.LabelSqlDatabase.TabIndex = 10;
            this.LabelSqlDatabase.Text = "Database";
            // 
            // textSqlUserName
            // 
            this.textSqlUserName.Location = new System.Drawing.Point(546, 45);
            this.textSqlUserName.Name = "textSqlUserName";
            this.textSqlUserName.Size = new System.Drawing.Size(264, 20);
            this.textSqlUserName.TabIndex = 5;
            this.textSqlUserName.TextChanged += new System.EventHandler(this.textSqlUserName_TextChanged);
            this.textSqlUserName.Leave += new System.EventHandler(this.textUserName_Leave);
            // 
            // tabFieldMappings
            // 
            this.tabFieldMappings.Controls.Add(this.label2);
            this.tabFieldMappings.Controls.Add(this.btnFieldMapAddNow);
            this.tabFieldMappings.Controls.Add(this.btnFieldMapRem);
            this.tabFieldMappings.Controls.Add(this.btnFieldMapsClear);
            this.tabFieldMappings.Controls.Add(this.btnFileMapsOpenFile);
            this.tabFieldMappings.Controls.Add(this.btnSaveAsFieldMapsToCsv);
            this.tabFieldMappings.Controls.Add(this.GridDestFields);
            this.tabFieldMappings.Controls.Add(this.LabelDestFields);
            this.tabFieldMappings.Controls.Add(this.btnDestFieldsRefresh);
            this.tabFieldMappings.Controls.Add(this.btnSourceFieldsRefresh);
            this.tabFieldMappings.Controls.Add(this.LabelSourceFields);
            this.tabFieldMappings.Controls.Add(this.GridSourceFields);
            this.tabFieldMappings.Controls.Add(this.LabelFieldMappings);
            this.tabFieldMappings.Controls.Add(this.btnSaveFieldMapsToCsv);
            this.tabFieldMappings.Controls.Add(this.GridFieldMaps);
            this.tabFieldMappings.Location = new System.Drawing.Point(4, 22);
            this.tabFieldMappings.Name = "tabFieldMappings";
            this.tabFieldMappings.Padding = new System.Windows.Forms.Padding(3);
            this.tabFieldMappings.Size = new System.Drawing.Size(1057, 499);
            this.tabFieldMappings.TabIndex = 2;
            this.tabFieldMappings.Text = "Field Mappings";
            this.tabFieldMappings.UseVisualStyleBackColor = true;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(27, 16);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(465, 13);
            this.label2.TabIndex = 51;
            this.label2.Text = "Select source and destination field (column) and click \'Add Map\' for each  field y" +
    "ou want to export";
            // 
            // btnFieldMapAddNow
            // 
            this.btnFieldMapAddNow.Location = new System.Drawing.Point(427, 43);
            this.btnFieldMapAddNow.Name = "btnFieldMapAddNow";
            this.btnFieldMapAddNow.Size = new System.Drawing.Size(111, 27);
            this.btnFieldMapAddNow.TabIndex = 50;
            this.btnFieldMapAddNow.Text = "Add Map >";
            this.btnFieldMapAddNow.UseVisualStyleBackColor = true;
            this.btnFieldMapAddNow.Click += new System.EventHandler(this.btnFieldMapAddNow_Click);
            // 
            // btnFieldMapRem
            // 
            this.btnFieldMapRem.Location = new System.Drawing.Point(559, 43);
            this.btnFieldMapRem.Name = "btnFieldMapRem";
            this.btnFieldMapRem.Size = new System.Drawing.Size(68, 23);
            this.btnFieldMapRem.TabIndex = 49;
            this.btnFieldMapRem.Text = "Remove";
            this.btnFieldMapRem.UseVisualStyleBackColor = true;
            this.btnFieldMapRem.Click += new System.EventHandler(this.btnFieldMapRem_Click);
            // 
            // btnFieldMapsClear
            // 
            this.btnFieldMapsClear.Location = new System.Drawing.Point(633, 43);
            this.btnFieldMapsClear.Name = "btnFieldMapsClear";
            this.btnFieldMapsClear.Size = new System.Drawing.Size(68, 23);
            this.btnFieldMapsClear.TabIndex = 48;
            this.btnFieldMapsClear.Text = "Clear all";
            this.btnFieldMapsClear.UseVisualStyleBackColor = true;
            this.btnFieldMapsClear.Click += new System.EventHandler(this.btnFieldMapsClear_Click);
            // 
            // btnFileMapsOpenFile
            // 
            this.btnFileMapsOpenFile.Location = new System.Drawing.Point(812, 43);
            this.btnFileMapsOpenFile.Name = "btnFileMapsOpenFile";
            this.btnFileMapsOpenFile.Size = new System.Drawing.Size(68, 23);
            this.btnFileMapsOpenFile.TabIndex = 47;
            this.btnFileMapsOpenFile.Text = "Open";
            this.btnFileMapsOpenFile.UseVisualStyleBackColor = true;
            this.btnFileMapsOpenFile.Click += new System.EventHandler(this.btnFileMapsOpenFile_Click);
            // 
            // btnSaveAsFieldMapsToCsv
            // 
            this.btnSaveAsFieldMapsToCsv.Location = new System.Drawing.Point(960, 43);
            this.btnSaveAsFieldMapsToCsv.Name = "btnSaveAsFieldMapsToCsv";
            this.btnSaveAsFieldMapsToCsv.Size = new System.Drawing.Size(68, 23);
            this.btnSaveAsFieldMapsToCsv.TabIndex = 46;
            this.btnSaveAsFieldMapsToCsv.Text = "Save As";
            this.btnSaveAsFieldMapsToCsv.UseVisualStyleBackColor = true;
            this.btnSaveAsFieldMapsToCsv.Click += new System.EventHandler(this.btnSaveFieldMapsToCsv_Click);
            // 
            // GridDestFields
            // 
            this.GridDestFields.AllowUserToAddRows = false;
            this.GridDestFields.AllowUserToDeleteRows = false;
            this.GridDestFields.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.GridDestFields.Location = new System.Drawing.Point(265, 85);
            this.GridDestFields.MultiSelect = false;
            this.GridDestFields.Name = "GridDestFields";
            this.GridDestFields.ReadOnly = true;
            this.GridDestFields.RowHeadersVisible = false;
            this.GridDestFields.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.GridDestFields.Size = new System.Drawing.Size(273, 387);
            this.GridDestFields.TabIndex = 37;
            // 
            // LabelDestFields
            // 
            this.LabelDestFields.AutoSize = true;
            this.LabelDestFields.Location = new System.Drawing.Point(262, 69);
            this.LabelDestFields.Name = "LabelDestFields";
            this.LabelDestFields.Size = new System.Drawing.Size(159, 13);
            this.LabelDestFields.TabIndex = 36;
            this.LabelDestFields.Text = "Destination SQL fields (columns)";
            // 
            // btnDestFieldsRefresh
            // 
            this.btnDestFieldsRefresh.Location = new System.Drawing.Point(265, 43);
            this.btnDestFieldsRefresh.Name = "btnDestFieldsRefresh";
            this.btnDestFieldsRefresh.Size = new System.Drawing.Size(64, 23);
            this.btnDestFieldsRefresh.TabIndex = 39;
            this.btnDestFieldsRefresh.Text = "Refresh";
            this.btnDestFieldsRefresh.UseVisualStyleBackColor = true;
            this.btnDestFieldsRefresh.Click += new System.EventHandler(this.btnDestFieldsRefresh_Click);
            // 
            // btnSourceFieldsRefresh
            // 
            this.btnSourceFieldsRefresh.Location = new System.Drawing.Point(30, 43);
            this.btnSourceFieldsRefresh.Name = "btnSourceFieldsRefresh";
            this.btnSourceFieldsRefresh.Size = new System.Drawing.Size(64, 23);
            this.btnSourceFieldsRefresh.TabIndex = 38;
            this.btnSourceFieldsRefresh.Text = "Refresh";
            this.btnSourceFieldsRefresh.UseVisualStyleBackColor = true;
            this.btnSourceFieldsRefresh.Click += new System.EventHandler(this.btnSourceFieldsRefresh_Click);
            // 
            // LabelSourceFields
            // 
            this.LabelSourceFields.AutoSize = true;
            this.LabelSourceFields.Location = new System.Drawing.Point(27, 69);
            this.LabelSourceFields.Name = "LabelSourceFields";
            this.LabelSourceFields.Size = new System.Drawing.Size(68, 13);
            this.LabelSourceFields.TabIndex = 35;
            this.LabelSourceFields.Text = "Source fields";
            // 
            // GridSourceFields
            // 
            this.GridSourceFields.AllowUserToAddRows = false;
            this.GridSourceFields.AllowUserToDeleteRows = false;
            this.GridSourceFields.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.AllCells;
            this.GridSourceFields.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.GridSourceFields.Location = new System.Drawing.Point(30, 85);
            this.GridSourceFields.MultiSelect = false;
            this.GridSourceFields.Name = "GridSourceFields";
            this.GridSourceFields.ReadOnly = true;
            this.GridSourceFields.RowHeadersVisible = false;
            this.GridSourceFields.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.GridSourceFields.Size = new System.Drawing.Size(216, 387);
            this.GridSourceFields.TabIndex = 34;
            // 
            // LabelFieldMappings
            // 
            this.LabelFieldMappings.AutoSize = true;
            this.LabelFieldMappings.Location = new System.Drawing.Point(556, 69);
            this.LabelFieldMappings.Name = "LabelFieldMappings";
            this.LabelFieldMappings.Size = new System.Drawing.Size(77, 13);
            this.LabelFieldMappings.TabIndex = 33;
            this.LabelFieldMappings.Text = "Field mappings";
            // 
            // btnSaveFieldMapsToCsv
            // 
            this.btnSaveFieldMapsToCsv.Location = new System.Drawing.Point(886, 43);
            this.btnSaveFieldMapsToCsv.Name = "btnSaveFieldMapsToCsv";
            this.btnSaveFieldMapsToCsv.Size = new System.Drawing.Size(68, 23);
            this.btnSaveFieldMapsToCsv.TabIndex = 1;
            this.btnSaveFieldMapsToCsv.Text = "Save";
            this.btnSaveFieldMapsToCsv.UseVisualStyleBackColor = true;
            this.btnSaveFieldMapsToCsv.Click += new System.EventHandler(this.btnRefreshFieldMapGrid_Click);
            // 
            // GridFieldMaps
            // 
            this.GridFieldMaps.AllowUserToAddRows = false;
            this.GridFieldMaps.AllowUserToDeleteRows = false;
            this.GridFieldMaps.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.AllCells;
            this.GridFieldMaps.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.GridFieldMaps.Location = new System.Drawing.Point(559, 85);
            this.GridFieldMaps.Name = "GridFieldMaps";
            this.GridFieldMaps.ReadOnly = true;
            this.GridFieldMaps.RowHeadersVisible = false;
            this.GridFieldMaps.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.GridFieldMaps.Size = new System.Drawing.Size(469, 387);
            this.GridFieldMaps.TabIndex = 0;
            // 
            // tabFileAttachments
            // 
            this.tabFileAttachments.Controls.Add(this.comboFileAttOptions);
            this.tabFileAttachments.Controls.Add(this.label4);
            this.tabFileAttachments.Location = new System.Drawing.Point(4, 22);
            this.tabFileAttachments.Name = "tabFileAttachments";
            this.tabFileAttachments.Size = new System.Drawing.Size(1057, 499);
            this.tabFileAttachments.TabIndex = 5;
            this.tabFileAttachments.Text = "File Attachments";
            this.tabFileAttachments.UseVisualStyleBackColor = true;
            // 
            // comboFileAttOptions
            // 
            this.comboFileAttOptions.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboFileAttOptions.FormattingEnabled = true;
            this.comboFileAttOptions.Items.AddRange(new object[] {
            "Expand record (repeat record) for each file attachment",
            "Export the first file attachment only"});
            this.comboFileAttOptions.Location = new System.Drawing.Point(222, 45);
            this.comboFileAttOptions.Name = "comboFileAttOptions";
            this.comboFileAttOptions.Size = new System.Drawing.Size(353, 21);
            this.comboFileAttOptions.TabIndex = 36;
            this.comboFileAttOptions.SelectedIndexChanged += new System.EventHandler(this.comboFileAttOptions_SelectedIndexChanged);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(23, 48);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(193, 13);
            this.label4.TabIndex = 35;
            this.label4.Text = "If a record has multiple file attachments:";
            // 
            // tabExport
            // 
            this.tabExport.Controls.Add(this.LabelExportText);
            this.tabExport.Location = new System.Drawing.Point(4, 22);
            this.tabExport.Name = "tabExport";
            this.tabExport.Size = new System.Drawing.Size(1057, 499);
            this.tabExport.TabIndex = 4;
            this.tabExport.Text = "Export";
            this.tabExport.UseVisualStyleBackColor = true;
            // 
            // LabelExportText
            // 
            this.LabelExportText.Location = new System.Drawing.Point(71, 75);
            this.LabelExportText.Name = "LabelExportText";
            this.LabelExportText.Size = new System.Drawing.Size(905, 189);
            this.LabelExportText.TabIndex = 0;
            this.LabelExportText.Text = "Select the \'Export Now\' button to start the export";
            // 
            // btnExportNow
            // 
            this.btnExportNow.Enabled = false;
            this.btnExportNow.Location = new System.Drawing.Point(956, 560);
            this.btnExportNow.Name = "btnExportNow";
            this.btnExportNow.Size = new System.Drawing.Size(111, 28);
            this.btnExportNow.TabIndex = 1;
            this.btnExportNow.Text = "Export Now";
            this.btnExportNow.UseVisualStyleBackColor = true;
            this.btnExportNow.Click += new System.EventHandler(this.btnExportNow_Click);
            // 
            // lblProductDescription
            // 
            this.lblProductDescription.AutoSize = true;
            this.lblProductDescription.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblProductDescription.ForeColor = System.Drawing.Color.SteelBlue;
            this.lblProductDescription.Location = new System.Drawing.Point(2, 2);
            this.lblProductDescription.Name = "lblProductDescription";
            this.lblProductDescription.Size = new System.Drawing.Size(390, 24);
            this.lblProductDescription.TabIndex = 2;
            this.lblProductDescription.Text = "Export CSV and file attachments to Sql Server";
            // 
            // btnCancelExport
            // 
            this.btnCancelExport.Enabled = false;
            this.btnCancelExport.Location = new System.Drawing.Point(839, 560);
            this.btnCancelExport.Name = "btnCancelExport";
            this.btnCancelExport.Size = new System.Drawing.Size(111, 28);
            this.btnCancelExport.TabIndex = 3;
            this.btnCancelExport.Text = "Cancel";
            this.btnCancelExport.UseVisualStyleBackColor = true;
            this.btnCancelExport.Click += new System.EventHandler(this.btnCancelExport_Click);
            // 
            // labelExportedCount
            // 
            this.labelExportedCount.AutoSize = true;
            this.labelExportedCount.Location = new System.Drawing.Point(579, 569);
            this.labelExportedCount.Name = "labelExportedCount";
            this.labelExportedCount.Size = new System.Drawing.Size(13, 13);
            this.labelExportedCount.TabIndex = 26;
            this.labelExportedCount.Text = "0";
            // 
            // labelProcessedCount
            // 
            this.labelProcessedCount.AutoSize = true;
            this.labelProcessedCount.Location = new System.Drawing.Point(442, 569);
            this.labelProcessedCount.Name = "labelProcessedCount";
            this.labelProcessedCount.Size = new System.Drawing.Size(13, 13);
            this.labelProcessedCount.TabIndex = 25;
            this.labelProcessedCount.Text = "0";
            // 
            // labelExported
            // 
            this.labelExported.AutoSize = true;
            this.labelExported.Location = new System.Drawing.Point(489, 569);
            this.labelExported.Name = "labelExported";
            this.labelExported.Size = new System.Drawing.Size(52, 13);
            this.labelExported.TabIndex = 28;
            this.labelExported.Text = "Exported:";
            // 
            // labelProcessed
            // 
            this.labelProcessed.AutoSize = true;
            this.labelProcessed.Location = new System.Drawing.Point(344, 569);
            this.labelProcessed.Name = "labelProcessed";
            this.labelProcessed.Size = new System.Drawing.Size(60, 13);
            this.labelProcessed.TabIndex = 27;
            this.labelProcessed.Text = "Processed:";
            // 
            // LabelStatus
            // 
            this.LabelStatus.Location = new System.Drawing.Point(6, 561);
            this.LabelStatus.Name = "LabelStatus";
            this.LabelStatus.Size = new System.Drawing.Size(332, 28);
            this.LabelStatus.TabIndex = 30;
            // 
            // btnNextStep
            // 
            this.btnNextStep.Location = new System.Drawing.Point(722, 561);
            this.btnNextStep.Name = "btnNextStep";
            this.btnNextStep.Size = new System.Drawing.Size(111, 28);
            this.btnNextStep.TabIndex = 31;
            this.btnNextStep.Text = "Next";
            this.btnNextStep.UseVisualStyleBackColor = true;
            this.btnNextStep.Click += new System.EventHandler(this.btnNextStep_Click);
            // 
            // btnPrevStep
            // 
            this.btnPrevStep.Location = new System.Drawing.Point(605, 561);
            this.btnPrevStep.Name = "btnPrevStep";
            this.btnPrevStep.Size = new System.Drawing.Size(111, 28);
            this.btnPrevStep.TabIndex = 32;
            this.btnPrevStep.Text = "Previous";
            this.btnPrevStep.UseVisualStyleBackColor = true;
            this.btnPrevStep.Click += new System.EventHandler(this.btnPrevStep_Click);
            // 
            // FormMain
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1071, 595);
            this.Controls.Add(this.btnPrevStep);
            this.Controls.Add(this.btnNextStep);
            this.Controls.Add(this.LabelStatus);
            this.Controls.Add(this.labelExported);
            this.Controls.Add(this.labelProcessed);
            this.Controls.Add(this.labelExportedCount);
            this.Controls.Add(this.labelProcessedCount);
            this.Controls.Add(this.btnCancelExport);
            this.Controls.Add(this.lblProductDescription);
            this.Controls.Add(this.btnExportNow);
            this.Controls.Add(this.tabControl1);
            this.Name = "FormMain";
            this.Text = "CSVtoSQLServer";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FormMain_FormClosing);
            this.Load += new System.EventHandler(this.FormMain_Load);
            this.tabControl1.ResumeLayout(false);
            this.tabSourceData.ResumeLayout(false);
            this.tabSourceData.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.tabSqlServer.ResumeLayout(false);
            this.tabSqlServer.PerformLayout();
            this.tabFieldMappings.ResumeLayout(false);
            this.tabFieldMappings.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.GridDestFields)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.GridSourceFields)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.GridFieldMaps)).EndInit();
            this.tabFileAttachments.ResumeLayout(false);
            this.tabFileAttachments.PerformLayout();
            this.tabExport.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
