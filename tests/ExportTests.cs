/*
 * Checks MainForm's three export formats on one filled list, and CSVFile's quoting. Export picks a
 * format by its radio button, sets a timer to fill in and accept the save dialog, then calls the
 * click handler directly; the modal dialog's message loop lets the timer fire.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Windows.Forms;
using Xunit;
using static KeyWord.Tests.Helpers;

namespace KeyWord.Tests
{
    public class ExportTests
    {
        private static void Export(MainForm form, string format, string path)
        {
            Get<RadioButton>(form, format).Checked = true;
            // The save dialog's file name is its one editable combo box.
            WhenShown<Form>(dialog =>
            {
                foreach (Control control in dialog.Controls)
                {
                    ComboBox box = control as ComboBox;
                    if (box != null && box.DropDownStyle == ComboBoxStyle.DropDown) box.Text = path;
                }
                // A chosen file that exists is overwritten on the prompt's OK.
                if (File.Exists(path)) WhenShown<Form>(prompt => prompt.DialogResult = DialogResult.OK);
                ((Button)dialog.AcceptButton).PerformClick();
            });
            Call(form, "btnExport_Click", null, EventArgs.Empty);
        }

        [Fact]
        public void ExportWritesTheListAsSpreadsheetShopCsvAndText()
        {
            OnUiThread(() =>
            {
                string path = Path.Combine(Path.GetTempPath(), "keyword-export-" + Guid.NewGuid().ToString("N"));
                MainForm form = Limited(3);
                Get<CheckBox>(form, "chkAutoName").Checked = true;
                // The last row was queried with auto naming off, so it has no name.
                ListOf(form, "连衣裙 夏,125030,新款连衣裙夏包邮", "蕾丝 连衣裙,8765,新款蕾丝连衣裙包邮", "连衣裙 雪纺,98211");
                // A file already at the bare path brings up the overwrite prompt; the last assert
                // shows the exports write only to names built from it with suffixes.
                File.WriteAllText(path, "kept");

                Export(form, "radioXls", path);
                // The third row stops after its competition column, because the
                // Workbook.SaveCopyAs used here writes a row only up to its last set cell.
                Assert.Equal(new string[] { "ID\t关键字\t竞争度\t自动命名", "1\t连衣裙 夏\t125030\t新款连衣裙夏包邮", "2\t蕾丝 连衣裙\t8765\t新款蕾丝连衣裙包邮", "3\t连衣裙 雪纺\t98211" }, File.ReadAllLines(path + "_易掌柜宝贝优化.xls"));
                Export(form, "radioCsv", path);
                // Only rows with an auto name appear, under a one-column header.
                Assert.Equal(new string[] { "宝贝名称", "新款连衣裙夏包邮", "新款蕾丝连衣裙包邮" }, File.ReadAllLines(path + "_易掌柜宝贝优化.csv"));
                Export(form, "radioText", path);
                string seg = "         ";
                // Every field, the last included, is followed by nine spaces, and the file is read
                // as UTF-16.
                Assert.Equal("1" + seg + "连衣裙 夏" + seg + "125030" + seg + "新款连衣裙夏包邮" + seg + "\r\n2" + seg + "蕾丝 连衣裙" + seg + "8765" + seg + "新款蕾丝连衣裙包邮" + seg + "\r\n3" + seg + "连衣裙 雪纺" + seg + "98211" + seg + "\r\n", File.ReadAllText(path + ".txt", Encoding.Unicode));
                Assert.Equal("kept", File.ReadAllText(path));
            });
        }

        [Fact]
        public void WriteCSVQuotesFieldsWithCommasQuotesAndLineBreaks()
        {
            string path = Path.GetTempFileName();
            CSVFile.WriteCSV(path, new List<string[]> { new string[] { "plain", "a,b", "say \"hi\"", "two\nlines" } });
            // "a,b" and the line-break field are quoted, say "hi" also gets its quotes doubled,
            // "plain" stays bare, and WriteLine ends the row with Environment.NewLine.
            Assert.Equal("plain,\"a,b\",\"say \"\"hi\"\"\",\"two\nlines\"" + Environment.NewLine, File.ReadAllText(path));
        }
    }
}
