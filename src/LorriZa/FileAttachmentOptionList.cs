/*
 * Lists the two attachment options and binds them to a combo box. BindComboBox must run first,
 * because GetSelected and SetSelected read the stored box.
 */
using System.Collections.Generic;
using System.Windows.Forms;

namespace LorriZa
{
    public class FileAttachmentOptionList : List<FileAttachmentOption>
    {
        public FileAttachmentOptionList() : base()
        {
            Add(new FileAttachmentOption("Expand record (repeat record) for each file attachment", FileAttachOpts.Expand));
            Add(new FileAttachmentOption("Export the first file attachment only", FileAttachOpts.FirstOnly));
        }

        private ComboBox ThisCombo;

        public void BindComboBox(ComboBox ThisCombo_)
        {
            ThisCombo = ThisCombo_;
            ThisCombo.DataSource = this;
            // Index 0 is the Expand option, the first one added.
            ThisCombo.SelectedIndex = 0;
        }

        public FileAttachmentOption GetSelected()
        {
            if (ThisCombo.SelectedIndex > -1)
            {
                return (FileAttachmentOption)ThisCombo.Items[ThisCombo.SelectedIndex];
            }
            return null;
        }

        /// <summary>
        /// Selects the item whose option matches. With no match, DefaultIfNotFound true falls back
        /// to the first item, and false leaves the selection unchanged.
        /// </summary>
        public void SetSelected(FileAttachOpts Opt, bool DefaultIfNotFound = true)
        {
            bool MatchFound = false;

            for (int i = 0; i < ThisCombo.Items.Count; i++)
            {
                if (((FileAttachmentOption)ThisCombo.Items[i]).Option == Opt)
                {
                    MatchFound = true;
                    ThisCombo.SelectedIndex = i;
                    break;
                }
            }
            if (!MatchFound & DefaultIfNotFound)
            {
                ThisCombo.SelectedIndex = 0;
            }
        }
    }
}
