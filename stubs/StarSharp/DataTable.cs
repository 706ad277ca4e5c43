// Stand-in for the StarSharp utility library (not available here), written for its callers: the rows a CSV reader gives.
using System.Collections.Generic;

namespace StarSharp
{
    public class DataTable
    {
        // One list of cells a row.
        public readonly List<List<string>> rows = new List<List<string>>();

        // The cell, or defaultValue where that row or cell is missing.
        public string GetString(int row, int column, string defaultValue)
        {
            return row < rows.Count && column < rows[row].Count ? rows[row][column] : defaultValue;
        }
    }
}
