// Stand-in for FastReport .NET's FastReport.Report (the .frx report engine): only the members
// Reporting calls. It keeps the .frx text as loaded, takes the registered data sources, and
// "prints" by writing a plain-text rendering of the data to a spool folder (one file per copy)
// instead of a Windows printer. There is no designer and no preview window.
using System.Collections;
using System.Reflection;
using System.Text;
using System.Xml.Linq;

namespace FastReport
{
    public class PrintSettings
    {
        public string Printer { get; set; } = string.Empty;
        public int Copies { get; set; } = 1;
        public bool ShowDialog { get; set; } = true;
    }

    public class Report : IDisposable
    {
        private readonly Dictionary<string, IEnumerable> _dataSources = new(StringComparer.OrdinalIgnoreCase);
        private string _reportText = string.Empty;
        private string? _prepared;

        /// <summary>Folder the stand-in writes printed and previewed pages to; FASTREPORT_SPOOL_DIR overrides it.</summary>
        public static string SpoolDirectory =>
            Environment.GetEnvironmentVariable("FASTREPORT_SPOOL_DIR") is { Length: > 0 } dir
                ? dir
                : Path.Combine(Path.GetTempPath(), "FastReport");

        public string FileName { get; set; } = string.Empty;
        public PrintSettings PrintSettings { get; } = new();

        public void Load(string fileName)
        {
            using var stream = File.OpenRead(fileName);
            Load(stream);
            FileName = fileName;
        }

        public void Load(Stream stream)
        {
            using var reader = new StreamReader(stream, Encoding.UTF8);
            var text = reader.ReadToEnd();
            // A .frx file is XML; an empty file is a new, blank report.
            if (!string.IsNullOrWhiteSpace(text))
            {
                // The parse only checks that the text is well-formed XML, and no report objects
                // are built from it, unlike FastReport, which loads the report's pages, bands and
                // objects.
                XDocument.Parse(text);
            }
            _reportText = text;
            _prepared = null;
        }

        public void Save(Stream stream)
        {
            var bytes = Encoding.UTF8.GetBytes(_reportText);
            stream.Write(bytes, 0, bytes.Length);
        }

        public void RegisterData(IEnumerable data, string name)
        {
            _dataSources[name] = data;
        }

        public bool Prepare()
        {
            // The prepared output is a plain-text list of every registered data source, row by
            // row, rather than the rendered pages of the report layout.
            var builder = new StringBuilder();
            builder.AppendLine($"Report: {ReportName()}");
            foreach (var (name, data) in _dataSources)
            {
                builder.AppendLine($"[{name}]");
                foreach (var row in data)
                {
                    builder.AppendLine("  " + Describe(row));
                }
            }
            _prepared = builder.ToString();
            return true;
        }

        public void PrintPrepared()
        {
            if (_prepared == null) throw new InvalidOperationException("The report is not prepared.");
            // Each copy goes to a text file in the spool folder instead of a printer, and
            // PrintSettings.ShowDialog is ignored, where FastReport shows a print dialog when it
            // is set.
            var copies = Math.Max(1, PrintSettings.Copies);
            for (var copy = 1; copy <= copies; copy++)
            {
                WriteSpoolFile("Printed", $"{Safe(PrintSettings.Printer)}_{DateTime.Now:yyyyMMddHHmmssfff}_{copy}.txt");
            }
        }

        public void Print()
        {
            if (Prepare())
            {
                PrintPrepared();
            }
        }

        public void ShowPrepared()
        {
            if (_prepared == null) throw new InvalidOperationException("The report is not prepared.");
            // The preview goes to a text file, where FastReport opens its preview window.
            WriteSpoolFile("Preview", $"{Safe(ReportName())}_{DateTime.Now:yyyyMMddHHmmssfff}.txt");
        }

        /// <summary>There is no designer in the stand-in: the report is left as it is and false (not modified) comes back.</summary>
        public bool Design()
        {
            return false;
        }

        public void Dispose()
        {
            _dataSources.Clear();
            _prepared = null;
        }

        private void WriteSpoolFile(string folder, string fileName)
        {
            var directory = Path.Combine(SpoolDirectory, folder);
            Directory.CreateDirectory(directory);
            File.WriteAllText(Path.Combine(directory, fileName), _prepared);
        }

        private string ReportName()
        {
            if (!string.IsNullOrWhiteSpace(_reportText))
            {
                var name = XDocument.Parse(_reportText).Root?.Attribute("ReportInfo.Name")?.Value;
                if (!string.IsNullOrWhiteSpace(name)) return name;
            }
            return string.IsNullOrEmpty(FileName) ? "Report" : Path.GetFileNameWithoutExtension(FileName);
        }

        private static string Describe(object? row)
        {
            if (row == null) return "(null)";
            var type = row.GetType();
            if (type.IsPrimitive || row is string || row is decimal || row is DateTime || row is Guid)
            {
                return row.ToString() ?? string.Empty;
            }
            var values = type.GetProperties(BindingFlags.Public | BindingFlags.Instance)
                .Where(p => p.GetIndexParameters().Length == 0)
                .Where(p => IsSimple(p.PropertyType))
                .Select(p => $"{p.Name}={p.GetValue(row)}");
            return string.Join("; ", values);
        }

        private static bool IsSimple(Type type)
        {
            type = Nullable.GetUnderlyingType(type) ?? type;
            return type.IsPrimitive || type.IsEnum || type == typeof(string) || type == typeof(decimal)
                || type == typeof(DateTime) || type == typeof(DateTimeOffset) || type == typeof(Guid);
        }

        private static string Safe(string name)
        {
            if (string.IsNullOrWhiteSpace(name)) return "default";
            var invalid = Path.GetInvalidFileNameChars();
            return new string(name.Select(c => invalid.Contains(c) ? '_' : c).ToArray());
        }
    }
}
