/*
 * Runs the Windows Forms message loop with frm001_Main as the main form until it closes.
 */
using System;
using System.Windows.Forms;

namespace CountDownPC
{
    static class Program
    {
        /// <summary>
        /// アプリケーションのメイン エントリ ポイントです。
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.Run(new frm001_Main());
        }
    }
}
