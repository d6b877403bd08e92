// Stand-in for Excel's interop assembly, which can't be had here: only what the export calls.
// The cells given to the active workbook are written by SaveCopyAs as tab-separated rows.
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;

namespace Microsoft.Office.Interop.Excel
{
    public interface Application
    {
        bool Visible { get; set; }

        Workbooks Workbooks { get; }

        Range Cells { get; }
    }

    public class ApplicationClass : Application
    {
        private readonly Workbooks workbooks = new Workbooks();

        public bool Visible { get; set; }

        public Workbooks Workbooks { get { return workbooks; } }

        public Range Cells { get { return workbooks.Active.Cells; } }
    }

    public class Workbooks
    {
        internal Workbook Active { get; private set; }

        /// <summary>
        /// The template is ignored and each call replaces the active workbook, whereas Excel's
        /// Workbooks.Add bases the new workbook on the template and keeps earlier ones open.
        /// </summary>
        public Workbook Add(object template)
        {
            Active = new Workbook();
            return Active;
        }
    }

    public class Workbook
    {
        private readonly Range cells = new Range();

        internal Range Cells { get { return cells; } }

        public void SaveCopyAs(object filename)
        {
            StringBuilder text = new StringBuilder();
            foreach (KeyValuePair<int, SortedDictionary<int, object>> row in cells.Rows)
            {
                int columns = row.Value.Keys.Max();
                for (int column = 1; column <= columns; column++)
                {
                    object value;
                    if (column > 1) text.Append('\t');
                    if (row.Value.TryGetValue(column, out value)) text.Append(value);
                }
                text.AppendLine();
            }
            File.WriteAllText((string)filename, text.ToString(), Encoding.Default);
        }
    }

    public class Range
    {
        internal readonly SortedDictionary<int, SortedDictionary<int, object>> Rows = new SortedDictionary<int, SortedDictionary<int, object>>();

        public object this[object row, object column]
        {
            set
            {
                if (!Rows.ContainsKey((int)row)) Rows[(int)row] = new SortedDictionary<int, object>();
                Rows[(int)row][(int)column] = value;
            }
        }
    }
}
