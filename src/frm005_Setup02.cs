/*
 * Edits the countdown schedule, a list of rows that each hold a set time, a voice start time, a
 * voice file name and a display text, plus one final countdown time. Load fills the grid from the
 * shared clsCommon tables. Clicking a row copies it into the edit fields, and the Change, Add and
 * Delete buttons edit the grid, with Change and Add re-sorting it afterwards. The Load and Save
 * buttons move the grid to and from a comma-separated file whose first line holds the final time.
 * The Set button copies the grid back into the shared tables, chooses the current countdown row
 * from the time of day, writes Parameters\TIME_TABLE.CSV and closes the form; state passes between
 * these steps through clsCommon static fields and the static wIdxRow.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using Microsoft.VisualBasic.PowerPacks;

namespace CountDownPC
{
    public class frm005_Setup02 : Form
    {
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// Four text columns in the order set time, voice start time, voice file name, display
        /// text; every method addresses cells by these indexes 0 to 3, so reordering the columns
        /// changes what each method reads and writes.
        /// </summary>
        private System.Windows.Forms.DataGridView grid;
        private System.Windows.Forms.GroupBox grpSetup1;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.DateTimePicker numOpenTime;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.Label label2;
        /// <summary>
        /// Time pickers for the edited row; Change and Add format their values as HH:mm:ss strings
        /// for columns 0 and 1.
        /// </summary>
        private System.Windows.Forms.DateTimePicker numSetTime;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column1;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column2;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column3;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column4;
        private System.Windows.Forms.Button button3;
        private System.Windows.Forms.Button button2;
        private System.Windows.Forms.Button button1;
        private System.Windows.Forms.TextBox txtMsgStr;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.TextBox txtVoiceFileName;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.DateTimePicker numVoiceTime;
        private Microsoft.VisualBasic.PowerPacks.ShapeContainer shapeContainer1;
        private Microsoft.VisualBasic.PowerPacks.LineShape lineShape1;
        private System.Windows.Forms.Button button9;
        private System.Windows.Forms.Button btnQuit;
        private System.Windows.Forms.Button button4;
        private System.Windows.Forms.Button button6;
        private System.Windows.Forms.Button button5;
        private Microsoft.VisualBasic.PowerPacks.LineShape lineShape2;
        /// <summary>
        /// Fills the display text with QUIT; see button7_Click.
        /// </summary>
        private System.Windows.Forms.Button button7;
        /// <summary>
        /// Shows the name that clsCommon.Get_File_Name returns for clsCommon.DEF_DATA_FILE, set on
        /// Load and after a file is read.
        /// </summary>
        private System.Windows.Forms.Label lblFileName;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the controls with layout suspended and the grid inside BeginInit/EndInit, so the
        /// many property changes are applied at once when layout resumes at the end.
        /// </summary>
        private void InitializeComponent()
        {
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            this.grpSetup1 = new System.Windows.Forms.GroupBox();
            this.grid = new System.Windows.Forms.DataGridView();
            this.Column1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column4 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.label1 = new System.Windows.Forms.Label();
            this.numOpenTime = new System.Windows.Forms.DateTimePicker();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.button7 = new System.Windows.Forms.Button();
            this.button6 = new System.Windows.Forms.Button();
            this.button5 = new System.Windows.Forms.Button();
            this.button4 = new System.Windows.Forms.Button();
            this.button3 = new System.Windows.Forms.Button();
            this.button2 = new System.Windows.Forms.Button();
            this.button1 = new System.Windows.Forms.Button();
            this.txtMsgStr = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.txtVoiceFileName = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.numVoiceTime = new System.Windows.Forms.DateTimePicker();
            this.label2 = new System.Windows.Forms.Label();
            this.numSetTime = new System.Windows.Forms.DateTimePicker();
            this.shapeContainer1 = new Microsoft.VisualBasic.PowerPacks.ShapeContainer();
            this.lineShape2 = new Microsoft.VisualBasic.PowerPacks.LineShape();
            this.lineShape1 = new Microsoft.VisualBasic.PowerPacks.LineShape();
            this.button9 = new System.Windows.Forms.Button();
            this.btnQuit = new System.Windows.Forms.Button();
            this.lblFileName = new System.Windows.Forms.Label();
            this.grpSetup1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grid)).BeginInit();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.SuspendLayout();
            // 
            // grpSetup1
            // 
            this.grpSetup1.Controls.Add(this.grid);
            this.grpSetup1.Location = new System.Drawing.Point(5, 78);
            this.grpSetup1.Name = "grpSetup1";
            this.grpSetup1.Size = new System.Drawing.Size(560, 257);
            this.grpSetup1.TabIndex = 2;
            this.grpSetup1.TabStop = false;
            this.grpSetup1.Text = "スケジュール設定";
            // 
            // grid
            // 
            this.grid.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.grid.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.grid.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Column1,
            this.Column2,
            this.Column3,
            this.Column4});
            this.grid.Location = new System.Drawing.Point(6, 18);
            this.grid.Name = "grid";
            this.grid.RowHeadersVisible = false;
            this.grid.RowTemplate.Height = 21;
            this.grid.Size = new System.Drawing.Size(548, 233);
            this.grid.TabIndex = 1;
            // 
            // Column1
            // 
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.Column1.DefaultCellStyle = dataGridViewCellStyle1;
            this.Column1.HeaderText = "設定時刻";
            this.Column1.Name = "Column1";
            // 
            // Column2
            // 
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.Column2.DefaultCellStyle = dataGridViewCellStyle2;
            this.Column2.FillWeight = 136.7521F;
            this.Column2.HeaderText = "音声開始時刻";
            this.Column2.Name = "Column2";
            // 
            // Column3
            // 
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            this.Column3.DefaultCellStyle = dataGridViewCellStyle3;
            this.Column3.FillWeight = 63.24786F;
            this.Column3.HeaderText = "音声ファイル名";
            this.Column3.Name = "Column3";
            this.Column3.Width = 160;
            // 
            // Column4
            // 
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            this.Column4.DefaultCellStyle = dataGridViewCellStyle4;
            this.Column4.HeaderText = "表示文字";
            this.Column4.Name = "Column4";
            this.Column4.Width = 160;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Controls.Add(this.numOpenTime);
            this.groupBox1.Location = new System.Drawing.Point(5, 12);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(560, 60);
            this.groupBox1.TabIndex = 3;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "カウントダウン最終時刻設定";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("HG丸ｺﾞｼｯｸM-PRO", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label1.Location = new System.Drawing.Point(18, 24);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(228, 19);
            this.label1.TabIndex = 51;
            this.label1.Text = "カウントダウン最終時刻 :";
            // 
            // numOpenTime
            // 
            this.numOpenTime.CustomFormat = "";
            this.numOpenTime.Font = new System.Drawing.Font("メイリオ", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.numOpenTime.Format = System.Windows.Forms.DateTimePickerFormat.Time;
            this.numOpenTime.Location = new System.Drawing.Point(252, 21);
            this.numOpenTime.Name = "numOpenTime";
            this.numOpenTime.ShowUpDown = true;
            this.numOpenTime.Size = new System.Drawing.Size(109, 36);
            this.numOpenTime.TabIndex = 50;
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.button7);
            this.groupBox2.Controls.Add(this.button6);
            this.groupBox2.Controls.Add(this.button5);
            this.groupBox2.Controls.Add(this.button4);
            this.groupBox2.Controls.Add(this.button3);
            this.groupBox2.Controls.Add(this.button2);
            this.groupBox2.Controls.Add(this.button1);
            this.groupBox2.Controls.Add(this.txtMsgStr);
            this.groupBox2.Controls.Add(this.label5);
            this.groupBox2.Controls.Add(this.txtVoiceFileName);
            this.groupBox2.Controls.Add(this.label4);
            this.groupBox2.Controls.Add(this.label3);
            this.groupBox2.Controls.Add(this.numVoiceTime);
            this.groupBox2.Controls.Add(this.label2);
            this.groupBox2.Controls.Add(this.numSetTime);
            this.groupBox2.Controls.Add(this.shapeContainer1);
            this.groupBox2.Location = new System.Drawing.Point(5, 335);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(560, 157);
            this.groupBox2.TabIndex = 4;
            this.groupBox2.TabStop = false;
            // 
            // button7
            // 
            this.button7.Location = new System.Drawing.Point(313, 76);
            this.button7.Name = "button7";
            this.button7.Size = new System.Drawing.Size(48, 22);
            this.button7.TabIndex = 66;
            this.button7.Text = "停止";
            this.button7.UseVisualStyleBackColor = true;
            this.button7.Click += new System.EventHandler(this.button7_Click);
            // 
            // button6
            // 
            this.button6.Location = new System.Drawing.Point(178, 115);
            this.button6.Name = "button6";
            this.button6.Size = new System.Drawing.Size(78, 36);
            this.button6.TabIndex = 65;
            this.button6.Text = "削 除";
            this.button6.UseVisualStyleBackColor = true;
            this.button6.Click += new System.EventHandler(this.button6_Click);
            // 
            // button5
            // 
            this.button5.Location = new System.Drawing.Point(94, 115);
            this.button5.Name = "button5";
            this.button5.Size = new System.Drawing.Size(78, 36);
            this.button5.TabIndex = 64;
            this.button5.Text = "追 加";
            this.button5.UseVisualStyleBackColor = true;
            this.button5.Click += new System.EventHandler(this.button5_Click);
            // 
            // button4
            // 
            this.button4.Location = new System.Drawing.Point(10, 115);
            this.button4.Name = "button4";
            this.button4.Size = new System.Drawing.Size(78, 36);
            this.button4.TabIndex = 63;
            this.button4.Text = "変 更";
            this.button4.UseVisualStyleBackColor = true;
            this.button4.Click += new System.EventHandler(this.button4_Click);
            // 
            // button3
            // 
            this.button3.Location = new System.Drawing.Point(427, 60);
            this.button3.Name = "button3";
            this.button3.Size = new System.Drawing.Size(128, 36);
            this.button3.TabIndex = 62;
            this.button3.Text = "設定ファイルの保存";
            this.button3.UseVisualStyleBackColor = true;
            this.button3.Click += new System.EventHandler(this.button3_Click);
            // 
            // button2
            // 
            this.button2.Location = new System.Drawing.Point(427, 18);
            this.button2.Name = "button2";
            this.button2.Size = new System.Drawing.Size(128, 36);
            this.button2.TabIndex = 61;
            this.button2.Text = "設定ファイルの読み込み";
            this.button2.UseVisualStyleBackColor = true;
            this.button2.Click += new System.EventHandler(this.button2_Click);
            // 
            // button1
            // 
            this.button1.Location = new System.Drawing.Point(367, 44);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(24, 22);
            this.button1.TabIndex = 59;
            this.button1.Text = "...";
            this.button1.UseVisualStyleBackColor = true;
            // 
            // txtMsgStr
            // 
            this.txtMsgStr.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.txtMsgStr.Location = new System.Drawing.Point(125, 74);
            this.txtMsgStr.Name = "txtMsgStr";
            this.txtMsgStr.Size = new System.Drawing.Size(182, 23);
            this.txtMsgStr.TabIndex = 58;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Font = new System.Drawing.Font("HG丸ｺﾞｼｯｸM-PRO", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label5.Location = new System.Drawing.Point(7, 77);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(80, 16);
            this.label5.TabIndex = 57;
            this.label5.Text = "表示文字 :";
            // 
            // txtVoiceFileName
            // 
            this.txtVoiceFileName.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.txtVoiceFileName.Location = new System.Drawing.Point(125, 44);
            this.txtVoiceFileName.Name = "txtVoiceFileName";
            this.txtVoiceFileName.Size = new System.Drawing.Size(236, 23);
            this.txtVoiceFileName.TabIndex = 56;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Font = new System.Drawing.Font("HG丸ｺﾞｼｯｸM-PRO", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label4.Location = new System.Drawing.Point(7, 47);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(112, 16);
            this.label4.TabIndex = 55;
            this.label4.Text = "音声ファイル :";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("HG丸ｺﾞｼｯｸM-PRO", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label3.Location = new System.Drawing.Point(195, 20);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(112, 16);
            this.label3.TabIndex = 54;
            this.label3.Text = "音声開始時刻 :";
            // 
            // numVoiceTime
            // 
            this.numVoiceTime.CustomFormat = "";
            this.numVoiceTime.Font = new System.Drawing.Font("メイリオ", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.numVoiceTime.Format = System.Windows.Forms.DateTimePickerFormat.Time;
            this.numVoiceTime.Location = new System.Drawing.Point(313, 12);
            this.numVoiceTime.Name = "numVoiceTime";
            this.numVoiceTime.ShowUpDown = true;
            this.numVoiceTime.Size = new System.Drawing.Size(100, 31);
            this.numVoiceTime.TabIndex = 53;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("HG丸ｺﾞｼｯｸM-PRO", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label2.Location = new System.Drawing.Point(6, 20);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(80, 16);
            this.label2.TabIndex = 52;
            this.label2.Text = "設定時刻 :";
            // 
            // numSetTime
            // 
            this.numSetTime.CustomFormat = "";
            this.numSetTime.Font = new System.Drawing.Font("メイリオ", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.numSetTime.Format = System.Windows.Forms.DateTimePickerFormat.Time;
            this.numSetTime.Location = new System.Drawing.Point(92, 12);
            this.numSetTime.Name = "numSetTime";
            this.numSetTime.ShowUpDown = true;
            this.numSetTime.Size = new System.Drawing.Size(97, 31);
            this.numSetTime.TabIndex = 51;
            // 
            // shapeContainer1
            // 
            this.shapeContainer1.Location = new System.Drawing.Point(3, 15);
            this.shapeContainer1.Margin = new System.Windows.Forms.Padding(0);
            this.shapeContainer1.Name = "shapeContainer1";
            this.shapeContainer1.Shapes.AddRange(new Microsoft.VisualBasic.PowerPacks.Shape[] {
            this.lineShape2,
            this.lineShape1});
            this.shapeContainer1.Size = new System.Drawing.Size(554, 139);
            this.shapeContainer1.TabIndex = 60;
            this.shapeContainer1.TabStop = false;
            // 
            // lineShape2
            // 
            this.lineShape2.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(128)))), ((int)(((byte)(0)))));
            this.lineShape2.BorderStyle = System.Drawing.Drawing2D.DashStyle.Dot;
            this.lineShape2.BorderWidth = 2;
            this.lineShape2.Name = "lineShape2";
            this.lineShape2.X1 = 4;
            this.lineShape2.X2 = 416;
            this.lineShape2.Y1 = 92;
            this.lineShape2.Y2 = 94;
            // 
            // lineShape1
            // 
            this.lineShape1.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(128)))), ((int)(((byte)(0)))));
            this.lineShape1.BorderStyle = System.Drawing.Drawing2D.DashStyle.Dot;
            this.lineShape1.BorderWidth = 2;
            this.lineShape1.Name = "lineShape1";
            this.lineShape1.X1 = 416;
            this.lineShape1.X2 = 416;
            this.lineShape1.Y1 = 0;
            this.lineShape1.Y2 = 133;
            // 
            // button9
            // 
            this.button9.Font = new System.Drawing.Font("HG丸ｺﾞｼｯｸM-PRO", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.button9.Location = new System.Drawing.Point(389, 498);
            this.button9.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.button9.Name = "button9";
            this.button9.Size = new System.Drawing.Size(84, 29);
            this.button9.TabIndex = 7;
            this.button9.Text = "キャンセル";
            this.button9.UseVisualStyleBackColor = true;
            this.button9.Click += new System.EventHandler(this.button9_Click);
            // 
            // btnQuit
            // 
            this.btnQuit.Font = new System.Drawing.Font("HG丸ｺﾞｼｯｸM-PRO", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.btnQuit.Location = new System.Drawing.Point(481, 498);
            this.btnQuit.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.btnQuit.Name = "btnQuit";
            this.btnQuit.Size = new System.Drawing.Size(84, 29);
            this.btnQuit.TabIndex = 6;
            this.btnQuit.Text = "設 定";
            this.btnQuit.UseVisualStyleBackColor = true;
            this.btnQuit.Click += new System.EventHandler(this.btnQuit_Click);
            // 
            // lblFileName
            // 
            this.lblFileName.Font = new System.Drawing.Font("HG丸ｺﾞｼｯｸM-PRO", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblFileName.Location = new System.Drawing.Point(5, 508);
            this.lblFileName.Name = "lblFileName";
            this.lblFileName.Size = new System.Drawing.Size(377, 16);
            this.lblFileName.TabIndex = 55;
            this.lblFileName.Text = "音声開始時刻 :";
            // 
            // frm005_Setup02
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(571, 533);
            this.Controls.Add(this.lblFileName);
            this.Controls.Add(this.button9);
            this.Controls.Add(this.btnQuit);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.grpSetup1);
            this.Name = "frm005_Setup02";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "frm005_Setup02";
            this.Load += new System.EventHandler(this.frm005_Setup02_Load);
            this.grpSetup1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.grid)).EndInit();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.ResumeLayout(false);
        }

        /// <summary>
        /// CellClick and FormClosing are wired here, after InitializeComponent, because the grid
        /// must exist before a handler can be attached to it.
        /// </summary>
        public frm005_Setup02 ()
        {
            InitializeComponent();
            grid.CellClick += new DataGridViewCellEventHandler(this.grid_CellClick);
            this.FormClosing += new FormClosingEventHandler(Form_FormClosing);
        }
        /// <summary>
        /// Grid row that the Change button overwrites. It is set by a cell click, follows the
        /// changed row through the sort, and is reset to 0 after the grid is reloaded. It is
        /// static, so it is shared by every instance of this form.
        /// </summary>
        private static int wIdxRow;

        #region frm005_Setup02_Load
        private void frm005_Setup02_Load(object sender, EventArgs e)
        {
            // TopMost holds the form above other windows while it is open; both the Set and Cancel
            // buttons clear it before closing.
            TopMost = true;
            this.Text = "CountDown PC - [スケジュール設定]";
            // The open-time picker below is set by parsing today's date joined to
            // clsCommon.COUNTDOWN_OPEN_TIME; with "10:00:00" it holds today at 10:00:00 and only
            // the time is shown. A string that does not parse as a time throws inside Load.
            WindowState = FormWindowState.Normal;
            //------------------------------------------------
            //  Device Initialize
            //------------------------------------------------
            numOpenTime.Value = DateTime.Parse(String.Format("{0:yyyy/MM/dd}", DateTime.Now).Trim() + " " + clsCommon.COUNTDOWN_OPEN_TIME.Trim());

            //------------------------------------------------
            //  DataGridView InitText
            //------------------------------------------------
            clsDataGridView.Init_DataGridView(grid);
            //画面に表示
            int i;
            // One grid row per table entry up to clsCommon.COUNTS_MaxCnt, so each of the four
            // tables must hold at least that many entries, and each entry must be non-null because
            // Trim is called on it.
            for (i = 0; i < clsCommon.COUNTS_MaxCnt; i++)
            {
                int wRow = grid.Rows.Add();
                grid.Rows[wRow].Cells[0].Value = clsCommon.TABLE_COUNTDOWN_TIME[i].Trim();
                grid.Rows[wRow].Cells[1].Value = clsCommon.TABLE_VOICE_TIME[i].Trim();
                grid.Rows[wRow].Cells[2].Value = clsCommon.TABLE_VOICE_FILE[i].Trim();
                grid.Rows[wRow].Cells[3].Value = clsCommon.TABLE_VOICE_MSG[i].Trim();
            }

            // Row 0 is shown in the edit fields when the grid holds a row.
            wIdxRow = 0;
            if (grid.Rows.Count > 0)
            {
                string setTime = grid.Rows[wIdxRow].Cells[0].Value.ToString();
                string voiceTime = grid.Rows[wIdxRow].Cells[1].Value.ToString();
                string voiceFile = grid.Rows[wIdxRow].Cells[2].Value.ToString();
                string voiceMsg = grid.Rows[wIdxRow].Cells[3].Value.ToString();

                // The date part only lets the time string parse. A marker row has an empty voice
                // time, which parses as today's midnight, so the voice picker shows 00:00:00 for
                // such a row.
                numSetTime.Value = DateTime.Parse(String.Format("{0:yyyy/MM/dd}", DateTime.Now).Trim() + " " + setTime.Trim());
                numVoiceTime.Value = DateTime.Parse(String.Format("{0:yyyy/MM/dd}", DateTime.Now).Trim() + " " + voiceTime.Trim());
                txtVoiceFileName.Text = voiceFile.Trim();
                txtMsgStr.Text = voiceMsg.Trim();
            }

            lblFileName.Text = clsCommon.Get_File_Name(clsCommon.DEF_DATA_FILE);
        }

        /// <summary>
        /// Only a close with reason UserClosing sets clsCommon.SCREEN_FLAG to 1; other reasons
        /// leave it as it was, and Cancel is set to false so the close goes ahead.
        /// </summary>
        private void Form_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (e.CloseReason == CloseReason.UserClosing)
            {
                clsCommon.SCREEN_FLAG = 1;

                e.Cancel = false;
            }
        }
        #endregion

        #region [Quitボタンクリック]
        /// <summary>
        /// Applies the schedule in four steps: fill the shared tables, choose the current countdown
        /// row, clear an INI key, and write TIME_TABLE.CSV from the grid. Any exception stops the
        /// remaining steps and shows its message, and the form is closed in every case.
        /// </summary>
        private void btnQuit_Click(object sender, EventArgs e)
        {
            int i;
            DateTime dt;
            Boolean startFlag;
            int cntCmp;

            string str;
            string destFile;
            string csvLine;
            StreamWriter cSw;
            int cIdxCnt;
            try
            {
                // With gVersion_Demo set, the grid is ignored for the tables, which are replaced
                // by a fixed 18-row schedule of two groups. Each group has a marker row (empty
                // voice time and file) for 10:00:00 or 21:00:00, then seven voice rows and a QUIT
                // row 15 seconds after the marker time.
                if (clsCommon.gVersion_Demo)
                {
                    clsCommon.COUNTS_MaxCnt = 18;
                    Array.Resize(ref clsCommon.TABLE_COUNTDOWN_TIME, clsCommon.COUNTS_MaxCnt);
                    Array.Resize(ref clsCommon.TABLE_VOICE_TIME, clsCommon.COUNTS_MaxCnt);
                    Array.Resize(ref clsCommon.TABLE_VOICE_FILE, clsCommon.COUNTS_MaxCnt);
                    Array.Resize(ref clsCommon.TABLE_VOICE_MSG, clsCommon.COUNTS_MaxCnt);
                    Array.Clear(clsCommon.TABLE_COUNTDOWN_TIME, 0, clsCommon.TABLE_COUNTDOWN_TIME.Length);
                    Array.Clear(clsCommon.TABLE_VOICE_TIME, 0, clsCommon.TABLE_VOICE_TIME.Length);
                    Array.Clear(clsCommon.TABLE_VOICE_FILE, 0, clsCommon.TABLE_VOICE_FILE.Length);
                    Array.Clear(clsCommon.TABLE_VOICE_MSG, 0, clsCommon.TABLE_VOICE_MSG.Length);
                    Application.DoEvents();

                    clsCommon.COUNTDOWN_OPEN_TIME = "10:00:00";
                    clsCommon.COUNTDOWN_OPEN_MSG = "開店";

                    clsCommon.TABLE_COUNTDOWN_TIME[0] = "10:00:00";
                    clsCommon.TABLE_VOICE_TIME[0] = "";
                    clsCommon.TABLE_VOICE_FILE[0] = "";
                    clsCommon.TABLE_VOICE_MSG[0] = "開店";
                    //----------------------------------
                    clsCommon.TABLE_COUNTDOWN_TIME[1] = "09:50:00";
                    clsCommon.TABLE_VOICE_TIME[1] = "00:00:50";
                    clsCommon.TABLE_VOICE_FILE[1] = "VOICE001.mp3";
                    clsCommon.TABLE_VOICE_MSG[1] = "１０分前";
                    //----------------------------------
                    clsCommon.TABLE_COUNTDOWN_TIME[2] = "09:55:00";
                    clsCommon.TABLE_VOICE_TIME[2] = "00:00:50";
                    clsCommon.TABLE_VOICE_FILE[2] = "VOICE001.mp3";
                    clsCommon.TABLE_VOICE_MSG[2] = "５分前";
                    //----------------------------------
                    clsCommon.TABLE_COUNTDOWN_TIME[3] = "09:58:30";
                    clsCommon.TABLE_VOICE_TIME[3] = "00:00:50";
                    clsCommon.TABLE_VOICE_FILE[3] = "VOICE001.mp3";
                    clsCommon.TABLE_VOICE_MSG[3] = "１分半前";
                    //----------------------------------
                    clsCommon.TABLE_COUNTDOWN_TIME[4] = "09:59:00";
                    clsCommon.TABLE_VOICE_TIME[4] = "00:00:50";
                    clsCommon.TABLE_VOICE_FILE[4] = "VOICE001.mp3";
                    clsCommon.TABLE_VOICE_MSG[4] = "１分前";
                    //----------------------------------
                    clsCommon.TABLE_COUNTDOWN_TIME[5] = "09:59:30";
                    clsCommon.TABLE_VOICE_TIME[5] = "00:00:50";
                    clsCommon.TABLE_VOICE_FILE[5] = "VOICE001.mp3";
                    clsCommon.TABLE_VOICE_MSG[5] = "３０秒前";
                    //----------------------------------
                    clsCommon.TABLE_COUNTDOWN_TIME[6] = "09:59:45";
                    clsCommon.TABLE_VOICE_TIME[6] = "00:00:50";
                    clsCommon.TABLE_VOICE_FILE[6] = "VOICE001.mp3";
                    clsCommon.TABLE_VOICE_MSG[6] = "１５秒前";
                    //----------------------------------
                    clsCommon.TABLE_COUNTDOWN_TIME[7] = "09:59:50";
                    clsCommon.TABLE_VOICE_TIME[7] = "00:00:50";
                    clsCommon.TABLE_VOICE_FILE[7] = "VOICE001.mp3";
                    clsCommon.TABLE_VOICE_MSG[7] = "１０秒前";
                    //----------------------------------
                    clsCommon.TABLE_COUNTDOWN_TIME[8] = "10:00:15";
                    clsCommon.TABLE_VOICE_TIME[8] = "";
                    clsCommon.TABLE_VOICE_FILE[8] = "";
                    clsCommon.TABLE_VOICE_MSG[8] = "QUIT";
                    //----------------------------------
                    clsCommon.TABLE_COUNTDOWN_TIME[9] = "21:00:00";
                    clsCommon.TABLE_VOICE_TIME[9] = "";
                    clsCommon.TABLE_VOICE_FILE[9] = "";
                    clsCommon.TABLE_VOICE_MSG[9] = "閉店";
                    //----------------------------------
                    clsCommon.TABLE_COUNTDOWN_TIME[10] = "20:50:00";
                    clsCommon.TABLE_VOICE_TIME[10] = "00:00:50";
                    clsCommon.TABLE_VOICE_FILE[10] = "VOICE001.mp3";
                    clsCommon.TABLE_VOICE_MSG[10] = "１０分前";
                    //----------------------------------
                    clsCommon.TABLE_COUNTDOWN_TIME[11] = "20:55:00";
                    clsCommon.TABLE_VOICE_TIME[11] = "00:00:50";
                    clsCommon.TABLE_VOICE_FILE[11] = "VOICE001.mp3";
                    clsCommon.TABLE_VOICE_MSG[11] = "５分前";
                    //----------------------------------
                    clsCommon.TABLE_COUNTDOWN_TIME[12] = "20:58:30";
                    clsCommon.TABLE_VOICE_TIME[12] = "00:00:50";
                    clsCommon.TABLE_VOICE_FILE[12] = "VOICE001.mp3";
                    clsCommon.TABLE_VOICE_MSG[12] = "１分半前";
                    //----------------------------------
                    clsCommon.TABLE_COUNTDOWN_TIME[13] = "20:59:00";
                    clsCommon.TABLE_VOICE_TIME[13] = "00:00:50";
                    clsCommon.TABLE_VOICE_FILE[13] = "VOICE001.mp3";
                    clsCommon.TABLE_VOICE_MSG[13] = "１分前";
                    //----------------------------------
                    clsCommon.TABLE_COUNTDOWN_TIME[14] = "20:59:30";
                    clsCommon.TABLE_VOICE_TIME[14] = "00:00:50";
                    clsCommon.TABLE_VOICE_FILE[14] = "VOICE001.mp3";
                    clsCommon.TABLE_VOICE_MSG[14] = "３０秒前";
                    //----------------------------------
                    clsCommon.TABLE_COUNTDOWN_TIME[15] = "20:59:45";
                    clsCommon.TABLE_VOICE_TIME[15] = "00:00:50";
                    clsCommon.TABLE_VOICE_FILE[15] = "VOICE001.mp3";
                    clsCommon.TABLE_VOICE_MSG[15] = "１５秒前";
                    //----------------------------------
                    clsCommon.TABLE_COUNTDOWN_TIME[16] = "20:59:50";
                    clsCommon.TABLE_VOICE_TIME[16] = "00:00:50";
                    clsCommon.TABLE_VOICE_FILE[16] = "VOICE001.mp3";
                    clsCommon.TABLE_VOICE_MSG[16] = "１０秒前";
                    //----------------------------------
                    clsCommon.TABLE_COUNTDOWN_TIME[17] = "21:00:15";
                    clsCommon.TABLE_VOICE_TIME[17] = "";
                    clsCommon.TABLE_VOICE_FILE[17] = "";
                    clsCommon.TABLE_VOICE_MSG[17] = "QUIT";
                }
                else
                {
                    //--------------------
                    clsCommon.COUNTDOWN_OPEN_TIME = String.Format("{0:HH:mm:ss}", numOpenTime.Value).Trim();
                    //--------------------
                    clsCommon.COUNTS_MaxCnt = grid.Rows.Count; //画面データ
                    Array.Resize(ref clsCommon.TABLE_COUNTDOWN_TIME, clsCommon.COUNTS_MaxCnt);
                    Array.Resize(ref clsCommon.TABLE_VOICE_TIME, clsCommon.COUNTS_MaxCnt);
                    Array.Resize(ref clsCommon.TABLE_VOICE_FILE, clsCommon.COUNTS_MaxCnt);
                    Array.Resize(ref clsCommon.TABLE_VOICE_MSG, clsCommon.COUNTS_MaxCnt);
                    // Each grid row is copied into the tables at the same index, so every cell of
                    // every row must hold a value; a null cell throws on ToString and ends the
                    // whole Set step.
                    for (i = 0; i < clsCommon.COUNTS_MaxCnt; i++)
                    {
                        clsCommon.TABLE_COUNTDOWN_TIME[i] = grid.Rows[i].Cells[0].Value.ToString().Trim();
                        clsCommon.TABLE_VOICE_TIME[i] = grid.Rows[i].Cells[1].Value.ToString().Trim();
                        clsCommon.TABLE_VOICE_FILE[i] = grid.Rows[i].Cells[2].Value.ToString().Trim();
                        clsCommon.TABLE_VOICE_MSG[i] = grid.Rows[i].Cells[3].Value.ToString().Trim();

                        // Rows whose display text is "QUIT", 開店 or 閉店 lose their voice time and
                        // voice file. That turns them into marker rows for the selection below. The
                        // grid row is cleared too, as the file is written from the grid into the
                        // tables, so the countdown keeps them as marker rows.
                        if (clsCommon.TABLE_VOICE_MSG[i].Trim() == "QUIT" || clsCommon.TABLE_VOICE_MSG[i].Trim() == "開店" || clsCommon.TABLE_VOICE_MSG[i].Trim() == "閉店")
                        {
                            clsCommon.TABLE_VOICE_TIME[i] = "";
                            clsCommon.TABLE_VOICE_FILE[i] = "";
                            grid.Rows[i].Cells[1].Value = "";
                            grid.Rows[i].Cells[2].Value = "";
                        }
                    }
                }
                //--------------------
                //最終は、開店/閉店のはず。
                //--------------------
                clsCommon.COUNTS_Idx = 0;
                // Row 0 is taken first. If it is a marker row, its time and text become the open
                // time and message and row 1 becomes current, which needs at least two rows. The
                // selection below replaces the current row in every case, but the open time and
                // message set here stay unless it matches another marker row.
                clsCommon.COUNTDOWN_SET_TIME = clsCommon.TABLE_COUNTDOWN_TIME[clsCommon.COUNTS_Idx].Trim();
                clsCommon.COUNTDOWN_VOICE_TIME = clsCommon.TABLE_VOICE_TIME[clsCommon.COUNTS_Idx].Trim();
                clsCommon.COUNTDOWN_VOICE_FILE = clsCommon.TABLE_VOICE_FILE[clsCommon.COUNTS_Idx].Trim();
                clsCommon.COUNTDOWN_VOICE_MSG = clsCommon.TABLE_VOICE_MSG[clsCommon.COUNTS_Idx].Trim();

                if (clsCommon.COUNTDOWN_VOICE_TIME.Trim() == "" && clsCommon.COUNTDOWN_VOICE_FILE.Trim() == "")
                {
                    clsCommon.COUNTDOWN_OPEN_TIME = clsCommon.COUNTDOWN_SET_TIME;
                    clsCommon.COUNTDOWN_OPEN_MSG = clsCommon.COUNTDOWN_VOICE_MSG;

                    clsCommon.COUNTS_Idx = clsCommon.COUNTS_Idx + 1;
                    clsCommon.COUNTDOWN_SET_TIME = clsCommon.TABLE_COUNTDOWN_TIME[clsCommon.COUNTS_Idx].Trim();
                    clsCommon.COUNTDOWN_VOICE_TIME = clsCommon.TABLE_VOICE_TIME[clsCommon.COUNTS_Idx].Trim();
                    clsCommon.COUNTDOWN_VOICE_FILE = clsCommon.TABLE_VOICE_FILE[clsCommon.COUNTS_Idx].Trim();
                    clsCommon.COUNTDOWN_VOICE_MSG = clsCommon.TABLE_VOICE_MSG[clsCommon.COUNTS_Idx].Trim();
                }
                //--------------------   
                clsCommon.TIME_DT = 0;
                clsCommon.GISA_TIME = DateTime.Now.AddMilliseconds(clsCommon.TIME_DT);
                dt = DateTime.Now;
                startFlag = false;
                cntCmp = 0;
                // The first row in table order whose time today is later than now becomes current,
                // not the earliest later row. Using the fixed schedule at 09:52:00: row 0
                // (10:00:00) matches, it is a marker, so the open time is 10:00:00 with 開店 and row
                // 1 (09:50:00, １０分前) becomes current. At 15:00:00 rows 0 to 8 are all earlier, row
                // 9 (21:00:00, 閉店) matches and row 10 becomes current.
                foreach (string time in clsCommon.TABLE_COUNTDOWN_TIME)
                {
                    // The format string ends in a space, so the row's time is appended after the
                    // date; an empty time parses as today's midnight and therefore never matches.
                    dt = DateTime.Parse(String.Format("{0:yyyy/MM/dd }", clsCommon.GISA_TIME) + time.Trim());
                    if (clsCommon.GISA_TIME < dt)
                    {
                        clsCommon.COUNTS_Idx = cntCmp;
                        clsCommon.COUNTDOWN_SET_TIME = clsCommon.TABLE_COUNTDOWN_TIME[clsCommon.COUNTS_Idx].Trim();
                        clsCommon.COUNTDOWN_VOICE_TIME = clsCommon.TABLE_VOICE_TIME[clsCommon.COUNTS_Idx].Trim();
                        clsCommon.COUNTDOWN_VOICE_FILE = clsCommon.TABLE_VOICE_FILE[clsCommon.COUNTS_Idx].Trim();
                        clsCommon.COUNTDOWN_VOICE_MSG = clsCommon.TABLE_VOICE_MSG[clsCommon.COUNTS_Idx].Trim();

                        // A matched marker row supplies the open time and message, and the
                        // following row becomes the current countdown. A marker in the last row
                        // stays the current row.
                        if (clsCommon.COUNTDOWN_VOICE_TIME.Trim() == "" && clsCommon.COUNTDOWN_VOICE_FILE.Trim() == "")
                        {
                            clsCommon.COUNTDOWN_OPEN_TIME = clsCommon.COUNTDOWN_SET_TIME;
                            clsCommon.COUNTDOWN_OPEN_MSG = clsCommon.COUNTDOWN_VOICE_MSG;

                            if (clsCommon.COUNTS_Idx + 1 < clsCommon.COUNTS_MaxCnt)
                            {
                                clsCommon.COUNTS_Idx = clsCommon.COUNTS_Idx + 1;
                                clsCommon.COUNTDOWN_SET_TIME = clsCommon.TABLE_COUNTDOWN_TIME[clsCommon.COUNTS_Idx].Trim();
                                clsCommon.COUNTDOWN_VOICE_TIME = clsCommon.TABLE_VOICE_TIME[clsCommon.COUNTS_Idx].Trim();
                                clsCommon.COUNTDOWN_VOICE_FILE = clsCommon.TABLE_VOICE_FILE[clsCommon.COUNTS_Idx].Trim();
                                clsCommon.COUNTDOWN_VOICE_MSG = clsCommon.TABLE_VOICE_MSG[clsCommon.COUNTS_Idx].Trim();
                            }
                        }

                        startFlag = true;
                        break;
                    }
                    cntCmp++;
                }
                // No row is later than now, as at 22:00:00 with the fixed schedule, so the
                // selection starts over from row 0 in the same way as the first step, again
                // skipping a marker row 0 to row 1.
                if (!startFlag)
                {
                    clsCommon.COUNTS_Idx = 0;
                    clsCommon.COUNTDOWN_SET_TIME = clsCommon.TABLE_COUNTDOWN_TIME[clsCommon.COUNTS_Idx].Trim();
                    clsCommon.COUNTDOWN_VOICE_TIME = clsCommon.TABLE_VOICE_TIME[clsCommon.COUNTS_Idx].Trim();
                    clsCommon.COUNTDOWN_VOICE_FILE = clsCommon.TABLE_VOICE_FILE[clsCommon.COUNTS_Idx].Trim();
                    clsCommon.COUNTDOWN_VOICE_MSG = clsCommon.TABLE_VOICE_MSG[clsCommon.COUNTS_Idx].Trim();

                    if (clsCommon.COUNTDOWN_VOICE_TIME.Trim() == "" && clsCommon.COUNTDOWN_VOICE_FILE.Trim() == "")
                    {
                        clsCommon.COUNTDOWN_OPEN_TIME = clsCommon.COUNTDOWN_SET_TIME;
                        clsCommon.COUNTDOWN_OPEN_MSG = clsCommon.COUNTDOWN_VOICE_MSG;

                        clsCommon.COUNTS_Idx = clsCommon.COUNTS_Idx + 1;
                        clsCommon.COUNTDOWN_SET_TIME = clsCommon.TABLE_COUNTDOWN_TIME[clsCommon.COUNTS_Idx].Trim();
                        clsCommon.COUNTDOWN_VOICE_TIME = clsCommon.TABLE_VOICE_TIME[clsCommon.COUNTS_Idx].Trim();
                        clsCommon.COUNTDOWN_VOICE_FILE = clsCommon.TABLE_VOICE_FILE[clsCommon.COUNTS_Idx].Trim();
                        clsCommon.COUNTDOWN_VOICE_MSG = clsCommon.TABLE_VOICE_MSG[clsCommon.COUNTS_Idx].Trim();
                    }
                }
                //--------------------

                // Sec00ファイル情報クリア
                str = "";
                clsIniFile.Write_IniSystem_Key(str, clsCommon.DEF_DATA_FILE);

                //------------------------------------------------
                // .\Parameters\TIME_TABLE.CSV書込
                //------------------------------------------------
                clsCommon.COUNTS_MaxCnt = grid.Rows.Count; //画面データ
                // The picker's open time goes to line 1 of the file. The open time selected above
                // stays in use.
                str = String.Format("{0:HH:mm:ss}", numOpenTime.Value).Trim();

                csvLine = "";

                // The file is always this path under the application folder, whichever file was
                // loaded into clsCommon.DEF_DATA_FILE.
                destFile = clsCommon.Get_AppPath() + "\\Parameters\\TIME_TABLE.CSV";

                // 読込ファイルを開く
                using (cSw = new StreamWriter(destFile.Trim(), false, System.Text.Encoding.GetEncoding(932)))
                {
                    // The header line carries four comma-separated fields, e.g. "10:00:00,,,",
                    // because the reader accepts only lines that split into exactly four parts and
                    // takes the first accepted one as the open time.
                    cSw.WriteLine(str.Trim() + ",,,");

                    // The tables are filled from the grid a second time, so they end up holding
                    // what is written, including voice fields cleared on marker rows. A row
                    // becomes e.g. "09:50:00,00:00:50,VOICE001.mp3,１０分前"; a comma inside the file
                    // name or text gives more than four fields, and the reader skips such a line.
                    for (cIdxCnt = 0; cIdxCnt < clsCommon.COUNTS_MaxCnt; cIdxCnt++)
                    {
                        clsCommon.TABLE_COUNTDOWN_TIME[cIdxCnt] = grid.Rows[cIdxCnt].Cells[0].Value.ToString().Trim();
                        clsCommon.TABLE_VOICE_TIME[cIdxCnt] = grid.Rows[cIdxCnt].Cells[1].Value.ToString().Trim();
                        clsCommon.TABLE_VOICE_FILE[cIdxCnt] = grid.Rows[cIdxCnt].Cells[2].Value.ToString().Trim();
                        clsCommon.TABLE_VOICE_MSG[cIdxCnt] = grid.Rows[cIdxCnt].Cells[3].Value.ToString().Trim();

                        csvLine = clsCommon.TABLE_COUNTDOWN_TIME[cIdxCnt].Trim() + ",";
                        csvLine = csvLine + clsCommon.TABLE_VOICE_TIME[cIdxCnt].Trim() + ",";
                        csvLine = csvLine + clsCommon.TABLE_VOICE_FILE[cIdxCnt].Trim() + ",";
                        csvLine = csvLine + clsCommon.TABLE_VOICE_MSG[cIdxCnt].Trim();

                        cSw.WriteLine(csvLine);
                    }
                    cSw.Close();
                }
            }
            catch (Exception ex)
            {
                // After the message the method carries on to close the form, and the steps after
                // the failing one are not run.
                string strMessage = ex.Message;
                MessageBox.Show(strMessage, "エラー確認", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

            // Reached after success and after a caught exception alike.
            TopMost = false;
            Close();

        }
        #endregion
        #region [Cancelボタンクリック]
        /// <summary>
        /// Closes without copying the grid into the clsCommon tables or writing any file; edits
        /// made in the grid are not kept in the tables.
        /// </summary>
        private void button9_Click(object sender, EventArgs e)
        {
            TopMost = false;
            Close();
        }
        #endregion
        #region [grid_CellClick]
        /// <summary>
        /// Copies the clicked row into the edit fields and remembers it as the row the Change
        /// button edits. A click that reads no row, such as one on a column header, is caught
        /// and ignored, and wIdxRow keeps the row that the editors still show.
        /// </summary>
        private void grid_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                // A header click gives RowIndex -1, and the row indexer throws before any editor
                // is changed.
                int wRow = e.RowIndex;
                {
                    string setTime = grid.Rows[wRow].Cells[0].Value.ToString();
                    string voiceTime = grid.Rows[wRow].Cells[1].Value.ToString();
                    string voiceFile = grid.Rows[wRow].Cells[2].Value.ToString();
                    string voiceMsg = grid.Rows[wRow].Cells[3].Value.ToString();

                    numSetTime.Value = DateTime.Parse(String.Format("{0:yyyy/MM/dd}", DateTime.Now).Trim() + " " + setTime.Trim());
                    numVoiceTime.Value = DateTime.Parse(String.Format("{0:yyyy/MM/dd}", DateTime.Now).Trim() + " " + voiceTime.Trim());
                    txtVoiceFileName.Text = voiceFile.Trim();
                    txtMsgStr.Text = voiceMsg.Trim();

                    // Set only after all four editors were filled without an exception, so wIdxRow
                    // always names the row they last showed.
                    wIdxRow = e.RowIndex;
                }
            }
            catch (Exception ex)
            {
                string strMessage = ex.Message;
            }
        }
        #endregion
        #region [行の変更ボタンクリック]
        /// <summary>
        /// Overwrites row wIdxRow with the edit fields, then re-sorts. When clsCommon.gVersion_Demo
        /// is set it only shows a message, as do Add, Delete, Load and Save.
        /// </summary>
        private void button4_Click(object sender, EventArgs e)
        {
            //--------------------
            // V7.1.2(20150713テスト中に条件追加）
            //--------------------
            if (clsCommon.gVersion_Demo)
            {
                MessageBox.Show("ライセンスの確認ができません。", "ライセンス確認", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            try
            {
                // Each picker value goes through a string and back through DateTime.Parse before
                // formatting, so a picker at 09:58:30 puts "09:58:30" in the cell.
                string setTime = numSetTime.Value.ToString();
                string voiceTime = numVoiceTime.Value.ToString();
                string voiceFile = txtVoiceFileName.Text.Trim();
                string voiceMsg = txtMsgStr.Text.Trim();

                // If rows were deleted so that wIdxRow lies past the end, the indexer throws, the
                // catch ignores it, and the grid stays as it was.
                grid.Rows[wIdxRow].Cells[0].Value = String.Format("{0:HH:mm:ss}", DateTime.Parse(setTime)).Trim();
                grid.Rows[wIdxRow].Cells[1].Value = String.Format("{0:HH:mm:ss}", DateTime.Parse(voiceTime)).Trim();
                grid.Rows[wIdxRow].Cells[2].Value = voiceFile.Trim();
                grid.Rows[wIdxRow].Cells[3].Value = voiceMsg.Trim();
                // The row object is taken before sorting, since after the sort the old index can
                // name a different row.
                DataGridViewRow wEditRow = grid.Rows[wIdxRow];

                SortRows();
                // The remembered index follows the edited row to its place after the sort.
                wIdxRow = wEditRow.Index;
            }
            catch (Exception ex)
            {
                string strMessage = ex.Message;
            }
        }
        #endregion
        #region [行の追加ボタンクリック]
        /// <summary>
        /// Appends a row built from the edit fields through clsDataGridView.Add_DataGridView1,
        /// passing the four cell strings in column order, and then re-sorts.
        /// </summary>
        private void button5_Click(object sender, EventArgs e)
        {
            //--------------------
            // V7.1.2(20150713テスト中に条件追加）
            //--------------------
            if (clsCommon.gVersion_Demo)
            {
                MessageBox.Show("ライセンスの確認ができません。", "ライセンス確認", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            try
            {
                string setTime = numSetTime.Value.ToString();
                string voiceTime = numVoiceTime.Value.ToString();
                string voiceFile = txtVoiceFileName.Text.Trim();
                string voiceMsg = txtMsgStr.Text.Trim();

                // Both times are reduced to HH:mm:ss, the same form the other rows hold, so the
                // sort compares like with like.
                setTime = String.Format("{0:HH:mm:ss}", DateTime.Parse(setTime)).Trim();
                voiceTime = String.Format("{0:HH:mm:ss}", DateTime.Parse(voiceTime)).Trim();

                clsDataGridView.Add_DataGridView1(grid, Color.Black, Color.White,
                          // Column0
                          setTime,
                          // Column1
                          voiceTime,
                          // Column2
                          voiceFile,
                          // Column3
                          voiceMsg);
                SortRows();
            }
            catch (Exception ex)
            {
                string strMessage = ex.Message;
            }
        }
        #endregion
        #region [行の削除ボタンクリック]
        /// <summary>
        /// Removes each selected row except the new-row placeholder. wIdxRow is not changed, so
        /// after a delete it can point at a different row or past the end.
        /// </summary>
        private void button6_Click(object sender, EventArgs e)
        {
            //--------------------
            // V7.1.2(20150713テスト中に条件追加）
            //--------------------
            if (clsCommon.gVersion_Demo)
            {
                MessageBox.Show("ライセンスの確認ができません。", "ライセンス確認", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            try
            {
                // Delete needs rows in SelectedRows; a row that is only current but not selected
                // is not removed.
                foreach (DataGridViewRow r in grid.SelectedRows)
                {
                    if (!r.IsNewRow)
                    {
                        grid.Rows.Remove(r);
                    }
                }
                grid.Refresh();
            }
            catch (Exception ex)
            {
                string strMessage = ex.Message;
            }
        }
        #endregion
        #region [SortRows]
        /// <summary>
        /// Sorts on the column of the current cell, always in ascending order, so that each add or
        /// change keeps the rows in time order.
        /// </summary>
        private void SortRows()
        {
            try
            {
                // ソート対象の列を決定（常に昇順）
                DataGridViewColumn newColumn = grid.CurrentCell.OwningColumn;
                // Zero-padded HH:mm:ss strings sort in the same order as the times they name, e.g.
                // "09:59:50" before "10:00:00". With no current cell, CurrentCell is null, the
                // exception is caught and the rows stay unsorted.
                grid.Sort(newColumn, ListSortDirection.Ascending);
            }
            catch (Exception ex)
            {
                string strMessage = ex.Message;
            }
        }
        #endregion
        #region [設定ファイルの読み込み]
        /// <summary>
        /// Reads a chosen CSV into the shared tables and rebuilds the grid from them. Errors from
        /// reading or from showing row 0 are shown as messages.
        /// </summary>
        private void button2_Click(object sender, EventArgs e)
        {
            //--------------------
            // V7.1.2(20150713テスト中に条件追加）
            //--------------------
            if (clsCommon.gVersion_Demo)
            {
                MessageBox.Show("ライセンスの確認ができません。", "ライセンス確認", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            try
            {
                OpenFileDialog cDlg = new OpenFileDialog();
                cDlg.FileName = clsCommon.Get_File_Name(clsCommon.DEF_DATA_FILE);
                cDlg.InitialDirectory = clsCommon.Get_AppPath() + "\\Parameters";
                cDlg.Filter = "CSVファイル(*.CSV;*.csv)|*.CSV;*.csv|すべてのファイル(*.*)|*.*";
                cDlg.FilterIndex = 0;
                cDlg.Title = "「カウントダウン」時刻設定ファイルを選択してください";
                cDlg.RestoreDirectory = true;
                // The dialog accepts only an existing file, so a read never starts on a missing
                // path.
                cDlg.CheckFileExists = true;
                cDlg.CheckPathExists = true;
                if (cDlg.ShowDialog() == DialogResult.OK)
                {
                    //------------------------
                    clsCommon.DEF_DATA_FILE = cDlg.FileName;
                    // DEF_DATA_FILE and the label take the chosen path before the file is read, so
                    // they keep it even when reading fails. On a read error the reader sets
                    // clsCommon.COUNTS_MaxCnt to 0, the grid below is rebuilt empty, and reading
                    // row 0 throws.
                    lblFileName.Text = clsCommon.Get_File_Name(clsCommon.DEF_DATA_FILE);
                    //------------------------
                    Get_TIME_TABLE_File_Data(clsCommon.DEF_DATA_FILE);
                    //------------------------
                    //画面情報を表示
                    //------------------------
                    numOpenTime.Value = DateTime.Parse(String.Format("{0:yyyy/MM/dd}", DateTime.Now).Trim() + " " + clsCommon.COUNTDOWN_OPEN_TIME.Trim());
                    //------------------------------------------------
                    //  DataGridView InitText
                    //------------------------------------------------
                    clsDataGridView.Init_DataGridView(grid);
                    //画面に表示
                    int i;
                    // Same rebuild as in Load, run after Init_DataGridView has been called again.
                    for (i = 0; i < clsCommon.COUNTS_MaxCnt; i++)
                    {
                        int wRow = grid.Rows.Add();
                        grid.Rows[wRow].Cells[0].Value = clsCommon.TABLE_COUNTDOWN_TIME[i].Trim();
                        grid.Rows[wRow].Cells[1].Value = clsCommon.TABLE_VOICE_TIME[i].Trim();
                        grid.Rows[wRow].Cells[2].Value = clsCommon.TABLE_VOICE_FILE[i].Trim();
                        grid.Rows[wRow].Cells[3].Value = clsCommon.TABLE_VOICE_MSG[i].Trim();
                    }
                    // Row 0 is read straight after the reload. If the file held no data rows, this
                    // throws, and the exception's message is shown.
                    wIdxRow = 0;
                    {
                        string setTime = grid.Rows[wIdxRow].Cells[0].Value.ToString();
                        string voiceTime = grid.Rows[wIdxRow].Cells[1].Value.ToString();
                        string voiceFile = grid.Rows[wIdxRow].Cells[2].Value.ToString();
                        string voiceMsg = grid.Rows[wIdxRow].Cells[3].Value.ToString();

                        numSetTime.Value = DateTime.Parse(String.Format("{0:yyyy/MM/dd}", DateTime.Now).Trim() + " " + setTime.Trim());
                        numVoiceTime.Value = DateTime.Parse(String.Format("{0:yyyy/MM/dd}", DateTime.Now).Trim() + " " + voiceTime.Trim());
                        txtVoiceFileName.Text = voiceFile.Trim();
                        txtMsgStr.Text = voiceMsg.Trim();
                    }

                    // Shown only when row 0 reached the editors without an exception.
                    MessageBox.Show("読み込みが完了しました。", "読み込み確認", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
            }
            catch (Exception ex)
            {
                string strMessage = ex.Message;
                MessageBox.Show(strMessage, "エラー確認", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        #endregion
        #region [設定ファイルの保存]
        /// <summary>
        /// Writes the grid to a file chosen in an open dialog. CheckFileExists is set, so the
        /// target must already exist, and it is overwritten. DEF_DATA_FILE is not changed.
        /// </summary>
        private void button3_Click(object sender, EventArgs e)
        {
            //--------------------
            // V7.1.2(20150713テスト中に条件追加）
            //--------------------
            if (clsCommon.gVersion_Demo)
            {
                MessageBox.Show("ライセンスの確認ができません。", "ライセンス確認", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            try
            {
                OpenFileDialog cDlg = new OpenFileDialog();
                cDlg.FileName = clsCommon.Get_File_Name(clsCommon.DEF_DATA_FILE);
                cDlg.InitialDirectory = clsCommon.Get_AppPath() + "\\Parameters";
                cDlg.Filter = "CSVファイル(*.CSV;*.csv)|*.CSV;*.csv|すべてのファイル(*.*)|*.*";
                cDlg.FilterIndex = 0;
                cDlg.Title = "「カウントダウン」時刻設定ファイルを選択してください";
                cDlg.RestoreDirectory = true;
                cDlg.CheckFileExists = true;
                cDlg.CheckPathExists = true;
                if (cDlg.ShowDialog() == DialogResult.OK)
                {
                    //--------------------
                    clsCommon.COUNTDOWN_OPEN_TIME = String.Format("{0:HH:mm:ss}", numOpenTime.Value).Trim();
                    //--------------------
                    clsCommon.COUNTS_MaxCnt = grid.Rows.Count; //画面データ
                    Array.Resize(ref clsCommon.TABLE_COUNTDOWN_TIME, clsCommon.COUNTS_MaxCnt);
                    Array.Resize(ref clsCommon.TABLE_VOICE_TIME, clsCommon.COUNTS_MaxCnt);
                    Array.Resize(ref clsCommon.TABLE_VOICE_FILE, clsCommon.COUNTS_MaxCnt);
                    Array.Resize(ref clsCommon.TABLE_VOICE_MSG, clsCommon.COUNTS_MaxCnt);
                    string csvLine = "";
                    // 空ファイルを開く
                    using (StreamWriter cSw = new StreamWriter(cDlg.FileName.Trim(), false, System.Text.Encoding.GetEncoding(932)))
                    {
                        // Same four-field header as in the Set step, so the reader takes it as the
                        // open time.
                        cSw.WriteLine(clsCommon.COUNTDOWN_OPEN_TIME.Trim() + ",,,");
                        // COUNTS_MaxCnt now holds the grid row count, so every row on screen is written.
                        for (int cIdxCnt = 0; cIdxCnt < clsCommon.COUNTS_MaxCnt; cIdxCnt++)
                        {
                            clsCommon.TABLE_COUNTDOWN_TIME[cIdxCnt] = grid.Rows[cIdxCnt].Cells[0].Value.ToString().Trim();
                            clsCommon.TABLE_VOICE_TIME[cIdxCnt] = grid.Rows[cIdxCnt].Cells[1].Value.ToString().Trim();
                            clsCommon.TABLE_VOICE_FILE[cIdxCnt] = grid.Rows[cIdxCnt].Cells[2].Value.ToString().Trim();
                            clsCommon.TABLE_VOICE_MSG[cIdxCnt] = grid.Rows[cIdxCnt].Cells[3].Value.ToString().Trim();

                            csvLine = clsCommon.TABLE_COUNTDOWN_TIME[cIdxCnt].Trim() + ",";
                            csvLine = csvLine + clsCommon.TABLE_VOICE_TIME[cIdxCnt].Trim() + ",";
                            csvLine = csvLine + clsCommon.TABLE_VOICE_FILE[cIdxCnt].Trim() + ",";
                            csvLine = csvLine + clsCommon.TABLE_VOICE_MSG[cIdxCnt].Trim();

                            cSw.WriteLine(csvLine);
                        }
                        cSw.Close();
                    }

                    MessageBox.Show("書き込みが完了しました。", "書き込み確認", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
            }
            catch (Exception ex)
            {
                string strMessage = ex.Message;
                MessageBox.Show(strMessage, "エラー確認", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        #endregion
        #region [Get_TIME_TABLE_File_Data]
        /// <summary>
        /// Fills the shared tables from a CSV file. The first non-blank line with exactly four
        /// fields gives the open time, and each later such line fills the next table entry.
        /// </summary>
        private void Get_TIME_TABLE_File_Data(string aFileName)
        {
            int i = 0;
            //
            System.Text.Encoding FileEncode = System.Text.Encoding.GetEncoding("shift_jis");
            // テキストファイルを開く
            var lines = File.ReadAllLines(aFileName, FileEncode);
            Application.DoEvents();
            //--------------------
            clsCommon.COUNTS_MaxCnt = lines.Length;
            //--------------------
            i = lines.Length;
            // The tables are sized by the raw line count, which includes the header and any
            // skipped lines, so they always have room. A header plus 17 rows gives 18 entries and
            // 17 filled; the last entry stays null after the clear.
            Array.Resize(ref clsCommon.TABLE_COUNTDOWN_TIME, i);
            Array.Resize(ref clsCommon.TABLE_VOICE_TIME, i);
            Array.Resize(ref clsCommon.TABLE_VOICE_FILE, i);
            Array.Resize(ref clsCommon.TABLE_VOICE_MSG, i);
            Array.Clear(clsCommon.TABLE_COUNTDOWN_TIME, 0, clsCommon.TABLE_COUNTDOWN_TIME.Length);
            Array.Clear(clsCommon.TABLE_VOICE_TIME, 0, clsCommon.TABLE_VOICE_TIME.Length);
            Array.Clear(clsCommon.TABLE_VOICE_FILE, 0, clsCommon.TABLE_VOICE_FILE.Length);
            Array.Clear(clsCommon.TABLE_VOICE_MSG, 0, clsCommon.TABLE_VOICE_MSG.Length);
            Application.DoEvents();

            try
            {   //--------------------------------
                string[] Parts = null;
                // -1 marks that the header has not been read yet, so the first accepted line goes
                // to the open time and later lines start at index 0.
                i = -1;
                foreach (string line in lines)
                {
                    if (line.Trim() != "")
                    {
                        Parts = line.Split(',');
                        // Blank lines and lines with other than four fields are skipped without a
                        // message.
                        if (Parts.Length == 4)
                        {
                            if (i < 0)
                            {
                                clsCommon.COUNTDOWN_OPEN_TIME = Parts[0].Trim();
                            }
                            else
                            {
                                //--------------------
                                clsCommon.TABLE_COUNTDOWN_TIME[i] = Parts[0].Trim();
                                clsCommon.TABLE_VOICE_TIME[i] = Parts[1].Trim();
                                clsCommon.TABLE_VOICE_FILE[i] = Parts[2].Trim();
                                clsCommon.TABLE_VOICE_MSG[i] = Parts[3].Trim();
                                //--------------------
                            }
                            i = i + 1;
                        }
                    }
                }
                // i now counts data rows only: -1 when no line was accepted, 0 when only the
                // header was. Either case gets the message below, but the caller still goes on to
                // rebuild the grid.
                clsCommon.COUNTS_MaxCnt = i;
                if (clsCommon.COUNTS_MaxCnt < 1)
                {
                    string strMessage = "正しくデータを読み込むことができませんでした。" + Environment.NewLine +
                        "データをご確認ください。(カンマ区切りテキスト形式[X,Y])";

                    MessageBox.Show(strMessage, "データ読み込み確認", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
            catch (Exception ex)
            {
                string strMessage = ex.Message;
                // On an exception the count is set to 0, so the caller builds an empty grid.
                clsCommon.COUNTS_MaxCnt = 0;

                MessageBox.Show(strMessage, "時間テーブルファイルの読み込み確認", MessageBoxButtons.OK, MessageBoxIcon.Error);

            }
        }
        #endregion

        /// <summary>
        /// A row whose display text is QUIT has its voice time and file cleared when Set is
        /// pressed, which turns it into a marker row for the selection there.
        /// </summary>
        private void button7_Click(object sender, EventArgs e)
        {
            txtMsgStr.Text = "QUIT";
        }
    }
}
