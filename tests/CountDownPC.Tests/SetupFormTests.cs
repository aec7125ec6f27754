/*
 * Drives the setup windows by calling their handlers directly through reflection. The schedule
 * grid of frm005_Setup02 is edited, loaded, saved and applied, and the time adjust, settings,
 * version and sound windows are checked through clsCommon. Answering closes message boxes, keeping
 * their captions, and types a path into the file dialog. Tests that need the licensed paths set
 * gVersion_Demo to false and set it back to true in finally, since the other tests run as the
 * demo.
 */
using System;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using CountDownPC;
using Xunit;
using static CountDownPC.Tests.TestSupport;

namespace CountDownPC.Tests
{
    public class SetupFormTests
    {
        #region スケジュール設定
        [Fact]
        public void Schedule_EditsTheGridAndAppliesIt()
        {
            // Five rows, with row 0 current and the open target 閉店 at 23:59:58.
            SetTable("23:59:58", "閉店",
                     "00:00:00,,,開店",
                     "00:00:01,00:00:50,V.mp3,１分前",
                     "00:00:02,00:00:50,V.mp3,２秒前",
                     "23:59:58,,,閉店",
                     "23:59:59,,,QUIT");
            var form = new frm005_Setup02();
            form.Show();
            DataGridView grid = Field<DataGridView>(form, "grid");
            // Once the form is shown, the grid holds one row per table row, with the message in
            // column 3.
            Assert.Equal(5, grid.Rows.Count);
            Assert.Equal("１分前", grid.Rows[1].Cells[3].Value);

            // A click on row 1 copies its voice file, message and time into the edit fields.
            Call(form, "grid_CellClick", grid, new DataGridViewCellEventArgs(0, 1));
            Assert.Equal("V.mp3", Field<TextBox>(form, "txtVoiceFileName").Text);
            Assert.Equal("１分前", Field<TextBox>(form, "txtMsgStr").Text);
            Assert.Equal(new TimeSpan(0, 0, 1), Field<DateTimePicker>(form, "numSetTime").Value.TimeOfDay);

            clsCommon.gVersion_Demo = false;
            try
            {
                // 変更 twice: the row moves past ２秒前 with the first, and the second changes it again.
                Field<DateTimePicker>(form, "numSetTime").Value = DateTime.Today + new TimeSpan(0, 0, 3);
                Field<TextBox>(form, "txtMsgStr").Text = "３秒";
                Call(form, "button4_Click", form, EventArgs.Empty);
                Field<TextBox>(form, "txtMsgStr").Text = "３秒前";
                Call(form, "button4_Click", form, EventArgs.Empty);
                // The old 00:00:01 row is now 00:00:03 ３秒前 and is expected after ２秒前, so the grid
                // is kept in time order.
                Assert.Equal(new[] { "00:00:00,,,開店", "00:00:02,00:00:50,V.mp3,２秒前", "00:00:03,00:00:50,V.mp3,３秒前", "23:59:58,,,閉店", "23:59:59,,,QUIT" }, Rows(grid));

                // 停止 puts QUIT into the message, and 追加 adds the edit fields as a new row at
                // 00:00:03, with the voice fields still in place.
                Call(form, "button7_Click", form, EventArgs.Empty);    // 停止: QUIT
                Call(form, "button5_Click", form, EventArgs.Empty);    // 追加
                Assert.Equal(6, grid.Rows.Count);
                Assert.Contains(Rows(grid), r => r == "00:00:03,00:00:50,V.mp3,QUIT");

                grid.CurrentCell = grid.Rows[5].Cells[0];              // as a click on the last row's cell
                // The added QUIT row sorts at 00:00:03, so row 5 is still the old 23:59:59 QUIT
                // row, and that row is deleted.
                Call(form, "button6_Click", form, EventArgs.Empty);    // 削除
                Assert.Equal(5, grid.Rows.Count);
                Assert.DoesNotContain(Rows(grid), r => r == "23:59:59,,,QUIT");

                // 設定: the last row, 閉店, is the next one today; the picker's open time goes to the file.
                string csv = Path.Combine(clsCommon.Get_AppPath(), "Parameters", "TIME_TABLE.CSV");
                // Deleted so the lines read back come only from this apply.
                File.Delete(csv);
                clsCommon.SCREEN_FLAG = 0;
                // The data file key is expected to take this name, while the schedule itself is
                // written to Parameters\TIME_TABLE.CSV.
                clsCommon.DEF_DATA_FILE = "schedule.csv";
                Field<DateTimePicker>(form, "numOpenTime").Value = DateTime.Today + new TimeSpan(12, 34, 56);
                string[] rows = Rows(grid).Select(r => r.Replace("00:00:50,V.mp3,QUIT", ",,QUIT")).ToArray();   // the added QUIT row is a marker
                Assert.Empty(Answering(null, () => Call(form, "btnQuit_Click", form, EventArgs.Empty)));
                Assert.Equal(rows, Enumerable.Range(0, 5).Select(i => string.Join(",", clsCommon.TABLE_COUNTDOWN_TIME[i],
                    clsCommon.TABLE_VOICE_TIME[i], clsCommon.TABLE_VOICE_FILE[i], clsCommon.TABLE_VOICE_MSG[i])));
                // 閉店 at 23:59:58 is the first row ahead on a run before that second, so it becomes
                // current and the open target.
                Assert.Equal(4, clsCommon.COUNTS_Idx);
                Assert.Equal(new[] { "23:59:58", "閉店" }, new[] { clsCommon.COUNTDOWN_OPEN_TIME, clsCommon.COUNTDOWN_OPEN_MSG });
                // The file starts with the picker's open time and three empty fields, then the
                // rows, in Shift_JIS.
                Assert.Equal(new[] { "12:34:56,,," }.Concat(rows), File.ReadAllLines(csv, Encoding.GetEncoding("shift_jis")));
                // soundFile is preset to "x", so the empty result shows the sound key was read and
                // is empty.
                string soundFile = "x", dataFile = "";
                clsIniFile.Read_IniSystem_Key(ref soundFile, ref dataFile);
                Assert.Equal(new[] { "", "schedule.csv" }, new[] { soundFile, dataFile });
                // The apply sets SCREEN_FLAG to 1 and hides the form.
                Assert.Equal(1, clsCommon.SCREEN_FLAG);
                Assert.False(form.Visible);
            }
            finally
            {
                clsCommon.gVersion_Demo = true;
            }
        }

