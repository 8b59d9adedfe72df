/*
 * Pairs a date layout type with the format text shown for it, and maps a culture's short-date
 * pattern to one of the layout types. ToString returns the format text, so a ComboBox holding
 * DateMode items lists the patterns, and Clone gives a shallow copy of an enum and a string.
 */
using System;
using System.Windows.Forms;

namespace LorriZa
{
    public class DateMode : ICloneable
    {
        public DateFormatType Type;

        public object Clone()
        {
            return MemberwiseClone();
        }

        public string FormatString = "";

        public DateMode(DateFormatType Type_, string FormatString_)
        {
            Type = Type_;
            FormatString = FormatString_;
        }

        public override string ToString()
        {
            return FormatString;
        }

        /// <summary>
        /// Maps a culture short-date pattern to a layout type. A pattern not listed, for example
        /// "d.M.yyyy", "M/d/yyyy" or "yyyy-MM-dd", takes the layout its first part gives.
        /// </summary>
        public static DateFormatType GetFormatType(string FormatText)
        {
            // The first letter picks the type: "M" gives MonthDayYear, "y" gives YearMonthDay, and
            // anything else, including an empty pattern, gives DayMonthYear. The test is
            // case-sensitive, so a pattern starting with a lowercase "m" falls to DayMonthYear.
            DateFormatType Fmt = FormatText.StartsWith("M") ? DateFormatType.MonthDayYear : FormatText.StartsWith("y") ? DateFormatType.YearMonthDay : DateFormatType.DayMonthYear;

            // Each listed pattern gets the same type that the prefix test already gave it; a case
            // added here overrides that test.
            switch (FormatText)
            {
                case "d/MM/yyyy":
                case "dd/MM/yyyy":
                    Fmt = DateFormatType.DayMonthYear;
                    break;
                case "MM/d/yyyy":
                case "MM/dd/yyyy":
                    Fmt = DateFormatType.MonthDayYear;
                    break;
                case "yyyy/MM/d":
                case "yyyy/MM/dd":
                    Fmt = DateFormatType.YearMonthDay;
                    break;

            }
            return Fmt;
        }
    }
}
