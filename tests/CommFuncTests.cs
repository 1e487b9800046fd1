/*
 * Exercises the static helpers of CommFunc and ClassTools with no database: date, time and number
 * checks, padding and fraction conversion, DBNull conversion with defaults, date formatting, log
 * writing, setting encryption and connection-string building. Each test only calls a helper and
 * asserts its result, so the expected values record the rules those helpers keep. The log and
 * connection-string tests read the machine's log folder and configured server name, so their
 * results depend on the running environment.
 */
using System;
using System.IO;
using Common;
using SUPPER_PRINT;
using Xunit;

namespace 包装打标系统.Tests
{
    public class CommFuncTests
    {
        [Fact]
        public void DateChecksKnowLeapDaysAndMonthBounds()
        {
            // IsDate checks for a real calendar day. 2024 is a leap year, so February 29 passes,
            // but 2023 is not. It rejects month 13, month 00, a one-digit month and any year
            // before 1900, and it accepts slashes as separators.
            Assert.True(CommFunc.IsDate("2024-02-29"));
            Assert.False(CommFunc.IsDate("2023-02-29"));
            Assert.False(CommFunc.IsDate("2023-13-01"));
            Assert.False(CommFunc.IsDate("2023-00-10"));
            Assert.False(CommFunc.IsDate("2023-1-10"));
            Assert.False(CommFunc.IsDate("1899-12-31"));
            Assert.True(CommFunc.IsDate("2023/12/31"));
            // Text with too few parts, or with non-digit year, month or day, returns false.
            Assert.False(CommFunc.IsDate("2024-05"));
            Assert.False(CommFunc.IsDate("2024-ab-01"));
            Assert.False(CommFunc.IsDate("2024-01-xy"));
            Assert.False(CommFunc.IsDate("abcd-01-01"));
            string text;
            // With '2' and offset 0 the input date comes back unchanged; the '4' and '1' calls
            // with offsets 5 and 10 return false.
            Assert.True(CommFunc.GetDateString('2', "2023-01-15", 0, out text));
            Assert.Equal("2023-01-15", text);
            Assert.False(CommFunc.GetDateString('4', "2023-01-15", 5, out text));
            Assert.False(CommFunc.GetDateString('1', "2023-01-15", 10, out text));
        }

        [Fact]
        public void TimeAndNumberChecksHoldTheirBounds()
        {
            // IsTime takes hour:minute with hours 0–23 and minutes 0–59, and single digits such as
            // 7:5 are allowed. A seconds part or an empty string fails.
            Assert.True(CommFunc.IsTime("23:59"));
            Assert.True(CommFunc.IsTime("7:5"));
            Assert.False(CommFunc.IsTime("24:00"));
            Assert.False(CommFunc.IsTime("10:60"));
            Assert.False(CommFunc.IsTime("10:20:30"));
            Assert.False(CommFunc.IsTime(""));
            // Leading zeros are accepted, but an embedded space or whitespace-only text fails.
            Assert.True(CommFunc.IsNum("0123"));
            Assert.False(CommFunc.IsNum("12 3"));
            Assert.False(CommFunc.IsNum("  "));
            Assert.True(CommFunc.isDecimal("12.5"));
            Assert.False(CommFunc.isDecimal("12a"));
            // isDateTime also checks the calendar, so 2023-02-29 fails.
            Assert.True(CommFunc.isDateTime("2024-02-29 10:00:00"));
            Assert.False(CommFunc.isDateTime("2023-02-29"));
        }

        [Fact]
        public void FillStrLPadsLeftAndFractionsReduce()
        {
            // Fill_strL trims before padding. 5 becomes 05, while the trimmed 123 is already
            // longer than 2 and is returned whole.
            Assert.Equal("05", CommFunc.Fill_strL("5", 2, "0"));
            Assert.Equal("123", CommFunc.Fill_strL(" 123 ", 2, "0"));
            Assert.Equal(DateTime.Now.ToString("yyyy-MM") + "-01", CommFunc.GetFirstDay());
            // Fractions are reduced to lowest terms, so 0.75 gives 3/4 and whole numbers keep
            // denominator 1. The Parent and Son helpers return denominator 4 and numerator 3
            // separately, and zero gets denominator 1.
            Assert.Equal("3/4", CommFunc.ConvertToFraction(0.75f));
            Assert.Equal("3/1", CommFunc.ConvertToFraction(3f));
            Assert.Equal(4, CommFunc.ConvertToFractionParent(0.75f));
            Assert.Equal(3, CommFunc.ConvertToFractionSon(0.75f));
            Assert.Equal(1, CommFunc.ConvertToFractionParent(0f));
        }

