namespace KeyWord
{
    partial class MainForm
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainForm));
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.cmbWordCount = new System.Windows.Forms.ComboBox();
            this.radioSetWordCout = new System.Windows.Forms.RadioButton();
            this.radioTopTen = new System.Windows.Forms.RadioButton();
            this.chkAddKeyWord = new System.Windows.Forms.CheckBox();
            this.btnTopKeyWord = new System.Windows.Forms.Button();
            this.splitContainer2 = new System.Windows.Forms.SplitContainer();
            this.radioText = new System.Windows.Forms.RadioButton();
            this.radioCsv = new System.Windows.Forms.RadioButton();
            this.radioXls = new System.Windows.Forms.RadioButton();
            this.btnGoWeb = new System.Windows.Forms.Button();
            this.btnChkUpdate = new System.Windows.Forms.Button();
            this.btnExport = new System.Windows.Forms.Button();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.chkAutoName = new System.Windows.Forms.CheckBox();
            this.txtEnd = new System.Windows.Forms.TextBox();
            this.txtBegin = new System.Windows.Forms.TextBox();
            this.chkClean = new System.Windows.Forms.CheckBox();
            this.la = new System.Windows.Forms.Label();
            this.txtKeyWord = new System.Windows.Forms.TextBox();
            this.btnQuery = new System.Windows.Forms.Button();
            this.listKeyWord = new System.Windows.Forms.ListView();
            this.webBrowser1 = new System.Windows.Forms.WebBrowser();
            this.notifyIcon1 = new System.Windows.Forms.NotifyIcon(this.components);
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.splitContainer2.Panel1.SuspendLayout();
            this.splitContainer2.Panel2.SuspendLayout();
            this.splitContainer2.SuspendLayout();
            this.SuspendLayout();
            // 
            // splitContainer1
            // 
            this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer1.Location = new System.Drawing.Point(0, 0);
            this.splitContainer1.Name = "splitContainer1";
            this.splitContainer1.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.Controls.Add(this.cmbWordCount);
            this.splitContainer1.Panel1.Controls.Add(this.radioSetWordCout);
            this.splitContainer1.Panel1.Controls.Add(this.radioTopTen);
            this.splitContainer1.Panel1.Controls.Add(this.chkAddKeyWord);
            this.splitContainer1.Panel1.Controls.Add(this.btnTopKeyWord);
            this.splitContainer1.Panel1.Controls.Add(this.splitContainer2);
            this.splitContainer1.Panel1.Controls.Add(this.label2);
            this.splitContainer1.Panel1.Controls.Add(this.label1);
            this.splitContainer1.Panel1.Controls.Add(this.chkAutoName);
            this.splitContainer1.Panel1.Controls.Add(this.txtEnd);
            this.splitContainer1.Panel1.Controls.Add(this.txtBegin);
            this.splitContainer1.Panel1.Controls.Add(this.chkClean);
            this.splitContainer1.Panel1.Controls.Add(this.la);
            this.splitContainer1.Panel1.Controls.Add(this.txtKeyWord);
            this.splitContainer1.Panel1.Controls.Add(this.btnQuery);
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.Controls.Add(this.listKeyWord);
            this.splitContainer1.Panel2.Controls.Add(this.webBrowser1);
            this.splitContainer1.Size = new System.Drawing.Size(712, 402);
            this.splitContainer1.SplitterDistance = 108;
            this.splitContainer1.TabIndex = 13;
            // 
            // cmbWordCount
            // 
            this.cmbWordCount.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbWordCount.FormattingEnabled = true;
            this.cmbWordCount.Items.AddRange(new object[] {
            "10",
            "20",
            "30",
            "40",
            "50",
            "60"});
            this.cmbWordCount.Location = new System.Drawing.Point(427, 72);
            this.cmbWordCount.Name = "cmbWordCount";
            this.cmbWordCount.Size = new System.Drawing.Size(75, 20);
            this.cmbWordCount.TabIndex = 35;
            // 
            // radioSetWordCout
            // 
            this.radioSetWordCout.AutoSize = true;
            this.radioSetWordCout.Location = new System.Drawing.Point(337, 73);
            this.radioSetWordCout.Name = "radioSetWordCout";
            this.radioSetWordCout.Size = new System.Drawing.Size(59, 16);
            this.radioSetWordCout.TabIndex = 34;
            this.radioSetWordCout.Text = "字节数";
            this.radioSetWordCout.UseVisualStyleBackColor = true;
            this.radioSetWordCout.CheckedChanged += new System.EventHandler(this.radioSetWordCout_CheckedChanged);
            // 
            // radioTopTen
            // 
            this.radioTopTen.AutoSize = true;
            this.radioTopTen.Checked = true;
            this.radioTopTen.Location = new System.Drawing.Point(337, 45);
            this.radioTopTen.Name = "radioTopTen";
            this.radioTopTen.Size = new System.Drawing.Size(53, 16);
            this.radioTopTen.TabIndex = 34;
            this.radioTopTen.TabStop = true;
            this.radioTopTen.Text = "Top10";
            this.radioTopTen.UseVisualStyleBackColor = true;
            // 
            // chkAddKeyWord
            // 
            this.chkAddKeyWord.AutoSize = true;
            this.chkAddKeyWord.Location = new System.Drawing.Point(337, 13);
            this.chkAddKeyWord.Name = "chkAddKeyWord";
            this.chkAddKeyWord.Size = new System.Drawing.Size(84, 16);
            this.chkAddKeyWord.TabIndex = 33;
            this.chkAddKeyWord.Text = "包含关键词";
            this.chkAddKeyWord.UseVisualStyleBackColor = true;
            // 
            // btnTopKeyWord
            // 
            this.btnTopKeyWord.Location = new System.Drawing.Point(427, 7);
            this.btnTopKeyWord.Name = "btnTopKeyWord";
            this.btnTopKeyWord.Size = new System.Drawing.Size(75, 52);
            this.btnTopKeyWord.TabIndex = 32;
            this.btnTopKeyWord.Text = "Top热词";
            this.btnTopKeyWord.UseVisualStyleBackColor = true;
            this.btnTopKeyWord.Click += new System.EventHandler(this.btnTopKeyWord_Click);
            // 
            // splitContainer2
            // 
            this.splitContainer2.Dock = System.Windows.Forms.DockStyle.Right;
            this.splitContainer2.Location = new System.Drawing.Point(508, 0);
            this.splitContainer2.Name = "splitContainer2";
            // 
            // splitContainer2.Panel1
            // 
            this.splitContainer2.Panel1.Controls.Add(this.radioText);
            this.splitContainer2.Panel1.Controls.Add(this.radioCsv);
            this.splitContainer2.Panel1.Controls.Add(this.radioXls);
            this.splitContainer2.Panel1.Controls.Add(this.btnGoWeb);
            this.splitContainer2.Panel1.Controls.Add(this.btnChkUpdate);
            // 
            // splitContainer2.Panel2
            // 
            this.splitContainer2.Panel2.Controls.Add(this.btnExport);
            this.splitContainer2.Size = new System.Drawing.Size(204, 108);
            this.splitContainer2.SplitterDistance = 97;
            this.splitContainer2.TabIndex = 31;
            // 
            // radioText
            // 
            this.radioText.AutoSize = true;
            this.radioText.Location = new System.Drawing.Point(3, 89);
            this.radioText.Name = "radioText";
            this.radioText.Size = new System.Drawing.Size(89, 16);
            this.radioText.TabIndex = 33;
            this.radioText.Text = "文 本 文 件";
            this.radioText.UseVisualStyleBackColor = true;
            // 
            // radioCsv
            // 
            this.radioCsv.AutoSize = true;
            this.radioCsv.Location = new System.Drawing.Point(3, 75);
            this.radioCsv.Name = "radioCsv";
            this.radioCsv.Size = new System.Drawing.Size(95, 16);
            this.radioCsv.TabIndex = 32;
            this.radioCsv.Text = "淘宝助理文件";
            this.radioCsv.UseVisualStyleBackColor = true;
            // 
            // radioXls
            // 
            this.radioXls.AutoSize = true;
            this.radioXls.Checked = true;
            this.radioXls.Location = new System.Drawing.Point(3, 61);
            this.radioXls.Name = "radioXls";
            this.radioXls.Size = new System.Drawing.Size(95, 16);
            this.radioXls.TabIndex = 31;
            this.radioXls.TabStop = true;
            this.radioXls.Text = "普通表格文件";
            this.radioXls.UseVisualStyleBackColor = true;
            // 
            // btnGoWeb
            // 
            this.btnGoWeb.Location = new System.Drawing.Point(10, 7);
            this.btnGoWeb.Name = "btnGoWeb";
            this.btnGoWeb.Size = new System.Drawing.Size(75, 24);
            this.btnGoWeb.TabIndex = 32;
            this.btnGoWeb.Text = "官方网站";
            this.btnGoWeb.UseVisualStyleBackColor = true;
            this.btnGoWeb.Click += new System.EventHandler(this.btnGoWeb_Click);
            // 
            // btnChkUpdate
            // 
            this.btnChkUpdate.Location = new System.Drawing.Point(11, 35);
            this.btnChkUpdate.Name = "btnChkUpdate";
            this.btnChkUpdate.Size = new System.Drawing.Size(75, 24);
            this.btnChkUpdate.TabIndex = 32;
            this.btnChkUpdate.Text = "检查更新";
            this.btnChkUpdate.UseVisualStyleBackColor = true;
            this.btnChkUpdate.Click += new System.EventHandler(this.btnChkUpdate_Click);
            // 
            // btnExport
            // 
            this.btnExport.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnExport.Location = new System.Drawing.Point(0, 0);
            this.btnExport.Name = "btnExport";
            this.btnExport.Size = new System.Drawing.Size(103, 108);
            this.btnExport.TabIndex = 30;
            this.btnExport.Text = "导出";
            this.btnExport.UseVisualStyleBackColor = true;
            this.btnExport.Click += new System.EventHandler(this.btnExport_Click);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(14, 75);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(41, 12);
            this.label2.TabIndex = 27;
            this.label2.Text = "结束字";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(14, 47);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(41, 12);
            this.label1.TabIndex = 28;
            this.label1.Text = "开始字";
            // 
            // chkAutoName
            // 
            this.chkAutoName.AutoSize = true;
            this.chkAutoName.Location = new System.Drawing.Point(201, 43);
            this.chkAutoName.Name = "chkAutoName";
            this.chkAutoName.Size = new System.Drawing.Size(72, 16);
            this.chkAutoName.TabIndex = 26;
            this.chkAutoName.Text = "自动命名";
            this.chkAutoName.UseVisualStyleBackColor = true;
            // 
            // txtEnd
            // 
            this.txtEnd.Location = new System.Drawing.Point(78, 72);
            this.txtEnd.Name = "txtEnd";
            this.txtEnd.Size = new System.Drawing.Size(100, 21);
            this.txtEnd.TabIndex = 3;
            // 
            // txtBegin
            // 
            this.txtBegin.Location = new System.Drawing.Point(78, 41);
            this.txtBegin.Name = "txtBegin";
            this.txtBegin.Size = new System.Drawing.Size(100, 21);
            this.txtBegin.TabIndex = 2;
            // 
            // chkClean
            // 
            this.chkClean.AutoSize = true;
            this.chkClean.Location = new System.Drawing.Point(201, 73);
            this.chkClean.Name = "chkClean";
            this.chkClean.Size = new System.Drawing.Size(72, 16);
            this.chkClean.TabIndex = 23;
            this.chkClean.Text = "清除记录";
            this.chkClean.UseVisualStyleBackColor = true;
            // 
            // la
            // 
            this.la.AutoSize = true;
            this.la.Location = new System.Drawing.Point(14, 14);
            this.la.Name = "la";
            this.la.Size = new System.Drawing.Size(53, 12);
            this.la.TabIndex = 22;
            this.la.Text = "关键词：";
            // 
            // txtKeyWord
            // 
            this.txtKeyWord.Location = new System.Drawing.Point(78, 9);
            this.txtKeyWord.Name = "txtKeyWord";
            this.txtKeyWord.Size = new System.Drawing.Size(100, 21);
            this.txtKeyWord.TabIndex = 1;
            // 
            // btnQuery
            // 
            this.btnQuery.Location = new System.Drawing.Point(201, 9);
            this.btnQuery.Name = "btnQuery";
            this.btnQuery.Size = new System.Drawing.Size(75, 23);
            this.btnQuery.TabIndex = 4;
            this.btnQuery.Text = "查询";
            this.btnQuery.UseVisualStyleBackColor = true;
            this.btnQuery.Click += new System.EventHandler(this.btnQuery_Click);
            // 
            // listKeyWord
            // 
            this.listKeyWord.Activation = System.Windows.Forms.ItemActivation.OneClick;
            this.listKeyWord.AllowColumnReorder = true;
            this.listKeyWord.Dock = System.Windows.Forms.DockStyle.Fill;
            this.listKeyWord.FullRowSelect = true;
            this.listKeyWord.GridLines = true;
            this.listKeyWord.HotTracking = true;
            this.listKeyWord.HoverSelection = true;
            this.listKeyWord.LabelEdit = true;
            this.listKeyWord.LabelWrap = false;
            this.listKeyWord.Location = new System.Drawing.Point(0, 0);
            this.listKeyWord.Name = "listKeyWord";
            this.listKeyWord.ShowItemToolTips = true;
            this.listKeyWord.Size = new System.Drawing.Size(712, 290);
            this.listKeyWord.TabIndex = 13;
            this.listKeyWord.UseCompatibleStateImageBehavior = false;
            this.listKeyWord.View = System.Windows.Forms.View.Details;
            this.listKeyWord.ColumnClick += new System.Windows.Forms.ColumnClickEventHandler(this.listKeyWord_ColumnClick);
            // 
            // webBrowser1
            // 
            this.webBrowser1.Location = new System.Drawing.Point(42, 13);
            this.webBrowser1.MinimumSize = new System.Drawing.Size(20, 20);
            this.webBrowser1.Name = "webBrowser1";
            this.webBrowser1.Size = new System.Drawing.Size(67, 20);
            this.webBrowser1.TabIndex = 14;
            this.webBrowser1.Visible = false;
            // 
            // notifyIcon1
            // 
            this.notifyIcon1.Icon = ((System.Drawing.Icon)(resources.GetObject("notifyIcon1.Icon")));
            this.notifyIcon1.Visible = true;
            this.notifyIcon1.DoubleClick += new System.EventHandler(this.notifyIcon1_DoubleClick);
            // 
            // MainForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(712, 402);
            this.Controls.Add(this.splitContainer1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.Name = "MainForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Load += new System.EventHandler(this.MainForm_Load);
            this.SizeChanged += new System.EventHandler(this.MainForm_SizeChanged);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.MainForm_FormClosed);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.MainForm_FormClosing);
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel1.PerformLayout();
            this.splitContainer1.Panel2.ResumeLayout(false);
            this.splitContainer1.ResumeLayout(false);
            this.splitContainer2.Panel1.ResumeLayout(false);
            this.splitContainer2.Panel1.PerformLayout();
            this.splitContainer2.Panel2.ResumeLayout(false);
            this.splitContainer2.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.SplitContainer splitContainer1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.CheckBox chkAutoName;
        private System.Windows.Forms.TextBox txtEnd;
        private System.Windows.Forms.TextBox txtBegin;
        public System.Windows.Forms.CheckBox chkClean;
        private System.Windows.Forms.Label la;
        private System.Windows.Forms.TextBox txtKeyWord;
        private System.Windows.Forms.Button btnQuery;
        private System.Windows.Forms.ListView listKeyWord;
        public System.Windows.Forms.WebBrowser webBrowser1;
        private System.Windows.Forms.SplitContainer splitContainer2;
        private System.Windows.Forms.RadioButton radioCsv;
        private System.Windows.Forms.RadioButton radioXls;
        private System.Windows.Forms.Button btnExport;
        private System.Windows.Forms.CheckBox chkAddKeyWord;
        private System.Windows.Forms.Button btnTopKeyWord;
        private System.Windows.Forms.RadioButton radioTopTen;
        private System.Windows.Forms.RadioButton radioSetWordCout;
        private System.Windows.Forms.ComboBox cmbWordCount;
        private System.Windows.Forms.Button btnChkUpdate;
        private System.Windows.Forms.Button btnGoWeb;
        private System.Windows.Forms.NotifyIcon notifyIcon1;
        private System.Windows.Forms.RadioButton radioText;


    }
}
