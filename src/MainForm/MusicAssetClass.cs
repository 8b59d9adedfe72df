/*
 * Holds one songs.asset entry, using the property names that GetInfo deserializes.
 */
namespace MainForm
{
    public class MusicAssetClass
    {
        public string name { get; set; }
        public string file { get; set; }
        public decimal volume { get; set; }
    }
}
