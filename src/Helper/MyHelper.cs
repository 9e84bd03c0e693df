using System;

namespace Recruitment.Helper
{
    public static class MyHelper
    {
        public static string DateFromDateTimeToSqlce(DateTime d)
        {
            string s = "";

            // Month, day and year are joined as digits with no separator or padding.
            s = d.Month.ToString() + d.Day.ToString() + d.Year.ToString();

            return s;
        }

        /// <summary>
        /// Returns a default DateTime whatever string is passed.
        /// </summary>
        public static DateTime DateFromSqlceToDateTime(string datestring)
        {
            DateTime dt = new DateTime();


            return dt;
        
        }
    }
}
