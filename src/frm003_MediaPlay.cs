/*
 * Small window that plays clsCommon.gSOUND_FILE_PATH once when shown and then closes itself,
 * blocking the UI thread for the length of the sound.
 */
using System;
using System.Media;
using System.Windows.Forms;

namespace CountDownPC
{
    /// <summary>
    /// 音声再生画面。clsCommon.gSOUND_FILE_PATH を一度再生して自分で閉じる。
    /// </summary>
    public class frm003_MediaPlay : System.Windows.Forms.Form
    {
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Label lblMsg;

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
            this.lblMsg = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // lblMsg
            // 
            this.lblMsg.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblMsg.Font = new System.Drawing.Font("HG丸ｺﾞｼｯｸM-PRO", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblMsg.Location = new System.Drawing.Point(0, 0);
            this.lblMsg.Name = "lblMsg";
            this.lblMsg.Size = new System.Drawing.Size(300, 80);
            this.lblMsg.TabIndex = 0;
            this.lblMsg.Text = "音声再生中...";
            this.lblMsg.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // frm003_MediaPlay
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(300, 80);
            this.Controls.Add(this.lblMsg);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frm003_MediaPlay";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "CountDown PC - [音声再生]";
            this.Shown += new System.EventHandler(this.frm003_MediaPlay_Shown);
            this.ResumeLayout(false);
        }
        #endregion

        public frm003_MediaPlay()
        {
            InitializeComponent();
        }

        #region 再生
        /// <summary>
        /// 一度だけ再生して閉じる。ファイルが無い・再生できない時もそのまま閉じる。
        /// </summary>
        private void frm003_MediaPlay_Shown(object sender, EventArgs e)
        {
            // Lets the label paint before PlaySync blocks the message loop.
            System.Windows.Forms.Application.DoEvents();
            try
            {
                using (SoundPlayer aPlayer = new SoundPlayer(clsCommon.gSOUND_FILE_PATH))
                {
                    // PlaySync returns only when playback ends, so Close runs after the whole
                    // sound and the window does not respond meanwhile.
                    aPlayer.PlaySync();
                }
            }
            catch (Exception ex)
            {
                // The error text goes only to debug output; the user sees no message.
                System.Diagnostics.Debug.WriteLine(ex.Message);
            }
            Close();
        }
        #endregion
    }
}
