using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;

namespace EMSLinkLib
{
    /// <summary>
    /// Opens menu modules: each is ModuleName.dll in the program's folder, with a form.
    /// </summary>
    public class EMSLinkLib
    {
        /// <summary>
        /// Creates the module's form, hands it every value given here (but Owner) through its
        /// public property of the same name, and shows it as an MDI child of Owner.
        /// </summary>
        public void OpenObject(Form Owner, string MenuObject, string ConnectionString, int ModuleID, int YearID, int Reserved1, string LoginName, string ModuleName, int ProfileID, int Reserved2)
        {
            object[] Values = { Owner, MenuObject, ConnectionString, ModuleID, YearID, Reserved1, LoginName, ModuleName, ProfileID, Reserved2 };
            try
            {
                string ModuleFile = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, ModuleName + ".dll");
                Type FormType = Assembly.LoadFrom(ModuleFile).GetExportedTypes().First(t => typeof(Form).IsAssignableFrom(t));
                Form ModuleForm = (Form)Activator.CreateInstance(FormType);
                ParameterInfo[] Names = MethodBase.GetCurrentMethod().GetParameters();
                for (int i = 1; i < Names.Length; i++)
                {
                    PropertyInfo Property = FormType.GetProperty(Names[i].Name);
                    if (Property != null && Property.CanWrite)
                    {
                        Property.SetValue(ModuleForm, Values[i]);
                    }
                }
                ModuleForm.MdiParent = Owner;
                ModuleForm.Show();
            }
            catch (Exception e)
            {
                MessageBox.Show("Can not open '" + MenuObject + "': " + e.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
    }
}
