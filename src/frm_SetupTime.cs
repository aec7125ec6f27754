/*
 * Dialog for the clock correction: it shows TIME_DT converted from milliseconds to seconds, stores
 * the entered seconds back as milliseconds on 設定, and places itself near the lower right of
 * DEF_SCREEN_SIZE.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace CountDownPC
{
    /// <summary>
    /// 時刻調整設定。時計の補正値 TIME_DT（GISA_TIME = 現在時刻 + TIME_DT ミリ秒）を秒で設定する。
    /// </summary>
    public class frm_SetupTime : System.Windows.Forms.Form
    {
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.NumericUpDown numAdjustSec;
        private System.Windows.Forms.Button btnSet;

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
            this.label1 = new System.Windows.Forms.Label();
            this.numAdjustSec = new System.Windows.Forms.NumericUpDown();
            this.btnSet = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.numAdjustSec)).BeginInit();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("HG丸ｺﾞｼｯｸM-PRO", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label1.Location = new System.Drawing.Point(12, 20);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(112, 16);
            this.label1.TabIndex = 0;
            this.label1.Text = "時刻補正（秒） :";
            // 
            // numAdjustSec
            // 
            this.numAdjustSec.Location = new System.Drawing.Point(150, 18);
            this.numAdjustSec.Maximum = new decimal(new int[] { 86400, 0, 0, 0 });
            this.numAdjustSec.Minimum = new decimal(new int[] { 86400, 0, 0, -2147483648 });
            this.numAdjustSec.Name = "numAdjustSec";
            this.numAdjustSec.Size = new System.Drawing.Size(100, 19);
            this.numAdjustSec.TabIndex = 1;
            // 
            // btnSet
            // 
            this.btnSet.Font = new System.Drawing.Font("HG丸ｺﾞｼｯｸM-PRO", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.btnSet.Location = new System.Drawing.Point(166, 56);
            this.btnSet.Name = "btnSet";
            this.btnSet.Size = new System.Drawing.Size(84, 29);
            this.btnSet.TabIndex = 2;
            this.btnSet.Text = "設 定";
            this.btnSet.UseVisualStyleBackColor = true;
            this.btnSet.Click += new System.EventHandler(this.btnSet_Click);
            // 
            // frm_SetupTime
            // 
            this.AcceptButton = this.btnSet;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(264, 96);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.numAdjustSec);
            this.Controls.Add(this.btnSet);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Name = "frm_SetupTime";
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "CountDown PC - [時刻調整設定]";
            this.Load += new System.EventHandler(this.frm_SetupTime_Load);
            ((System.ComponentModel.ISupportInitialize)(this.numAdjustSec)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion

        public frm_SetupTime()
        {
            InitializeComponent();
            // Hooked in the constructor so the handler runs on every close of this form.
            this.FormClosing += new FormClosingEventHandler(Form_FormClosing);
        }

        #region フォーム LOAD
        /// <summary>
        /// 今の補正値を表示し、メイン画面の大きさ（DEF_SCREEN_SIZE）の右下に収まる位置に置く。
        /// </summary>
        private void frm_SetupTime_Load(object sender, EventArgs e)
        {
            TopMost = true;
            // 2500 ms becomes a Value of 2.5. The control accepts only -86400 to 86400, so a
            // TIME_DT beyond one day either way makes this setter throw.
            numAdjustSec.Value = (decimal)(clsCommon.TIME_DT / 1000.0);
            // StartPosition is Manual, so this Location is used. A 1920x1080 size and a 280x130
            // window put the form at (1600, 910), and a 0x0 size clamps it to (0, 0).
            this.Location = new Point(Math.Max(0, clsCommon.DEF_SCREEN_SIZE.Width - this.Width - 40),
                                      Math.Max(0, clsCommon.DEF_SCREEN_SIZE.Height - this.Height - 40));
        }

        /// <summary>
        /// 利用者が閉じたら、メイン画面を時計からカウントダウン表示にする。
        /// </summary>
        private void Form_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (e.CloseReason == CloseReason.UserClosing)
            {
                // Application exit or Windows shutdown give other close reasons and leave
                // SCREEN_FLAG unchanged.
                clsCommon.SCREEN_FLAG = 1;
            }
        }
        #endregion

        #region [設定ボタンクリック]
        private void btnSet_Click(object sender, EventArgs e)
        {
            // For example, -3 seconds becomes -3000.0 ms.
            clsCommon.TIME_DT = (double)numAdjustSec.Value * 1000.0;
            TopMost = false;
            Close();
        }
        #endregion
    }
}
