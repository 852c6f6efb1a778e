// Stand-in for the Telerik spreadsheet model (Telerik.Documents.Spreadsheet and its Xls and
// OpenXml.Xlsx format providers), which no registry serves here: only the members that
// UCExcelImport calls. Reading the files is handed on to ExcelDataReader.
using System.Globalization;
using ExcelDataReader;
using Telerik.Documents.Spreadsheet.Model;

namespace Telerik.Documents.Spreadsheet.FormatProviders
{
    public interface IWorkbookFormatProvider
    {
        Workbook Import(Stream input, TimeSpan? timeout);
    }

    /// <summary>
    /// Reads every sheet of the file into a workbook. A date or time cell keeps its OLE
    /// Automation serial number as its raw value, with format type DateTime.
    /// </summary>
    public abstract class ExcelDataReaderFormatProvider : IWorkbookFormatProvider
    {
        protected abstract IExcelDataReader CreateReader(Stream input);

        /// <summary>
        /// The timeout argument is not used in this stub, whereas the Telerik providers cancel an
        /// import that runs past the timeout.
        /// </summary>
        public Workbook Import(Stream input, TimeSpan? timeout)
        {
            Workbook workbook = new Workbook();
            using (IExcelDataReader reader = CreateReader(input))
            {
                do
                {
                    Worksheet sheet = new Worksheet(reader.Name);
                    for (int row = 0; reader.Read(); row++)
                    {
                        for (int col = 0; col < reader.FieldCount; col++)
                        {
                            object value = reader.GetValue(col);
                            if (value != null) sheet.Cells.Set(row, col, ToCell(value, reader.GetNumberFormatString(col)));
                        }
                    }
                    workbook.Worksheets.Add(sheet);
                }
                while (reader.NextResult());
            }
            return workbook;
        }

        private static Cell ToCell(object value, string formatString)
        {
            formatString = formatString ?? "General";
            // Here any format string other than General gives the Number type unless the value is
            // a date or time, while Telerik works the type out from the format string itself.
            FormatStringType formatType = formatString == "General" ? FormatStringType.General : FormatStringType.Number;
            CellValueType valueType = CellValueType.Number;
            if (value is DateTime date)
            {
                value = date.ToOADate();
                formatType = FormatStringType.DateTime;
            }
            else if (value is TimeSpan time)
            {
                value = time.TotalDays;
                formatType = FormatStringType.DateTime;
            }
            else if (value is string)
            {
                valueType = CellValueType.Text;
            }
            else if (value is bool)
            {
                valueType = CellValueType.Boolean;
            }
            string raw = Convert.ToString(value, CultureInfo.InvariantCulture);
            return new Cell(new CellValue(raw, valueType), new CellValueFormat(formatString, formatType));
        }
    }
}

namespace Telerik.Documents.Spreadsheet.FormatProviders.Xls
{
    public class XlsFormatProvider : ExcelDataReaderFormatProvider
    {
        protected override IExcelDataReader CreateReader(Stream input) => ExcelReaderFactory.CreateBinaryReader(input);
    }
}

namespace Telerik.Documents.Spreadsheet.FormatProviders.OpenXml.Xlsx
{
    public class XlsxFormatProvider : ExcelDataReaderFormatProvider
    {
        protected override IExcelDataReader CreateReader(Stream input) => ExcelReaderFactory.CreateOpenXmlReader(input);
    }
}

namespace Telerik.Documents.Spreadsheet.Model
{
    public enum CellValueType { Empty, Number, Boolean, Text }

    public enum FormatStringType { General, Number, DateTime }

    public class Workbook
    {
        public WorksheetCollection Worksheets { get; } = new WorksheetCollection();
    }

    public class WorksheetCollection
    {
        private readonly List<Worksheet> sheets = new List<Worksheet>();

        /// <summary>The sheet of that name, or null.</summary>
        public Worksheet this[string name] => sheets.FirstOrDefault(s => s.Name == name);

        public void Add(Worksheet sheet) => sheets.Add(sheet);
    }

    public class Worksheet
    {
        public Worksheet(string name)
        {
            Name = name;
        }

        public string Name { get; }

        public CellCollection Cells { get; } = new CellCollection();
    }

    public class CellCollection
    {
        private static readonly Cell EmptyCell = new Cell(new CellValue("", CellValueType.Empty), new CellValueFormat("General", FormatStringType.General));
        private readonly Dictionary<(int, int), Cell> cells = new Dictionary<(int, int), Cell>();

        /// <summary>A cell that holds nothing reads as an empty value in the General format.</summary>
        public Cell this[int row, int column] => cells.TryGetValue((row, column), out Cell cell) ? cell : EmptyCell;

        internal void Set(int row, int column, Cell cell) => cells[(row, column)] = cell;
    }

    public class Cell
    {
        private readonly CellValue value;
        private readonly CellValueFormat format;

        public Cell(CellValue value, CellValueFormat format)
        {
            this.value = value;
            this.format = format;
        }

        public PropertyValue<CellValue> GetValue() => new PropertyValue<CellValue>(value);

        public PropertyValue<CellValueFormat> GetFormat() => new PropertyValue<CellValueFormat>(format);
    }

    public class PropertyValue<T>
    {
        public PropertyValue(T value)
        {
            Value = value;
        }

        public T Value { get; }
    }

    public class CellValue
    {
        public CellValue(string rawValue, CellValueType resultValueType)
        {
            RawValue = rawValue;
            ResultValueType = resultValueType;
        }

        public string RawValue { get; }

        public CellValueType ResultValueType { get; }
    }

    public class CellValueFormat
    {
        public CellValueFormat(string formatString, FormatStringType formatType)
        {
            FormatString = formatString;
            FormatStringInfo = new FormatStringInfo(formatType);
        }

        public string FormatString { get; }

        public FormatStringInfo FormatStringInfo { get; }
    }

    public class FormatStringInfo
    {
        public FormatStringInfo(FormatStringType formatType)
        {
            FormatType = formatType;
        }

        public FormatStringType FormatType { get; }
    }
}
