/*
 * Pairs an attachment-handling option with the text a combo box shows for it; ToString returns
 * that text.
 */
namespace LorriZa
{
    public class FileAttachmentOption
    {
        public FileAttachOpts Option;

        public string Name = "";

        public FileAttachmentOption(string Name_, FileAttachOpts Option_)
        {
            Name = Name_;
            Option = Option_;
        }

        public override string ToString()
        {
            return Name;
        }
    }
}
