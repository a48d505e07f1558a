/*
 * Turns a timestamp into a short label relative to the current date. Today gives the time of day
 * or Today, the day before gives Yesterday, two to seven days back give the weekday name, and any
 * other date gives the short date. Only year, month and day are compared, so the time part of the
 * input never changes the case chosen.
 */
using System;
namespace RennoZa.Common.DataTypes
{
    public class DateTranslator
    {
        public static string TODAY_STRING = "Today";

        public static string YESTERDAY_STRING = "Yesterday";

        private DateTranslator()
        {
        }

        /// <summary>
        /// Each check moves today one more day back. For example, if today is Wednesday the 10th,
        /// an input of Monday the 8th at 23:59 matches the two-day check and returns Monday.
        /// </summary>
        public static string getFormatted(DateTime newDT, bool showHour = true)
        {
            DateTime today = DateTime.Today;
            if (today.Year == newDT.Year && today.Month == newDT.Month && today.Day == newDT.Day)
            {
                if (showHour)
                {
                    return newDT.ToShortTimeString();
                }
                return DateTranslator.TODAY_STRING;
            }
            else
            {
                today = DateTime.Today - TimeSpan.FromDays(1.0);
                if (today.Year == newDT.Year && today.Month == newDT.Month && today.Day == newDT.Day)
                {
                    return DateTranslator.YESTERDAY_STRING;
                }
                today = DateTime.Today - TimeSpan.FromDays(2.0);
                if (today.Year == newDT.Year && today.Month == newDT.Month && today.Day == newDT.Day)
                {
                    // Here today equals the input's date, so this is the input's weekday as the
                    // English enum name.
                    return today.DayOfWeek.ToString();
                }
                today = DateTime.Today - TimeSpan.FromDays(3.0);
                if (today.Year == newDT.Year && today.Month == newDT.Month && today.Day == newDT.Day)
                {
                    return today.DayOfWeek.ToString();
                }
                today = DateTime.Today - TimeSpan.FromDays(4.0);
                if (today.Year == newDT.Year && today.Month == newDT.Month && today.Day == newDT.Day)
                {
                    return today.DayOfWeek.ToString();
                }
                today = DateTime.Today - TimeSpan.FromDays(5.0);
                if (today.Year == newDT.Year && today.Month == newDT.Month && today.Day == newDT.Day)
                {
                    return today.DayOfWeek.ToString();
                }
                today = DateTime.Today - TimeSpan.FromDays(6.0);
                if (today.Year == newDT.Year && today.Month == newDT.Month && today.Day == newDT.Day)
                {
                    return today.DayOfWeek.ToString();
                }
                today = DateTime.Today - TimeSpan.FromDays(7.0);
                if (today.Year == newDT.Year && today.Month == newDT.Month && today.Day == newDT.Day)
                {
                    // Seven days back falls on today's weekday, so a date exactly one week ago
                    // shows the same name as today.
                    return today.DayOfWeek.ToString();
                }
                // Reached for dates eight or more days back and for any future date; the format
                // follows the current culture.
                return newDT.ToShortDateString();
            }
        }
    }
}
