using System;
using System.Collections;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;

namespace TurboAccount
{
    /// <summary>
    /// Runs stored procedures for the menu shell.
    /// </summary>
    public class SqlLibrary
    {
        /// <summary>
        /// Runs the procedure with the "@Name=value" strings of Parameters (null for none; split
        /// at the first '=') and returns its rows, or null when it fails. ShowError says whether
        /// a failure is shown in a message box. Reserved has no use here.
        /// </summary>
        public DataTable ExecuteSpNew(string ConnectionString, string ProcedureName, ArrayList Parameters, bool ShowError, bool Reserved = false)
        {
            try
            {
                using (SqlConnection Conn = new SqlConnection(ConnectionString))
                using (SqlCommand Command = new SqlCommand(ProcedureName, Conn))
                {
                    Command.CommandType = CommandType.StoredProcedure;
                    foreach (string Parameter in Parameters ?? new ArrayList())
                    {
                        int Split = Parameter.IndexOf('=');
                        Command.Parameters.AddWithValue(Parameter.Substring(0, Split), Parameter.Substring(Split + 1));
                    }
                    DataTable Rows = new DataTable();
                    new SqlDataAdapter(Command).Fill(Rows);
                    return Rows;
                }
            }
            catch (Exception e)
            {
                if (ShowError)
                {
                    MessageBox.Show(ProcedureName + ": " + e.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                return null;
            }
        }
    }
}
