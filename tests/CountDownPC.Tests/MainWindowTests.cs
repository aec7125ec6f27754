/*
 * Drives the main clock window, frm001_Main, through the reflection helpers of TestSupport,
 * calling private handlers such as timer1_Tick directly instead of waiting for the timer. Each
 * test first sets the static state in clsCommon. SetTable fills the schedule tables and makes row
 * 0 current, and ClockAt shifts TIME_DT so the program's clock stands half a second into the given
 * second. Startup, ticks, both countdown strings, the schedule file loader and the volume round
 * trip are then checked through the values they leave in clsCommon.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Drawing;
using System.Windows.Forms;
using CountDownPC;
using Xunit;
using static CountDownPC.Tests.TestSupport;

namespace CountDownPC.Tests
{
    public class MainWindowTests
    {
        #region 起動
        [Fact]
        public void Start_ShowsTheClockWithTheBuiltInTableAndOpensTheTimeAdjustWindow()
        {
            JapaneseCulture();
            Assert.True(clsCommon.gVersion_Demo);
            // With this path, the title below is expected to end in the file name alone, in
            // parentheses.
            clsCommon.DEF_DATA_FILE = "\\Parameters\\TIME_TABLE.CSV";   // as the program starts
            var main = new frm001_Main();
            main.Show();   // Form1_Load: startup dialog (closes itself), startup sound, timer, 時刻調整設定
            try
            {
                Assert.Equal(clsCommon.gVersion_String + "  [-]    ( TIME_TABLE.CSV )", main.Text);
                // In the demo the built-in table is loaded whatever the file holds: 18 rows, with
                // row 13 at 20:59:00, the same table the demo apply test expects.
                Assert.Equal(18, clsCommon.COUNTS_MaxCnt);
                Assert.Equal("20:59:00", clsCommon.TABLE_COUNTDOWN_TIME[13]);

                // The start row depends on the real time of day, so ExpectedStartRow computes it
                // instead of a fixed number.
                Assert.Equal(ExpectedStartRow(), clsCommon.COUNTS_Idx);
                Assert.Equal(clsCommon.TABLE_VOICE_MSG[clsCommon.COUNTS_Idx], clsCommon.COUNTDOWN_VOICE_MSG);

                // timer1 and frmSetupTime are read with a Type target, so they are static fields
                // shared by every frm001_Main. StartLicensed relies on this to check the timer
                // after starting a new window.
                Assert.True(Field<System.Windows.Forms.Timer>(typeof(frm001_Main), "timer1").Enabled);
                Assert.IsType<frm_SetupTime>(Field<Form>(typeof(frm001_Main), "frmSetupTime"));
                Assert.True(Field<Form>(typeof(frm001_Main), "frmSetupTime").Visible);

                // Licensed: a file with no four-field line loads no row, and the clock still runs.
                clsCommon.gVersion_Demo = false;
                // StartLicensed names the file in the ini, so with gVersion_Demo false startup
                // reads it instead of the built-in table. The two bad lines lead to a single
                // message box, whose caption is returned.
                Assert.Equal(new[] { "データ読み込み確認" }, StartLicensed("one field", "1,2,3"));
                Assert.Equal(0, clsCommon.COUNTS_MaxCnt);
                // A marker in the last row, the next one today, becomes the target and stays current.
                Assert.Empty(StartLicensed("00:00:00,00:00:50,V.mp3,最初", "23:59:59,,,閉店"));
                // Row 0 at 00:00:00 is past, and row 1 at 23:59:59 is ahead on any run except one
                // in the day's last second, when no row is ahead.
                Assert.Equal(new object[] { 1, "23:59:59", "閉店" }, new object[] { clsCommon.COUNTS_Idx, clsCommon.COUNTDOWN_OPEN_TIME, clsCommon.COUNTDOWN_OPEN_MSG });
            }
            finally
            {
                // Set back first, since the tests expect the demo, as this one asserts at its top.
                clsCommon.gVersion_Demo = true;
                // The static timer is stopped so its ticks cannot change clsCommon while later
                // tests run, and the time adjust window that startup opened is disposed.
                Field<System.Windows.Forms.Timer>(typeof(frm001_Main), "timer1").Stop();
                Field<Form>(typeof(frm001_Main), "frmSetupTime").Dispose();
                main.Hide();   // not disposed: Mono would still route X events to its window
            }
        }

        /// <summary>Starts the program on a schedule file, as the ini names it; returns the message boxes' captions.</summary>
        static List<string> StartLicensed(params string[] lines)
        {
            // Stopped first, so the Enabled check at the end proves this startup started it again.
            Field<System.Windows.Forms.Timer>(typeof(frm001_Main), "timer1").Stop();
            // An empty sound file key and the new schedule's path are written, so startup reads
            // that file.
            clsIniFile.Write_IniSystem_Key("", WriteCsv(lines));
            var main = new frm001_Main();
            List<string> captions = Answering(null, main.Show);
            main.Hide();
            Assert.True(Field<System.Windows.Forms.Timer>(typeof(frm001_Main), "timer1").Enabled);
            return captions;
        }
        #endregion

        #region タイマー
        [Fact]
        public void Tick_ShowsTheCurrentRowAndAdvancesPastIt()
        {
            JapaneseCulture();
            var main = new frm001_Main();
            // The open target is 閉店 at 12:01:00, and row 0 at 12:00:05 becomes current.
            SetTable("12:01:00", "閉店",
                     "12:00:05,00:00:50,V.mp3,５秒前",
                     "12:00:10,00:00:50,V.mp3,１０秒前",
                     "12:01:00,,,閉店",
                     "12:01:15,,,QUIT");
            clsCommon.SCREEN_FLAG = 0;
            // At 12:00:00.5 row 0 is 5 s ahead, within COUNTDOWN_SUBSTART_SEC, so the sub string
            // is "5". With SCREEN_FLAG 0 the main string is expected to be the clock itself.
            ClockAt("12:00:00");
            Call(main, "timer1_Tick", main, EventArgs.Empty);
            Assert.Equal(0, clsCommon.COUNTS_Idx);
            Assert.Equal("５秒前", clsCommon.COUNTDOWN_VOICE_MSG);
            Assert.Equal("5", clsCommon.COUNT_SUBTIMEStr);
            Assert.Equal("12:00:00", clsCommon.COUNT_TIMEStr);
            Assert.EndsWith("( 閉店: 12:01:00 )", clsCommon.NOW_TIMEStr);

            clsCommon.SCREEN_FLAG = 1;
            // At 12:00:06.5 row 0 has passed, so the tick moves to row 1, 4 s ahead at 12:00:10.
            // With SCREEN_FLAG 1 the main string counts down to the open target: 12:01:00 less
            // 12:00:06 is 54 s.
            ClockAt("12:00:06");
            Call(main, "timer1_Tick", main, EventArgs.Empty);
            Assert.Equal(1, clsCommon.COUNTS_Idx);
            Assert.Equal("１０秒前", clsCommon.COUNTDOWN_VOICE_MSG);
            Assert.Equal("4", clsCommon.COUNT_SUBTIMEStr);
            Assert.Equal("00:00:54", clsCommon.COUNT_TIMEStr);
        }

        [Fact]
        public void Tick_ArmsTheQuitRowAndHidesTheVoicePanelAfterTheLastRow()
        {
            JapaneseCulture();
            var main = new frm001_Main();
            Panel pnlVoice = Field<Panel>(main, "pnlVoice");
            pnlVoice.Parent.Controls.Remove(pnlVoice);   // so that Visible tells the panel's own state
            pnlVoice.Visible = true;
            SetTable("12:00:00", "開店", "12:00:05,00:00:50,V.mp3,５秒前", "12:00:10,,,QUIT");

            // The tick past row 0 moves onto the QUIT row, the last one, and copies its time to
            // COUNTDOWN_QUIT_TIME; the voice panel stays shown.
            ClockAt("12:00:06");
            Call(main, "timer1_Tick", main, EventArgs.Empty);
            Assert.Equal(1, clsCommon.COUNTS_Idx);
            Assert.Equal("12:00:10", clsCommon.COUNTDOWN_QUIT_TIME);
            Assert.True(pnlVoice.Visible);

            clsCommon.COUNTDOWN_QUIT_TIME = "";
            ClockAt("12:00:11");
            Call(main, "timer1_Tick", main, EventArgs.Empty);
            // Past the last row the index reaches COUNTS_MaxCnt, 2, one beyond the table. The
            // panel is hidden and the date line carries no parenthesised target.
            Assert.Equal(2, clsCommon.COUNTS_Idx);
            Assert.False(pnlVoice.Visible);
            Assert.DoesNotContain("(", clsCommon.NOW_TIMEStr);

            // A closing marker in the last row becomes the target and stays the current row.
            SetTable("12:00:00", "開店", "12:00:05,00:00:50,V.mp3,５秒前", "12:01:00,,,閉店");
            ClockAt("12:00:06");
            Call(main, "timer1_Tick", main, EventArgs.Empty);
            Assert.Equal(new object[] { 1, "12:01:00", "閉店" }, new object[] { clsCommon.COUNTS_Idx, clsCommon.COUNTDOWN_OPEN_TIME, clsCommon.COUNTDOWN_OPEN_MSG });
        }

        [Fact]
        public void Tick_TurnsTheDateLineRedOnHolidaysAndWeekends()
        {
            JapaneseCulture();
            var main = new frm001_Main();
            SetTable("12:01:00", "閉店", "12:00:30,00:00:50,V.mp3,３０秒前", "12:01:00,,,閉店");
            ClockAt(new DateTime(2027, 1, 1, 12, 0, 0));     // 元日 (金曜日)
            Call(main, "timer1_Tick", main, EventArgs.Empty);
            // Assert.Same requires COUNT_COLOR01 to be the shared Brushes.Red instance itself, not
            // an equal new brush.
            Assert.Same(Brushes.Red, clsCommon.COUNT_COLOR01);
            ClockAt(new DateTime(2027, 1, 2, 12, 0, 0));     // 土曜日
            Call(main, "timer1_Tick", main, EventArgs.Empty);
            Assert.Same(Brushes.Red, clsCommon.COUNT_COLOR01);
            ClockAt(new DateTime(2027, 1, 4, 12, 0, 0));     // 月曜日
            Call(main, "timer1_Tick", main, EventArgs.Empty);
            // On a working day the tick sets the colour back to black, so it does not only ever
            // turn red.
            Assert.Same(Brushes.Black, clsCommon.COUNT_COLOR01);
        }
        #endregion

        #region カウントダウン文字列
        [Theory]
        [InlineData("09:00:00.5", 1, "01:00:00")]   // before the target: HH:mm:ss
        [InlineData("09:59:55.5", 1, "5")]          // within COUNTDOWN_START_SEC: seconds alone
        [InlineData("10:00:00.5", 1, "10:00:00")]   // the target second: the target time itself
        [InlineData("10:00:01.5", 1, "10:00:01")]   // past: the clock
        [InlineData("09:00:00.5", 0, "09:00:00")]   // COUNTDOWN_VIEW_ONOFF 0: the clock
        public void CountDown_String(string clock, int viewOnOff, string expected)
        {
            var main = new frm001_Main();
            // The half second shows how a part second counts: 09:59:55.5 is expected to read 5 s
            // before 10:00:00, and 09:00:00.5 one hour.
            DateTime at = DateTime.Today + TimeSpan.Parse(clock);
            // The arguments are the time, the target, COUNTDOWN_START_SEC as 10, and
            // COUNTDOWN_VIEW_ONOFF.
            Assert.Equal(expected, Call(main, "Make_CountDown_TimerStr", at, "10:00:00", 10, viewOnOff));
        }

        [Theory]
        [InlineData("09:00:00.5", "--:--:--", "Black")]  // further than five minutes
        [InlineData("09:55:00.5", "00:05:00", "Green")]  // within five minutes
        [InlineData("09:59:55.5", "5", "Red")]           // within COUNTDOWN_SUBSTART_SEC
        [InlineData("10:00:00.5", "0", "Red")]           // the row's second
        [InlineData("10:00:01.5", "", "Black")]          // past
        public void SubCountDown_String(string clock, string expected, string color)
        {
            var main = new frm001_Main();
            // The brush is passed by reference, and Invoke writes it back into args, so the colour
            // the method chose is read from args[3].
            object[] args = { DateTime.Today + TimeSpan.Parse(clock), "10:00:00", 10, Brushes.White };
            Assert.Equal(expected, Call(main, "Make_SubCountDown_TimerStr", args));
            // Color.Name gives the known colour's name, such as Green for 09:55:00.5, exactly five
            // minutes before 10:00:00.
            Assert.Equal(color, ((SolidBrush)args[3]).Color.Name);
        }
        #endregion

        #region スケジュールファイル
        [Fact]
        public void ScheduleFile_LoadsTheFourFieldLinesAndClearsTheMarkersVoice()
        {
            // The blank line and the lines of one and three fields are skipped, so these eight
            // lines give five rows.
            frm001_Main.Get_TIME_TABLE_File_Data(WriteCsv(
                "00:00:00,00:00:50,V.mp3,最初",
                "",
                "one field",
                "1,2,3",
                "00:00:01,00:00:50,V.mp3,開店",
                "23:59:58,00:00:50,V.mp3,１０秒前",
                "23:59:59,00:00:50,V.mp3,QUIT",
                "23:59:59,00:00:50,V.mp3,閉店"));
            Assert.Equal(5, clsCommon.COUNTS_MaxCnt);
            Assert.Equal(new[] { "00:00:00", "00:00:01", "23:59:58", "23:59:59", "23:59:59" }, clsCommon.TABLE_COUNTDOWN_TIME.Take(5));
            // Rows whose message is 開店, QUIT or 閉店 are expected with no voice time or file,
            // although the file gives them; 最初 keeps its voice.
            Assert.Equal(new[] { "00:00:50", "", "00:00:50", "", "" }, clsCommon.TABLE_VOICE_TIME.Take(5));
            Assert.Equal(new[] { "V.mp3", "", "V.mp3", "", "" }, clsCommon.TABLE_VOICE_FILE.Take(5));
            Assert.Equal(new[] { "最初", "開店", "１０秒前", "QUIT", "閉店" }, clsCommon.TABLE_VOICE_MSG.Take(5));
            Assert.Equal("00:00:00", clsCommon.COUNTDOWN_OPEN_TIME);   // the first row sets the open target
            Assert.Equal("最初", clsCommon.COUNTDOWN_OPEN_MSG);
            // Rows 0 and 1, at 00:00:00 and 00:00:01, are past on a run after the day's second
            // second, so row 2 at 23:59:58 is the first still ahead.
            Assert.Equal(2, clsCommon.COUNTS_Idx);                     // the first row still ahead
            Assert.Equal("１０秒前", clsCommon.COUNTDOWN_VOICE_MSG);
        }

        /// <summary>
        /// In the second case both rows are past, so the search falls back to row 0, the 開店 marker.
        /// That marker hands on to row 1 and sets the open target to 00:00:00.
        /// </summary>
        [Theory]
        [InlineData("00:00:00,00:00:50,V.mp3,最初|23:59:58,,,閉店|23:59:59,00:00:50,V.mp3,１０秒前", 2, "23:59:58", "閉店")]  // a marker ahead hands on its time and message
        [InlineData("00:00:00,,,開店||00:00:01,00:00:50,V.mp3,１分前", 1, "00:00:00", "開店")]                               // every row past: row 0 again
        [InlineData("00:00:00,00:00:50,V.mp3,最初|23:59:59,,,閉店", 1, "23:59:59", "閉店")]                                   // a marker in the last row stays current
        public void ScheduleFile_StartRow(string lines, int idx, string openTime, string openMsg)
        {
            // The lines are split on '|', so the empty piece in the second case writes a blank
            // line; no message box is expected.
            Assert.Empty(Answering(null, () => frm001_Main.Get_TIME_TABLE_File_Data(WriteCsv(lines.Split('|')))));
            Assert.Equal(idx, clsCommon.COUNTS_Idx);
            Assert.Equal(clsCommon.TABLE_VOICE_MSG[idx], clsCommon.COUNTDOWN_VOICE_MSG);
            Assert.Equal(openTime, clsCommon.COUNTDOWN_OPEN_TIME);
            Assert.Equal(openMsg, clsCommon.COUNTDOWN_OPEN_MSG);
        }
        #endregion

        #region 音量
        [Fact]
        public void Volume_SetOnTheOutputDeviceComesBackThroughItsNotification()
        {
            var main = new frm001_Main();
            Call(main, "Setup_VolumeControl");
            // Set on the default render device, while gSOUND_Volume keeps the 0 to 100 value.
            Call(main, "Set_VolumeControl", 25, true);
            Assert.Equal(25, clsCommon.gSOUND_Volume);
            int volume = 0, max = 0;
            bool mute = false;
            // Invoke writes ref arguments back into args, not into the locals, so the result is
            // read from the array.
            object[] args = { volume, mute, max };
            Call(main, "Get_VolumeControl", args);
            // Read back from the same default device, which is one static instance: 25 set as the
            // 0.25 scalar comes back as 25 of a maximum of 100.
            Assert.Equal(new object[] { 25, true, 100 }, args);
        }
        #endregion
    }
}
