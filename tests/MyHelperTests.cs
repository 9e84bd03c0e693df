/*
 * Checks that MyHelper writes dates as month/day/year without leading zeros and parses them back
 * under a German culture, and that an empty string parses to the default DateTime.
 */
using System;
using System.Globalization;
using Recruitment.Helper;
using Xunit;

namespace Recruitment.Tests
{
    public class MyHelperTests
    {
        [Fact]
        public void DatesGoToSqlceStringsAndBack()
        {
            CultureInfo.CurrentCulture = new CultureInfo("de-DE");
            // Day and month are swapped between the two cases, so mixing up their order fails one
            // of them.
            foreach (var (date, text) in new[] { (new DateTime(2026, 1, 11), "1/11/2026"), (new DateTime(2026, 11, 1), "11/1/2026") })
            {
                Assert.Equal(text, MyHelper.DateFromDateTimeToSqlce(date));
                Assert.Equal(date, MyHelper.DateFromSqlceToDateTime(text));
            }
            Assert.Equal(new DateTime(), MyHelper.DateFromSqlceToDateTime(""));
        }
    }
}
