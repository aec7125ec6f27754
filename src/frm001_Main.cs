/*
 * Runs a schedule-driven countdown display. It loads a table of target times from a Shift_JIS
 * comma-separated file, or uses an 18-row built-in table, and a Windows Forms timer redraws three
 * text areas on every tick from state shared through clsCommon. The table is four parallel arrays
 * indexed by clsCommon.COUNTS_Idx. Rows whose voice time and voice file are both empty act as
 * markers: they set the headline event (COUNTDOWN_OPEN_TIME/MSG) or the exit time, and the
 * ordinary rows after them are counted down one at a time. Form1_Load must finish before the first
 * tick, because it claims a named mutex, shows the startup and media dialogs modally, picks the
 * first row still ahead of the clock and only then starts the timer. The time-string builders
 * measure the span to a target plus one second, and Put_DateTime_String scales a font to fit each
 * panel and draws centred text into a fresh bitmap.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Threading;

using System.IO;
using System.Text;

using CountDownPC;

namespace CountDownPC
{
    public partial class frm001_Main : System.Windows.Forms.Form
    {
        #region 変数　設定

        private SirialNumbers.clsSirialNumbers SirialNumber = new SirialNumbers.clsSirialNumbers();
        /// <summary>
        /// Stays true for the life of the form and is never reset, so the startup sequence in
        /// Form1_Load runs once per instance.
        /// </summary>
        private bool bLoaded = false;
          
        #endregion

        /// <summary>
        /// Named, system-wide mutex used as a single-instance lock. It is created unowned here and
        /// claimed with a zero-timeout wait in Form1_Load; being static, it exists before any form
        /// is constructed.
        /// </summary>
        private static Mutex mutex = new Mutex(false, "CountDownPC");

        /// <summary>
        /// Used only while closing, and only when the OS major version is below 6.
        /// </summary>
        private static clsVolumeController VolumeControl = null;
        /// <summary>
        /// Default render endpoint filled in by Setup_VolumeControl; it stays null if that call
        /// fails, and Set_VolumeControl then lands in its catch blocks.
        /// </summary>
        private static InsVolumeLib.MMDevice Voldevice = null;
        /// <summary>
        /// Enumerator that produced Voldevice, kept in a static field next to it.
        /// </summary>
        private static InsVolumeLib.MMDeviceEnumerator DevEnum = null;

        #region 宣言変数

        /// <summary>
        /// Created and started at the end of Form1_Load. Its ticks run timer1_Tick on the UI
        /// thread, so a table advance and a redraw never overlap.
        /// </summary>
        private static System.Windows.Forms.Timer timer1 = null;

        /// <summary>
        /// Tray icon image, loaded from an embedded resource in Form1_Load.
        /// </summary>
        private static Icon Def_Icon;
        /// <summary>
        /// Backing store for the NotifyIcon property; because it is static, the null check in
        /// Form1_Load creates the tray icon at most once per process.
        /// </summary>
        private static INSLib.NotifyIconEx notifyIconA;

        /// <summary>
        /// Each of these three slots holds at most one live setup form: its menu handler disposes
        /// the previous instance before creating and showing a new one.
        /// </summary>
        private static System.Windows.Forms.Form frmSetupTime = null;
        private static System.Windows.Forms.Form frmSetup01 = null;
        private static System.Windows.Forms.Form frmSetup02 = null;
        #endregion

        #region フォーム　デザイン
        public frm001_Main()
        {
            //
            // Windows フォーム デザイナ サポートに必要です。
            //
            InitializeComponent();

            // The closing handler is attached by hand after InitializeComponent, next to the Load
            // handler that the designer wires up.
            this.FormClosing += new FormClosingEventHandler(Form_FormClosing);
        }
        #endregion

        #region Closeイベント　操作
        /// <summary>
        /// Closeイベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Form_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Only a close started by the user is confirmed. Application.Exit in Form1_Load and
            // other close reasons skip both the prompt and the save below. Environment.Exit, used
            // by the Quit menu and the QUIT row, ends the process without raising this event.
            if (e.CloseReason == System.Windows.Forms.CloseReason.UserClosing)
            {
                System.Windows.Forms.DialogResult DialogButtonResult;
                // Button2 (Cancel) is the default, so pressing Enter keeps the program running.
                DialogButtonResult = System.Windows.Forms.MessageBox.Show("終了してもよろしいですか？",
                                                                           "終了確認",
                                                                           System.Windows.Forms.MessageBoxButtons.OKCancel,
                                                                           System.Windows.Forms.MessageBoxIcon.Warning,
                                                                           System.Windows.Forms.MessageBoxDefaultButton.Button2);
                if (DialogButtonResult == System.Windows.Forms.DialogResult.OK)
                {
                    string aSoundFile = "";
                    // The empty sound-file value and the current schedule path go to clsIniFile;
                    // Form1_Load reads the same pair back through Read_IniSystem_Key.
                    string aSettingFilePath = clsCommon.DEF_DATA_FILE;

                    clsIniFile.Write_IniSystem_Key(aSoundFile, aSettingFilePath);

                    // Volume is only touched when voice playback is switched on, applying the
                    // stored gSOUND_Volume and gSOUND_VolumeMute.
                    if (clsCommon.COUNTDOWN_VOICE_PLAY_ONOFF == 1)
                    {
                        // Version 6 and above uses the endpoint-volume path. Setup_VolumeControl
                        // has to run first because Set_VolumeControl dereferences Voldevice.
                        if (System.Environment.OSVersion.Version.Major >= 6)
                        {
                            Setup_VolumeControl();
                            Set_VolumeControl(clsCommon.gSOUND_Volume, clsCommon.gSOUND_VolumeMute);
                        }
                        else
                        {
                            // Older systems go through clsVolumeController, created at this point.
                            VolumeControl = new clsVolumeController();
                            // adjust the volume to the handled lvl
                            VolumeControl.Set_VolumeControl(clsCommon.gSOUND_Volume, clsCommon.gSOUND_VolumeMute);
                        }
                    }

                    // Closing proceeds.
                    e.Cancel = false;
                }
                else if (DialogButtonResult == System.Windows.Forms.DialogResult.Cancel)
                {
                    // Closing is cancelled and the form stays open.
                    e.Cancel = true;
                }
            }
        }
        #endregion


        #region フォーム LOAD
        /// <summary>
        /// フォーム LOAD
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Form1_Load(object sender, System.EventArgs e)
        {
            // Mono は ShowInTaskbar の変更でハンドルを作り直し、Load をもう一度呼ぶ。二度目は何もしない。
            if (bLoaded) { return; }
            // Set before the ShowInTaskbar changes further down, so a Load raised again by those
            // changes returns at the guard above.
            bLoaded = true;
            // The designer leaves this panel hidden. It is shown here and hidden again by
            // timer1_Tick once every row has passed.
            pnlVoice.Visible = true;

            // A zero timeout tries to take the mutex without blocking; false means another process
            // owns it. Application.Exit closes with reason ApplicationExitCall, so
            // Form_FormClosing shows no prompt.
            if (!mutex.WaitOne(0, false))
            {
                System.Windows.Forms.Application.Exit();
                // Application.Exit does not stop this method, so the return is needed to skip the
                // rest of startup.
                return;
            }

            // Loaded from the assembly's embedded resources, looked up relative to this form's
            // type.
            Def_Icon = new Icon(GetType(), "CountDownPC.ico");
            // The tray icon is created once. contextMenuA becomes its right-click menu, and its
            // three click handlers have empty bodies.
            if (NotifyIcon == null)
            {
                NotifyIcon = new INSLib.NotifyIconEx();
                NotifyIcon.Text = TipText;
                NotifyIcon.Icon = Def_Icon;
                NotifyIcon.Visible = true;
                NotifyIcon.ContextMenu = contextMenuA;
                NotifyIcon.Click += new EventHandler(OnClickIcon);
                NotifyIcon.DoubleClick += new EventHandler(OnDoubleClickIcon);
                NotifyIcon.BalloonClick += new EventHandler(OnClickBalloon);
            }
            // The main window stays hidden while the startup dialog is open.
            this.Visible = false;

            // frm000_Startup runs modally, so Load continues only after it closes. ShowInTaskbar
            // is off meanwhile, which keeps the hidden form off the taskbar.
            Form frm = new frm000_Startup();
            this.ShowInTaskbar = false; 
            frm.ShowDialog();
            frm.Dispose();
            this.ShowInTaskbar = true;
            this.Visible = true;
            this.Activate();

            //----------------------------------------------
            // 画面全体を表示する
            //----------------------------------------------
            this.WindowState = FormWindowState.Maximized;//最大化する
            //------------------------------------
            this.Text = clsCommon.gVersion_String + "  [-]    ( " + clsCommon.Get_File_Name(clsCommon.DEF_DATA_FILE) + " )";
            // SCREEN_FLAG 0 makes the main display a plain clock; timer1_Tick counts down to the
            // headline time only when it is 1. TIME_DT is a millisecond offset added to the system
            // clock on every tick and starts at zero.
            clsCommon.SCREEN_FLAG = 0;
            clsCommon.TIME_DT = 0.0;

            // The application path is prefixed here, after the title line above has already used
            // the unprefixed value. The ini read below takes this field by ref and may replace it.
            clsCommon.DEF_DATA_FILE = clsCommon.Get_AppPath() + clsCommon.DEF_DATA_FILE;
            string aSoundFile;

            // Demo mode builds a fixed table and reads no file, so the title keeps the value set
            // above.
            if (clsCommon.gVersion_Demo)
            {
                // Two blocks of nine rows. Rows 0–8 cover opening and rows 9–17 cover closing.
                // Each block starts with its marker, continues with countdown rows in rising time
                // order and ends with a QUIT row 15 seconds after the marker time.
                clsCommon.COUNTS_MaxCnt = 18;
                // Resize keeps old elements, so each array is cleared afterwards to leave only the
                // rows written below.
                Array.Resize(ref clsCommon.TABLE_COUNTDOWN_TIME, clsCommon.COUNTS_MaxCnt);
                Array.Resize(ref clsCommon.TABLE_VOICE_TIME, clsCommon.COUNTS_MaxCnt);
                Array.Resize(ref clsCommon.TABLE_VOICE_FILE, clsCommon.COUNTS_MaxCnt);
                Array.Resize(ref clsCommon.TABLE_VOICE_MSG, clsCommon.COUNTS_MaxCnt);
                Array.Clear(clsCommon.TABLE_COUNTDOWN_TIME, 0, clsCommon.TABLE_COUNTDOWN_TIME.Length);
                Array.Clear(clsCommon.TABLE_VOICE_TIME, 0, clsCommon.TABLE_VOICE_TIME.Length);
                Array.Clear(clsCommon.TABLE_VOICE_FILE, 0, clsCommon.TABLE_VOICE_FILE.Length);
                Array.Clear(clsCommon.TABLE_VOICE_MSG, 0, clsCommon.TABLE_VOICE_MSG.Length);
                // Lets pending window messages run before the table is filled.
                System.Windows.Forms.Application.DoEvents();

                // Headline shown until the row selection below chooses one from the table.
                clsCommon.COUNTDOWN_OPEN_TIME = "10:00:00";
                clsCommon.COUNTDOWN_OPEN_MSG = "開店";

                // Row 0 is a marker: voice time and file are empty, so selection and timer1_Tick
                // use it as the headline instead of counting it down.
                clsCommon.TABLE_COUNTDOWN_TIME[0] = "10:00:00";
                clsCommon.TABLE_VOICE_TIME[0] = "";
                clsCommon.TABLE_VOICE_FILE[0] = "";
                clsCommon.TABLE_VOICE_MSG[0] = "開店";

                // Ordinary row: target time, voice time, voice file and the message drawn in the
                // small panel.
                clsCommon.TABLE_COUNTDOWN_TIME[1] = "09:50:00";
                clsCommon.TABLE_VOICE_TIME[1] = "00:00:50";
                clsCommon.TABLE_VOICE_FILE[1] = "VOICE001.mp3";
                clsCommon.TABLE_VOICE_MSG[1] = "１０分前";

                clsCommon.TABLE_COUNTDOWN_TIME[2] = "09:55:00";
                clsCommon.TABLE_VOICE_TIME[2] = "00:00:50";
                clsCommon.TABLE_VOICE_FILE[2] = "VOICE001.mp3";
                clsCommon.TABLE_VOICE_MSG[2] = "５分前";

                clsCommon.TABLE_COUNTDOWN_TIME[3] = "09:58:30";
                clsCommon.TABLE_VOICE_TIME[3] = "00:00:50";
                clsCommon.TABLE_VOICE_FILE[3] = "VOICE001.mp3";
                clsCommon.TABLE_VOICE_MSG[3] = "１分半前";

                clsCommon.TABLE_COUNTDOWN_TIME[4] = "09:59:00";
                clsCommon.TABLE_VOICE_TIME[4] = "00:00:50";
                clsCommon.TABLE_VOICE_FILE[4] = "VOICE001.mp3";
                clsCommon.TABLE_VOICE_MSG[4] = "１分前";

                clsCommon.TABLE_COUNTDOWN_TIME[5] = "09:59:30";
                clsCommon.TABLE_VOICE_TIME[5] = "00:00:50";
                clsCommon.TABLE_VOICE_FILE[5] = "VOICE001.mp3";
                clsCommon.TABLE_VOICE_MSG[5] = "３０秒前";

                clsCommon.TABLE_COUNTDOWN_TIME[6] = "09:59:45";
                clsCommon.TABLE_VOICE_TIME[6] = "00:00:50";
                clsCommon.TABLE_VOICE_FILE[6] = "VOICE001.mp3";
                clsCommon.TABLE_VOICE_MSG[6] = "１５秒前";

                clsCommon.TABLE_COUNTDOWN_TIME[7] = "09:59:50";
                clsCommon.TABLE_VOICE_TIME[7] = "00:00:50";
                clsCommon.TABLE_VOICE_FILE[7] = "VOICE001.mp3";
                clsCommon.TABLE_VOICE_MSG[7] = "１０秒前";

                // QUIT row. When timer1_Tick reaches it, the time is copied into
                // COUNTDOWN_QUIT_TIME, and the process exits when the clock shows 10:00:15.
                clsCommon.TABLE_COUNTDOWN_TIME[8] = "10:00:15";
                clsCommon.TABLE_VOICE_TIME[8] = "";
                clsCommon.TABLE_VOICE_FILE[8] = "";
                clsCommon.TABLE_VOICE_MSG[8] = "QUIT";
                // *************************
                clsCommon.TABLE_COUNTDOWN_TIME[9] = "21:00:00";
                clsCommon.TABLE_VOICE_TIME[9] = "";
                clsCommon.TABLE_VOICE_FILE[9] = "";
                clsCommon.TABLE_VOICE_MSG[9] = "閉店";
                
                // Rows 10–16 count down to the 21:00 閉店 marker in row 9, which comes before them
                // just as row 0 comes before rows 1–7; row 17 is the second QUIT.
                clsCommon.TABLE_COUNTDOWN_TIME[10] = "20:50:00";
                clsCommon.TABLE_VOICE_TIME[10] = "00:00:50";
                clsCommon.TABLE_VOICE_FILE[10] = "VOICE001.mp3";
                clsCommon.TABLE_VOICE_MSG[10] = "１０分前";

                clsCommon.TABLE_COUNTDOWN_TIME[11] = "20:55:00";
                clsCommon.TABLE_VOICE_TIME[11] = "00:00:50";
                clsCommon.TABLE_VOICE_FILE[11] = "VOICE001.mp3";
                clsCommon.TABLE_VOICE_MSG[11] = "５分前";

                clsCommon.TABLE_COUNTDOWN_TIME[12] = "20:58:30";
                clsCommon.TABLE_VOICE_TIME[12] = "00:00:50";
                clsCommon.TABLE_VOICE_FILE[12] = "VOICE001.mp3";
                clsCommon.TABLE_VOICE_MSG[12] = "１分半前";

                clsCommon.TABLE_COUNTDOWN_TIME[13] = "20:59:00";
                clsCommon.TABLE_VOICE_TIME[13] = "00:00:50";
                clsCommon.TABLE_VOICE_FILE[13] = "VOICE001.mp3";
                clsCommon.TABLE_VOICE_MSG[13] = "１分前";

                clsCommon.TABLE_COUNTDOWN_TIME[14] = "20:59:30";
                clsCommon.TABLE_VOICE_TIME[14] = "00:00:50";
                clsCommon.TABLE_VOICE_FILE[14] = "VOICE001.mp3";
                clsCommon.TABLE_VOICE_MSG[14] = "３０秒前";

                clsCommon.TABLE_COUNTDOWN_TIME[15] = "20:59:45";
                clsCommon.TABLE_VOICE_TIME[15] = "00:00:50";
                clsCommon.TABLE_VOICE_FILE[15] = "VOICE001.mp3";
                clsCommon.TABLE_VOICE_MSG[15] = "１５秒前";

                clsCommon.TABLE_COUNTDOWN_TIME[16] = "20:59:50";
                clsCommon.TABLE_VOICE_TIME[16] = "00:00:50";
                clsCommon.TABLE_VOICE_FILE[16] = "VOICE001.mp3";
                clsCommon.TABLE_VOICE_MSG[16] = "１０秒前";

                clsCommon.TABLE_COUNTDOWN_TIME[17] = "21:00:15";
                clsCommon.TABLE_VOICE_TIME[17] = "";
                clsCommon.TABLE_VOICE_FILE[17] = "";
                clsCommon.TABLE_VOICE_MSG[17] = "QUIT";
            }
            else
            {
                // Non-demo start: the schedule comes from a file.
                aSoundFile = "";
                // Both arguments are passed by ref, so the stored schedule path can replace
                // DEF_DATA_FILE here.
                clsIniFile.Read_IniSystem_Key(ref aSoundFile, ref clsCommon.DEF_DATA_FILE);
                //
                if (System.IO.File.Exists(clsCommon.DEF_DATA_FILE) == false)  //  あるかどうか
                {
                    // A path that names no existing file is blanked so the default below is used.
                    clsCommon.DEF_DATA_FILE = "";
                }
                if (clsCommon.DEF_DATA_FILE.Trim() == "")
                {
                    // Default schedule location under the application folder. Its existence is not
                    // checked here, and Get_TIME_TABLE_File_Data reads it outside its try block,
                    // so any read error raises into this handler.
                    clsCommon.DEF_DATA_FILE = clsCommon.Get_AppPath() + "\\Parameters\\TIME_TABLE.CSV";
                }
                // アプリケーション開始
                Get_TIME_TABLE_File_Data(clsCommon.DEF_DATA_FILE);
                // Title refreshed with the file name actually loaded.
                this.Text = clsCommon.gVersion_String + "  [-]    ( " + clsCommon.Get_File_Name(clsCommon.DEF_DATA_FILE) + " )";
            }

            // Cleared so the exit check at the end of timer1_Tick cannot match until a tick
            // reaches a QUIT row.
            clsCommon.COUNTDOWN_QUIT_TIME = "";
            //--------------------------------------
            // An empty table (a schedule file that could not be read) leaves no row to select.
            if (clsCommon.COUNTS_MaxCnt > 0)
            {
                // The row selection repeats what Get_TIME_TABLE_File_Data does, so demo mode gets
                // it too. A marker in row 0 becomes the headline, and the row after it becomes
                // current.
                clsCommon.COUNTS_Idx = 0;
                // 当該データ取得１
                clsCommon.COUNTDOWN_SET_TIME = clsCommon.TABLE_COUNTDOWN_TIME[clsCommon.COUNTS_Idx].Trim();
                clsCommon.COUNTDOWN_VOICE_TIME = clsCommon.TABLE_VOICE_TIME[clsCommon.COUNTS_Idx].Trim();
                clsCommon.COUNTDOWN_VOICE_FILE = clsCommon.TABLE_VOICE_FILE[clsCommon.COUNTS_Idx].Trim();
                clsCommon.COUNTDOWN_VOICE_MSG = clsCommon.TABLE_VOICE_MSG[clsCommon.COUNTS_Idx].Trim();
                // A row counts as a marker when both its voice time and voice file are empty,
                // whatever its message text.
                if (clsCommon.COUNTDOWN_VOICE_TIME.Trim() == "" && clsCommon.COUNTDOWN_VOICE_FILE.Trim() == "")
                {
                    clsCommon.COUNTDOWN_OPEN_TIME = clsCommon.COUNTDOWN_SET_TIME;
                    clsCommon.COUNTDOWN_OPEN_MSG = clsCommon.COUNTDOWN_VOICE_MSG;
                    //
                    clsCommon.COUNTS_Idx = clsCommon.COUNTS_Idx + 1;
                    // 当該データ取得２
                    clsCommon.COUNTDOWN_SET_TIME = clsCommon.TABLE_COUNTDOWN_TIME[clsCommon.COUNTS_Idx].Trim();
                    clsCommon.COUNTDOWN_VOICE_TIME = clsCommon.TABLE_VOICE_TIME[clsCommon.COUNTS_Idx].Trim();
                    clsCommon.COUNTDOWN_VOICE_FILE = clsCommon.TABLE_VOICE_FILE[clsCommon.COUNTS_Idx].Trim();
                    clsCommon.COUNTDOWN_VOICE_MSG = clsCommon.TABLE_VOICE_MSG[clsCommon.COUNTS_Idx].Trim();
                }
                //--------------------------------------
                clsCommon.TIME_DT = 0.0;
                // 該当時間を取得
                clsCommon.GISA_TIME = DateTime.Now.AddMilliseconds(clsCommon.TIME_DT);
                // Scans in file order for the first row whose time today is still ahead of the
                // clock. Example with the demo table at 10:01: rows 0–8 are all past, so row 9
                // (21:00 閉店) is found, becomes the headline, and row 10 (20:50) becomes current.
                DateTime Set_Time = DateTime.Now;
                bool bFind;
                bFind = false;
                int cCnt;
                cCnt = 0;
                foreach (String value in clsCommon.TABLE_COUNTDOWN_TIME)
                {
                    // Today's date is joined to the row's time text and parsed under the current
                    // culture; a row that does not parse throws here.
                    Set_Time = DateTime.Parse(String.Format("{0:yyyy/MM/dd }", clsCommon.GISA_TIME) + value.Trim());
                    if (clsCommon.GISA_TIME < Set_Time)
                    {
                        clsCommon.COUNTS_Idx = cCnt;
                        // 当該データ取得３
                        clsCommon.COUNTDOWN_SET_TIME = clsCommon.TABLE_COUNTDOWN_TIME[clsCommon.COUNTS_Idx].Trim();
                        clsCommon.COUNTDOWN_VOICE_TIME = clsCommon.TABLE_VOICE_TIME[clsCommon.COUNTS_Idx].Trim();
                        clsCommon.COUNTDOWN_VOICE_FILE = clsCommon.TABLE_VOICE_FILE[clsCommon.COUNTS_Idx].Trim();
                        clsCommon.COUNTDOWN_VOICE_MSG = clsCommon.TABLE_VOICE_MSG[clsCommon.COUNTS_Idx].Trim();
                        if (clsCommon.COUNTDOWN_VOICE_TIME.Trim() == "" && clsCommon.COUNTDOWN_VOICE_FILE.Trim() == "")
                        {   // 【QUIT・開店・閉店】
                            clsCommon.COUNTDOWN_OPEN_TIME = clsCommon.COUNTDOWN_SET_TIME;
                            clsCommon.COUNTDOWN_OPEN_MSG = clsCommon.COUNTDOWN_VOICE_MSG;
                            //
                            if (clsCommon.COUNTS_Idx + 1 < clsCommon.COUNTS_MaxCnt)
                            {
                                clsCommon.COUNTS_Idx = clsCommon.COUNTS_Idx + 1;
                                // 当該データ取得４
                                clsCommon.COUNTDOWN_SET_TIME = clsCommon.TABLE_COUNTDOWN_TIME[clsCommon.COUNTS_Idx].Trim();
                                clsCommon.COUNTDOWN_VOICE_TIME = clsCommon.TABLE_VOICE_TIME[clsCommon.COUNTS_Idx].Trim();
                                clsCommon.COUNTDOWN_VOICE_FILE = clsCommon.TABLE_VOICE_FILE[clsCommon.COUNTS_Idx].Trim();
                                clsCommon.COUNTDOWN_VOICE_MSG = clsCommon.TABLE_VOICE_MSG[clsCommon.COUNTS_Idx].Trim();
                            }
                        }
                        bFind = true;
                        break;
                    }
                    cCnt = cCnt + 1;
                }
                // No row is ahead, as after 21:00:15 with the demo table. Selection restarts at
                // row 0, and the ticks then step through the past rows one per tick until pnlVoice
                // is hidden.
                if (bFind == false)
                {
                    clsCommon.COUNTS_Idx = 0;
                    // 当該データ取得５
                    clsCommon.COUNTDOWN_SET_TIME = clsCommon.TABLE_COUNTDOWN_TIME[clsCommon.COUNTS_Idx].Trim();
                    clsCommon.COUNTDOWN_VOICE_TIME = clsCommon.TABLE_VOICE_TIME[clsCommon.COUNTS_Idx].Trim();
                    clsCommon.COUNTDOWN_VOICE_FILE = clsCommon.TABLE_VOICE_FILE[clsCommon.COUNTS_Idx].Trim();
                    clsCommon.COUNTDOWN_VOICE_MSG = clsCommon.TABLE_VOICE_MSG[clsCommon.COUNTS_Idx].Trim();
                    if (clsCommon.COUNTDOWN_VOICE_TIME.Trim() == "" && clsCommon.COUNTDOWN_VOICE_FILE.Trim() == "")
                    {   // 【QUIT・開店・閉店】
                        clsCommon.COUNTDOWN_OPEN_TIME = clsCommon.COUNTDOWN_SET_TIME;
                        clsCommon.COUNTDOWN_OPEN_MSG = clsCommon.COUNTDOWN_VOICE_MSG;
                        //
                        clsCommon.COUNTS_Idx = clsCommon.COUNTS_Idx + 1;
                        // 当該データ取得６
                        clsCommon.COUNTDOWN_SET_TIME = clsCommon.TABLE_COUNTDOWN_TIME[clsCommon.COUNTS_Idx].Trim();
                        clsCommon.COUNTDOWN_VOICE_TIME = clsCommon.TABLE_VOICE_TIME[clsCommon.COUNTS_Idx].Trim();
                        clsCommon.COUNTDOWN_VOICE_FILE = clsCommon.TABLE_VOICE_FILE[clsCommon.COUNTS_Idx].Trim();
                        clsCommon.COUNTDOWN_VOICE_MSG = clsCommon.TABLE_VOICE_MSG[clsCommon.COUNTS_Idx].Trim();
                    }
                }
            }

            // 音声再生
            clsCommon.DEF_FILE_SOUND_FILE = clsCommon.Get_AppPath() + clsCommon.DEF_FILE_SOUND_FILE;
            // Plays the startup sound through a modal form when voice playback is on, so the timer
            // below starts only after that form closes.
            PLAY_MediaPlayer(clsCommon.DEF_FILE_SOUND_FILE);
            //
            timer1 = new System.Windows.Forms.Timer();
            timer1.Tick += new System.EventHandler(timer1_Tick);
            timer1.Enabled = false;
            // DEF_TIMER_INTERVAL is in milliseconds. Each tick advances at most one row plus a
            // following marker, so catching up over several past rows takes several ticks.
            timer1.Interval = clsCommon.DEF_TIMER_INTERVAL;
            timer1.Start();
            // After the timer starts, the time-setup form opens modelessly, as if its menu item
            // had been clicked.
            timer1.Enabled = true;
            //
            menuItemSetupTime_Click(sender, e);
        }
        #endregion

        #region ICON操作
        /// <summary>
        /// The three tray-icon handlers below are attached in Form1_Load and have no body.
        /// </summary>
        private void OnClickIcon(object sender, System.EventArgs e)
        {
        }

        private void OnDoubleClickIcon(object sender, System.EventArgs e)
        {
        }

        private void OnClickBalloon(object sender, System.EventArgs e)
        {
        }
        #endregion

        #region タイマー　起動メイン処理
        /// <summary>
        /// タイマー起動メイン処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void timer1_Tick(object sender, System.EventArgs e)
        {   // 文言共通

            // Both local brushes start black on every tick. The first colours the message line and
            // is set through Make_SubCountDown_TimerStr; the second colours the main display.
            Brush aFore_COUNT_COLOR01;
            Brush aFore_COUNT_SUB_COLOR02;
            aFore_COUNT_COLOR01 = System.Drawing.Brushes.Black;
            aFore_COUNT_SUB_COLOR02 = System.Drawing.Brushes.Black;
            // Date-line brush, reset here and turned red below for holidays and weekends.
            clsCommon.COUNT_COLOR01 = System.Drawing.Brushes.Black;
            //======================================
            clsCommon.GISA_TIME = DateTime.Now.AddMilliseconds(clsCommon.TIME_DT);

            // GISA_TIME is the system clock shifted by TIME_DT milliseconds, and every string
            // built in this tick derives from it.
            string aStr;
            aStr = string.Format("{0:yyyy/MM/dd dddd}", clsCommon.GISA_TIME).Trim();
            clsCommon.NOW_TIMEStr = aStr.Trim() + " " + string.Format("{0:HH:mm:ss}", clsCommon.GISA_TIME).Trim(); 
            //======================================
            clsCommon.COUNT_SUBTIMEStr = Make_SubCountDown_TimerStr(
                                               clsCommon.GISA_TIME,
                                               clsCommon.COUNTDOWN_SET_TIME.Trim(),
                                               clsCommon.COUNTDOWN_SUBSTART_SEC,
                                               ref aFore_COUNT_COLOR01).Trim();
            // An empty result means the current row's time has passed, or that its time text would
            // not parse. Example: row 7 (09:59:50) at 09:59:51.2 gives -0.2 s, so the row advances
            // to 8, the QUIT row, and COUNTDOWN_QUIT_TIME becomes 10:00:15.
            if (clsCommon.COUNT_SUBTIMEStr.Trim() == "")
            {   // 設定を通過したら　カウント数を加算する
                clsCommon.COUNTS_Idx = clsCommon.COUNTS_Idx + 1;
                // Another row exists: load it and recompute the small countdown against it in the
                // same tick.
                if (clsCommon.COUNTS_Idx < clsCommon.COUNTS_MaxCnt)
                {
                    clsCommon.COUNTDOWN_SET_TIME = clsCommon.TABLE_COUNTDOWN_TIME[clsCommon.COUNTS_Idx].Trim();
                    clsCommon.COUNTDOWN_VOICE_TIME = clsCommon.TABLE_VOICE_TIME[clsCommon.COUNTS_Idx].Trim();
                    clsCommon.COUNTDOWN_VOICE_FILE = clsCommon.TABLE_VOICE_FILE[clsCommon.COUNTS_Idx].Trim();
                    clsCommon.COUNTDOWN_VOICE_MSG = clsCommon.TABLE_VOICE_MSG[clsCommon.COUNTS_Idx].Trim();
                    //=====
                    clsCommon.COUNT_SUBTIMEStr = Make_SubCountDown_TimerStr(
                                                       clsCommon.GISA_TIME,
                                                       clsCommon.COUNTDOWN_SET_TIME.Trim(),
                                                       clsCommon.COUNTDOWN_SUBSTART_SEC,
                                                       ref aFore_COUNT_COLOR01).Trim();
                    //-------------------------------------
                    if (clsCommon.COUNTDOWN_VOICE_TIME.Trim() == "" && clsCommon.COUNTDOWN_VOICE_FILE.Trim() == "")
                    {   // 【QUIT・開店・閉店】
                        // A QUIT marker stays the current row and only arms the exit check at the
                        // end of this method.
                        if (clsCommon.COUNTDOWN_VOICE_MSG.Trim() == "QUIT")
                        {
                            clsCommon.COUNTDOWN_QUIT_TIME = clsCommon.COUNTDOWN_SET_TIME.Trim();
                        }
                        else
                        {
                            // An opening or closing marker becomes the headline, and the row after
                            // it, if any, becomes current.
                            clsCommon.COUNTDOWN_OPEN_TIME = clsCommon.COUNTDOWN_SET_TIME;
                            clsCommon.COUNTDOWN_OPEN_MSG = clsCommon.COUNTDOWN_VOICE_MSG;
                            // A marker in the last row stays the current row.
                            if (clsCommon.COUNTS_Idx + 1 < clsCommon.COUNTS_MaxCnt)
                            {
                                clsCommon.COUNTS_Idx = clsCommon.COUNTS_Idx + 1;
                                clsCommon.COUNTDOWN_SET_TIME = clsCommon.TABLE_COUNTDOWN_TIME[clsCommon.COUNTS_Idx].Trim();
                                clsCommon.COUNTDOWN_VOICE_TIME = clsCommon.TABLE_VOICE_TIME[clsCommon.COUNTS_Idx].Trim();
                                clsCommon.COUNTDOWN_VOICE_FILE = clsCommon.TABLE_VOICE_FILE[clsCommon.COUNTS_Idx].Trim();
                                clsCommon.COUNTDOWN_VOICE_MSG = clsCommon.TABLE_VOICE_MSG[clsCommon.COUNTS_Idx].Trim();
                            }
                        }
                    }
                }
                else
                {   // 最終設定が通過したら終了
                    // The last row has passed. The index is pinned at COUNTS_MaxCnt, and later
                    // ticks return here because the last row's time stays in the past.
                    clsCommon.COUNTS_Idx = clsCommon.COUNTS_MaxCnt;
                    pnlVoice.Visible = false;
                }
            }
            // "0" is returned only during the second the target is reached. The red brush set here
            // colours the main display at the end of this tick.
            if (clsCommon.COUNT_SUBTIMEStr.Trim() == "0")
            {
                aFore_COUNT_SUB_COLOR02 = System.Drawing.Brushes.Red;
            }
            // The remaining time is drawn with the shared COUNT_SUB_COLOR02 brush.
            Put_DateTime_String(picVoice2, pnlVoiceSub2, clsCommon.COUNT_SUBTIMEStr, "Arial", clsCommon.COUNT_SUB_COLOR02);

            int aCounts;
            // One-based row counter for display. Example: index 2 with the demo table draws "(3)
            // ５分前".
            aCounts = clsCommon.COUNTS_Idx + 1;
            string aVoiceMsg;
            aVoiceMsg = "(" + aCounts.ToString().Trim() + ")  " + clsCommon.COUNTDOWN_VOICE_MSG;
            Put_DateTime_String(picVoice1, pnlVoiceSub1, aVoiceMsg, "HG丸ｺﾞｼｯｸM-PRO", aFore_COUNT_COLOR01);
            //======================================
            if (clsCommon.SCREEN_FLAG == 1)
            {
                // With SCREEN_FLAG 1, the main display counts down to the headline time; otherwise
                // it shows the clock.
                clsCommon.COUNT_TIMEStr = Make_CountDown_TimerStr(
                                                clsCommon.GISA_TIME,
                                                clsCommon.COUNTDOWN_OPEN_TIME.Trim(),
                                                clsCommon.COUNTDOWN_START_SEC,
                                                clsCommon.COUNTDOWN_VIEW_ONOFF).Trim();
            }
            else
            {
                // Clock mode, in HH:mm:ss.
                clsCommon.COUNT_TIMEStr = string.Format("{0:HH:mm:ss}", clsCommon.GISA_TIME).Trim();
            }
            //======================================
            clsCommon.NOW_TIMEStr = string.Format("{0:yyyy/MM/dd dddd}", clsCommon.GISA_TIME).Trim() + " " + 
                                    Make_CountDown2_TimerStr(
                                                    clsCommon.GISA_TIME,
                                                    clsCommon.COUNTDOWN_OPEN_TIME.Trim(),
                                                    clsCommon.COUNTDOWN_START_SEC,
                                                    clsCommon.COUNTDOWN_VIEW_ONOFF).Trim();
            // 祝日チェック
            if (clsHoliday.strHoliday(clsCommon.GISA_TIME.Year, clsCommon.GISA_TIME.Month, clsCommon.GISA_TIME.Day) != "")
            {
                // A non-empty name from clsHoliday.strHoliday marks the date as a holiday and
                // turns the date line red.
                clsCommon.COUNT_COLOR01 = System.Drawing.Brushes.Red;
            }
            else if (clsCommon.NOW_TIMEStr.IndexOf("土曜日") > 0 || clsCommon.NOW_TIMEStr.IndexOf("日曜日") > 0)
            {
                // The dddd format gives the day name after the date, so a match sits past index 0.
                // This test only matches when the current culture yields Japanese day names.
                clsCommon.COUNT_COLOR01 = System.Drawing.Brushes.Red;
            }
            //
            if (clsCommon.COUNTS_Idx < clsCommon.COUNTS_MaxCnt)
            {
                // The headline is appended only while rows remain; after the last row the date
                // line shows only date and time.
                clsCommon.NOW_TIMEStr = clsCommon.NOW_TIMEStr + " ( " + clsCommon.COUNTDOWN_OPEN_MSG.Trim() + ": " + clsCommon.COUNTDOWN_OPEN_TIME.Trim() + " )";
            }
            // The header line is drawn.
            Put_DateTime_String(picDateDay, pnlDateDay, clsCommon.NOW_TIMEStr, "HG丸ｺﾞｼｯｸM-PRO", clsCommon.COUNT_COLOR01);
            //
            if (clsCommon.COUNTDOWN_OPEN_TIME.Trim() == clsCommon.COUNT_TIMEStr.Trim())
            {
                // The main display matches the headline time either in its second of arrival, when
                // Make_CountDown_TimerStr returns the time itself, or in clock mode, so it turns
                // red then.
                aFore_COUNT_SUB_COLOR02 = System.Drawing.Brushes.Red;
            }
            //======================================
            Put_DateTime_String(picMaster, pnlMAster, clsCommon.COUNT_TIMEStr, "Arial", aFore_COUNT_SUB_COLOR02);
            //
            if (clsCommon.COUNTDOWN_QUIT_TIME.Trim() == string.Format("{0:HH:mm:ss}", clsCommon.GISA_TIME).Trim())
            {
                // Compared as HH:mm:ss text, so the exit happens on a tick that falls inside that
                // second.
                System.Environment.Exit(0);
            }
        }
        #endregion

        #region 文字列　描写メイン処理
        /// <summary>
        /// 文字列　描写処理　元
        /// </summary>
        /// <param name="aPicBox"></param>
        /// <param name="aPanel"></param>
        /// <param name="aStr"></param>
        /// <param name="aFontStr"></param>
        /// <param name="aFColor"></param>
        private void Put_DateTime_String(PictureBox aPicBox, Panel aPanel, String aStr, string aFontStr, Brush aFColor)
        {
            // Any failure is written to the Debug output, and the tick carries on with the next
            // panel.
            try
            {
                //'-------------------------------------–
                //'pictureBox に得られるGraphics オブジェクトが割り当てられます。
                // 前回の Bitmap は差し替えた後に破棄する
                using (aPicBox.Image)
                {
                    // The using block disposes the previous bitmap after the new one is assigned.
                    // A zero-sized panel makes the Bitmap constructor throw and lands in the
                    // catch.
                    aPicBox.Image = new Bitmap(aPanel.Width, aPanel.Height);
                }
                //'Imageの作成
                Graphics g = Graphics.FromImage(aPicBox.Image);
                // A new bitmap starts transparent, so it is painted white before the text goes on.
                g.FillRectangle(System.Drawing.Brushes.White, g.VisibleClipBounds);//背景を白にする
                //
                //' フォントを作成する
                using (Font fnt = new Font(aFontStr, 15.0F))
                {
                    // '文字列の大きさを取得する
                    SizeF sz = new SizeF(0.0F, 0.0F);
                    //' 適正なフォントを取得します
                    using (Font fnt2 = AppropriateFont(g, 5.0f, 300.0f, aPanel.Size, aStr, fnt, ref sz))
                    {
                        // Centres the text using the size measured by AppropriateFont. Example: a
                        // 125×40 panel and a 100×25 text extent place it at (12.5, 7.5).
                        System.Drawing.PointF Set_DrawString = new PointF((aPanel.Width - sz.Width) / 2.0F, (aPanel.Height - sz.Height) / 2.0F);
                        g.DrawString(aStr, fnt2, aFColor, Set_DrawString);
                    }
                }
                // The Graphics object came from FromImage and is released once drawing ends.
                g.Dispose();
            }
            catch (Exception ex)
            {
                System.Diagnostics.Debug.WriteLine(ex.Message);
            }
        }
        #endregion


        #region フォント　見易さ設定
        /// <summary>
        /// 文字列を指定された最大サイズに収まる適当なフォントサイズのFontを返します．
        /// </summary>
        /// <param name="g">Graphics オブジェクト</param>
        /// <param name="minFontSize">フォントサイズの最小</param>
        /// <param name="maxFontSize">フォントサイズの最大</param>
        /// <param name="layoutSize">文字列の広がりの最大サイズ</param>
        /// <param name="s">指定された文字列</param>
        /// <param name="f">指定されたFont</param>
        /// <param name="extent">文字列のサイズ</param>
        /// <returns>フォント</returns>
        public static Font AppropriateFont(Graphics g, float minFontSize, float maxFontSize, Size layoutSize, string s, Font f, ref SizeF extent)
        {
            // On an exception the message goes to Debug, and the last Font assigned to f is
            // returned, which may be the caller's own font.
            try
            {
                // Equal bounds force that exact size, and the return below then skips scaling.
                if (maxFontSize == minFontSize)
                {
                    f = new Font(f.FontFamily, minFontSize, f.Style);
                }
                // The extent is measured for the font in hand and handed back through the ref
                // argument, even when no scaling follows.
                extent = g.MeasureString(s, f);
                if (maxFontSize <= minFontSize)
                {
                    return f;
                }
                // 一度、縦か横かの大きい方をfontSizeで表示した時の倍率を求める。
                float heightRatio = layoutSize.Height / extent.Height;
                float widthRatio = layoutSize.Width / extent.Width;
                // 縦と横の倍率の小さい方を適用し、それを、現在のフォントサイズに掛ける。
                float ratio = (heightRatio < widthRatio) ? heightRatio : widthRatio;
                float fz = f.Size * ratio;
                // 求めたフォントサイズが最大サイズを超えていたら、最大サイズにし
                // 最小サイズより小さいなら、最小サイズにする。
                if (fz < minFontSize)
                {
                    fz = minFontSize;
                }
                else if (fz > maxFontSize)
                {
                    fz = maxFontSize;
                }
                // A new Font is returned, and the caller disposes it. The extent is measured again
                // so the caller can centre the text at the final size.
                f = new Font(f.FontFamily, fz, f.Style);
                extent = g.MeasureString(s, f);
            }
            catch (Exception ex)
            {
                System.Diagnostics.Debug.WriteLine(ex.Message);
            }
            return f;
        }
        #endregion

        #region 時刻　指定枠内　設定　時分秒
        /// <summary>
        /// 時刻　指定枠内　設定　時分秒
        /// </summary>
        /// <param name="aGISA_TIME"></param>
        /// <param name="aCOUNTDOWN_OPEN_TIME"></param>
        /// <returns></returns>
        private string Make_CountDown_TimerStr(DateTime aGISA_TIME, string aCOUNTDOWN_OPEN_TIME, int aCOUNTDOWN_START_SEC, int aCOUNTDOWN_VIEW_ONOFF)
        {
            // Builds the main display's countdown string. At the target second it returns the
            // target time itself; within aCOUNTDOWN_START_SEC seconds it returns the bare seconds.
            // Outside that window it returns the clock when aCOUNTDOWN_VIEW_ONOFF is 0, or the
            // remaining HH:mm:ss otherwise. If the target has passed it returns the clock, and if
            // parsing fails it returns "".
            string aRtnCountDown_TimerStr = "";
            try
            {
                // The target time text is joined to today's date, so targets are always taken as
                // today.
                DateTime Set_Time = DateTime.Parse(String.Format("{0:yyyy/MM/dd }", aGISA_TIME) + aCOUNTDOWN_OPEN_TIME.Trim());
                TimeSpan aTS;
                aTS = Set_Time - aGISA_TIME;
                // Adding one second rounds the remainder up. Example: 9.6 s left becomes 10.6 s,
                // shown as 10, and the display reaches 00:00:00 only once the target itself has
                // arrived.
                aTS = aTS.Add(TimeSpan.Parse("00:00:01"));
                // A passed target shows up as a negative component. Example: 0.2 s past gives -1.2
                // s + 1 s = -0.2 s, so Milliseconds is -200 and the else branch runs.
                if (aTS.Hours >= 0 && aTS.Milliseconds >= 0 && aTS.Seconds >= 0)
                {
                    string aTStr;
                    // The H:M:S parts are turned into a time of day so they can be formatted with
                    // leading zeros. Example: 1 h 0 m 0.5 s becomes "1:0:0" and then "01:00:00".
                    aTStr = aTS.Hours.ToString() + ":" + 
                            aTS.Minutes.ToString() + ":" + 
                            aTS.Seconds.ToString();
                    DateTime aSet_TimeTmp;
                    aSet_TimeTmp = DateTime.Parse(String.Format("{0:yyyy/MM/dd }", aGISA_TIME) + aTStr.Trim());
                    //
                    aRtnCountDown_TimerStr = String.Format("{0:HH:mm:ss}", aSet_TimeTmp).Trim();
                    // Within the target's own second, the target time text is shown in place of
                    // zeros.
                    if (aRtnCountDown_TimerStr.Trim() == "00:00:00")
                    {
                        aRtnCountDown_TimerStr = aCOUNTDOWN_OPEN_TIME;
                    }
                    else if (aSet_TimeTmp.Hour <= 0 && aSet_TimeTmp.Minute <= 0 && aSet_TimeTmp.Second <= aCOUNTDOWN_START_SEC)
                    {
                        // Final seconds. Example: with aCOUNTDOWN_START_SEC at 10 and 5.8 s left,
                        // this returns "5".
                        aRtnCountDown_TimerStr = aSet_TimeTmp.Second.ToString(); // 秒だけ
                    }
                    else if (aCOUNTDOWN_VIEW_ONOFF == 0)
                    {
                        // View mode 0 keeps the clock visible until the final seconds begin.
                        aRtnCountDown_TimerStr = String.Format("{0:HH:mm:ss}", aGISA_TIME).Trim();
                    }
                }
                else
                {
                    // The target has passed, so the clock is shown.
                    aRtnCountDown_TimerStr = String.Format("{0:HH:mm:ss}", aGISA_TIME).Trim();
                }
            }
            catch (Exception ex)
            {
                System.Diagnostics.Debug.WriteLine(ex.Message);
            }
            return aRtnCountDown_TimerStr;
        }

        /// <summary>
        /// 時刻　指定枠内　設定　時分秒 ２
        /// </summary>
        /// <param name="aGISA_TIME"></param>
        /// <param name="aCOUNTDOWN_OPEN_TIME"></param>
        /// <returns></returns>
        private string Make_CountDown2_TimerStr(DateTime aGISA_TIME, string aCOUNTDOWN_OPEN_TIME, int aCOUNTDOWN_START_SEC, int aCOUNTDOWN_VIEW_ONOFF)
        {
            // Builds the time part of the header line as the counterpart of
            // Make_CountDown_TimerStr. The view flag is inverted, so the header shows the
            // remaining time when the main display shows the clock, and the reverse; during the
            // final seconds the header shows the clock.
            string aRtnCountDown_TimerStr2 = "";
            try
            {
                // Flips the flag: 0 becomes 1, and any other value becomes 0.
                if (aCOUNTDOWN_VIEW_ONOFF == 0)
                {
                    aCOUNTDOWN_VIEW_ONOFF = 1;
                }
                else
                {
                    aCOUNTDOWN_VIEW_ONOFF = 0;
                }

                DateTime Set_Time = DateTime.Parse(String.Format("{0:yyyy/MM/dd }", aGISA_TIME) + aCOUNTDOWN_OPEN_TIME.Trim());
                TimeSpan aTS;
                aTS = Set_Time - aGISA_TIME;
                aTS = aTS.Add(TimeSpan.Parse("00:00:01"));
                if (aTS.Hours >= 0 && aTS.Milliseconds >= 0 && aTS.Seconds >= 0)
                {
                    string aTStr;
                    aTStr = aTS.Hours.ToString() + ":" + 
                            aTS.Minutes.ToString() + ":" + 
                            aTS.Seconds.ToString();
                    DateTime aSet_TimeTmp;
                    aSet_TimeTmp = DateTime.Parse(String.Format("{0:yyyy/MM/dd }", aGISA_TIME) + aTStr.Trim());
                    aRtnCountDown_TimerStr2 = String.Format("{0:HH:mm:ss}", aSet_TimeTmp).Trim();
                    if (aRtnCountDown_TimerStr2.Trim() == "00:00:00")
                    {
                        aRtnCountDown_TimerStr2 = aCOUNTDOWN_OPEN_TIME;
                    }
                    else if (aSet_TimeTmp.Hour <= 0 && aSet_TimeTmp.Minute <= 0 && aSet_TimeTmp.Second <= aCOUNTDOWN_START_SEC)
                    {
                        // During the final seconds the main display shows the bare seconds, so the
                        // header shows the clock.
                        aRtnCountDown_TimerStr2 = String.Format("{0:HH:mm:ss}", aGISA_TIME).Trim(); // 時刻
                    }
                    else if (aCOUNTDOWN_VIEW_ONOFF == 0)
                    {
                        aRtnCountDown_TimerStr2 = String.Format("{0:HH:mm:ss}", aGISA_TIME).Trim();
                    }
                }
                else
                {
                    aRtnCountDown_TimerStr2 = String.Format("{0:HH:mm:ss}", aGISA_TIME).Trim();
                }
            }
            catch (Exception ex)
            {
                System.Diagnostics.Debug.WriteLine(ex.Message);
            }
            return aRtnCountDown_TimerStr2;
        }

        /// <summary>
        /// 残り時間　指定枠内　設定　時分秒
        /// </summary>
        /// <param name="aGISA_TIME"></param>
        /// <param name="aCOUNTDOWN_OPEN_TIME"></param>
        /// <returns></returns>
        private string Make_SubCountDown_TimerStr(DateTime aGISA_TIME, string aCOUNTDOWN_OPEN_TIME, int aCOUNTDOWN_START_SEC, ref Brush aFColor)
        {
            // Stays "" when parsing throws, so timer1_Tick treats a row with an unreadable time as
            // passed and moves on.
            string aRtnCountDown_TimerStr3 = "";
            try
            {
                DateTime Set_Time = DateTime.Parse(String.Format("{0:yyyy/MM/dd }", aGISA_TIME) + aCOUNTDOWN_OPEN_TIME.Trim());
                TimeSpan aTS;
                aTS = Set_Time - aGISA_TIME;
                aTS = aTS.Add(TimeSpan.Parse("00:00:01"));
                if (aTS.Hours >= 0 && aTS.Milliseconds >= 0 && aTS.Seconds >= 0)
                {
                    string aTStr;
                    aTStr = aTS.Hours.ToString() + ":" + 
                            aTS.Minutes.ToString() + ":" + 
                            aTS.Seconds.ToString();
                    DateTime aSet_TimeTmp;
                    aSet_TimeTmp = DateTime.Parse(String.Format("{0:yyyy/MM/dd }", aGISA_TIME) + aTStr.Trim());
                    aRtnCountDown_TimerStr3 = String.Format("{0:HH:mm:ss}", aSet_TimeTmp).Trim();
                    if (aRtnCountDown_TimerStr3.Trim() == "00:00:00")
                    {
                        // The target second has arrived: "0" in red, which timer1_Tick also checks
                        // for.
                        aRtnCountDown_TimerStr3 = "0";  // 終了
                        aFColor = System.Drawing.Brushes.Red;
                    }
                    else if (aSet_TimeTmp.Hour <= 0 && aSet_TimeTmp.Minute <= 0 && aSet_TimeTmp.Second <= aCOUNTDOWN_START_SEC)
                    {
                        // Final seconds, shown as a bare number in red.
                        aRtnCountDown_TimerStr3 = aSet_TimeTmp.Second.ToString(); // 秒だけ
                        aFColor = System.Drawing.Brushes.Red;
                    }
                    else if (aSet_TimeTmp.Hour <= 0 && aSet_TimeTmp.Minute <= 5)
                    {
                        // Less than six minutes left (minute 0–5): the HH:mm:ss remainder is kept
                        // and turns green.
                        aFColor = System.Drawing.Brushes.Green;
                    }
                    else
                    {
                        // Farther away, dashes are shown in black.
                        aRtnCountDown_TimerStr3 = "--:--:--";
                        aFColor = System.Drawing.Brushes.Black;
                    }
                }
                else
                {
                    // The target has passed. The empty result is what makes timer1_Tick advance to
                    // the next row.
                    aRtnCountDown_TimerStr3 = "";
                    aFColor = System.Drawing.Brushes.Black;
                }
            }
            catch (Exception ex)
            {
                System.Diagnostics.Debug.WriteLine(ex.Message);
            }
            return aRtnCountDown_TimerStr3;
        }
        #endregion

        #region ファイル分解処理
        /// <summary>
        /// Loads the schedule into the four clsCommon tables, sets COUNTS_MaxCnt, and chooses the
        /// current row and headline the same way Form1_Load does. A file with fewer than two lines
        /// falls back to the built-in table. A parse failure inside the try leaves COUNTS_MaxCnt at
        /// 0.
        /// </summary>
        public static void Get_TIME_TABLE_File_Data(String aFileName)
        {
            int aCntLines;
            // The file is decoded as Shift_JIS, so Japanese messages such as 開店 compare correctly
            // below.
            System.Text.Encoding aEncoding = System.Text.Encoding.GetEncoding("shift_jis");
            // This read is outside the try below, so a missing or locked file raises to the
            // caller.
            String[] lines = System.IO.File.ReadAllLines(aFileName, aEncoding);
            System.Windows.Forms.Application.DoEvents();

            // Provisional count of raw lines, replaced by the accepted-row count once parsing
            // ends.
            clsCommon.COUNTS_MaxCnt = lines.Length;
            aCntLines = lines.Length;

            // The count includes blank lines; a file of zero or one line is replaced by the same
            // 18-row table as demo mode, and a message says so.
            if (aCntLines < 2)
            {
                // 標準テーブルに戻す
                clsCommon.COUNTS_MaxCnt = 18;
                // Resize keeps old elements, so the arrays are cleared to start the built-in table
                // from nulls.
                Array.Resize(ref clsCommon.TABLE_COUNTDOWN_TIME, clsCommon.COUNTS_MaxCnt);
                Array.Resize(ref clsCommon.TABLE_VOICE_TIME, clsCommon.COUNTS_MaxCnt);
                Array.Resize(ref clsCommon.TABLE_VOICE_FILE, clsCommon.COUNTS_MaxCnt);
                Array.Resize(ref clsCommon.TABLE_VOICE_MSG, clsCommon.COUNTS_MaxCnt);
                Array.Clear(clsCommon.TABLE_COUNTDOWN_TIME, 0, clsCommon.TABLE_COUNTDOWN_TIME.Length);
                Array.Clear(clsCommon.TABLE_VOICE_TIME, 0, clsCommon.TABLE_VOICE_TIME.Length);
                Array.Clear(clsCommon.TABLE_VOICE_FILE, 0, clsCommon.TABLE_VOICE_FILE.Length);
                Array.Clear(clsCommon.TABLE_VOICE_MSG, 0, clsCommon.TABLE_VOICE_MSG.Length);
                // Lets pending window messages run before the built-in rows are written.
                System.Windows.Forms.Application.DoEvents();
                //
                //初期化
                clsCommon.COUNTDOWN_OPEN_TIME = "10:00:00";
                clsCommon.COUNTDOWN_OPEN_MSG = "開店";
                //標準データ
                clsCommon.TABLE_COUNTDOWN_TIME[0] = "10:00:00";
                clsCommon.TABLE_VOICE_TIME[0] = "";
                clsCommon.TABLE_VOICE_FILE[0] = "";
                clsCommon.TABLE_VOICE_MSG[0] = "開店";
                //
                clsCommon.TABLE_COUNTDOWN_TIME[1] = "09:50:00";
                clsCommon.TABLE_VOICE_TIME[1] = "00:00:50";
                clsCommon.TABLE_VOICE_FILE[1] = "VOICE001.mp3";
                clsCommon.TABLE_VOICE_MSG[1] = "１０分前";
                //
                clsCommon.TABLE_COUNTDOWN_TIME[2] = "09:55:00";
                clsCommon.TABLE_VOICE_TIME[2] = "00:00:50";
                clsCommon.TABLE_VOICE_FILE[2] = "VOICE001.mp3";
                clsCommon.TABLE_VOICE_MSG[2] = "５分前";
                //
                clsCommon.TABLE_COUNTDOWN_TIME[3] = "09:58:30";
                clsCommon.TABLE_VOICE_TIME[3] = "00:00:50";
                clsCommon.TABLE_VOICE_FILE[3] = "VOICE001.mp3";
                clsCommon.TABLE_VOICE_MSG[3] = "１分半前";
                //
                clsCommon.TABLE_COUNTDOWN_TIME[4] = "09:59:00";
                clsCommon.TABLE_VOICE_TIME[4] = "00:00:50";
                clsCommon.TABLE_VOICE_FILE[4] = "VOICE001.mp3";
                clsCommon.TABLE_VOICE_MSG[4] = "１分前";
                //
                clsCommon.TABLE_COUNTDOWN_TIME[5] = "09:59:30";
                clsCommon.TABLE_VOICE_TIME[5] = "00:00:50";
                clsCommon.TABLE_VOICE_FILE[5] = "VOICE001.mp3";
                clsCommon.TABLE_VOICE_MSG[5] = "３０秒前";
                //
                clsCommon.TABLE_COUNTDOWN_TIME[6] = "09:59:45";
                clsCommon.TABLE_VOICE_TIME[6] = "00:00:50";
                clsCommon.TABLE_VOICE_FILE[6] = "VOICE001.mp3";
                clsCommon.TABLE_VOICE_MSG[6] = "１５秒前";
                //
                clsCommon.TABLE_COUNTDOWN_TIME[7] = "09:59:50";
                clsCommon.TABLE_VOICE_TIME[7] = "00:00:50";
                clsCommon.TABLE_VOICE_FILE[7] = "VOICE001.mp3";
                clsCommon.TABLE_VOICE_MSG[7] = "１０秒前";
                //
                clsCommon.TABLE_COUNTDOWN_TIME[8] = "10:00:15";
                clsCommon.TABLE_VOICE_TIME[8] = "";
                clsCommon.TABLE_VOICE_FILE[8] = "";
                clsCommon.TABLE_VOICE_MSG[8] = "QUIT";
                //
                clsCommon.TABLE_COUNTDOWN_TIME[9] = "21:00:00";
                clsCommon.TABLE_VOICE_TIME[9] = "";
                clsCommon.TABLE_VOICE_FILE[9] = "";
                clsCommon.TABLE_VOICE_MSG[9] = "閉店";

                clsCommon.TABLE_COUNTDOWN_TIME[10] = "20:50:00";
                clsCommon.TABLE_VOICE_TIME[10] = "00:00:50";
                clsCommon.TABLE_VOICE_FILE[10] = "VOICE001.mp3";
                clsCommon.TABLE_VOICE_MSG[10] = "１０分前";
                //
                clsCommon.TABLE_COUNTDOWN_TIME[11] = "20:55:00";
                clsCommon.TABLE_VOICE_TIME[11] = "00:00:50";
                clsCommon.TABLE_VOICE_FILE[11] = "VOICE001.mp3";
                clsCommon.TABLE_VOICE_MSG[11] = "５分前";
                //
                clsCommon.TABLE_COUNTDOWN_TIME[12] = "20:58:30";
                clsCommon.TABLE_VOICE_TIME[12] = "00:00:50";
                clsCommon.TABLE_VOICE_FILE[12] = "VOICE001.mp3";
                clsCommon.TABLE_VOICE_MSG[12] = "１分半前";
                //
                clsCommon.TABLE_COUNTDOWN_TIME[13] = "20:59:00";
                clsCommon.TABLE_VOICE_TIME[13] = "00:00:50";
                clsCommon.TABLE_VOICE_FILE[13] = "VOICE001.mp3";
                clsCommon.TABLE_VOICE_MSG[13] = "１分前";
                //
                clsCommon.TABLE_COUNTDOWN_TIME[14] = "20:59:30";
                clsCommon.TABLE_VOICE_TIME[14] = "00:00:50";
                clsCommon.TABLE_VOICE_FILE[14] = "VOICE001.mp3";
                clsCommon.TABLE_VOICE_MSG[14] = "３０秒前";
                //
                clsCommon.TABLE_COUNTDOWN_TIME[15] = "20:59:45";
                clsCommon.TABLE_VOICE_TIME[15] = "00:00:50";
                clsCommon.TABLE_VOICE_FILE[15] = "VOICE001.mp3";
                clsCommon.TABLE_VOICE_MSG[15] = "１５秒前";
                //
                clsCommon.TABLE_COUNTDOWN_TIME[16] = "20:59:50";
                clsCommon.TABLE_VOICE_TIME[16] = "00:00:50";
                clsCommon.TABLE_VOICE_FILE[16] = "VOICE001.mp3";
                clsCommon.TABLE_VOICE_MSG[16] = "１０秒前";
                //
                clsCommon.TABLE_COUNTDOWN_TIME[17] = "21:00:15";
                clsCommon.TABLE_VOICE_TIME[17] = "";
                clsCommon.TABLE_VOICE_FILE[17] = "";
                clsCommon.TABLE_VOICE_MSG[17] = "QUIT";
                //
                System.Windows.Forms.MessageBox.Show("初期値に変更されました。",
                                                     "時間テーブルファイル確認",
                                                     System.Windows.Forms.MessageBoxButtons.OK,
                                                     System.Windows.Forms.MessageBoxIcon.Information);
                //
                return;
            }
            //
            Array.Resize(ref clsCommon.TABLE_COUNTDOWN_TIME, aCntLines);
            // Sized for every raw line for now, then trimmed after parsing.
            Array.Resize(ref clsCommon.TABLE_VOICE_TIME, aCntLines);
            Array.Resize(ref clsCommon.TABLE_VOICE_FILE, aCntLines);
            Array.Resize(ref clsCommon.TABLE_VOICE_MSG, aCntLines);
            Array.Clear(clsCommon.TABLE_COUNTDOWN_TIME, 0, clsCommon.TABLE_COUNTDOWN_TIME.Length);
            Array.Clear(clsCommon.TABLE_VOICE_TIME, 0, clsCommon.TABLE_VOICE_TIME.Length);
            Array.Clear(clsCommon.TABLE_VOICE_FILE, 0, clsCommon.TABLE_VOICE_FILE.Length);
            Array.Clear(clsCommon.TABLE_VOICE_MSG, 0, clsCommon.TABLE_VOICE_MSG.Length);
            System.Windows.Forms.Application.DoEvents();

            // Parsing and row selection share this try; any exception sets the row count to 0 and
            // shows its message.
            try
            {
                String[] aLineDt = null; //カンマで分割して配列に格納する
                int aLen;
                aCntLines = 0;
                foreach (String item in lines)
                {
                    // Blank lines are skipped without using up a table slot.
                    if (item.Trim() != "")
                    {
                        // Example line: "09:50:00,00:00:50,VOICE001.mp3,１０分前" gives target time,
                        // voice time, voice file and message.
                        aLineDt = item.Split(',');
                        aLen = aLineDt.Length;
                        // Only lines with exactly four fields are kept. A message that contains a
                        // comma gives more fields, and its line is dropped.
                        if (aLen == 4)
                        {
                            // The first accepted row sets the starting headline, whether or not it
                            // is a marker.
                            if (aCntLines < 1)
                            {
                                //初期化
                                clsCommon.COUNTDOWN_OPEN_TIME = aLineDt[0].Trim();
                                clsCommon.COUNTDOWN_OPEN_MSG = aLineDt[3].Trim();
                            }
                            //
                            clsCommon.TABLE_COUNTDOWN_TIME[aCntLines] = aLineDt[0].Trim();
                            clsCommon.TABLE_VOICE_TIME[aCntLines] = aLineDt[1].Trim();
                            clsCommon.TABLE_VOICE_FILE[aCntLines] = aLineDt[2].Trim();
                            clsCommon.TABLE_VOICE_MSG[aCntLines] = aLineDt[3].Trim();
                            // These three message names always become markers, because their voice
                            // fields are blanked even if the file filled them in.
                            if (clsCommon.TABLE_VOICE_MSG[aCntLines].Trim() == "QUIT"
                                || clsCommon.TABLE_VOICE_MSG[aCntLines].Trim() == "開店"
                                || clsCommon.TABLE_VOICE_MSG[aCntLines].Trim() == "閉店")
                            {
                                clsCommon.TABLE_VOICE_TIME[aCntLines] = "";
                                clsCommon.TABLE_VOICE_FILE[aCntLines] = "";
                            }
                            // Counts accepted rows only, so the next accepted line fills the next
                            // slot.
                            aCntLines = aCntLines + 1;
                        }
                    }

                }

                // Final row count, which timer1_Tick and Form1_Load use as the upper bound of
                // COUNTS_Idx.
                clsCommon.COUNTS_MaxCnt = aCntLines;
                // The tables keep only the accepted rows, so no empty slot is left for skipped lines.
                Array.Resize(ref clsCommon.TABLE_COUNTDOWN_TIME, aCntLines);
                Array.Resize(ref clsCommon.TABLE_VOICE_TIME, aCntLines);
                Array.Resize(ref clsCommon.TABLE_VOICE_FILE, aCntLines);
                Array.Resize(ref clsCommon.TABLE_VOICE_MSG, aCntLines);
                // Nothing was accepted: an error box appears, and Form1_Load skips row selection
                // because the count is 0.
                if (clsCommon.COUNTS_MaxCnt < 1)
                {
                    string aMsg;
                    aMsg = "正しくデータを読み込むことができませんでした。" + Environment.NewLine + 
                           "データをご確認ください。(カンマ区切りテキスト形式[X,Y])";
                    System.Windows.Forms.MessageBox.Show(aMsg,
                                       "データ読み込み確認",
                                       System.Windows.Forms.MessageBoxButtons.OK,
                                       System.Windows.Forms.MessageBoxIcon.Error);
                }
                else
                {
                    // The same selection as in Form1_Load: a marker in row 0 becomes the headline,
                    // and the first row still ahead today becomes current.
                    clsCommon.COUNTS_Idx = 0;
                    // 当該データ取得１
                    clsCommon.COUNTDOWN_SET_TIME = clsCommon.TABLE_COUNTDOWN_TIME[clsCommon.COUNTS_Idx].Trim();
                    clsCommon.COUNTDOWN_VOICE_TIME = clsCommon.TABLE_VOICE_TIME[clsCommon.COUNTS_Idx].Trim();
                    clsCommon.COUNTDOWN_VOICE_FILE = clsCommon.TABLE_VOICE_FILE[clsCommon.COUNTS_Idx].Trim();
                    clsCommon.COUNTDOWN_VOICE_MSG = clsCommon.TABLE_VOICE_MSG[clsCommon.COUNTS_Idx].Trim();
                    if (clsCommon.COUNTDOWN_VOICE_TIME.Trim() == "" && clsCommon.COUNTDOWN_VOICE_FILE.Trim() == "")
                    {   // 【QUIT・開店・閉店】
                        clsCommon.COUNTDOWN_OPEN_TIME = clsCommon.COUNTDOWN_SET_TIME;
                        clsCommon.COUNTDOWN_OPEN_MSG = clsCommon.COUNTDOWN_VOICE_MSG;
                        //
                        clsCommon.COUNTS_Idx = clsCommon.COUNTS_Idx + 1;
                        // 当該データ取得２
                        clsCommon.COUNTDOWN_SET_TIME = clsCommon.TABLE_COUNTDOWN_TIME[clsCommon.COUNTS_Idx].Trim();
                        clsCommon.COUNTDOWN_VOICE_TIME = clsCommon.TABLE_VOICE_TIME[clsCommon.COUNTS_Idx].Trim();
                        clsCommon.COUNTDOWN_VOICE_FILE = clsCommon.TABLE_VOICE_FILE[clsCommon.COUNTS_Idx].Trim();
                        clsCommon.COUNTDOWN_VOICE_MSG = clsCommon.TABLE_VOICE_MSG[clsCommon.COUNTS_Idx].Trim();
                    }

                    clsCommon.TIME_DT = 0.0;
                    // 該当時間を取得
                    clsCommon.GISA_TIME = DateTime.Now.AddMilliseconds(clsCommon.TIME_DT);
                    DateTime Set_Time = DateTime.Now;
                    bool bFind;
                    bFind = false;
                    int cCnt;
                    cCnt = 0;
                    // Picks the first row, in file order rather than time order, whose time today
                    // is still ahead of now.
                    foreach (String value in clsCommon.TABLE_COUNTDOWN_TIME)
                    {
                        // A header line with four fields would fail to parse here and end in the
                        // catch, leaving no rows.
                        Set_Time = DateTime.Parse(String.Format("{0:yyyy/MM/dd }", clsCommon.GISA_TIME) + value.Trim());
                        if (clsCommon.GISA_TIME < Set_Time)
                        {
                            clsCommon.COUNTS_Idx = cCnt;
                            // 当該データ取得３
                            clsCommon.COUNTDOWN_SET_TIME = clsCommon.TABLE_COUNTDOWN_TIME[clsCommon.COUNTS_Idx].Trim();
                            clsCommon.COUNTDOWN_VOICE_TIME = clsCommon.TABLE_VOICE_TIME[clsCommon.COUNTS_Idx].Trim();
                            clsCommon.COUNTDOWN_VOICE_FILE = clsCommon.TABLE_VOICE_FILE[clsCommon.COUNTS_Idx].Trim();
                            clsCommon.COUNTDOWN_VOICE_MSG = clsCommon.TABLE_VOICE_MSG[clsCommon.COUNTS_Idx].Trim();
                            if (clsCommon.COUNTDOWN_VOICE_TIME.Trim() == "" && clsCommon.COUNTDOWN_VOICE_FILE.Trim() == "")
                            {   // 【QUIT・開店・閉店】
                                clsCommon.COUNTDOWN_OPEN_TIME = clsCommon.COUNTDOWN_SET_TIME;
                                clsCommon.COUNTDOWN_OPEN_MSG = clsCommon.COUNTDOWN_VOICE_MSG;
                                //
                                if (clsCommon.COUNTS_Idx + 1 < clsCommon.COUNTS_MaxCnt)
                                {
                                    clsCommon.COUNTS_Idx = clsCommon.COUNTS_Idx + 1;
                                    // 当該データ取得４
                                    clsCommon.COUNTDOWN_SET_TIME = clsCommon.TABLE_COUNTDOWN_TIME[clsCommon.COUNTS_Idx].Trim();
                                    clsCommon.COUNTDOWN_VOICE_TIME = clsCommon.TABLE_VOICE_TIME[clsCommon.COUNTS_Idx].Trim();
                                    clsCommon.COUNTDOWN_VOICE_FILE = clsCommon.TABLE_VOICE_FILE[clsCommon.COUNTS_Idx].Trim();
                                    clsCommon.COUNTDOWN_VOICE_MSG = clsCommon.TABLE_VOICE_MSG[clsCommon.COUNTS_Idx].Trim();
                                }
                            }
                            bFind = true;
                            break;
                        }
                        cCnt = cCnt + 1;
                    }
                    // Every row is in the past, so selection restarts at row 0.
                    if (bFind == false)
                    {
                        clsCommon.COUNTS_Idx = 0;
                        // 当該データ取得５
                        clsCommon.COUNTDOWN_SET_TIME = clsCommon.TABLE_COUNTDOWN_TIME[clsCommon.COUNTS_Idx].Trim();
                        clsCommon.COUNTDOWN_VOICE_TIME = clsCommon.TABLE_VOICE_TIME[clsCommon.COUNTS_Idx].Trim();
                        clsCommon.COUNTDOWN_VOICE_FILE = clsCommon.TABLE_VOICE_FILE[clsCommon.COUNTS_Idx].Trim();
                        clsCommon.COUNTDOWN_VOICE_MSG = clsCommon.TABLE_VOICE_MSG[clsCommon.COUNTS_Idx].Trim();
                        if (clsCommon.COUNTDOWN_VOICE_TIME.Trim() == "" && clsCommon.COUNTDOWN_VOICE_FILE.Trim() == "")
                        {   // 【QUIT・開店・閉店】
                            clsCommon.COUNTDOWN_OPEN_TIME = clsCommon.COUNTDOWN_SET_TIME;
                            clsCommon.COUNTDOWN_OPEN_MSG = clsCommon.COUNTDOWN_VOICE_MSG;
                            //
                            clsCommon.COUNTS_Idx = clsCommon.COUNTS_Idx + 1;
                            // 当該データ取得６
                            clsCommon.COUNTDOWN_SET_TIME = clsCommon.TABLE_COUNTDOWN_TIME[clsCommon.COUNTS_Idx].Trim();
                            clsCommon.COUNTDOWN_VOICE_TIME = clsCommon.TABLE_VOICE_TIME[clsCommon.COUNTS_Idx].Trim();
                            clsCommon.COUNTDOWN_VOICE_FILE = clsCommon.TABLE_VOICE_FILE[clsCommon.COUNTS_Idx].Trim();
                            clsCommon.COUNTDOWN_VOICE_MSG = clsCommon.TABLE_VOICE_MSG[clsCommon.COUNTS_Idx].Trim();
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                string aMsg;
                aMsg = ex.Message;
                // A count of 0 stops Form1_Load from selecting a row.
                clsCommon.COUNTS_MaxCnt = 0;
                System.Windows.Forms.MessageBox.Show(aMsg,
                                   "時間テーブルファイル確認",
                                   System.Windows.Forms.MessageBoxButtons.OK,
                                   System.Windows.Forms.MessageBoxIcon.Error);
            }
        }
        #endregion


        #region 個別 Setup_VolumeControl
        /// <summary>
        /// Gets the default playback endpoint for the multimedia role and subscribes to its volume
        /// changes; failures are swallowed. Each call replaces DevEnum and Voldevice and subscribes
        /// again on the new device.
        /// </summary>
        private void Setup_VolumeControl()
        {
            ////// Vista+ Sound managment
            try
            {
                DevEnum = new InsVolumeLib.MMDeviceEnumerator();
                Voldevice = DevEnum.GetDefaultAudioEndpoint(InsVolumeLib.EDataFlow.eRender, InsVolumeLib.ERole.eMultimedia);
                // Volume changes made elsewhere are copied into gSOUND_Volume by the handler
                // below.
                Voldevice.AudioEndpointVolume.OnVolumeNotification += AudioEndpointVolume_OnVolumeNotification;

            }
            catch (Exception ex)
            {
                string aMsg;
                aMsg = ex.Message;
            }
        }

        /// <summary>
        /// 
        /// </summary>
        /// <param name="aVolume"></param>
        /// <param name="aVolumeMute"></param>
        /// <param name="aVolumeMax"></param>
        private void Get_VolumeControl(ref int aVolume, ref bool aVolumeMute, ref int aVolumeMax)
        {
            ////// Vista+ Sound managment
            try
            {
                // The scalar level runs from 0 to 1 and is scaled to a percentage, truncated by
                // the int cast: 0.356 gives 35.
                aVolume = (int)(Voldevice.AudioEndpointVolume.MasterVolumeLevelScalar * 100);
            }
            catch (Exception ex)
            {
                string aMsg;
                aMsg = ex.Message;
                aVolumeMax = 10;
            }
            //
            try
            {
                // If reading mute fails, the output is reported as muted.
                aVolumeMute = Voldevice.AudioEndpointVolume.Mute;
            }
            catch (Exception ex)
            {
                string aMsg;
                aMsg = ex.Message;
                aVolumeMute = true;
            }

            // aVolumeMax always leaves this method as 100.
            aVolumeMax = 100;
        }

        /// <summary>
        /// Applies a 0–100 volume and a mute flag to Voldevice. Setup_VolumeControl must have run,
        /// and each failed assignment shows a box with the value that could not be set.
        /// </summary>
        private void Set_VolumeControl(int aVolume, bool aVolumeMute)
        {
            //// Vista+ Sound managment
            try
            {
                // A percentage is turned into the 0–1 scalar: 35 becomes 0.35.
                Voldevice.AudioEndpointVolume.MasterVolumeLevelScalar = aVolume / 100F;
            }
            catch (Exception ex)
            {
                string aMsg;
                aMsg = ex.Message;
                System.Windows.Forms.MessageBox.Show("Vol:" + aVolume.ToString(),
                    "Set Volume",
                    System.Windows.Forms.MessageBoxButtons.OK,
                    System.Windows.Forms.MessageBoxIcon.Error);
            }

            try
            {
                Voldevice.AudioEndpointVolume.Mute = aVolumeMute;
            }
            catch (Exception ex)
            {
                string aMsg;
                aMsg = ex.Message;
                System.Windows.Forms.MessageBox.Show("Mute:" + aVolumeMute.ToString(),
                    "Set Mute",
                    System.Windows.Forms.MessageBoxButtons.OK,
                    System.Windows.Forms.MessageBoxIcon.Error);
            }
        }
        /// <summary>
        /// アプリケーション設定値
        /// </summary>
        /// <param name="data"></param>
        private void AudioEndpointVolume_OnVolumeNotification(InsVolumeLib.AudioVolumeNotificationData data)
        {
            // Volume notifications can come from a thread other than the UI thread; Invoke re-runs
            // this method on the form's thread and waits for it.
            if (this.InvokeRequired) // not the UI thread
            {
                this.Invoke(new InsVolumeLib.AudioEndpointVolumeNotificationDelegate(AudioEndpointVolume_OnVolumeNotification), new object[] { data });
                return;
            }
            // Stores the new level as a percentage: a MasterVolume of 0.5 gives 50.
            clsCommon.gSOUND_Volume = (int)(data.MasterVolume * 100);
        }
        #endregion

        #region 個別 Play MediaPlayer
        private void PLAY_MediaPlayer(string aFilePath)
        {
            // With voice playback off, nothing is played and Form1_Load continues at once.
            if (clsCommon.COUNTDOWN_VOICE_PLAY_ONOFF == 0)
            {
                return;
            }
            //
            clsCommon.gSOUND_FILE_PATH = aFilePath;
            // The path is handed over through clsCommon.gSOUND_FILE_PATH, and the media form runs
            // modally, so the caller waits until it closes.
            frm003_MediaPlay playMedia = new frm003_MediaPlay();
            playMedia.ShowDialog();
        }
        #endregion


        #region トレイアイコンを実装
        /// <summary>
        /// Properties over the tray-icon field, the tooltip text and the designer's context menu;
        /// only the first two are used in Form1_Load.
        /// </summary>
        private INSLib.NotifyIconEx NotifyIcon { get { return notifyIconA; } set { notifyIconA = value; } }
        private String TipText { get { return "カウントダウン - CountDown PC"; } }
        private ContextMenu NotifyContextMenu { get { return contextMenuA; } }
        #endregion

        #region ContextMenu　動作

        /// <summary>
        /// Also called directly at the end of Form1_Load. A previous instance is disposed first,
        /// and an error doing so is only logged.
        /// </summary>
        private void menuItemSetupTime_Click(object sender, System.EventArgs e)
        {

            try
            {
                if (frmSetupTime != null)
                {
                    frmSetupTime.Dispose();
                }
            }
            catch (Exception ex)
            {
                System.Diagnostics.Debug.WriteLine(ex.Message);
            }
            frmSetupTime = null;
            frmSetupTime = new frm_SetupTime();
            // The main window size is stored before the new form is shown, so it is in clsCommon
            // when the form opens.
            clsCommon.DEF_SCREEN_SIZE = this.Size;
            // Show is modeless, so the timer keeps ticking while the form is open.
            frmSetupTime.Show();
        }

        private void menuItemSetUp01_Click(object sender, System.EventArgs e)
        {
            try
            {
                if (frmSetup01 != null)
                {
                    frmSetup01.Dispose();
                }
            }
            catch (Exception ex)
            {
                System.Diagnostics.Debug.WriteLine(ex.Message);
            }
            frmSetup01 = null;
            // A new environment-settings form replaces any previous one and opens modelessly.
            frmSetup01 = new frm004_Setup01();
            frmSetup01.Show();
        }

        private void menuItemSetUp02_Click(object sender, System.EventArgs e)
        {
            try
            {
                if (frmSetup02 != null)
                {
                    frmSetup02.Dispose();
                }
            }
            catch (Exception ex)
            {
                System.Diagnostics.Debug.WriteLine(ex.Message);
            }
            frmSetup02 = null;
            // A new schedule form replaces any previous one and opens modelessly.
            frmSetup02 = new frm005_Setup02();
            frmSetup02.Show();
            // Show returns at once, so this title reflects DEF_DATA_FILE as it was when the menu
            // was clicked.
            this.Text = clsCommon.gVersion_String + "  [-]    ( " + clsCommon.Get_File_Name(clsCommon.DEF_DATA_FILE) + " )";
        }

        private void menuItemQuit_Click(object sender, System.EventArgs e)
        {
            // Ends the process at once, without the closing confirmation or the settings save in
            // Form_FormClosing.
            System.Environment.Exit(0);
        }

        private void menuItemVersion_Click(object sender, System.EventArgs e)
        {
            try
            {
                // The version dialog is modal; any error opening it is only logged.
                frm999_Version frmVersion = new frm999_Version();
                frmVersion.ShowDialog();
            }
            catch (Exception ex)
            {
                System.Diagnostics.Debug.WriteLine(ex.Message);
            }
        }
        #endregion

    }
}
