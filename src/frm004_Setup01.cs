/*
 * Settings dialog that copies the countdown and sound fields of clsCommon into its controls on
 * load and writes them back only from btnQuit_Click. The キャンセル button and the window's close box
 * leave clsCommon as it was, and nothing here saves to disk.
 */
using System;
using System.Windows.Forms;

namespace CountDownPC
{
    /// <summary>
    /// 環境設定。カウントダウンと音声の設定値を編集する。
    /// </summary>
    public class frm004_Setup01 : System.Windows.Forms.Form
    {
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.NumericUpDown numStartSec;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.NumericUpDown numSubStartSec;
        private System.Windows.Forms.CheckBox chkViewOnOff;
        private System.Windows.Forms.CheckBox chkVoicePlay;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.NumericUpDown numVolume;
        private System.Windows.Forms.CheckBox chkMute;
        private System.Windows.Forms.Button button9;
        private System.Windows.Forms.Button btnQuit;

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
            this.numStartSec = new System.Windows.Forms.NumericUpDown();
            this.label2 = new System.Windows.Forms.Label();
            this.numSubStartSec = new System.Windows.Forms.NumericUpDown();
            this.chkViewOnOff = new System.Windows.Forms.CheckBox();
            this.chkVoicePlay = new System.Windows.Forms.CheckBox();
            this.label3 = new System.Windows.Forms.Label();
            this.numVolume = new System.Windows.Forms.NumericUpDown();
            this.chkMute = new System.Windows.Forms.CheckBox();
            this.button9 = new System.Windows.Forms.Button();
            this.btnQuit = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.numStartSec)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numSubStartSec)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numVolume)).BeginInit();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 18);
            this.label1.Name = "label1";
            this.label1.TabIndex = 0;
            this.label1.Text = "カウントダウン秒表示開始（秒） :";
            // 
            // numStartSec
            // 
            this.numStartSec.Location = new System.Drawing.Point(220, 14);
            this.numStartSec.Maximum = new decimal(new int[] { 59, 0, 0, 0 });
            this.numStartSec.Name = "numStartSec";
            this.numStartSec.Size = new System.Drawing.Size(60, 19);
            this.numStartSec.TabIndex = 1;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(12, 48);
            this.label2.Name = "label2";
            this.label2.TabIndex = 2;
            this.label2.Text = "音声カウント秒表示開始（秒） :";
            // 
            // numSubStartSec
            // 
            this.numSubStartSec.Location = new System.Drawing.Point(220, 44);
            this.numSubStartSec.Maximum = new decimal(new int[] { 59, 0, 0, 0 });
            this.numSubStartSec.Name = "numSubStartSec";
            this.numSubStartSec.Size = new System.Drawing.Size(60, 19);
            this.numSubStartSec.TabIndex = 3;
            // 
            // chkViewOnOff
            // 
            this.chkViewOnOff.AutoSize = true;
            this.chkViewOnOff.Location = new System.Drawing.Point(14, 76);
            this.chkViewOnOff.Name = "chkViewOnOff";
            this.chkViewOnOff.TabIndex = 4;
            this.chkViewOnOff.Text = "カウントダウンを表示する";
            this.chkViewOnOff.UseVisualStyleBackColor = true;
            // 
            // chkVoicePlay
            // 
            this.chkVoicePlay.AutoSize = true;
            this.chkVoicePlay.Location = new System.Drawing.Point(14, 102);
            this.chkVoicePlay.Name = "chkVoicePlay";
            this.chkVoicePlay.TabIndex = 5;
            this.chkVoicePlay.Text = "音声を再生する";
            this.chkVoicePlay.UseVisualStyleBackColor = true;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(12, 134);
            this.label3.Name = "label3";
            this.label3.TabIndex = 6;
            this.label3.Text = "音量（0～100） :";
            // 
            // numVolume
            // 
            this.numVolume.Location = new System.Drawing.Point(220, 130);
            this.numVolume.Name = "numVolume";
            this.numVolume.Size = new System.Drawing.Size(60, 19);
            this.numVolume.TabIndex = 7;
            // 
            // chkMute
            // 
            this.chkMute.AutoSize = true;
            this.chkMute.Location = new System.Drawing.Point(14, 160);
            this.chkMute.Name = "chkMute";
            this.chkMute.TabIndex = 8;
            this.chkMute.Text = "消音";
            this.chkMute.UseVisualStyleBackColor = true;
            // 
            // button9
            // 
            this.button9.Location = new System.Drawing.Point(104, 192);
            this.button9.Name = "button9";
            this.button9.Size = new System.Drawing.Size(84, 29);
            this.button9.TabIndex = 10;
            this.button9.Text = "キャンセル";
            this.button9.UseVisualStyleBackColor = true;
            this.button9.Click += new System.EventHandler(this.button9_Click);
            // 
            // btnQuit
            // 
            this.btnQuit.Location = new System.Drawing.Point(196, 192);
            this.btnQuit.Name = "btnQuit";
            this.btnQuit.Size = new System.Drawing.Size(84, 29);
            this.btnQuit.TabIndex = 9;
            this.btnQuit.Text = "設 定";
            this.btnQuit.UseVisualStyleBackColor = true;
            this.btnQuit.Click += new System.EventHandler(this.btnQuit_Click);
            // 
            // frm004_Setup01
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(292, 233);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.numStartSec);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.numSubStartSec);
            this.Controls.Add(this.chkViewOnOff);
            this.Controls.Add(this.chkVoicePlay);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.numVolume);
            this.Controls.Add(this.chkMute);
            this.Controls.Add(this.button9);
            this.Controls.Add(this.btnQuit);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frm004_Setup01";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "CountDown PC - [環境設定]";
            this.Load += new System.EventHandler(this.frm004_Setup01_Load);
            ((System.ComponentModel.ISupportInitialize)(this.numStartSec)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numSubStartSec)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numVolume)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion

        public frm004_Setup01()
        {
            InitializeComponent();
        }

        #region フォーム LOAD
        private void frm004_Setup01_Load(object sender, EventArgs e)
        {
            // Keeps the dialog above other windows while open; both buttons reset it before
            // closing.
            TopMost = true;
            // NumericUpDown.Value throws if the value is outside its range, so COUNTDOWN_START_SEC
            // and COUNTDOWN_SUBSTART_SEC must be 0 to 59 and gSOUND_Volume 0 to 100, or loading
            // fails.
            numStartSec.Value = clsCommon.COUNTDOWN_START_SEC;
            numSubStartSec.Value = clsCommon.COUNTDOWN_SUBSTART_SEC;
            chkViewOnOff.Checked = (clsCommon.COUNTDOWN_VIEW_ONOFF != 0);
            chkVoicePlay.Checked = (clsCommon.COUNTDOWN_VOICE_PLAY_ONOFF != 0);
            numVolume.Value = clsCommon.gSOUND_Volume;
            chkMute.Checked = clsCommon.gSOUND_VolumeMute;
        }
        #endregion

        #region [設定ボタンクリック]
        /// <summary>
        /// Bound to the 設定 button.
        /// </summary>
        private void btnQuit_Click(object sender, EventArgs e)
        {
            clsCommon.COUNTDOWN_START_SEC = (int)numStartSec.Value;
            clsCommon.COUNTDOWN_SUBSTART_SEC = (int)numSubStartSec.Value;
            // Booleans become 1 or 0, so a stored value such as 2 comes back as 1 after saving.
            clsCommon.COUNTDOWN_VIEW_ONOFF = chkViewOnOff.Checked ? 1 : 0;
            clsCommon.COUNTDOWN_VOICE_PLAY_ONOFF = chkVoicePlay.Checked ? 1 : 0;
            clsCommon.gSOUND_Volume = (int)numVolume.Value;
            clsCommon.gSOUND_VolumeMute = chkMute.Checked;
            TopMost = false;
            Close();
        }
        #endregion

        #region [Cancelボタンクリック]
        /// <summary>
        /// Bound to the キャンセル button; edits stay only in the controls and are dropped with the
        /// form.
        /// </summary>
        private void button9_Click(object sender, EventArgs e)
        {
            TopMost = false;
            Close();
        }
        #endregion
    }
}
