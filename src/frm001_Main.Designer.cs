namespace CountDownPC
{
    partial class frm001_Main
    {
        /// <summary>
        /// 必要なデザイナ変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースを破棄する場合は true を指定し、その他の場合は false を指定します。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows フォーム デザイナで生成されたコード

        /// <summary>
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frm001_Main));
            this.picMaster = new System.Windows.Forms.PictureBox();
            this.pnlMAster = new System.Windows.Forms.Panel();
            this.pnlDateTime = new System.Windows.Forms.Panel();
            this.pnlDateDay = new System.Windows.Forms.Panel();
            this.picDateDay = new System.Windows.Forms.PictureBox();
            this.pnlVoice = new System.Windows.Forms.Panel();
            this.pnlVoiceSub2 = new System.Windows.Forms.Panel();
            this.picVoice2 = new System.Windows.Forms.PictureBox();
            this.pnlVoiceSub1 = new System.Windows.Forms.Panel();
            this.picVoice1 = new System.Windows.Forms.PictureBox();
            this.contextMenuA = new System.Windows.Forms.ContextMenu();
            this.menuItemSetupTime = new System.Windows.Forms.MenuItem();
            this.menuItemSetUp = new System.Windows.Forms.MenuItem();
            this.menuItemSetUp01 = new System.Windows.Forms.MenuItem();
            this.menuItemSetUp02 = new System.Windows.Forms.MenuItem();
            this.menuItemVersion = new System.Windows.Forms.MenuItem();
            this.menuItem2 = new System.Windows.Forms.MenuItem();
            this.menuItemQuit = new System.Windows.Forms.MenuItem();
            ((System.ComponentModel.ISupportInitialize)(this.picMaster)).BeginInit();
            this.pnlMAster.SuspendLayout();
            this.pnlDateTime.SuspendLayout();
            this.pnlDateDay.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picDateDay)).BeginInit();
            this.pnlVoice.SuspendLayout();
            this.pnlVoiceSub2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picVoice2)).BeginInit();
            this.pnlVoiceSub1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picVoice1)).BeginInit();
            this.SuspendLayout();
            // 
            // picMaster
            // 
            this.picMaster.BackColor = System.Drawing.Color.White;
            this.picMaster.Dock = System.Windows.Forms.DockStyle.Fill;
            this.picMaster.Location = new System.Drawing.Point(0, 0);
            this.picMaster.Name = "picMaster";
            this.picMaster.Size = new System.Drawing.Size(988, 405);
            this.picMaster.TabIndex = 1;
            this.picMaster.TabStop = false;
            // 
            // pnlMAster
            // 
            this.pnlMAster.BackColor = System.Drawing.Color.White;
            this.pnlMAster.Controls.Add(this.picMaster);
            this.pnlMAster.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlMAster.Location = new System.Drawing.Point(0, 64);
            this.pnlMAster.Name = "pnlMAster";
            this.pnlMAster.Size = new System.Drawing.Size(988, 405);
            this.pnlMAster.TabIndex = 2;
            // 
            // pnlDateTime
            // 
            this.pnlDateTime.BackColor = System.Drawing.Color.White;
            this.pnlDateTime.Controls.Add(this.pnlDateDay);
            this.pnlDateTime.Controls.Add(this.pnlVoice);
            this.pnlDateTime.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlDateTime.Location = new System.Drawing.Point(0, 0);
            this.pnlDateTime.Name = "pnlDateTime";
            this.pnlDateTime.Size = new System.Drawing.Size(988, 64);
            this.pnlDateTime.TabIndex = 3;
            // 
            // pnlDateDay
            // 
            this.pnlDateDay.Controls.Add(this.picDateDay);
            this.pnlDateDay.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlDateDay.Location = new System.Drawing.Point(0, 0);
            this.pnlDateDay.Name = "pnlDateDay";
            this.pnlDateDay.Size = new System.Drawing.Size(863, 64);
            this.pnlDateDay.TabIndex = 7;
            // 
            // picDateDay
            // 
            this.picDateDay.BackColor = System.Drawing.Color.White;
            this.picDateDay.Dock = System.Windows.Forms.DockStyle.Fill;
            this.picDateDay.Location = new System.Drawing.Point(0, 0);
            this.picDateDay.MinimumSize = new System.Drawing.Size(10, 10);
            this.picDateDay.Name = "picDateDay";
            this.picDateDay.Size = new System.Drawing.Size(863, 64);
            this.picDateDay.TabIndex = 5;
            this.picDateDay.TabStop = false;
            // 
            // pnlVoice
            // 
            this.pnlVoice.BackColor = System.Drawing.Color.White;
            this.pnlVoice.Controls.Add(this.pnlVoiceSub2);
            this.pnlVoice.Controls.Add(this.pnlVoiceSub1);
            this.pnlVoice.Dock = System.Windows.Forms.DockStyle.Right;
            this.pnlVoice.Location = new System.Drawing.Point(863, 0);
            this.pnlVoice.Name = "pnlVoice";
            this.pnlVoice.Size = new System.Drawing.Size(125, 64);
            this.pnlVoice.TabIndex = 4;
            this.pnlVoice.Visible = false;
            // 
            // pnlVoiceSub2
            // 
            this.pnlVoiceSub2.Controls.Add(this.picVoice2);
            this.pnlVoiceSub2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlVoiceSub2.Location = new System.Drawing.Point(0, 24);
            this.pnlVoiceSub2.Name = "pnlVoiceSub2";
            this.pnlVoiceSub2.Size = new System.Drawing.Size(125, 40);
            this.pnlVoiceSub2.TabIndex = 9;
            // 
            // picVoice2
            // 
            this.picVoice2.BackColor = System.Drawing.Color.White;
            this.picVoice2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.picVoice2.Location = new System.Drawing.Point(0, 0);
            this.picVoice2.MinimumSize = new System.Drawing.Size(10, 10);
            this.picVoice2.Name = "picVoice2";
            this.picVoice2.Size = new System.Drawing.Size(125, 40);
            this.picVoice2.TabIndex = 7;
            this.picVoice2.TabStop = false;
            // 
            // pnlVoiceSub1
            // 
            this.pnlVoiceSub1.Controls.Add(this.picVoice1);
            this.pnlVoiceSub1.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlVoiceSub1.Location = new System.Drawing.Point(0, 0);
            this.pnlVoiceSub1.Name = "pnlVoiceSub1";
            this.pnlVoiceSub1.Size = new System.Drawing.Size(125, 24);
            this.pnlVoiceSub1.TabIndex = 8;
            // 
            // picVoice1
            // 
            this.picVoice1.BackColor = System.Drawing.Color.White;
            this.picVoice1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.picVoice1.Location = new System.Drawing.Point(0, 0);
            this.picVoice1.MinimumSize = new System.Drawing.Size(10, 10);
            this.picVoice1.Name = "picVoice1";
            this.picVoice1.Size = new System.Drawing.Size(125, 24);
            this.picVoice1.TabIndex = 6;
            this.picVoice1.TabStop = false;
            // 
            // contextMenuA
            // 
            this.contextMenuA.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.menuItemSetupTime,
            this.menuItemSetUp,
            this.menuItemVersion,
            this.menuItem2,
            this.menuItemQuit});
            // 
            // menuItemSetupTime
            // 
            this.menuItemSetupTime.Index = 0;
            this.menuItemSetupTime.Text = "時刻調整設定";
            this.menuItemSetupTime.Click += new System.EventHandler(this.menuItemSetupTime_Click);
            // 
            // menuItemSetUp
            // 
            this.menuItemSetUp.Index = 1;
            this.menuItemSetUp.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.menuItemSetUp01,
            this.menuItemSetUp02});
            this.menuItemSetUp.Text = "設定";
            // 
            // menuItemSetUp01
            // 
            this.menuItemSetUp01.Index = 0;
            this.menuItemSetUp01.Text = "環境設定";
            this.menuItemSetUp01.Click += new System.EventHandler(this.menuItemSetUp01_Click);
            // 
            // menuItemSetUp02
            // 
            this.menuItemSetUp02.Index = 1;
            this.menuItemSetUp02.Text = "スケジュール設定";
            this.menuItemSetUp02.Click += new System.EventHandler(this.menuItemSetUp02_Click);
            // 
            // menuItemVersion
            // 
            this.menuItemVersion.Index = 2;
            this.menuItemVersion.Text = "バージョン情報";
            this.menuItemVersion.Click += new System.EventHandler(this.menuItemVersion_Click);
            // 
            // menuItem2
            // 
            this.menuItem2.Index = 3;
            this.menuItem2.Text = "-";
            // 
            // menuItemQuit
            // 
            this.menuItemQuit.Index = 4;
            this.menuItemQuit.Text = "終了";
            this.menuItemQuit.Click += new System.EventHandler(this.menuItemQuit_Click);
            // 
            // frm001_Main
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(988, 469);
            this.Controls.Add(this.pnlMAster);
            this.Controls.Add(this.pnlDateTime);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MinimumSize = new System.Drawing.Size(994, 497);
            this.Name = "frm001_Main";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "CountDown PC ";
            this.Load += new System.EventHandler(this.Form1_Load);
            ((System.ComponentModel.ISupportInitialize)(this.picMaster)).EndInit();
            this.pnlMAster.ResumeLayout(false);
            this.pnlDateTime.ResumeLayout(false);
            this.pnlDateDay.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.picDateDay)).EndInit();
            this.pnlVoice.ResumeLayout(false);
            this.pnlVoiceSub2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.picVoice2)).EndInit();
            this.pnlVoiceSub1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.picVoice1)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.PictureBox picMaster;
        private System.Windows.Forms.Panel pnlMAster;
        private System.Windows.Forms.Panel pnlDateTime;
        private System.Windows.Forms.Panel pnlVoice;
        private System.Windows.Forms.PictureBox picDateDay;
        private System.Windows.Forms.PictureBox picVoice1;
        private System.Windows.Forms.PictureBox picVoice2;
        private System.Windows.Forms.Panel pnlVoiceSub2;
        private System.Windows.Forms.Panel pnlVoiceSub1;
        private System.Windows.Forms.Panel pnlDateDay;
        #region ContextMenu
        private System.Windows.Forms.ContextMenu contextMenuA;
        private System.Windows.Forms.MenuItem menuItemSetupTime;
        private System.Windows.Forms.MenuItem menuItemSetUp;
        private System.Windows.Forms.MenuItem menuItemSetUp01;
        private System.Windows.Forms.MenuItem menuItemSetUp02;
        private System.Windows.Forms.MenuItem menuItemVersion;
        private System.Windows.Forms.MenuItem menuItem2;
        private System.Windows.Forms.MenuItem menuItemQuit;
        #endregion
    }
}
