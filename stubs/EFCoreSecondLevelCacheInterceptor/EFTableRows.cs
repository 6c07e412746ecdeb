// Stand-in for the EFCoreSecondLevelCacheInterceptor package: a query's result sets held in memory,
// and the reader that replays them.
using System.Collections;
using System.Data.Common;
using System.Globalization;

namespace EFCoreSecondLevelCacheInterceptor
{
    public sealed class EFTableColumn(string name, Type fieldType, string dataTypeName)
    {
        public string Name { get; } = name;
        public Type FieldType { get; } = fieldType;
        public string DataTypeName { get; } = dataTypeName;
    }

    public sealed class EFResultSet(List<EFTableColumn> columns, List<object[]> rows)
    {
        public List<EFTableColumn> Columns { get; } = columns;
        public List<object[]> Rows { get; } = rows;
    }

    /// <summary>All result sets of one command, read to the end.</summary>
    public sealed class EFTableRows(List<EFResultSet> resultSets, int recordsAffected)
    {
        public List<EFResultSet> ResultSets { get; } = resultSets;
        public int RecordsAffected { get; } = recordsAffected;

        public static EFTableRows Load(DbDataReader reader)
        {
            var resultSets = new List<EFResultSet>();
            do
            {
                var columns = new List<EFTableColumn>(reader.FieldCount);
                for (var i = 0; i < reader.FieldCount; i++)
                {
                    columns.Add(new EFTableColumn(reader.GetName(i), reader.GetFieldType(i), reader.GetDataTypeName(i)));
                }
                var rows = new List<object[]>();
                while (reader.Read())
                {
                    var values = new object[reader.FieldCount];
                    reader.GetValues(values);
                    rows.Add(values);
                }
                resultSets.Add(new EFResultSet(columns, rows));
            } while (reader.NextResult());

            return new EFTableRows(resultSets, reader.RecordsAffected);
        }
    }

    /// <summary>Replays cached rows; values are converted to the type each getter asks for.</summary>
    public sealed class EFTableRowsDataReader(EFTableRows tableRows) : DbDataReader
    {
        private int _resultSetIndex;
        private int _rowIndex = -1;
        private bool _closed;

        private EFResultSet Current => tableRows.ResultSets[_resultSetIndex];
        private object[] Row => _rowIndex >= 0 && _rowIndex < Current.Rows.Count
            ? Current.Rows[_rowIndex]
            : throw new InvalidOperationException("No current row.");

        public override int FieldCount => Current.Columns.Count;
        public override int RecordsAffected => tableRows.RecordsAffected;
        public override bool HasRows => Current.Rows.Count > 0;
        public override bool IsClosed => _closed;
        public override int Depth => 0;

        public override object this[int ordinal] => GetValue(ordinal);
        public override object this[string name] => GetValue(GetOrdinal(name));

        public override bool Read()
        {
            if (_rowIndex < Current.Rows.Count) _rowIndex++;
            return _rowIndex < Current.Rows.Count;
        }

        public override bool NextResult()
        {
            if (_resultSetIndex + 1 >= tableRows.ResultSets.Count) return false;
            _resultSetIndex++;
            _rowIndex = -1;
            return true;
        }

        public override void Close() => _closed = true;

        public override string GetName(int ordinal) => Current.Columns[ordinal].Name;
        public override string GetDataTypeName(int ordinal) => Current.Columns[ordinal].DataTypeName;
        public override Type GetFieldType(int ordinal) => Current.Columns[ordinal].FieldType;

        public override int GetOrdinal(string name)
        {
            var index = Current.Columns.FindIndex(c => string.Equals(c.Name, name, StringComparison.Ordinal));
            if (index < 0) index = Current.Columns.FindIndex(c => string.Equals(c.Name, name, StringComparison.OrdinalIgnoreCase));
            return index >= 0 ? index : throw new IndexOutOfRangeException(name);
        }

        public override object GetValue(int ordinal) => Row[ordinal];

        public override int GetValues(object[] values)
        {
            var count = Math.Min(values.Length, FieldCount);
            Array.Copy(Row, values, count);
            return count;
        }

