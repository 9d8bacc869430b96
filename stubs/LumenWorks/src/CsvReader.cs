// Stand-in for LumenWorks.Framework.IO.Csv.CsvReader: a CSV reader (comma, double quotes, ""
// inside quotes, optional header record, records across lines when SupportsMultiline).
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;

namespace LumenWorks.Framework.IO.Csv
{
    public enum ParseErrorAction { RaiseEvent, AdvanceToNextLine, ThrowException }

    public enum MissingFieldAction { ParseError, ReplaceByEmpty, ReplaceByNull }

    public class MalformedCsvException : Exception
    {
        public MalformedCsvException(string message) : base(message) { }
    }

    public class CsvReader : IDisposable
    {
        private readonly TextReader _reader;
        private readonly bool _hasHeaders;
        private string[] _headers;
        private string[] _fields;
        private int _fieldCount = -1;
        private long _line;

        public CsvReader(TextReader reader, bool hasHeaders)
        {
            if (reader == null) throw new ArgumentNullException("reader");
            _reader = reader;
            _hasHeaders = hasHeaders;
            SupportsMultiline = true;
            DefaultParseErrorAction = ParseErrorAction.ThrowException;
            MissingFieldAction = MissingFieldAction.ParseError;
        }

        public bool SupportsMultiline { get; set; }
        public ParseErrorAction DefaultParseErrorAction { get; set; }
        public MissingFieldAction MissingFieldAction { get; set; }

        /// <summary>Number of fields of a record: the header's, else the first record's.</summary>
        public int FieldCount
        {
            get
            {
                EnsureStarted();
                return _fieldCount < 0 ? 0 : _fieldCount;
            }
        }

        public string[] GetFieldHeaders()
        {
            EnsureStarted();
            return _headers == null ? new string[0] : (string[])_headers.Clone();
        }

        public string this[int field]
        {
            get
            {
                if (_fields == null) throw new InvalidOperationException("No current record.");
                if (field < 0 || field >= _fields.Length) throw new ArgumentOutOfRangeException("field");
                return _fields[field];
            }
        }

        private bool _started;
        private List<string> _pending;

        private void EnsureStarted()
        {
            if (_started) return;
            _started = true;
            List<string> first = ReadRecord();
            if (first == null) return;
            _fieldCount = first.Count;
            if (_hasHeaders)
                _headers = first.ToArray();
            else
                _pending = first;
        }

        public bool ReadNextRecord()
        {
            EnsureStarted();
            while (true)
            {
                List<string> record = _pending ?? ReadRecord();
                _pending = null;
                if (record == null)
                {
                    _fields = null;
                    return false;
                }
                if (record.Count == _fieldCount)
                {
                    _fields = record.ToArray();
                    return true;
                }
                if (record.Count < _fieldCount && MissingFieldAction != MissingFieldAction.ParseError)
                {
                    string filler = MissingFieldAction == MissingFieldAction.ReplaceByNull ? null : string.Empty;
                    while (record.Count < _fieldCount) record.Add(filler);
                    _fields = record.ToArray();
                    return true;
                }
                if (DefaultParseErrorAction == ParseErrorAction.AdvanceToNextLine)
                    continue;
                throw new MalformedCsvException(string.Format("Record at line {0} has {1} fields, {2} expected.", _line, record.Count, _fieldCount));
            }
        }

        /// <summary>Reads one record; null at the end. Blank lines are skipped.</summary>
        private List<string> ReadRecord()
        {
            string line;
            do
            {
                line = _reader.ReadLine();
                if (line == null) return null;
                _line++;
            } while (line.Length == 0);

            List<string> fields = new List<string>();
            StringBuilder sb = new StringBuilder();
            int i = 0;
            while (true)
            {
                // start of a field: skip leading blanks
                while (i < line.Length && (line[i] == ' ' || line[i] == '\t')) i++;
                if (i < line.Length && line[i] == '"')
                {
                    i++;
                    while (true)
                    {
                        if (i >= line.Length)
                        {
                            string next = SupportsMultiline ? _reader.ReadLine() : null;
                            if (next == null)
                            {
                                if (DefaultParseErrorAction == ParseErrorAction.ThrowException)
                                    throw new MalformedCsvException(string.Format("Unterminated quoted field at line {0}.", _line));
                                break;
                            }
                            _line++;
                            sb.Append("\r\n");
                            line = next;
                            i = 0;
                            continue;
                        }
                        char c = line[i++];
                        if (c == '"')
                        {
                            if (i < line.Length && line[i] == '"') { sb.Append('"'); i++; }
                            else break;
                        }
                        else sb.Append(c);
                    }
                    // anything after the closing quote up to the comma is dropped
                    while (i < line.Length && line[i] != ',') i++;
                    fields.Add(sb.ToString());
                }
                else
                {
                    int start = i;
                    while (i < line.Length && line[i] != ',') i++;
                    fields.Add(line.Substring(start, i - start).Trim());
                }
                sb.Length = 0;
                if (i >= line.Length) break;
                i++; // the comma
                if (i >= line.Length) { fields.Add(string.Empty); break; }
            }
            return fields;
        }

        public void Dispose()
        {
            _reader.Dispose();
        }
    }
}
