using System;
using System.Collections;
using System.Data;
using System.IO;
using System.Security.Cryptography;

namespace TurboAccount
{
    /// <summary>
    /// Work for the logged-in user outside the menu.
    /// </summary>
    public class LoginExtension
    {
        /// <summary>
        /// Brings the files of StartupPath up to date from the server for the licence: each file
        /// that CheckDLLUpgrade lists and that is missing, or whose MD5 differs, is written from
        /// GetDLLStream. Names that lead outside StartupPath are skipped.
        /// </summary>
        public void UpdateEms(string StartupPath, string VCloudServerConnString, string LicenseKey, int DBID, string LoginName)
        {
            SqlLibrary Sql = new SqlLibrary();
            DataTable Files = Sql.ExecuteSpNew(VCloudServerConnString, "CheckDLLUpgrade", new ArrayList { "@LicenseKey=" + LicenseKey }, true);
            if (Files == null)
            {
                return;
            }
            string BasePath = Path.GetFullPath(StartupPath).TrimEnd(Path.DirectorySeparatorChar) + Path.DirectorySeparatorChar;
            foreach (DataRow Row in Files.Rows)
            {
                string TargetFile = Path.GetFullPath(Path.Combine(BasePath, Row["DLLNAme"].ToString()));
                if (!TargetFile.StartsWith(BasePath, StringComparison.OrdinalIgnoreCase) || Checksum(TargetFile) == Row["DLLCheckSum"].ToString())
                {
                    continue;
                }
                DataTable Stream = Sql.ExecuteSpNew(VCloudServerConnString, "GetDLLStream", new ArrayList { "@RecID=" + Row["RecID"] }, true);
                if (Stream != null && Stream.Rows.Count > 0)
                {
                    File.WriteAllBytes(TargetFile, (byte[])Stream.Rows[0]["DLLStream"]);
                }
            }
        }

        /// <summary>
        /// The file's MD5 in BitConverter's form ("9E-10-…"), or "" when there is no file.
        /// </summary>
        private static string Checksum(string FilePath)
        {
            if (!File.Exists(FilePath))
            {
                return "";
            }
            using (MD5 Md5 = MD5.Create())
            using (FileStream Stream = File.OpenRead(FilePath))
            {
                return BitConverter.ToString(Md5.ComputeHash(Stream));
            }
        }
    }
}
