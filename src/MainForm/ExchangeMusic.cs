/*
 * Converts a media file into an audio file with the ffmpeg.exe in the application's directory,
 * writing the output into the music subfolder of the configured folder.
 */
using System.Diagnostics;
using System.IO;

namespace MainForm
{
    public static class ExchangeMusic
    {
        private static readonly string DATA_FLODER = ConfigLoad.Floder + "\\music";
        /// <summary>
        /// -vn drops any video stream, -ar 44100 resamples to 44.1 kHz and -b:a 320k sets the audio
        /// bitrate; both paths are quoted so spaces survive.
        /// </summary>
        private const string FORMAT_LAME_ARGU = " -i \"{0}\" -vn -ar 44100 -b:a 320k \"{1}\"";
        private const string TO_FILE_FORMAT = "{0}\\{1}.{2}";

        public static void Exchange(string name, string filename,string toType)
        {
            string ffmpeg = Path.Combine(Path.GetDirectoryName(System.Windows.Forms.Application.ExecutablePath), "ffmpeg.exe");
            try
            {
                Process p = new Process();
                p.StartInfo = new ProcessStartInfo();
                p.StartInfo.FileName = ffmpeg;
                // For example, name "a" and toType "ogg" with folder C:\x give the output path
                // C:\x\music\a.ogg.
                p.StartInfo.Arguments = string.Format(FORMAT_LAME_ARGU, filename, string.Format(TO_FILE_FORMAT, DATA_FLODER, name,toType));
                p.StartInfo.WindowStyle = ProcessWindowStyle.Hidden;
                p.Start();
                p.WaitForExit();
                int returnValue = p.ExitCode;
                p.Dispose();
            }
            catch (System.Exception e)
            {
                // Failures such as a missing ffmpeg.exe are shown in a message box instead of
                // being thrown to the caller.
                System.Windows.Forms.MessageBox.Show(e.Message);
            }

        }
    }
}
