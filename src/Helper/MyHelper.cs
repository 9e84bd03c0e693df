using System;
using System.Globalization;

namespace Recruitment.Helper
{
    public static class MyHelper
    {
        public static string DateFromDateTimeToSqlce(DateTime d)
        {
            string s = "";

            // Month, day and year are joined by "/" with no padding.
            s = d.Month.ToString() + "/" + d.Day.ToString() + "/" + d.Year.ToString();

            return s;
        }

        /// <summary>
        /// Reads a month/day/year string back; a string that is no date gives a default DateTime.
        /// </summary>
        public static DateTime DateFromSqlceToDateTime(string datestring)
        {
            DateTime dt = new DateTime();
            DateTime.TryParseExact(datestring, "M/d/yyyy", CultureInfo.InvariantCulture, DateTimeStyles.None, out dt);

            return dt;
        
        }
    }
}
