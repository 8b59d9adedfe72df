// ffmpeg.exe stand-in: not ffmpeg. ExchangeMusic starts ffmpeg.exe from the program's folder
// with Windows paths in its arguments; this hands the arguments on to the machine's ffmpeg
// (Debian's package), with the backslashes of the paths turned into slashes.
using System.Diagnostics;
using System.Linq;

static class Program
{
    static int Main(string[] Args)
    {
        string Arguments = string.Join(" ", Args.Select(a => "\"" + a.Replace('\\', '/').Replace("\"", "\\\"") + "\""));
        using (Process Converter = Process.Start(new ProcessStartInfo("ffmpeg", Arguments) { UseShellExecute = false }))
        {
            Converter.WaitForExit();
            return Converter.ExitCode;
        }
    }
}
