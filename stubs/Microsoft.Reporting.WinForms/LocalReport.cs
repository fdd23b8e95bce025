// Stand-in for the report viewer's LocalReport (Microsoft.Reporting.WinForms is not served): a plain renderer.
// It lays out the definition's text boxes (parameters filled) line by line, each table with the rows of its data
// source, and an image given as a base64 parameter, in pages; Render("Image") writes those pages as EMF (text as polygon outlines) that Mono can play.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Data;
using System.IO;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using System.Xml;

namespace Microsoft.Reporting.WinForms
{
    public delegate Stream CreateStreamCallback(string name, string extension, Encoding encoding, string mimeType, bool willSeek);

    public sealed class Warning
    {
        public string Message { get; set; }
    }

    public sealed class ReportParameter
    {
        public ReportParameter(string name, string value) : this(name, new[] { value }) { }

        public ReportParameter(string name, string[] values) : this(name, values, true) { }

        public ReportParameter(string name, string value, bool visible) : this(name, new[] { value }, visible) { }

        public ReportParameter(string name, string[] values, bool visible)
        {
            Name = name;
            Values = new List<string>(values ?? new string[0]);
            Visible = visible;
        }

        public string Name { get; private set; }
        public List<string> Values { get; private set; }
        public bool Visible { get; private set; }
    }

    public sealed class ReportDataSource
    {
        public ReportDataSource(string name, object value)
        {
            Name = name;
            Value = value;
        }

        public string Name { get; set; }
        public object Value { get; set; }
    }

    public sealed class ReportDataSourceCollection : Collection<ReportDataSource>
    {
    }

    /// <summary>One line of a laid out page: one cell for a text box, one cell a column for a table row,
    /// or an image that takes ImageLines lines.</summary>
    public sealed class ReportLine
    {
        public const int ImageLines = 20;
        public string[] Cells;
        public bool Bold;
        public System.Drawing.Image Image;
        /// <summary>The lines it takes on its page (EmfPage.LinesOf), set when the pages are laid out.</summary>
        public int Lines = 1;
    }

    public sealed class LocalReport
    {
        private const string Ns = "http://schemas.microsoft.com/sqlserver/reporting/2008/01/reportdefinition";
        /// <summary>
        /// This stub breaks pages after a fixed 50 line units. The real LocalReport paginates by
        /// the page size and margins in the report definition or in deviceInfo.
        /// </summary>
        public const int LinesPerPage = 50;
        private XmlDocument definition;
        private string definitionPath;
        private readonly Dictionary<string, ReportParameter> parameters = new Dictionary<string, ReportParameter>();

        public LocalReport()
        {
            DataSources = new ReportDataSourceCollection();
        }

        public string ReportPath { get; set; }
        public string DisplayName { get; set; }
        /// <summary>
        /// The stub stores this value but never reads it. In the real LocalReport it must be true
        /// before external image references are loaded.
        /// </summary>
        public bool EnableExternalImages { get; set; }
        public ReportDataSourceCollection DataSources { get; private set; }

        public void LoadReportDefinition(TextReader reader)
        {
            definition = new XmlDocument() { XmlResolver = null };
            definition.Load(reader);
            definitionPath = ReportPath;
        }

        private XmlNamespaceManager Names(XmlDocument doc)
        {
            var names = new XmlNamespaceManager(doc.NameTable);
            names.AddNamespace("r", Ns);
            return names;
        }

        private XmlDocument Definition
        {
            get
            {
                if ((definition == null || definitionPath != ReportPath) && !string.IsNullOrEmpty(ReportPath))
                {
                    using (var reader = File.OpenText(ReportPath))
                        LoadReportDefinition(reader);
                }
                if (definition == null)
                    throw new InvalidOperationException("The report definition for report 'main' has not been specified.");
                return definition;
            }
        }

        public void SetParameters(IEnumerable<ReportParameter> values)
        {
            var doc = Definition;
            var declared = doc.SelectNodes("//r:ReportParameters/r:ReportParameter/@Name", Names(doc)).Cast<XmlNode>().Select(n => n.Value).ToList();
            foreach (var parameter in values)
            {
                if (!declared.Contains(parameter.Name))
                    throw new ArgumentException(string.Format("An attempt was made to set a report parameter '{0}' that is not defined in this report.", parameter.Name));
                parameters[parameter.Name] = parameter;
            }
        }

        public int GetTotalPages()
        {
            return GetPages().Count;
        }

        /// <summary>The laid out pages.</summary>
        public List<List<ReportLine>> GetPages()
        {
            var pages = new List<List<ReportLine>>() { new List<ReportLine>() };
            var used = 0;
            foreach (var line in Layout())
            {
                line.Lines = EmfPage.LinesOf(line);
                var height = line.Lines;
                if (used + height > LinesPerPage && used > 0)
                {
                    pages.Add(new List<ReportLine>());
                    used = 0;
                }
                pages[pages.Count - 1].Add(line);
                used += height;
            }
            return pages;
        }

        /// <summary>
        /// The stub produces only the Image format, ignores deviceInfo and always returns empty
        /// warnings. The real LocalReport also renders PDF, Excel and Word, and reads the output
        /// format and page size from deviceInfo.
        /// </summary>
        public byte[] Render(string format, string deviceInfo, CreateStreamCallback createStream, out Warning[] warnings)
        {
            if (format != "Image")
                throw new NotSupportedException("Only the Image format is rendered.");
            warnings = new Warning[0];
            var pages = GetPages();
            for (var i = 0; i < pages.Count; i++)
            {
                var stream = createStream(DisplayName + "_" + i, "emf", null, "image/x-emf", true);
                var emf = EmfPage.Write(pages[i]);
                stream.Write(emf, 0, emf.Length);
            }
            return null;
        }

