using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace OPC_Milestone
{
    /// <summary>
    /// One row of a CSV file: its fields in order.
    /// </summary>
    public class CsvRow : List<string>
    {
    }

    /// <summary>
    /// Writes CSV rows to a file, the fields of a row joined by the delimiter. A field is quoted
    /// when it holds the delimiter, a quote or a line break; its quotes are doubled.
    /// </summary>
    public class CsvFileWriter : IDisposable
    {
        private readonly StreamWriter writer;
        private readonly char delimiter;

        public CsvFileWriter(string path, char delimiter)
        {
            this.writer = new StreamWriter(path);
            this.delimiter = delimiter;
        }

        public void WriteRow(CsvRow row)
        {
            writer.WriteLine(string.Join(delimiter.ToString(), row.Select(Quote)));
        }

        private string Quote(string field)
        {
            if (field.IndexOfAny(new[] { delimiter, '"', '\r', '\n' }) < 0) return field;
            return "\"" + field.Replace("\"", "\"\"") + "\"";
        }

        public void Dispose()
        {
            writer.Dispose();
        }
    }
}
