using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using CountDownPC;
using Xunit;

// The program's state lives in clsCommon's static fields, so the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace CountDownPC.Tests
{
    static class TestSupport
    {
        const BindingFlags Any = BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Static;

        public static object Call(object target, string name, params object[] args)
        {
            Type type = target as Type ?? target.GetType();
            return type.GetMethod(name, Any).Invoke(target is Type ? null : target, args);
        }

        public static T Field<T>(object target, string name)
        {
            Type type = target as Type ?? target.GetType();
            return (T)type.GetField(name, Any).GetValue(target is Type ? null : target);
        }

        /// <summary>Sets TIME_DT so that the clock (GISA_TIME) stands at the given time today, half a second into it.</summary>
        public static void ClockAt(string time)
        {
            ClockAt(DateTime.Today + TimeSpan.Parse(time));
        }

        public static void ClockAt(DateTime at)
        {
            clsCommon.TIME_DT = (at.AddMilliseconds(500) - DateTime.Now).TotalMilliseconds;
        }

        /// <summary>Fills the schedule tables and makes row 0 the current one.</summary>
        public static void SetTable(string openTime, string openMsg, params string[] rows)
        {
            clsCommon.COUNTS_MaxCnt = rows.Length;
            clsCommon.TABLE_COUNTDOWN_TIME = new string[rows.Length];
            clsCommon.TABLE_VOICE_TIME = new string[rows.Length];
            clsCommon.TABLE_VOICE_FILE = new string[rows.Length];
            clsCommon.TABLE_VOICE_MSG = new string[rows.Length];
            for (int i = 0; i < rows.Length; i++)
            {
                string[] f = rows[i].Split(',');
                clsCommon.TABLE_COUNTDOWN_TIME[i] = f[0];
                clsCommon.TABLE_VOICE_TIME[i] = f[1];
                clsCommon.TABLE_VOICE_FILE[i] = f[2];
                clsCommon.TABLE_VOICE_MSG[i] = f[3];
            }
            clsCommon.COUNTDOWN_OPEN_TIME = openTime;
            clsCommon.COUNTDOWN_OPEN_MSG = openMsg;
            clsCommon.COUNTDOWN_QUIT_TIME = "";
            CurrentRow(0);
        }

        public static void CurrentRow(int idx)
        {
            clsCommon.COUNTS_Idx = idx;
            clsCommon.COUNTDOWN_SET_TIME = clsCommon.TABLE_COUNTDOWN_TIME[idx];
            clsCommon.COUNTDOWN_VOICE_TIME = clsCommon.TABLE_VOICE_TIME[idx];
            clsCommon.COUNTDOWN_VOICE_FILE = clsCommon.TABLE_VOICE_FILE[idx];
            clsCommon.COUNTDOWN_VOICE_MSG = clsCommon.TABLE_VOICE_MSG[idx];
        }

        /// <summary>The start row: the first row still ahead today (row 0 when none is); a marker row hands on to the next, if there is one.</summary>
        public static int ExpectedStartRow()
        {
            int idx = Array.FindIndex(clsCommon.TABLE_COUNTDOWN_TIME, 0, clsCommon.COUNTS_MaxCnt, t => DateTime.Today + TimeSpan.Parse(t) > DateTime.Now);
            if (idx < 0) idx = 0;
            return clsCommon.TABLE_VOICE_TIME[idx] == "" && clsCommon.TABLE_VOICE_FILE[idx] == "" && idx + 1 < clsCommon.COUNTS_MaxCnt ? idx + 1 : idx;
        }

        /// <summary>
        /// Runs the action and answers the dialogs that it opens: a file dialog opens <paramref name="file"/>,
        /// a message box is closed. Returns the message boxes' captions.
        /// </summary>
        public static List<string> Answering(string file, Action action)
        {
            const BindingFlags Private = BindingFlags.NonPublic | BindingFlags.Instance;
            var captions = new List<string>();
            var timer = new System.Windows.Forms.Timer { Interval = 100 };
            timer.Tick += delegate
            {
                foreach (Form form in Application.OpenForms.Cast<Form>().Where(f => f.Visible).ToArray())
                {
                    if (form.GetType().Name == "MessageBoxForm")
                    {
                        captions.Add(form.Text);
                        form.Close();
                    }
                    else if (form.GetType().Name == "DialogForm")   // Mono's file dialog
                    {
                        object dialog = form.GetType().GetField("owner", Private).GetValue(form);
                        ((ComboBox)typeof(FileDialog).GetField("fileNameComboBox", Private).GetValue(dialog)).Text = file;
                        ((Button)typeof(FileDialog).GetField("openSaveButton", Private).GetValue(dialog)).PerformClick();
                    }
                }
            };
            timer.Start();
            try
            {
                action();
            }
            finally
            {
                timer.Dispose();
            }
            return captions;
        }

        /// <summary>Writes a schedule file in Shift_JIS, as the program reads and writes it.</summary>
        public static string WriteCsv(params string[] lines)
        {
            string path = Path.Combine(Path.GetTempPath(), "countdown_" + Guid.NewGuid().ToString("N") + ".csv");
            File.WriteAllLines(path, lines, Encoding.GetEncoding("shift_jis"));
            return path;
        }

        public static void JapaneseCulture()
        {
            Thread.CurrentThread.CurrentCulture = new CultureInfo("ja-JP");
        }
    }
}
