/*
 * Tests the music helpers ConfigLoad and LoadFram in a temporary folder. Once per class, the
 * MusicFolder fixture copies MainForm.exe.config over the test host's config file and points
 * ConfigLoad.Floder at a new folder, before any test reaches LoadFram. Each test's constructor
 * rewrites songs.asset and songs.txt in the music subfolder, so every test starts from the same
 * two songs. The last test runs the Example program, ffmpeg and ffprobe as separate processes.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using Xunit;

// The music helpers write the running program's config file, which the settings tests read.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace MainForm.Tests
{
    /// <summary>
    /// Runs ConfigLoad on MainForm.exe's shipped config and points its folder at a new one,
    /// before LoadFram fixes its paths.
    /// </summary>
    public class MusicFolder
    {
        /// <summary>
        /// A new name for each run. CreateDirectory in Write makes this folder together with its
        /// music subfolder.
        /// </summary>
        public readonly string Folder = Path.Combine(Path.GetTempPath(), "songs-" + Guid.NewGuid().ToString("N"));
        public readonly string ShippedFolder;

        public MusicFolder()
        {
            // Overwrites the config file that ConfigurationManager reads for the test host, so
            // ConfigLoad starts from the shipped settings.
            File.Copy(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "MainForm.exe.config"), AppDomain.CurrentDomain.SetupInformation.ConfigurationFile, true);
            // This first read gives the shipped value, kept for the first test. The setter then
            // stores the new folder, which that test finds saved in the config file.
            ShippedFolder = ConfigLoad.Floder;
            ConfigLoad.Floder = Folder;
        }

        public string Music(string Name)
        {
            // Music("") gives the music folder itself.
            return Path.Combine(Folder, "music", Name);
        }

        public static void Write(string MusicFolder)
        {
            Directory.CreateDirectory(MusicFolder);
            // Two music entries. The second name holds a comma and a space, and the volumes 0.8
            // and 1 have no trailing zeros. songs.txt lists only Rain.
            File.WriteAllText(Path.Combine(MusicFolder, "songs.asset"),
                "music = {\r\n\tname = \"Rain\"\r\n\tfile = \"rain\"\r\n\tvolume = 0.8\r\n}\r\n\r\nmusic = {\r\n\tname = \"Wind, strong\"\r\n\tfile = \"wind\"\r\n\tvolume = 1\r\n}");
            File.WriteAllText(Path.Combine(MusicFolder, "songs.txt"), "song = {\r\n\tname = \"Rain\"\r\n}");
        }

        public static string Run(string Program, string Arguments)
        {
            ProcessStartInfo Start = new ProcessStartInfo(Program, Arguments) { UseShellExecute = false, RedirectStandardOutput = true };
            using (Process Running = Process.Start(Start))
            {
                // Output is read to the end before WaitForExit, so a full output pipe cannot leave
                // both processes waiting.
                string Output = Running.StandardOutput.ReadToEnd();
                Running.WaitForExit();
                Assert.True(Running.ExitCode == 0, Program + " " + Arguments + " failed: " + Output);
                return Output;
            }
        }
    }

    public class MusicTests : IClassFixture<MusicFolder>
    {
        private readonly MusicFolder Songs;

        public MusicTests(MusicFolder Songs_)
        {
            Songs = Songs_;
            MusicFolder.Write(Songs.Music(""));
        }

        [Fact]
        public void FolderSettingIsShippedAndSavedWhenSet()
        {
            Assert.Equal(".", Songs.ShippedFolder);
            Assert.Equal("", ConfigLoad.UnRemoveList);
            // The floder key in the config file now holds the folder set by the fixture.
            Assert.Equal(Songs.Folder, ConfigurationManager.OpenExeConfiguration(ConfigurationUserLevel.None).AppSettings.Settings["floder"].Value);
        }

        [Fact]
        public void GetInfoReadsNamesFilesAndVolumes()
        {
            List<MusicAssetClass> List = LoadFram.GetInfo();
            Assert.Equal(2, List.Count);
            // Volumes come back as decimals, 0.8 and 1.
            Assert.Equal(new object[] { "Rain", "rain", 0.8m }, new object[] { List[0].name, List[0].file, List[0].volume });
            Assert.Equal(new object[] { "Wind, strong", "wind", 1m }, new object[] { List[1].name, List[1].file, List[1].volume });
        }

        [Fact]
        public void SetInfoWritesBothFilesButCreatesNoMissingOne()
        {
            List<MusicAssetClass> List = LoadFram.GetInfo();
            List[1].volume = 0.5m;
            // A culture whose decimal separator is a comma still writes a point.
            CultureInfo Culture = CultureInfo.CurrentCulture;
            CultureInfo.CurrentCulture = new CultureInfo("de-DE");
            LoadFram.SetInfo(List);
            CultureInfo.CurrentCulture = Culture;
            // songs.txt gains a Wind, strong entry beside Rain. songs.asset writes each volume
            // with two decimals and a point, so 0.8 becomes 0.80 and 0.5 becomes 0.50.
            Assert.Equal("song = {\r\n\tname = \"Rain\"\r\n}\r\n\r\nsong = {\r\n\tname = \"Wind, strong\"\r\n}", File.ReadAllText(Songs.Music("songs.txt")));
            Assert.EndsWith("\tvolume = 0.80\r\n}\r\n\r\nmusic = {\r\n\tname = \"Wind, strong\"\r\n\tfile = \"wind\"\r\n\tvolume = 0.50\r\n}", File.ReadAllText(Songs.Music("songs.asset")));
            Assert.Equal(0.5m, LoadFram.GetInfo()[1].volume);

            File.Delete(Songs.Music("songs.txt"));
            // With songs.txt gone, SetInfo still succeeds and does not create it again.
            LoadFram.SetInfo(List);
            Assert.False(File.Exists(Songs.Music("songs.txt")));
        }

        [Fact]
        public void RemoveMovesTheNamedSongsIntoRemove()
        {
            File.WriteAllText(Songs.Music("rain.ogg"), "rain");
            File.WriteAllText(Songs.Music("wind.ogg"), "wind");
            // Only wind.ogg moves into music/Remove, keeping its content; rain.ogg stays in place.
            LoadFram.Remove(new List<string> { "wind" });
            Assert.True(File.Exists(Songs.Music("rain.ogg")));
            Assert.False(File.Exists(Songs.Music("wind.ogg")));
            Assert.Equal("wind", File.ReadAllText(Songs.Music(Path.Combine("Remove", "wind.ogg"))));
        }

        /// <summary>
        /// ExchangeMusic runs ffmpeg.exe from the running program's folder, so it runs in the
        /// README's example, which is built beside MainForm.exe and its ffmpeg.exe stand-in.
        /// </summary>
        [Fact]
        public void ExampleReadsChangesRemovesAndConvertsASong()
        {
            string Folder = Path.Combine(Path.GetTempPath(), "example-" + Guid.NewGuid().ToString("N"));
            string Music = Path.Combine(Folder, "music");
            MusicFolder.Write(Music);
            File.WriteAllText(Path.Combine(Music, "wind.ogg"), "wind");
            string Wave = Path.Combine(Folder, "bell.wav");
            // ffmpeg makes a one-second, 660 Hz, two-channel tone as the WAV to convert.
            MusicFolder.Run("ffmpeg", "-loglevel error -f lavfi -i sine=frequency=660:duration=1 -ac 2 " + Wave);

            // Example gets the music subfolder's name, the base folder and the WAV path.
            string Output = MusicFolder.Run("mono", Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Example.exe") + " music " + Folder + " " + Wave);

            Assert.Contains("read: Wind, strong, file wind, volume 1", Output);
            Assert.Contains("volume = 0.40", File.ReadAllText(Path.Combine(Music, "songs.asset")));
            Assert.True(File.Exists(Path.Combine(Music, "Remove", "wind.ogg")));
            // ffprobe prints one codec_type per stream, so a single "audio" means bell.ogg exists
            // in the music folder and holds one audio stream.
            Assert.Equal("audio", MusicFolder.Run("ffprobe", "-v error -show_entries stream=codec_type -of csv=p=0 " + Path.Combine(Music, "bell.ogg")).Trim());
        }
    }
}
