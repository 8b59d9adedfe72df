// A menu module stand-in: not a real module. EMSLinkLib.OpenObject loads EmsModule.dll from the
// program's folder, creates this form, hands it the menu's values through its properties and
// shows it inside the main window; the form shows what it was handed.
using System.Windows.Forms;

namespace EmsModule
{
    public class ModuleForm : Form
    {
        public string MenuObject { get; set; }
        public string ConnectionString { get; set; }
        public int ModuleID { get; set; }
        public int YearID { get; set; }
        public int Reserved1 { get; set; }
        public string LoginName { get; set; }
        public string ModuleName { get; set; }
        public int ProfileID { get; set; }
        public int Reserved2 { get; set; }

        public ModuleForm()
        {
            Load += (Sender, E) =>
            {
                Text = MenuObject;
                Controls.Add(new Label
                {
                    Dock = DockStyle.Fill,
                    Text = "Module stand-in\n\nMenuObject: " + MenuObject + "\nModuleName: " + ModuleName + "\nModuleID: " + ModuleID
                        + "\nYearID: " + YearID + "\nLoginName: " + LoginName + "\nProfileID: " + ProfileID
                        + "\nReserved1: " + Reserved1 + "\nReserved2: " + Reserved2 + "\nConnectionString: " + ConnectionString
                });
            };
        }
    }
}
