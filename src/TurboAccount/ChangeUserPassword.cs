/*
 * A fixed dialog that takes a new password twice and, when it is not empty and both entries match,
 * changes UserName's password through VCloud_SystemProc_ChangePassword via SqlLibrary. The caller
 * sets ConnectionString and UserName before showing it, and reads DialogResult and FirstTimeLogin
 * after it closes. Mistakes show in the red message label and keep the dialog open.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;

namespace TurboAccount
{
    /// <summary>
    /// Asks for a new password and its confirmation, and changes the user's password through
    /// VCloud_SystemProc_ChangePassword. FirstTimeLogin becomes false only when it is changed.
    /// </summary>
    public class ChangeUserPassword : Form
    {
        public string ConnectionString = "";
        public string UserName = "";
        /// <summary>
        /// Keeps the caller's value unless the change succeeds, when it is cleared.
        /// </summary>
        public bool FirstTimeLogin;

        private TextBox textNewPassword;
        private TextBox textConfirmPassword;
        private Label labelMessage;

        public ChangeUserPassword()
        {
            Text = "Change Password";
            ClientSize = new Size(360, 150);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterParent;
            textNewPassword = new TextBox { Name = "textNewPassword", Location = new Point(140, 15), Width = 200, PasswordChar = '*' };
            textConfirmPassword = new TextBox { Name = "textConfirmPassword", Location = new Point(140, 45), Width = 200, PasswordChar = '*' };
            labelMessage = new Label { Name = "labelMessage", Location = new Point(15, 78), Size = new Size(330, 20), ForeColor = Color.Red };
            Button btnChange = new Button { Name = "btnChange", Text = "Change", Location = new Point(180, 110) };
            // Cancel closes the dialog through its DialogResult alone, without a handler.
            Button btnCancel = new Button { Name = "btnCancel", Text = "Cancel", Location = new Point(265, 110), DialogResult = DialogResult.Cancel };
            btnChange.Click += new EventHandler(btnChange_Click);
            Controls.AddRange(new Control[] {
                new Label { Text = "New password", Location = new Point(15, 18), AutoSize = true }, textNewPassword,
                new Label { Text = "Confirm password", Location = new Point(15, 48), AutoSize = true }, textConfirmPassword,
                labelMessage, btnChange, btnCancel });
            // Enter presses Change and Esc presses Cancel.
            AcceptButton = btnChange;
            CancelButton = btnCancel;
        }

        private void btnChange_Click(object sender, EventArgs e)
        {
            if (textNewPassword.Text == "")
            {
                labelMessage.Text = "Enter the new password";
                return;
            }
            if (textNewPassword.Text != textConfirmPassword.Text)
            {
                labelMessage.Text = "The password and its confirmation differ";
                return;
            }
            // ExecuteSpNew splits each entry at its first '=', so a password that holds '=' still
            // arrives whole.
            ArrayList Values = new ArrayList { "@LoginName=" + UserName, "@NewPassword=" + textNewPassword.Text };
            // On failure ExecuteSpNew shows its own message box, since ShowError is true, and
            // returns null, so the dialog stays open for another try.
            if (new SqlLibrary().ExecuteSpNew(ConnectionString, "VCloud_SystemProc_ChangePassword", Values, true) != null)
            {
                FirstTimeLogin = false;
                // Setting DialogResult closes the modal dialog with OK.
                DialogResult = DialogResult.OK;
            }
        }
    }
}
