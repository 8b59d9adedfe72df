/*
 * Holds the connection details for the destination SQL Server and reads the columns of a table.
 * ConnectionString is rebuilt from the current fields on every read, so changes take effect on the
 * next connection; Authentication must be set first. GetTableFieldList opens its own connection
 * through OpenConnection and closes it after reading the schema.
 */
using System;
using System.Data.SqlClient;
using System.Windows.Forms;

namespace LorriZa
{
    public class SqlServerSettings
    {
        public string ServerName;

        public string UserName;

        public string Password;

        public string DatabaseName;

        public string TableName;

        public SqlAuthentication Authentication;

        public string ManualConnectionString = "";

        public string LastError = "";

        private SqlConnection Conn;

        public string ConnectionString
        {
            get
            {
                SqlConnectionStringBuilder sb = new SqlConnectionStringBuilder();
                sb.DataSource = ServerName;
                sb.InitialCatalog = DatabaseName;

                // Windows mode uses integrated security and ignores UserName and Password; SQL
                // Server mode passes them as the user id and password.
                switch (Authentication.Mode)
                {
                    case SqlAuthenticationModes.Windows:
                        sb.IntegratedSecurity = true;
                        break;
                    case SqlAuthenticationModes.SqlServer:
                        sb.UserID = UserName;
                        sb.Password = Password;
                        break;
                    case SqlAuthenticationModes.ManualySpecify:
                        // The manual text is returned as it is; ServerName and DatabaseName are
                        // not applied to it.
                        return ManualConnectionString;
                }
                return sb.ConnectionString;
            }
        }

        /// <summary>
        /// On failure the error message goes to LastError, Conn is set to null and the caller gets
        /// false.
        /// </summary>
        public bool OpenConnection()
        {
            bool Success = false;
            Conn = new SqlConnection(this.ConnectionString);
            try
            {
                Conn.Open();
                Success = true;
            }
            catch (Exception e)
            {
                LastError = e.Message;
                Conn = null;
            }
            return Success;
        }

        /// <summary>
        /// Returns null when the connection fails, with LastError set; otherwise returns the
        /// table's columns sorted by name.
        /// </summary>
        public DestFieldList GetTableFieldList(string ThisTableName)
        {
            if (!this.OpenConnection())
            {
                return null;
            }

            DestFieldList Fields = new DestFieldList();

            // The table name is passed as a parameter rather than placed in the SQL text.
            SqlCommand command = new SqlCommand("SELECT COLUMN_NAME, DATA_TYPE, CHARACTER_MAXIMUM_LENGTH FROM INFORMATION_SCHEMA.COLUMNS WHERE TABLE_NAME = @TableName", Conn);
            command.Parameters.AddWithValue("@TableName", ThisTableName ?? "");
            using (var reader = command.ExecuteReader())
            {
                while (reader.Read())
                {
                    string ColName = ((string)reader.GetValue(0));
                    string DataType = (string)reader.GetValue(1);
                    // CHARACTER_MAXIMUM_LENGTH is NULL for non-character types, which becomes 0
                    // here; SQL Server reports -1 for the (max) types. Example: nvarchar(50) gives
                    // type NVarChar with length 50.
                    int MaxLength = (int)(reader[2] as int? ?? 0);
                    Fields.Add(new DestField(ColName, DataType, MaxLength));
                }
            }
            Conn.Close();
            Fields.SortByName();
            return Fields;
        }
    }
}