        [Fact]
        public void Schedule_LoadsAndSavesFiles()
        {
            clsCommon.COUNTS_MaxCnt = 0;   // as after a schedule file that could not be read
            var form = new frm005_Setup02();
            form.Show();
            DataGridView grid = Field<DataGridView>(form, "grid");
            Assert.Equal(0, grid.Rows.Count);

            clsCommon.gVersion_Demo = false;
            try
            {
                // A first line with no readable time is refused with エラー確認.
                string bad = WriteCsv("open,,,", "09:59:00,00:00:50,V.mp3,１分前");
                Assert.Equal(new[] { "エラー確認" }, Answering(bad, () => Call(form, "button2_Click", form, EventArgs.Empty)));   // 読み込み

                string file = WriteCsv("10:00:00,,,", "09:59:00,00:00:50,V.mp3,１分前", "09:59:30,00:00:50,V.mp3,３０秒前", "10:00:00,,,開店");
                // The first line, 10:00:00 with three empty fields, holds the open time and is not
                // shown; the other three lines become rows.
                Assert.Equal(new[] { "読み込み確認" }, Answering(file, () => Call(form, "button2_Click", form, EventArgs.Empty)));
                Assert.Equal(new[] { "09:59:00,00:00:50,V.mp3,１分前", "09:59:30,00:00:50,V.mp3,３０秒前", "10:00:00,,,開店" }, Rows(grid));

                grid.CurrentCell = grid.Rows[2].Cells[0];
                Call(form, "button6_Click", form, EventArgs.Empty);    // 削除
                Assert.Equal(2, grid.Rows.Count);
                Assert.Equal(new[] { "書き込み確認" }, Answering(file, () => Call(form, "button3_Click", form, EventArgs.Empty)));   // 保存
                // The save writes the header line first, as it was loaded, then the two rows that
                // remain.
                Assert.Equal(new[] { "10:00:00,,," }.Concat(Rows(grid)), File.ReadAllLines(file, Encoding.GetEncoding("shift_jis")));

                // Every write to /dev/full fails, so saving there is expected to end in the error
                // message box.
                Assert.Equal(new[] { "エラー確認" }, Answering("/dev/full", () => Call(form, "button3_Click", form, EventArgs.Empty)));
            }
            finally
            {
                clsCommon.gVersion_Demo = true;
            }
        }

