/*
 * Keeps the program's shared settings and state in static fields that forms read and write
 * directly, with no locking or change events. frm004_Setup01 copies the countdown and sound fields
 * into its controls and writes them back on 設定. frm_SetupTime converts TIME_DT between
 * milliseconds and seconds and sets SCREEN_FLAG. frm003_MediaPlay plays whatever gSOUND_FILE_PATH
 * holds.
 */
using System;
using System.Drawing;

namespace CountDownPC
{
    /// <summary>
    /// 共通変数・共通処理
    /// </summary>
    public static class clsCommon
    {
        #region バージョン
        public static string gVersion_String = "CountDown PC V7.1.2";
        // ライセンス未確認（デモ版）。プログラム中で false にすることはない。
        public static bool gVersion_Demo = true;
        #endregion

        #region 設定ファイル・音声
        // Form1_Load がアプリケーションフォルダを前に付ける
        public static string DEF_DATA_FILE = "\\Parameters\\TIME_TABLE.CSV";
        /// <summary>
        /// Like DEF_DATA_FILE, this starts with a backslash, and Get_AppPath drops its trailing
        /// separator, so plain concatenation yields exactly one separator.
        /// </summary>
        public static string DEF_FILE_SOUND_FILE = "\\Sound\\START.WAV";
        /// <summary>
        /// frm003_MediaPlay reads this when it is shown, so it has to be set before that form
        /// opens.
        /// </summary>
        public static string gSOUND_FILE_PATH = "";
        public static int gSOUND_Volume = 50;
        public static bool gSOUND_VolumeMute = false;
        #endregion

        #region 画面・タイマー
        /// <summary>
        /// Stays 0x0 until assigned, and frm_SetupTime then clamps its position to (0, 0).
        /// </summary>
        public static Size DEF_SCREEN_SIZE = new Size(0, 0);
        // 1000ms 未満にして秒の取りこぼしを防ぐ
        public static int DEF_TIMER_INTERVAL = 200;
        // 0:時計表示　1:カウントダウン表示
        public static int SCREEN_FLAG = 0;
        public static Brush COUNT_COLOR01 = Brushes.Black;
        public static Brush COUNT_SUB_COLOR02 = Brushes.Black;
        #endregion

        #region 時刻
        // 時計に加算する補正値（ミリ秒）
        public static double TIME_DT = 0.0;
        public static DateTime GISA_TIME = DateTime.Now;
        public static string NOW_TIMEStr = "";
        public static string COUNT_TIMEStr = "";
        public static string COUNT_SUBTIMEStr = "";
        #endregion

        #region カウントダウン設定
        public static int COUNTDOWN_START_SEC = 10;
        public static int COUNTDOWN_SUBSTART_SEC = 10;
        /// <summary>
        /// frm004_Setup01 treats any nonzero value as on and writes back 1 or 0.
        /// </summary>
        public static int COUNTDOWN_VIEW_ONOFF = 1;
        public static int COUNTDOWN_VOICE_PLAY_ONOFF = 1;
        public static string COUNTDOWN_OPEN_TIME = "";
        public static string COUNTDOWN_OPEN_MSG = "";
        public static string COUNTDOWN_QUIT_TIME = "";
        public static string COUNTDOWN_SET_TIME = "";
        public static string COUNTDOWN_VOICE_TIME = "";
        public static string COUNTDOWN_VOICE_FILE = "";
        public static string COUNTDOWN_VOICE_MSG = "";
        #endregion

        #region スケジュールテーブル
        public static int COUNTS_Idx = 0;
        public static int COUNTS_MaxCnt = 0;
        /// <summary>
        /// The four TABLE_ arrays start with length zero, so indexing them before they are filled
        /// throws.
        /// </summary>
        public static string[] TABLE_COUNTDOWN_TIME = new string[0];
        public static string[] TABLE_VOICE_TIME = new string[0];
        public static string[] TABLE_VOICE_FILE = new string[0];
        public static string[] TABLE_VOICE_MSG = new string[0];
        #endregion

        #region 共通処理
        /// <summary>
        /// アプリケーションのフォルダ（末尾の区切りなし）
        /// </summary>
        public static string Get_AppPath()
        {
            // BaseDirectory normally ends with a separator, and trimming turns "C:\App\" into
            // "C:\App".
            return AppDomain.CurrentDomain.BaseDirectory.TrimEnd('\\', '/');
        }

        /// <summary>
        /// パスからファイル名だけを取り出す（'\\' 区切り、'/' 区切りとも）
        /// </summary>
        public static string Get_File_Name(string aPath)
        {
            // LastIndexOfAny gives -1 when there is no separator, so +1 makes the start 0 and the
            // whole string is returned; "a\b/c.wav" gives "c.wav".
            return aPath.Substring(aPath.LastIndexOfAny(new char[] { '\\', '/' }) + 1);
        }
        #endregion
    }
}
