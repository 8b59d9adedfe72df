/*
 * Lists the three ways of connecting, with Index 0, 1 and 2 matching their positions in the list.
 */
using System.Collections.Generic;
using System.Windows.Forms;

namespace LorriZa
{
    public class SqlAuthenticationList : List<SqlAuthentication>
    {
        public SqlAuthenticationList() : base()
        {
            Add(new SqlAuthentication(SqlAuthenticationModes.Windows, "Windows authentication", 0));
            Add(new SqlAuthentication(SqlAuthenticationModes.SqlServer, "SQL server authentication", 1));
            Add(new SqlAuthentication(SqlAuthenticationModes.ManualySpecify, "Manualy specify connection string", 2));
        }

        /// <summary>
        /// Returns the first entry with the given mode, or null, which callers must check before
        /// reading Mode or Index.
        /// </summary>
        public SqlAuthentication GetSqlAuthenticationByMode(SqlAuthenticationModes Mode) {

            foreach (SqlAuthentication a in this)
            {
                if (a.Mode == Mode)
                {
                    return a;
                }
            }
            return null;
        }

    }
}
