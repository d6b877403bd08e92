using System.Collections.Generic;
using System.IO;
using System.Text;

namespace KeyWord
{
    public static class CSVFile
    {
        // One line a row; a field holding a comma, a quote or a line break is quoted, with its
        // quotes doubled.
        public static void WriteCSV(string path, List<string[]> rows)
        {
            using (StreamWriter writer = new StreamWriter(path, false, Encoding.Default))
            {
                foreach (string[] row in rows)
                {
                    string[] fields = new string[row.Length];
                    for (int i = 0; i < row.Length; i++)
                    {
                        fields[i] = row[i].IndexOfAny(new char[] { ',', '"', '\r', '\n' }) < 0 ? row[i] : "\"" + row[i].Replace("\"", "\"\"") + "\"";
                    }
                    writer.WriteLine(string.Join(",", fields));
                }
            }
        }
    }
}
