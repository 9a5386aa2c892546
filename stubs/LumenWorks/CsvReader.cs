// Stand-in for LumenWorks.Framework.IO (the LumenWorks fast CSV reader, not served as a package): the CsvReader members the Phoenix and Fenvitor parts call. Fields are split on the delimiter; a field in double quotes may hold the delimiter, line breaks and doubled quotes; unquoted fields are trimmed.
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;

namespace LumenWorks.Framework.IO.Csv
{
    public class CsvReader : IDisposable
    {
        private readonly TextReader reader;
        private readonly bool hasHeaders;
        private readonly char delimiter;
        private string[] headers;
        private string[] record;
        private bool started;
        // Without headers the first record is read ahead to know the field count.
        private string[] pending;

        public CsvReader(TextReader reader, bool hasHeaders, char delimiter)
        {
            if (reader == null)
                throw new ArgumentNullException("reader");
            this.reader = reader;
            this.hasHeaders = hasHeaders;
            this.delimiter = delimiter;
        }

        public int FieldCount
        {
            get
            {
                EnsureStarted();
                if (headers != null)
                    return headers.Length;
                return record == null ? 0 : record.Length;
            }
        }

        public string[] GetFieldHeaders()
        {
            EnsureStarted();
            return headers == null ? new string[0] : (string[])headers.Clone();
        }

        public bool ReadNextRecord()
        {
            EnsureStarted();
            if (pending != null)
            {
                record = pending;
                pending = null;
                return true;
            }
            record = ReadRecord();
            return record != null;
        }

        public string this[int field]
        {
            get
            {
                if (record == null)
                    throw new InvalidOperationException("No current record.");
                if (field < 0 || field >= record.Length)
                    throw new ArgumentOutOfRangeException("field");
                return record[field];
            }
        }

        public void Dispose()
        {
            reader.Dispose();
        }

        private void EnsureStarted()
        {
            if (started)
                return;
            started = true;
            if (hasHeaders)
                headers = ReadRecord();
            else
            {
                pending = ReadRecord();
                record = pending;
            }
        }

        private string[] ReadRecord()
        {
            string line = reader.ReadLine();
            while (line != null && line.Length == 0)
                line = reader.ReadLine();
            if (line == null)
                return null;

            List<string> fields = new List<string>();
            StringBuilder field = new StringBuilder();
            bool quoted = false;
            bool wasQuoted = false;
            int i = 0;
            while (true)
            {
                if (i >= line.Length)
                {
                    if (quoted)
                    {
                        string next = reader.ReadLine();
                        if (next != null)
                        {
                            field.Append('\n');
                            line = next;
                            i = 0;
                            continue;
                        }
                    }
                    fields.Add(wasQuoted ? field.ToString() : field.ToString().Trim());
                    break;
                }
                char c = line[i];
                if (quoted)
                {
                    if (c == '"')
                    {
                        if (i + 1 < line.Length && line[i + 1] == '"')
                        {
                            field.Append('"');
                            i++;
                        }
                        else
                            quoted = false;
                    }
                    else
                        field.Append(c);
                }
                else if (c == delimiter)
                {
                    fields.Add(wasQuoted ? field.ToString() : field.ToString().Trim());
                    field.Length = 0;
                    wasQuoted = false;
                }
                else if (c == '"' && field.ToString().Trim().Length == 0)
                {
                    field.Length = 0;
                    quoted = true;
                    wasQuoted = true;
                }
                else
                    field.Append(c);
                i++;
            }
            return fields.ToArray();
        }
    }
}
