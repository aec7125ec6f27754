/*
 * Splash window that shows the version string and closes itself 1.5 seconds after it loads, driven
 * by a one-shot timer.
 */
using System;
using System.Windows.Forms;

namespace CountDownPC
{
    /// <summary>
    /// 起動画面。製品名を表示し、少し後に自分で閉じる。
    /// </summary>
    public class frm000_Startup : System.Windows.Forms.Form
    {
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Label lblTitle;
        private System.Windows.Forms.Timer timerClose;

        /// <summary>
        /// components owns timerClose, which was created with it, so disposing the form also
        /// disposes the timer.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows フォーム デザイナで生成されたコード
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.lblTitle = new System.Windows.Forms.Label();
            this.timerClose = new System.Windows.Forms.Timer(this.components);
            this.SuspendLayout();
            // 
            // lblTitle
            // 
            this.lblTitle.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblTitle.Font = new System.Drawing.Font("HG丸ｺﾞｼｯｸM-PRO", 20.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblTitle.Location = new System.Drawing.Point(0, 0);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Size = new System.Drawing.Size(420, 150);
            this.lblTitle.TabIndex = 0;
            this.lblTitle.Text = "CountDown PC";
            this.lblTitle.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // timerClose
            // 
            this.timerClose.Interval = 1500;
            this.timerClose.Tick += new System.EventHandler(this.timerClose_Tick);
            // 
            // frm000_Startup
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(420, 150);
            this.Controls.Add(this.lblTitle);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frm000_Startup";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "CountDown PC - [起動中]";
            this.Load += new System.EventHandler(this.frm000_Startup_Load);
            this.ResumeLayout(false);
        }
        #endregion

        public frm000_Startup()
        {
            InitializeComponent();
        }

        #region フォーム LOAD
        private void frm000_Startup_Load(object sender, EventArgs e)
        {
            lblTitle.Text = clsCommon.gVersion_String;
            // Starting here makes the 1500 ms count from load rather than from construction.
            timerClose.Start();
        }
        #endregion

        #region 自動で閉じる
        private void timerClose_Tick(object sender, EventArgs e)
        {
            // Stopping first keeps the timer from ticking again while the form closes.
            timerClose.Stop();
            Close();
        }
        #endregion
    }
}