        public override bool IsDBNull(int ordinal) => Row[ordinal] is null or DBNull;

        public override T GetFieldValue<T>(int ordinal) => (T)ConvertTo(Row[ordinal], typeof(T));

        public override bool GetBoolean(int ordinal) => GetFieldValue<bool>(ordinal);
        public override byte GetByte(int ordinal) => GetFieldValue<byte>(ordinal);
        public override char GetChar(int ordinal) => GetFieldValue<char>(ordinal);
        public override DateTime GetDateTime(int ordinal) => GetFieldValue<DateTime>(ordinal);
        public override decimal GetDecimal(int ordinal) => GetFieldValue<decimal>(ordinal);
        public override double GetDouble(int ordinal) => GetFieldValue<double>(ordinal);
        public override float GetFloat(int ordinal) => GetFieldValue<float>(ordinal);
        public override Guid GetGuid(int ordinal) => GetFieldValue<Guid>(ordinal);
        public override short GetInt16(int ordinal) => GetFieldValue<short>(ordinal);
        public override int GetInt32(int ordinal) => GetFieldValue<int>(ordinal);
        public override long GetInt64(int ordinal) => GetFieldValue<long>(ordinal);
        public override string GetString(int ordinal) => GetFieldValue<string>(ordinal);

        public override long GetBytes(int ordinal, long dataOffset, byte[]? buffer, int bufferOffset, int length)
        {
            var bytes = GetFieldValue<byte[]>(ordinal);
            if (buffer == null) return bytes.Length;
            var count = (int)Math.Max(0, Math.Min(length, bytes.Length - dataOffset));
            Array.Copy(bytes, dataOffset, buffer, bufferOffset, count);
            return count;
        }

        public override long GetChars(int ordinal, long dataOffset, char[]? buffer, int bufferOffset, int length)
        {
            var chars = GetString(ordinal).ToCharArray();
            if (buffer == null) return chars.Length;
            var count = (int)Math.Max(0, Math.Min(length, chars.Length - dataOffset));
            Array.Copy(chars, dataOffset, buffer, bufferOffset, count);
            return count;
        }

        public override IEnumerator GetEnumerator() => new DbEnumerator(this, closeReader: false);

        private static object ConvertTo(object? value, Type type)
        {
            if (value is null or DBNull)
            {
                if (!type.IsValueType || Nullable.GetUnderlyingType(type) != null) return null!;
                throw new InvalidCastException("The value is null.");
            }

            var target = Nullable.GetUnderlyingType(type) ?? type;
            if (target.IsInstanceOfType(value)) return value;

            var culture = CultureInfo.InvariantCulture;
            if (target == typeof(object)) return value;
            if (target == typeof(string)) return Convert.ToString(value, culture)!;
            if (target == typeof(Guid))
            {
                return value switch
                {
                    string s => Guid.Parse(s),
                    byte[] b => new Guid(b),
                    _ => throw new InvalidCastException($"Cannot read {value.GetType()} as Guid.")
                };
            }
            if (target == typeof(DateTime) && value is string dateTimeText)
                return DateTime.Parse(dateTimeText, culture, DateTimeStyles.RoundtripKind);
            if (target == typeof(DateTimeOffset))
            {
                return value switch
                {
                    string s => DateTimeOffset.Parse(s, culture),
                    DateTime d => new DateTimeOffset(d),
                    _ => throw new InvalidCastException($"Cannot read {value.GetType()} as DateTimeOffset.")
                };
            }
            if (target == typeof(TimeSpan) && value is string timeSpanText) return TimeSpan.Parse(timeSpanText, culture);
            if (target == typeof(DateOnly) && value is string dateText) return DateOnly.Parse(dateText, culture);
            if (target == typeof(TimeOnly) && value is string timeText) return TimeOnly.Parse(timeText, culture);
            if (target == typeof(byte[]) && value is string base64) return Convert.FromBase64String(base64);
            if (target.IsEnum) return Enum.ToObject(target, Convert.ChangeType(value, Enum.GetUnderlyingType(target), culture));

            return Convert.ChangeType(value, target, culture);
        }
    }
}