        private List<ReportLine> Layout()
        {
            var doc = Definition;
            var names = Names(doc);
            foreach (XmlNode dataSet in doc.SelectNodes("//r:DataSets/r:DataSet/@Name", names))
            {
                if (!DataSources.Any(d => d.Name == dataSet.Value))
                    throw new InvalidOperationException(string.Format("A data source instance has not been supplied for the data source '{0}'.", dataSet.Value));
            }
            var lines = new List<ReportLine>();
            var title = doc.SelectSingleNode("//r:Body/r:ReportItems", names);
            if (title != null)
                LayoutItems(title, names, lines);
            return lines;
        }

        private void LayoutItems(XmlNode items, XmlNamespaceManager names, List<ReportLine> lines)
        {
            // The stub lays out only Textbox, Rectangle, Image and Tablix items, and drops all
            // positions, sizes and styles except a FontWeight. Other item kinds are skipped. The
            // real renderer keeps the layout from the definition and renders every report item
            // type.
            foreach (XmlNode item in items.ChildNodes)
            {
                if (item.LocalName == "Textbox")
                {
                    lines.Add(new ReportLine() { Cells = new[] { TextOf(item, names, null) }, Bold = item.SelectSingleNode(".//r:FontWeight", names) != null });
                }
                else if (item.LocalName == "Rectangle" && item.SelectSingleNode("r:ReportItems", names) != null)
                {
                    LayoutItems(item.SelectSingleNode("r:ReportItems", names), names, lines);
                }
                else if (item.LocalName == "Image")
                {
                    var match = ImageExpression.Match(item.SelectSingleNode("r:Value", names).InnerText);
                    ReportParameter parameter;
                    if (match.Success && parameters.TryGetValue(match.Groups[1].Value, out parameter) && !string.IsNullOrEmpty(parameter.Values[0]))
                        lines.Add(new ReportLine() { Cells = new string[0], Image = System.Drawing.Image.FromStream(new MemoryStream(Convert.FromBase64String(parameter.Values[0]))) });
                }
                else if (item.LocalName == "Tablix")
                {
                    var rows = item.SelectNodes("r:TablixBody/r:TablixRows/r:TablixRow", names);
                    var header = rows[0].SelectNodes(".//r:Textbox", names).Cast<XmlNode>();
                    lines.Add(new ReportLine() { Cells = header.Select(t => TextOf(t, names, null)).ToArray(), Bold = true });
                    var detail = rows[rows.Count - 1].SelectNodes(".//r:Textbox", names).Cast<XmlNode>().ToList();
                    var dataSetName = item.SelectSingleNode("r:DataSetName", names).InnerText;
                    foreach (var row in Rows(dataSetName))
                        lines.Add(new ReportLine() { Cells = detail.Select(t => TextOf(t, names, row)).ToArray() });
                }
            }
        }

        private IEnumerable<Func<string, object>> Rows(string dataSetName)
        {
            var value = DataSources.First(d => d.Name == dataSetName).Value;
            var table = value as DataTable;
            if (table != null)
                return table.Rows.Cast<DataRow>().Select(r => (Func<string, object>)(f => r[f]));
            return ((IEnumerable)value).Cast<object>().Select(o => (Func<string, object>)(f => o.GetType().GetProperty(f).GetValue(o, null)));
        }

        private string TextOf(XmlNode textbox, XmlNamespaceManager names, Func<string, object> row)
        {
            var text = new StringBuilder();
            foreach (XmlNode run in textbox.SelectNodes(".//r:TextRun", names))
                text.Append(Evaluate(run.SelectSingleNode("r:Value", names).InnerText, row, run.SelectSingleNode("r:Style/r:Format", names)?.InnerText));
            return text.ToString();
        }

        private static readonly Regex ParameterExpression = new Regex(@"^=Parameters!(\w+)\.Value(?:\((\d+)\))?$");
        private static readonly Regex ImageExpression = new Regex(@"FromBase64String\(Parameters!(\w+)\.Value\)");
        private static readonly Regex FieldExpression = new Regex(@"^=Fields!(\w+)\.Value$");

        /// <summary>A literal, =Parameters!X.Value, =Parameters!X.Value(i) or =Fields!X.Value (a number in the run's format);
        /// any other expression is left empty.</summary>
        private string Evaluate(string expression, Func<string, object> row, string format)
        {
            // The real LocalReport evaluates arbitrary Visual Basic expressions, including
            // functions, operators and aggregates. This stub handles only the forms named above.
            if (!expression.StartsWith("="))
                return expression;
            var match = ParameterExpression.Match(expression);
            if (match.Success)
            {
                ReportParameter parameter;
                if (!parameters.TryGetValue(match.Groups[1].Value, out parameter))
                    return "";
                var index = match.Groups[2].Success ? int.Parse(match.Groups[2].Value) : 0;
                return index < parameter.Values.Count ? parameter.Values[index] : "";
            }
            match = FieldExpression.Match(expression);
            if (match.Success && row != null)
            {
                var value = row(match.Groups[1].Value);
                return value is IFormattable && format != null ? ((IFormattable)value).ToString(format, null) : Convert.ToString(value);
            }
            return "";
        }
    }
}