        [Fact]
        public void ConvertDBNullRulesGiveDefaultsForNullBlankAndBadText()
        {
            // String conversion trims, and DBNull or null becomes an empty string.
            Assert.Equal("", CommFunc.ConvertDBNullToString(DBNull.Value));
            Assert.Equal("a b", CommFunc.ConvertDBNullToString(" a b "));
            Assert.Equal("", CommFunc.ConvertNullString(null));
            // Int32 conversion gives 0 for DBNull and for text that is not a whole number, such as
            // 12.5. Decimal conversion gives 0 for non-numeric text.
            Assert.Equal(0, CommFunc.ConvertDBNullToInt32(DBNull.Value));
            Assert.Equal(0, CommFunc.ConvertDBNullToInt32("12.5"));
            Assert.Equal(42, CommFunc.ConvertDBNullToInt32("42"));
            Assert.Equal(0m, CommFunc.ConvertDBNullToDecimal("abc"));
            Assert.Equal(1.5m, CommFunc.ConvertDBNullToDecimal("1.5"));
            Assert.Equal(0.0, CommFunc.ConvertDBNullToDouble(null));
            Assert.Equal(2.5f, CommFunc.ConvertDBNullToFloat("2.5"));
            // DBNull gives the 1900-01-01 placeholder, but unparseable text gives
            // DateTime.MinValue, so the two failures produce different values.
            Assert.Equal(new DateTime(1900, 1, 1), CommFunc.ConvertDBNullToDateTime(DBNull.Value));
            Assert.Equal(DateTime.MinValue, CommFunc.ConvertDBNullToDateTime("not a date"));
        }

        [Fact]
        public void DateStringsUseTheConfiguredFormatsAndBlankThe1900Placeholder()
        {
            DateTime when = new DateTime(2024, 3, 5, 14, 7, 9);
            Assert.Equal("2024-03-05 14:07:09", CommFunc.ConvertDateTimeToString(when));
            Assert.Equal("2024-03-05", CommFunc.ConvertDateToString(when));
            // Formatting the 1900 placeholder, or null, yields an empty string rather than a date.
            Assert.Equal("", CommFunc.ConvertDateTimeToString(CommFunc.ConvertDBNullToDateTime(DBNull.Value)));
            Assert.Equal("", CommFunc.ConvertDateToString(null));
            Assert.Equal("yyyy-MM-dd", CommFunc.GetDateFormat());
            Assert.Equal("admin", ClassTools.getAdminRoleName());
            // A setting key that is absent gives null rather than throwing.
            Assert.Null(CommFunc.AppSettings("NoSuchKey"));
        }

        [Fact]
        public void WriteLogAppendsADashedBlockInTheLogFolder()
        {
            // A fresh GUID marks this run's entries, so older log content cannot satisfy the
            // checks.
            string marker = Guid.NewGuid().ToString();
            ClassTools.WriteLog(marker);
            // The second argument names the log file, and its surrounding spaces are trimmed, so
            // the entry lands in other.txt.
            ClassTools.WriteLog(marker, " other ");
            string folder = ClassTools.GetLogPath();
            string log = File.ReadAllText(Path.Combine(folder, "WMS_log.txt"));
            // Each entry starts with a dashed line followed by the date. CRLF is normalised so the
            // check holds for either line ending.
            Assert.Contains("-----------------------------------------------------------\n" + DateTime.Now.ToString("yyyy-MM-dd"), log.Replace("\r\n", "\n"));
            Assert.Contains(marker, log);
            Assert.Contains(marker, File.ReadAllText(Path.Combine(folder, "other.txt")));
        }

        [Fact]
        public void SettingTextRoundTripsThroughEncryption()
        {
            // A semicolon, a space and Chinese characters must survive the round trip.
            // Whitespace-only input encrypts to empty, and empty decrypts to empty.
            string secret = ClassTools.get_EncryptText("pa;ss 密码");
            Assert.NotEqual("pa;ss 密码", secret);
            Assert.Equal("pa;ss 密码", ClassTools.get_DecryptText(secret));
            Assert.Equal("", ClassTools.get_EncryptText("  "));
            Assert.Equal("", ClassTools.get_DecryptText(""));
        }

        [Fact]
        public void ConnectionStringsAreBuiltFromTheSettings()
        {
            string conn = ClassTools.get_ConnStr();
            // The main string uses the configured server, catalog WMS, fixed credentials and a
            // 30-second timeout; the other builders differ mainly by catalog.
            Assert.StartsWith("Data Source=" + ClassTools.GetServerName() + ";Initial Catalog=WMS;", conn);
            Assert.EndsWith(";User ID=sa;Password=sa;Connection Timeout=30", conn);
            Assert.Contains("Initial Catalog=PSP2;", ClassTools.get_PSP2_Connstr());
            Assert.EndsWith("Password=sa;Connection Timeout=30", ClassTools.get_ConnStrPnl());
            Assert.Contains("Initial Catalog=U8;", ClassTools.get_ConnStrPdt_monitor());
        }
    }
}