        [Fact]
        public void Schedule_TheDemoAppliesItsBuiltInTable()
        {
            SetTable("10:00:00", "開店", "10:00:00,,,開店", "09:59:00,00:00:50,V.mp3,１分前");
            var form = new frm005_Setup02();
            form.Show();
            // In the demo the apply ignores the grid's two rows and loads the built-in table of 18
            // rows.
            Call(form, "btnQuit_Click", form, EventArgs.Empty);
            Assert.Equal(18, clsCommon.TABLE_COUNTDOWN_TIME.Length);
            Assert.Equal("20:59:00", clsCommon.TABLE_COUNTDOWN_TIME[13]);
            Assert.Equal("21:00:15", clsCommon.TABLE_COUNTDOWN_TIME[17]);
        }

        /// <summary>
        /// Each grid row becomes its cell values joined by commas; a null cell joins as empty.
        /// </summary>
        static string[] Rows(DataGridView grid)
        {
            return grid.Rows.Cast<DataGridViewRow>().Select(r => string.Join(",", r.Cells.Cast<DataGridViewCell>().Select(c => c.Value))).ToArray();
        }
        #endregion

        #region 時刻調整設定・環境設定・バージョン情報・音声再生
        [Fact]
        public void SetupTime_SetsTheClockCorrection()
        {
            clsCommon.TIME_DT = 0;
            clsCommon.SCREEN_FLAG = 0;
            var form = new frm_SetupTime();
            form.Show();
            // -90 s is stored as -90000 ms in TIME_DT, and SCREEN_FLAG is set to 1.
            Field<NumericUpDown>(form, "numAdjustSec").Value = -90;
            Call(form, "btnSet_Click", form, EventArgs.Empty);
            Assert.Equal(-90000.0, clsCommon.TIME_DT);
            Assert.Equal(1, clsCommon.SCREEN_FLAG);
        }

        [Fact]
        public void Setup01_StoresTheCountdownAndVoiceSettings()
        {
            var form = new frm004_Setup01();
            form.Show();
            Field<NumericUpDown>(form, "numStartSec").Value = 20;
            Field<NumericUpDown>(form, "numSubStartSec").Value = 30;
            Field<CheckBox>(form, "chkViewOnOff").Checked = false;
            Field<CheckBox>(form, "chkVoicePlay").Checked = false;
            Field<NumericUpDown>(form, "numVolume").Value = 70;
            Field<CheckBox>(form, "chkMute").Checked = true;
            try
            {
                Call(form, "btnQuit_Click", form, EventArgs.Empty);
                // Unchecked boxes are stored as 0.
                Assert.Equal(new object[] { 20, 30, 0, 0, 70, true }, new object[] {
                    clsCommon.COUNTDOWN_START_SEC, clsCommon.COUNTDOWN_SUBSTART_SEC, clsCommon.COUNTDOWN_VIEW_ONOFF,
                    clsCommon.COUNTDOWN_VOICE_PLAY_ONOFF, clsCommon.gSOUND_Volume, clsCommon.gSOUND_VolumeMute });
            }
            finally
            {
                // Restores the values the other tests start from.
                clsCommon.COUNTDOWN_START_SEC = 10;
                clsCommon.COUNTDOWN_SUBSTART_SEC = 10;
                clsCommon.COUNTDOWN_VIEW_ONOFF = 1;
                clsCommon.COUNTDOWN_VOICE_PLAY_ONOFF = 1;
                clsCommon.gSOUND_VolumeMute = false;
            }
        }

        [Fact]
        public void Version_ShowsTheTitle()
        {
            using (var form = new frm999_Version())
            {
                form.Show();
                Assert.Equal(clsCommon.gVersion_String, Field<Label>(form, "lblVersion").Text);
            }
        }

        [Fact]
        public void MediaPlay_PlaysTheSoundOnceAndCloses()
        {
            // Covers the existing start sound and a file that does not exist. The window must
            // close itself in both cases, or ShowDialog would not return.
            foreach (string file in new[] { clsCommon.Get_AppPath() + "\\Sound\\START.WAV", "missing.wav" })
            {
                clsCommon.gSOUND_FILE_PATH = file;
                var form = new frm003_MediaPlay();
                form.ShowDialog();   // returns once the form has closed itself
                Assert.False(form.Visible);
            }
        }
        #endregion
    }
}
