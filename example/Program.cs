// The README's example: a short program beside MainForm.exe that calls the classes from other
// versions of the code, which nothing in the wizard opens or calls.
//   Example.exe menu                     the menu shell MainForm, with the settings of Example.exe.config
//   Example.exe music FOLDER AUDIOFILE   the music folder helpers on FOLDER\music
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Configuration;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using MainForm;

static class Program
{
    [STAThread]
    static int Main(string[] Args)
    {
        if (Args.Length == 1 && Args[0] == "menu")
        {
            Menu();
            return 0;
        }
        if (Args.Length == 3 && Args[0] == "music")
        {
            Music(Args[1], Args[2]);
            return 0;
        }
        Console.WriteLine("usage: Example.exe menu | Example.exe music FOLDER AUDIOFILE");
        return 1;
    }

    /// <summary>
    /// Shows MainForm, again while it asks for a new login (Relogin).
    /// </summary>
    static void Menu()
    {
        NameValueCollection Settings = ConfigurationManager.AppSettings;
        MainForm.MainForm Window;
        do
        {
            Window = new MainForm.MainForm();
            Window.ConnectionString = Settings["ConnectionString"];
            Window.VCloudServerConnString = Settings["VCloudServerConnString"];
            Window.VCloudUpgradeServer = Settings["VCloudUpgradeServer"];
            Window.LoginName = Settings["LoginName"];
            Window.Organisation = Settings["Organisation"];
            Window.ProfileID = int.Parse(Settings["ProfileID"]);
            Window.LicenseKey = Settings["LicenseKey"];
            Window.DBID = int.Parse(Settings["DBID"]);
            Window.FirstTimeLogin = int.Parse(Settings["FirstTimeLogin"]);
            Window.ShowDialog();
        }
        while (Window.Relogin);
    }

    /// <summary>
    /// Reads the songs, halves the first one's volume, moves the last one into music\Remove,
    /// writes the list back, and converts AUDIOFILE into the music folder as an .ogg file.
    /// </summary>
    static void Music(string Folder, string AudioFile)
    {
        ConfigLoad.Floder = Folder;
        List<MusicAssetClass> Songs = LoadFram.GetInfo();
        foreach (MusicAssetClass Song in Songs)
        {
            Console.WriteLine("read: " + Song.name + ", file " + Song.file + ", volume " + Song.volume);
        }
        Songs[0].volume = Songs[0].volume / 2;
        MusicAssetClass Removed = Songs.Last();
        LoadFram.Remove(new List<string> { Removed.file });
        Songs.Remove(Removed);
        LoadFram.SetInfo(Songs);
        Console.WriteLine("removed: " + Removed.name);
        ExchangeMusic.Exchange(Path.GetFileNameWithoutExtension(AudioFile), AudioFile, "ogg");
        Console.WriteLine("converted: " + AudioFile);
    }
}
