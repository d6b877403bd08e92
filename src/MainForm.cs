/*
 * Runs the main keyword window: after a login loop, it fetches keyword rows on a background thread
 * and lists them with a competition number. Each row is saved to a KeyWords database table. Later
 * product titles are built from that table, either per row (auto-naming) or from the top listed
 * words, which are copied to the clipboard. The user level from BaseClass decides which controls
 * stay usable. Results can be exported as an Excel workbook, a one-column CSV of generated names,
 * or a spaced text file. The form hides to a tray icon when minimized.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Text;
using System.Windows.Forms;
using System.Diagnostics;
using Microsoft.Office.Interop.Excel;
using System.IO;
using System.Threading;


namespace KeyWord
{
    public partial class MainForm : Form
    {

        private delegate void PutDelegate(); 

        /// <summary>
        /// Holds the current fetch thread so that a new query can abort the previous one before
        /// starting another.
        /// </summary>
        private Thread thread_get = null;
        /// <summary>
        /// Scratch SQL text shared by PutData and MakeName; each builds it fresh right before
        /// executing it.
        /// </summary>
        string sql = string.Empty;

        public MainForm()
        {            
            InitializeComponent();
        }

        private void MainForm_Load(object sender, EventArgs e)
        {
            // Keeps the main window hidden while the login dialog is shown modally.
            this.Hide();

            Login login = new Login();

            // Reshows the same login dialog until it returns OK or Cancel; any other result loops
            // again.
            while (true)
            {
                DialogResult res = login.ShowDialog();

                if(res==DialogResult.OK)
                {
                    BaseClass.WriteLog(LogType.UserLogin,"ID:" + BaseClass.GetUserName() + "，Login success");
                    // The caption is built from the logged-in user, the software name and the
                    // granted level, plus a tip when one exists.
                    this.Text = BaseClass.GetSoftName() + "|用户:" + BaseClass.GetUserName() + "|获得授权:" + BaseClass.GetLevelStr();
                    if (!string.IsNullOrEmpty(BaseClass.GetUserTips())) this.Text += "|提示:" + BaseClass.GetUserTips();
                    this.Show();
                    break;
                }
                else if(res==DialogResult.Cancel)
                {
                    BaseClass.WriteLog(LogType.UserLogin, "ID：" + BaseClass.GetUserName() + "，Login fail");
                    login.Dispose();
                    // Cancelled login disposes the form and returns early, so none of the setup
                    // below runs.
                    this.Dispose();
                    return;
                }
            }

            notifyIcon1.Text = BaseClass.GetSoftName();

            this.CenterToScreen();

            // Must run before InitListView, because level 2 disables chkAutoName, and InitListView
            // checks that box to decide whether to add the auto-name column.
            InnitLimit();

            InitListView();

            // Fixing Panel1 keeps the top control strip at its designed height while only the list
            // panel resizes.
            splitContainer1.IsSplitterFixed = true;
            splitContainer1.FixedPanel = FixedPanel.Panel1;
        }

        /// <summary>
        /// Maps the user level to enabled controls. Levels 0, 1 and any unknown value disable the
        /// whole split container, including the result list.
        /// </summary>
        private void InnitLimit()
        {
            switch (BaseClass.GetLevel())
            {
                case 0:
                    splitContainer1.Enabled = false;
                    break;
                
                case 1:
                    splitContainer1.Enabled = false;
                    break;
                
                // Setting radioSetWordCout.Checked fires radioSetWordCout_CheckedChanged, which
                // selects index 4 and enables the combo. The next lines therefore must follow it,
                // to force index 1 ("20" bytes) and lock the combo.
                case 2:
                    chkAutoName.Enabled = false;
                    radioTopTen.Enabled = false;
                    radioSetWordCout.Checked = true;
                    radioSetWordCout.Enabled = false;
                    cmbWordCount.SelectedIndex = 1;
                    cmbWordCount.Enabled = false;
                    radioCsv.Enabled = false;
                    break;
                case 3:
                    // At startup radioTopTen is checked by default, so the combo starts disabled
                    // until the byte-count radio is chosen.
                    cmbWordCount.Enabled = radioSetWordCout.Checked;
                    break;
                default :
                    splitContainer1.Enabled = false;
                    break;
            }
        }

        private void InitListView()
        {
            int width=0;

            // Old rows survive unless chkClean is checked. They keep their original subitem count
            // even when the columns are rebuilt, which is why the export loops check
            // SubItems.Count.
            if (chkClean.Checked) listKeyWord.Items.Clear();
            listKeyWord.Columns.Clear();

            listKeyWord.Columns.Add("ID");
            listKeyWord.Columns.Add("关键字", 200);
            listKeyWord.Columns.Add("竞争度");
            if (chkAutoName.Checked) listKeyWord.Columns.Add("自动命名");
            // The last column takes the leftover width. For example, with a 700-pixel list and
            // earlier columns summing to 320, it gets 380.
            for (int i = 0; i < listKeyWord.Columns.Count - 1; i++)
                width += listKeyWord.Columns[i].Width;
            listKeyWord.Columns[listKeyWord.Columns.Count - 1].Width = listKeyWord.Width - width;
        }

        public void GotoWeb(string baseUrl,string keyword)
        {
            // The keyword is appended directly to baseUrl, so baseUrl must already end where the
            // keyword belongs, for example after a query-string prefix.
            webBrowser1.Navigate(baseUrl + keyword);
        }

        private void btnQuery_Click(object sender, EventArgs e)
        {
            InitListView();

            // The keyword is handed over through a static field that the fetch object can read
            // from its own thread.
            BaseClass.gStrKeyWord = txtKeyWord.Text;

            CGetDataClass getDataClass = new CGetDataClass(this,WebIndex.TaoBao);
            // Only one fetch runs at a time: the previous thread is aborted before the new one
            // starts.
            if (thread_get != null) thread_get.Abort();
            thread_get = new Thread(new ThreadStart(getDataClass.GetData));
            thread_get.Start();
        }

        /// <summary>
        /// Moves every entry of BaseClass.KeyWordTable into the list and the KeyWords table, then
        /// empties it. It touches listKeyWord, so it must run on the thread that owns the form's
        /// controls.
        /// </summary>
        public void PutData()
        {
            // The loop body runs at most once: it breaks on an empty table or after one pass.
            while (true)
            {
                if (BaseClass.KeyWordTable.Count <= 0) break;
                foreach (DictionaryEntry de in BaseClass.KeyWordTable)  
                {
                    ListViewItem item;

                    // The ID is the 1-based position the row will have, so a list with 4 rows
                    // gives the new row "5".
                    if (listKeyWord.Items.Count <= 0)
                        item = new ListViewItem("1");
                    else
                        item = new ListViewItem((listKeyWord.Items.Count+1).ToString());

                    // The table's value is the keyword text, shown in the keyword column; its key
                    // is the competition number.
                    item.SubItems.Add(de.Value.ToString());
                    item.SubItems.Add(de.Key.ToString());

                    if (chkAutoName.Checked)
                    {
                        string autoName = MakeName(txtBegin.Text, txtEnd.Text,de.Value.ToString());
                        item.SubItems.Add(autoName);
                    }

                    listKeyWord.Items.Add(item);

                    // Quotes in the keyword are doubled for the SQL string literal. The key goes
                    // in unquoted, so it is inserted as a number.
                    sql = "insert into KeyWords(keyWord,times) values('" + de.Value.ToString().Replace("'", "''") + "'," + de.Key.ToString() + ")";
                    SqlHelper.execnonsql(sql);
                }

                BaseClass.KeyWordTable.Clear();
                break;
            }
        }


        /// <summary>
        /// Builds a title as start text, then each space-separated main word, then borrowed related
        /// words from KeyWords, then end text. Lengths are counted in bytes of Encoding.Default, so
        /// a double-byte character costs 2.
        /// </summary>
        string MakeName(string s,string e,string keyword)
        {
            string title = string.Empty;
            int tagIndex = 0;
            int idx = 0;
            title += s;
            tagIndex = Encoding.Default.GetByteCount(s) + Encoding.Default.GetByteCount(e);
            // Sixty bytes minus the start and end text form the budget. With 2-byte s and 2-byte
            // e, idx is 56.
            idx = 60 - tagIndex;
            string[] mainKeyList = keyword.Split(' ');

            int alikeKey = mainKeyList.Length;
            // Split never returns an empty array, so alikeKey is at least 1 and the division is
            // safe. With two main words and idx 56, each word may borrow up to 28 bytes.
            int alikeLen = idx / alikeKey;

            foreach (string mainKey in mainKeyList)
            {
                // The check is by substring, so a main word already contained in the start text
                // skips both appending and its database lookup. An empty piece from doubled spaces
                // is always skipped this way.
                if (title.Contains(mainKey))
                    continue;
                else
                    title += mainKey;

                // Takes the 10 stored rows containing this word, highest competition number first.
                sql = "select top 10 * from KeyWords where keyWord like '%" + mainKey.Replace("'", "''") + "%' order by times desc";

                DataSet dataSet = SqlHelper.getdataset(sql);
                // count tracks only borrowed bytes for this main word; the main word itself is not
                // counted.
                int count = 0;
                for (int i = 0; i < dataSet.Tables[0].Rows.Count; i++)
                {
                    #region 逐行读取数据
                    string sk = dataSet.Tables[0].Rows[i]["keyWord"].ToString();
                    foreach (string k in sk.Split(' '))
                    {
                        // The limit is checked before adding, so one word can overshoot it. For
                        // example, at 26 of 28 bytes, a 6-byte word brings count to 32.
                        if (count >= alikeLen)
                            break;

                        if (title.Contains(k) || count >= idx)
                            continue;
                        else
                        {
                            title += k;
                            count += Encoding.Default.GetByteCount(k);
                        }
                    }
                    #endregion
                }
            }
            // Every earlier occurrence of the end text is removed so that it appears once, at the
            // very end.
            if (!string.IsNullOrEmpty(e) && title.Contains(e))
            {
                title = title.Replace(e, "");
            }
            title += e;
            return title;
        }

        /// <summary>
        /// Toggles the sort direction on each click; the first click goes from the default None to
        /// Ascending.
        /// </summary>
        private void listKeyWord_ColumnClick(object sender, ColumnClickEventArgs e)
        {
            ListView list = (ListView)sender;
            if (list.Sorting == SortOrder.Ascending)
                list.Sorting = SortOrder.Descending;
            else
                list.Sorting = SortOrder.Ascending;

            // Assigning a new sorter makes the ListView re-sort at once with this column and
            // direction.
            list.ListViewItemSorter = new ListViewItemComparer(e.Column, list.Sorting);

            int i = 1;
            // After sorting, the ID column is renumbered 1..n in display order, so IDs show
            // position, not insertion order.
            foreach (ListViewItem item in list.Items)
            {
                item.SubItems[0].Text = i.ToString();
                i++;
            }

        }

        /// <summary>
        /// Compares two ListView rows by one column: as decimals when both parse as numbers, else
        /// as dates when both parse as dates, else as ordinal-free culture strings.
        /// </summary>
        private class ListViewItemComparer : IComparer
        {
            private int col;
            private System.Windows.Forms.SortOrder order;

            public ListViewItemComparer()
            {
                col = 0;
                order = SortOrder.Ascending;
            }

            public ListViewItemComparer(int column, SortOrder order)
            {
                col = column;
                this.order = order;
            }

            public int Compare(object x, object y)
            {
                int returnval;

                decimal dc,salary,s;
                DateTime dd, rightTime;

                // Both x and y must be numeric, or both dates, to be compared as such.
                bool isNum = decimal.TryParse(((System.Windows.Forms.ListViewItem)x).SubItems[col].Text, out dc) && decimal.TryParse(((System.Windows.Forms.ListViewItem)y).SubItems[col].Text, out s);
                bool isTime = DateTime.TryParse(((System.Windows.Forms.ListViewItem)x).SubItems[col].Text, out dd) && DateTime.TryParse(((System.Windows.Forms.ListViewItem)y).SubItems[col].Text, out rightTime);

                // Ascending numeric: returns -1 when y is larger, so smaller numbers come first.
                if (isNum && order != SortOrder.Descending)
                {
                    dc = decimal.Parse(((System.Windows.Forms.ListViewItem)x).SubItems[col].Text);
                    salary = decimal.Parse(((System.Windows.Forms.ListViewItem)y).SubItems[col].Text);

                    if (salary > dc) returnval = -1;
                    else if (salary < dc) returnval = 1;
                    else returnval = 0;
                }
                else
                {
                    if (isTime)
                    {
                        DateTime aa = DateTime.Parse(((System.Windows.Forms.ListViewItem)x).SubItems[col].Text);
                        DateTime bb = DateTime.Parse(((System.Windows.Forms.ListViewItem)y).SubItems[col].Text);
                        returnval = DateTime.Compare(aa, bb);
                    }
                    else
                    {
                        returnval = String.Compare(((System.Windows.Forms.ListViewItem)x).SubItems[col].Text, ((System.Windows.Forms.ListViewItem)y).SubItems[col].Text);
                    }
                }

                // In descending order, numeric columns are compared again as decimals and the sign is
                // then flipped.
                if (order == SortOrder.Descending)
                {
                    if (isNum)
                    {
                        decimal aa = decimal.Parse(((System.Windows.Forms.ListViewItem)x).SubItems[col].Text);
                        decimal bb = decimal.Parse(((System.Windows.Forms.ListViewItem)y).SubItems[col].Text);
                        if (aa > bb) returnval = 1;
                        else if (aa < bb) returnval = -1;
                        else returnval = 0;
                    }

                    // Descending flips whichever comparison was made. For numbers, 5 vs 3 first
                    // gives 1 and then -1, so 5 sorts before 3.
                    returnval *= -1;
                }

                return returnval;
            }


        }

        /// <summary>
        /// Each format has its own dialog. radioXls, radioCsv and radioText share one parent panel,
        /// so at most one branch runs per click.
        /// </summary>
        private void btnExport_Click(object sender, EventArgs e)
        {
            if (listKeyWord.Items.Count <= 0)
            {
                MessageBox.Show("未发现数据不保存");
                return;
            }

            try
            {
                SaveFileDialog saveFileDialog = new SaveFileDialog();
                if (radioXls.Checked)
                {
                    saveFileDialog.Filter = " excel files(*.xls)|All files(*.*)";
                    if (DialogResult.OK == saveFileDialog.ShowDialog())
                    {
                        // A suffix and extension are appended to whatever name was chosen, so
                        // picking "report.xls" produces a name starting "report.xls_".
                        string savePath = saveFileDialog.FileName + "_易掌柜宝贝优化.xls";
                        if (File.Exists(savePath)) File.Delete(savePath);

                        Microsoft.Office.Interop.Excel.Application excel = new ApplicationClass();

                        if (excel == null)
                        {
                            MessageBox.Show("无法创建Excel对象，可能您的机器未安装Excel");
                            return;
                        }

                        excel.Visible = false;
                        Workbook excelWB = excel.Workbooks.Add(true);

                        for (int i = 0; i <= listKeyWord.Columns.Count - 1; i++)
                        {
                            // Excel cells are 1-based: row 1 holds the column headers and list row
                            // i goes to sheet row i+2.
                            excel.Cells[1, i + 1] = listKeyWord.Columns[i].Text;
                        }

                        for (int i = 0; i <= listKeyWord.Items.Count - 1; i++)
                        {
                            // Rows from before the columns were rebuilt may have fewer subitems;
                            // the missing cells stay blank.
                            for (int j = 0; j <= listKeyWord.Columns.Count - 1 && j < listKeyWord.Items[i].SubItems.Count; j++)
                            {
                                excel.Cells[i + 2, j + 1] = listKeyWord.Items[i].SubItems[j].Text;
                            }
                        }

                        // The workbook is saved under the chosen name plus a suffix.
                        excelWB.SaveCopyAs(savePath);
                    }
                }

                if (radioCsv.Checked)
                {
                    saveFileDialog.Filter = " excel files(*.csv)|All files(*.*)";
                    if (DialogResult.OK == saveFileDialog.ShowDialog())
                    {
                        string savePath = saveFileDialog.FileName + "_易掌柜宝贝优化.csv";
                        if (File.Exists(savePath)) File.Delete(savePath);

                        List<string[]> strList = new List<string[]>();
                        // The CSV has one header cell, and each data row is the generated name
                        // split on commas into cells.
                        strList.Add("宝贝名称".Split(','));
                        for (int i = 0; i <= listKeyWord.Items.Count - 1; i++)
                        {
                            // SubItems[3] exists only when the auto-name column was present at
                            // query time. Rows without it have no name and are left out.
                            if (listKeyWord.Items[i].SubItems.Count > 3)
                                strList.Add(listKeyWord.Items[i].SubItems[3].Text.Split(','));
                        }

                        CSVFile.WriteCSV(savePath, strList);
                    }
                }

                if (radioText.Checked)
                {
                    saveFileDialog.Filter = " txt files(*.txt)|All files(*.*)";
                    string seg = "         ";
                    if (DialogResult.OK == saveFileDialog.ShowDialog())
                    {
                        string savePath = saveFileDialog.FileName + ".txt";
                        if (File.Exists(savePath)) File.Delete(savePath);

                        // Written as UTF-16 (Encoding.Unicode). Cells are separated by nine
                        // spaces, including one after the last cell, and rows end with CRLF.
                        StreamWriter sw = new StreamWriter(savePath, false, Encoding.Unicode);

                        for (int i = 0; i <= listKeyWord.Items.Count - 1; i++)
                        {
                            for (int j = 0; j <= listKeyWord.Columns.Count - 1 && j < listKeyWord.Items[i].SubItems.Count; j++)
                            {
                                sw.Write(listKeyWord.Items[i].SubItems[j].Text);
                                sw.Write(seg); 
                            }
                            sw.Write("\r\n");
                        }

                        sw.Close();
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        
        }


        private void MainForm_FormClosed(object sender, FormClosedEventArgs e)
        {
            SqlHelper.closeConnection();
        }

        /// <summary>
        /// Builds one title from the keyword box plus the unique words of the keyword column, then
        /// copies it to the clipboard. Errors, such as an empty combo text failing int.Parse, are
        /// shown in a message box.
        /// </summary>
        private void btnTopKeyWord_Click(object sender, EventArgs e)
        {
            try
            {
                string title = string.Empty;
                string tmp;
                int count=0;
                title += txtKeyWord.Text;

                if (radioTopTen.Checked)
                {
                    // Uses the first 10 rows in current display order, or all rows when there are
                    // fewer.
                    if (listKeyWord.Items.Count < 10) count = listKeyWord.Items.Count;
                    else count = 10;

                    for (int i = 0; i < count; i++)
                    {
                        tmp = listKeyWord.Items[i].SubItems[1].Text;
                        string[] sk = tmp.Split(' ');
                        foreach (string k in sk)
                        {
                            // Words already present anywhere in the title as a substring are
                            // skipped, which avoids repeats.
                            if (title.Contains(k))
                                continue;
                            else
                                title += k;
                        }
                    }
                }
                else
                {
                    if (radioSetWordCout.Checked)
                    {
                        int idx = int.Parse(cmbWordCount.Text);
                        int len = 0;
                        for (int i = 0; i < listKeyWord.Items.Count; i++)
                        {
                            tmp = listKeyWord.Items[i].SubItems[1].Text;
                            string[] sk = tmp.Split(' ');
                            foreach (string k in sk)
                            {
                                if (title.Contains(k))
                                    continue;
                                else
                                    title += k;
                            }

                            // Length is checked only after a whole row's words are added, so the
                            // result can pass the limit. For example, with 50 chosen, a title at
                            // 46 bytes that gains 8 bytes ends at 54.
                            len = Encoding.Default.GetByteCount(title);
                            if (len >= idx)
                                break;
                        }
                    }
                }

                // Without "include keyword", every occurrence of the typed keyword is removed from
                // the built title.
                if (!chkAddKeyWord.Checked)
                    title = title.Replace(txtKeyWord.Text, "");

                if(!string.IsNullOrEmpty(title))
                    Clipboard.SetText(title);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
       
        }

        private void radioSetWordCout_CheckedChanged(object sender, EventArgs e)
        {
            // The byte-count combo is usable only while its radio is checked, and it defaults to
            // index 4 ("50") on selection.
            cmbWordCount.Enabled = radioSetWordCout.Checked;

            if(radioSetWordCout.Checked)
            {
                cmbWordCount.SelectedIndex = 4;
            }
        }

        private void btnGoWeb_Click(object sender, EventArgs e)
        {
            try
            {
                Process.Start("IEXPLORE.EXE", "www.vendor.example");
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        private void btnChkUpdate_Click(object sender, EventArgs e)
        {
            DialogResult result;
            // Any difference between the local and latest version characters counts as an update,
            // whichever is newer.
            if (BaseClass.LocalSoftVer.SoftVersionChar != BaseClass.LastSoftVer.SoftVersionChar)
            {
                result = MessageBox.Show("是否确定打开下载页面:"+BaseClass.LastSoftVer.UrlAddress,"下载",MessageBoxButtons.OKCancel,MessageBoxIcon.Question);
                if (result == DialogResult.OK)
                {
                    try
                    {
                        Process.Start("IEXPLORE.EXE", BaseClass.LastSoftVer.UrlAddress);
                    }
                    catch (Exception ex)
                    {
                        MessageBox.Show(ex.Message);
                    }
                }
                else
                {
                }
            }
            else
            {
                MessageBox.Show("最新版本,无需更新！");
            }

        }

        private void notifyIcon1_DoubleClick(object sender, EventArgs e)
        {
            // Restores the window from the tray only when it was hidden by minimizing.
            if (this.WindowState == System.Windows.Forms.FormWindowState.Minimized)
            {
                this.Show();
                this.WindowState = System.Windows.Forms.FormWindowState.Normal;
            }
        }

        private void MainForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            DialogResult result;
            // Cancel sets e.Cancel to keep the form open; OK disposes it, and the database
            // connection is then closed in MainForm_FormClosed.
            result = MessageBox.Show("确定退出吗？", "退出", MessageBoxButtons.OKCancel, MessageBoxIcon.Question);
            if (result == DialogResult.OK)
            {
                this.Dispose();
            }
            else
            {
                e.Cancel = true;
            }
        }

        private void MainForm_SizeChanged(object sender, EventArgs e)
        {
            // Minimizing hides the window from the taskbar, leaving the tray icon as the way back.
            if (this.WindowState != FormWindowState.Normal)
            {
                notifyIcon1.Visible = true;
            }

            if (this.WindowState == FormWindowState.Minimized)
            {
                this.Hide();
            }
        }



    }
}
