/*
 * Lists the source formats a user can choose, CSV only, and selects one in a combo box.
 */
using System.Collections.Generic;
using System.Windows.Forms;

namespace LorriZa
{
    public class SourceDataFormatList : List<SourceDataFormat>
    {
        public SourceDataFormatList() : base ()
        {
            Add(new SourceDataFormat("CSV File", SourceDataFormatType.Csv));
        }

        /// <summary>
        /// Items must be SourceDataFormat objects or the cast throws; with no matching format the
        /// selection stays as it was.
        /// </summary>
        public void SetComboBox(ComboBox ThisComboBox, SourceDataFormatType Format)
        {
            for (int i = 0; i < ThisComboBox.Items.Count; i++)
            {
                if (((SourceDataFormat)ThisComboBox.Items[i]).Format == Format)
                {
                    ThisComboBox.SelectedIndex = i;
                    break;
                }
            }
        }
    }
}
