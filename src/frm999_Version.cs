/*
 * Version dialog that shows clsCommon.gVersion_String. btnOK carries DialogResult.OK and is the
 * AcceptButton, so Enter or a click closes the dialog when it is shown modally.
 */
using System;
using System.Windows.Forms;

namespace CountDownPC
{
    /// <summary>
    /// バージョン情報
    /// </summary>
    public class frm999_Version : System.Windows.Forms.Form
    {
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Label lblVersion;
        private System.Windows.Forms.Button btnOK;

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
            this.lblVersion = new System.Windows.Forms.Label();
            this.btnOK = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lblVersion
            // 
            this.lblVersion.Font = new System.Drawing.Font("HG丸ｺﾞｼｯｸM-PRO", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblVersion.Location = new System.Drawing.Point(12, 20);
            this.lblVersion.Name = "lblVersion";
            this.lblVersion.Size = new System.Drawing.Size(336, 40);
            this.lblVersion.TabIndex = 0;
            this.lblVersion.Text = "CountDown PC";
            this.lblVersion.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // btnOK
            // 
            this.btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnOK.Location = new System.Drawing.Point(138, 72);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(84, 29);
            this.btnOK.TabIndex = 1;
            this.btnOK.Text = "OK";
            this.btnOK.UseVisualStyleBackColor = true;
            // 
            // frm999_Version
            // 
            this.AcceptButton = this.btnOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(360, 113);
            this.Controls.Add(this.lblVersion);
            this.Controls.Add(this.btnOK);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frm999_Version";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "CountDown PC - [バージョン情報]";
            this.Load += new System.EventHandler(this.frm999_Version_Load);
            this.ResumeLayout(false);
        }
        #endregion

        public frm999_Version()
        {
            InitializeComponent();
        }

        #region フォーム LOAD
        private void frm999_Version_Load(object sender, EventArgs e)
        {
            // Raised above other windows so the dialog is not hidden behind them.
            TopMost = true;
            // Replaces the designer placeholder text.
            lblVersion.Text = clsCommon.gVersion_String;
        }
        #endregion
    }
}
