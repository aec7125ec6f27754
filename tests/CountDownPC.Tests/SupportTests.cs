/*
 * Checks that the ini file reads back what was written, including non-ASCII values, and that
 * holiday names are looked up.
 */
using System.IO;
using CountDownPC;
using Xunit;

namespace CountDownPC.Tests
{
    public class SupportTests
    {
        [Fact]
        public void IniFile_ReadsBackWhatWasWrittenAndLeavesValuesWhenMissing()
        {
            // Deleted, so the read finds no file and leaves both values as given.
            string ini = Path.Combine(clsCommon.Get_AppPath(), "CountDownPC.ini");
            File.Delete(ini);
            string soundFile = "a.wav", dataFile = "b.csv";
            clsIniFile.Read_IniSystem_Key(ref soundFile, ref dataFile);
            Assert.Equal(new[] { "a.wav", "b.csv" }, new[] { soundFile, dataFile });

            clsIniFile.Write_IniSystem_Key("音声.wav", "C:\\データ\\TIME_TABLE.CSV");
            clsIniFile.Read_IniSystem_Key(ref soundFile, ref dataFile);
            Assert.Equal(new[] { "音声.wav", "C:\\データ\\TIME_TABLE.CSV" }, new[] { soundFile, dataFile });
        }

        [Fact]
        public void Holiday_HasANameOnAHolidayAndNoneOnAWorkingDay()
        {
            // strHoliday gives a name on a holiday and an empty string on a working day.
            Assert.NotEqual("", clsHoliday.strHoliday(2027, 1, 1));
            Assert.Equal("", clsHoliday.strHoliday(2027, 1, 4));
        }
    }
}
