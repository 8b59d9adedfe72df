// SystemUpgrade.exe stand-in: not the upgrader. MainForm starts it from the program's folder,
// with "DllCheck" after its first upgrade check and "Upgrade" from the Upgrader button; this
// records the arguments it was started with, a line a start, in SystemUpgrade.log beside it
// (MainForm names it by a Windows path, so its own path may hold a backslash).
using System;
using System.IO;

static class Program
{
    static void Main(string[] Args)
    {
        string Folder = Path.GetDirectoryName(typeof(Program).Assembly.Location.Replace('\\', Path.DirectorySeparatorChar));
        File.AppendAllText(Path.Combine(Folder, "SystemUpgrade.log"), string.Join(" ", Args) + Environment.NewLine);
    }
}
