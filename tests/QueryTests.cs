/*
 * Drives MainForm's query, naming, sorting and copying through private members reached by name,
 * checking the list, the XML database beside the program and the clipboard. Query runs the click
 * handler, then pumps messages until its worker thread ends, so rows the worker passes back arrive
 * before any assertion. Stored rereads the file on each call, so counts taken before and after a
 * query show how many rows were written.
 */
using System;
using System.Data;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Xunit;
using static KeyWord.Tests.Helpers;

namespace KeyWord.Tests
{
    public class QueryTests
    {
        // Rows of the database file beside the program whose keyword contains the text.
        private static int Stored(string text)
        {
            DataSet dataSet = new DataSet();
            dataSet.ReadXml(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "KeyWords.xml"));
            // Only the first table is counted, and a row matches when its keyWord contains the
            // text, so a stored phrase also counts toward any shorter text inside it.
            return dataSet.Tables[0].Rows.Cast<DataRow>().Count(row => row["keyWord"].ToString().Contains(text));
        }

        private static void Query(MainForm form)
        {
            Call(form, "btnQuery_Click", null, EventArgs.Empty);
            // The loop calls DoEvents instead of blocking, because the worker's form.Invoke waits
            // for the UI thread; a blocking Join here would never return.
            Thread worker = Get<Thread>(form, "thread_get");
            while (worker.IsAlive) Application.DoEvents();
        }

        [Fact]
        public void QueryListsAndStoresTheSuggestionsWithAutoNames()
        {
            OnUiThread(() =>
            {
                StartStandIns();
                MainForm form = Limited(3);
                // The worker hands its rows over with form.Invoke, which needs the handle.
                IntPtr handle = form.Handle;
                Get<TextBox>(form, "txtKeyWord").Text = "连衣裙";
                Get<TextBox>(form, "txtBegin").Text = "新款";
                Get<TextBox>(form, "txtEnd").Text = "包邮";
                Get<CheckBox>(form, "chkAutoName").Checked = true;
                // Taken before the query, so if 3 rows held the keyword, 11 must hold it
                // afterwards.
                int stored = Stored("连衣裙");

                Query(form);

                ListView list = Get<ListView>(form, "listKeyWord");
                Assert.Equal(4, list.Columns.Count);
                Assert.Equal(8, list.Items.Count);
                Assert.Equal(stored + 8, Stored("连衣裙"));
                Assert.NotEqual(0, Stored("连衣裙 Lady's 长款"));
                // Single also fails unless exactly one listed item carries this word.
                ListViewItem lady = list.Items.Cast<ListViewItem>().Single(item => item.SubItems[1].Text == "连衣裙 Lady's 长款");
                Assert.Equal("12345", lady.SubItems[2].Text);
                // Column 3 holds the generated name: the txtBegin text and the keyword first, the
                // suggestion's extra word inside, and the txtEnd text last.
                Assert.StartsWith("新款连衣裙", lady.SubItems[3].Text);
                Assert.Contains("Lady's", lady.SubItems[3].Text);
                Assert.EndsWith("包邮", lady.SubItems[3].Text);

                // A second query appends to the list instead of replacing it, and the first column
                // is renumbered 1 to 16.
                Query(form);
                Assert.Equal(Enumerable.Range(1, 16).Select(i => i.ToString()), list.Items.Cast<ListViewItem>().Select(item => item.Text));
                form.Dispose();
            });
        }

        [Fact]
        public void MakeNameTakesStoredWordsByTimesWithinTheByteBudgetAndSkipsDuplicates()
        {
            OnUiThread(() =>
            {
                MainForm form = new MainForm();
                // Keys act as times, and both entries share the zqa prefix, so MakeName draws
                // words from each.
                BaseClass.KeyWordTable["1"] = "zqa a000000001 a000000002 a000000003 a000000004";
                BaseClass.KeyWordTable["9"] = "zqa b000000001 b000000002 b000000003";
                BaseClass.KeyWordTable["5"] = "zqb x1 y2 x1";
                form.PutData();

                // Words from the key 9 entry come before those from key 1 and are joined without
                // spaces. The fourth a word is left out, which the test name ties to a byte
                // budget.
                Assert.Equal("<zqab000000001b000000002b000000003a000000001a000000002a000000003>", Call(form, "MakeName", "<", ">", "zqa"));
                // x1 is already in the query, so the stored x1 and its duplicate are skipped, and
                // only y2 is added.
                Assert.Equal("<zqbx1y2>", Call(form, "MakeName", "<", ">", "zqb x1"));
            });
        }

        [Fact]
        public void ColumnClickSortsNumbersAsNumbersAndTextAsTextThenRenumbers()
        {
            OnUiThread(() =>
            {
                MainForm form = Limited(3);
                ListView list = ListOf(form, "b,100", "ccc,9", "aa,25", "520,2.5");
                Func<int, string> column = i => string.Join(",", list.Items.Cast<ListViewItem>().Select(item => item.SubItems[i].Text));
                Action<int> click = i => Call(form, "listKeyWord_ColumnClick", list, new ColumnClickEventArgs(i));

                // Sorting as numbers gives 2.5, 9, 25, 100, where a text sort would give 100, 2.5,
                // 25, 9. The first column is then renumbered in the new order.
                click(2);
                Assert.Equal("2.5,9,25,100", column(2));
                Assert.Equal("1,2,3,4", column(0));
                // Clicking the same column again reverses the order.
                click(2);
                Assert.Equal("100,25,9,2.5", column(2));
                // Column 1 is sorted as text, so "520" comes before the letters.
                click(1);
                Assert.Equal("520,aa,b,ccc", column(1));
            });
        }

        [Fact]
        public void TopWordsCopyTheListWordsInTopTenAndByteCountModes()
        {
            OnUiThread(() =>
            {
                MainForm form = Limited(3);
                ListOf(form, "连衣裙 夏 新款,2", "连衣裙 雪纺 长款,1");
                Get<TextBox>(form, "txtKeyWord").Text = "连衣裙";
                Action click = () => Call(form, "btnTopKeyWord_Click", null, EventArgs.Empty);

                // By default the words that follow the keyword are copied from each item in list
                // order, without spaces.
                click();
                Assert.Equal("夏新款雪纺长款", Clipboard.GetText());
                // With chkAddKeyWord set, the keyword is placed once in front.
                Get<CheckBox>(form, "chkAddKeyWord").Checked = true;
                click();
                Assert.Equal("连衣裙夏新款雪纺长款", Clipboard.GetText());
                // In word count mode, the first cmbWordCount entry keeps only the first item's
                // words here.
                Get<RadioButton>(form, "radioSetWordCout").Checked = true;
                Get<ComboBox>(form, "cmbWordCount").SelectedIndex = 0;
                click();
                Assert.Equal("连衣裙夏新款", Clipboard.GetText());
            });
        }
    }
}
