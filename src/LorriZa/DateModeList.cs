/*
 * Supplies the three date layouts a user can pick and works out which one the current culture uses
 * by default. DefaultDateFormatType is fixed when the list is built, from CurrentCulture's
 * short-date pattern; SetComboBox then selects the matching item in a combo box.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace LorriZa
{
    public class DateModeList : List<DateMode>
    {
        public DateFormatType DefaultDateFormatType;

        public DateModeList() : base()
        {
            Add(new DateMode(DateFormatType.DayMonthYear, "dd/MM/yyyy"));
            Add(new DateMode(DateFormatType.MonthDayYear, "MM/dd/yyyy"));
            Add(new DateMode(DateFormatType.YearMonthDay, "yyyy/MM/dd"));
            System.Globalization.CultureInfo ci = System.Globalization.CultureInfo.CurrentCulture;
            DefaultDateFormatType = DateMode.GetFormatType(ci.DateTimeFormat.ShortDatePattern);
        }

        /// <summary>
        /// Walks the box's own items, which must be DateMode objects or the cast throws, and
        /// selects the first one with the given type; with no match the selection stays as it was.
        /// </summary>
        public void SetComboBox(ComboBox ThisComboBox, DateFormatType FormatType)
        {
            for (int i = 0; i < ThisComboBox.Items.Count; i++)
            {
                if (((DateMode)ThisComboBox.Items[i]).Type == FormatType)
                {
                    ThisComboBox.SelectedIndex = i;
                    break;
                }
            }
        }
    }
}
