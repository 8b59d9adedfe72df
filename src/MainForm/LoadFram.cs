/*
 * Keeps the list of songs in two text files in the music folder: songs.asset holds the name, file
 * and volume of each entry, and songs.txt holds only the names. GetInfo rewrites songs.asset as
 * JSON-like fragments and turns them into MusicAssetClass objects, SetInfo writes both files back
 * from a list, and Remove moves named .ogg files into a Remove subfolder.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Web.Script.Serialization;


namespace MainForm
{
    public static class LoadFram
    {
        private static readonly string DATA_FLODER = ConfigLoad.Floder + "\\music";
        private static readonly string REMOVE_FLODER = DATA_FLODER + "\\Remove";
        private static readonly string SONGS_FILE = DATA_FLODER + "\\songs.txt";
        private static readonly string SONGS_ASSET = DATA_FLODER + "\\songs.asset";

        private const string FORMAT_DATA = "music = {{\r\n\tname = \"{0}\"\r\n\tfile = \"{1}\"\r\n\tvolume = {2}\r\n}}";
        private const string FORMAT_SONGS = "song = {{\r\n\tname = \"{0}\"\r\n}}";
        private const string FORMAT_PATH = "{0}\\{1}.ogg";

        public static List<MusicAssetClass> GetInfo()
        {
            JavaScriptSerializer jss = new JavaScriptSerializer();
            List<MusicAssetClass> list = new List<MusicAssetClass>();
            if (File.Exists(SONGS_ASSET))
            {
                // Traced: music = {\r\n\tname = "a"\r\n\tfile = "b"\r\n\tvolume = 0.50\r\n}
                // becomes name : "a",file : "b",volume : 0.50 followed by an empty piece after the
                // split on }.
                var artitems = File.ReadAllText(SONGS_ASSET).Replace("\r\n", "").Replace("music = {", "").Replace("\tname", "name")
                   .Replace("\t", ",").Replace("=", ":").Split('}').ToList();
                // The trailing } of the last entry leaves an empty piece, which is dropped here.
                artitems.RemoveAll(a => string.IsNullOrEmpty(a));

                list = artitems.Select(a => jss.Deserialize<MusicAssetClass>("{" + a + "}")).ToList();
            }
            return list;
        }

        public static void SetInfo(List<MusicAssetClass> data)
        {
            string texts = string.Join("\r\n\r\n", data.Select(a => string.Format(FORMAT_SONGS, a.name)));
            // Volume is always written with two decimals and a point, e.g. 0.5 becomes 0.50.
            string assetext = string.Join("\r\n\r\n", data.Select(a => string.Format(FORMAT_DATA, a.name, a.file, a.volume.ToString("0.00", System.Globalization.CultureInfo.InvariantCulture))));

            // A file is overwritten only if it already exists, so a missing file is never created.
            if (File.Exists(SONGS_ASSET))
                File.WriteAllText(SONGS_ASSET, assetext);
            if (File.Exists(SONGS_FILE))
                File.WriteAllText(SONGS_FILE, texts);
        }

        public static void Remove(List<string> searchList)
        {
            if (!Directory.Exists(REMOVE_FLODER))
                Directory.CreateDirectory(REMOVE_FLODER);
            // Each name maps to an .ogg file in the music folder and is moved into Remove, in place
            // of a file of the same name removed before.
            searchList.ForEach(a =>
            {
                string song = string.Format(FORMAT_PATH, DATA_FLODER, a);
                File.Copy(song, string.Format(FORMAT_PATH, REMOVE_FLODER, a), true);
                // The delete runs only after the copy succeeds, so a failed copy throws and leaves
                // the original in place.
                File.Delete(song);
            });
        }
    }
}
