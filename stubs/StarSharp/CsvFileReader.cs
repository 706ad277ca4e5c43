// Stand-in for the StarSharp utility library (not available here), written for its callers: a CSV reader.
using System.Collections.Generic;
using System.IO;
using System.Text;

namespace StarSharp
{
    public enum Separator { Comma = ',' }

    public static class CsvFileReader
    {
        // One row a line; a cell in double quotes may hold the separator, and "" in it stands for one quote.
        public static DataTable ReadAll(Stream stream, Encoding encoding, Separator separator)
        {
            DataTable table = new DataTable();
            using (StreamReader reader = new StreamReader(stream, encoding))
            {
                for (string line = reader.ReadLine(); line != null; line = reader.ReadLine())
                {
                    table.rows.Add(ReadRow(line, (char)separator));
                }
            }
            return table;
        }

        static List<string> ReadRow(string line, char separator)
        {
            List<string> cells = new List<string>();
            StringBuilder cell = new StringBuilder();
            bool quoted = false;
            for (int i = 0; i < line.Length; i++)
            {
                char c = line[i];
                if (quoted && c == '"' && i + 1 < line.Length && line[i + 1] == '"')
                {
                    cell.Append(c);
                    i++;
                }
                else if (c == '"')
                {
                    quoted = !quoted;
                }
                else if (c == separator && !quoted)
                {
                    cells.Add(cell.ToString());
                    cell.Clear();
                }
                else
                {
                    cell.Append(c);
                }
            }
            cells.Add(cell.ToString());
            return cells;
        }
    }
}
