/*
 * A dialog that, on loading, builds a text from the server and database of ConnectionString and
 * from LoginUser, and shows it as a QR code with the same text beneath it. Both fields must be set
 * before the dialog is shown, as the Load handler reads them only once.
 */
using System;
using System.Data.SqlClient;
using System.Drawing;
using System.Windows.Forms;
using QRCoder;

namespace TurboAccount
{
    /// <summary>
    /// Shows a QR code that a phone scans to connect: the login user with the server and
    /// database of the connection string, never its password.
    /// </summary>
    public class MobileConnect : Form
    {
        public string ConnectionString = "";
        public string LoginUser = "";

        private PictureBox pictureQrCode;
        private Label labelConnect;

        public MobileConnect()
        {
            Text = "Connect Mobile Phone";
            ClientSize = new Size(320, 350);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterParent;
            pictureQrCode = new PictureBox { Name = "pictureQrCode", Location = new Point(10, 10), Size = new Size(300, 300), SizeMode = PictureBoxSizeMode.Zoom };
            labelConnect = new Label { Name = "labelConnect", Location = new Point(10, 315), Size = new Size(300, 30), TextAlign = ContentAlignment.MiddleCenter };
            Controls.AddRange(new Control[] { pictureQrCode, labelConnect });
            Load += new EventHandler(MobileConnect_Load);
        }

        private void MobileConnect_Load(object sender, EventArgs e)
        {
            SqlConnectionStringBuilder Connection = new SqlConnectionStringBuilder(ConnectionString);
            // Only these two parts of the connection string are copied; for example
            // "Server=db1;Database=Sales;User=admin".
            labelConnect.Text = "Server=" + Connection.DataSource + ";Database=" + Connection.InitialCatalog + ";User=" + LoginUser;
            using (QRCodeGenerator Generator = new QRCodeGenerator())
            using (QRCodeData Data = Generator.CreateQrCode(labelConnect.Text, QRCodeGenerator.ECCLevel.Q))
            {
                // Error correction level Q lets about a quarter of the code be damaged and still
                // be read; each module is drawn 8 pixels wide, and Zoom fits the image to the box.
                pictureQrCode.Image = new QRCode(Data).GetGraphic(8);
            }
        }
    }
}
