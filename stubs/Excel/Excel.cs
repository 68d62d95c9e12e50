// Stand-in for the spreadsheet host program's automation objects (a Windows host program, absent here); hands the cells to ClosedXML, which writes a real .xlsx.
using System;
using System.IO;
using System.Reflection;
using ClosedXML.Excel;

namespace Microsoft.Office.Interop.Excel
{
    /// <summary>
    /// Unlike the host program's SaveAs, this one ignores FileFormat, the passwords and the other
    /// options, and always writes an .xlsx through ClosedXML.
    /// </summary>
    public enum XlFileFormat { xlOpenXMLWorkbook = 51 }

    public enum XlSaveAsAccessMode { xlNoChange = 1 }

    public enum XlSaveConflictResolution { xlUserResolution = 1 }

    public class Application
    {
        public bool DisplayAlerts { get; set; }
        public bool Visible { get; set; }
        public bool UserControl { get; set; }
        public Workbooks Workbooks { get; } = new Workbooks();
        /// <summary>
        /// Quit does nothing here. The host program would close its own process.
        /// </summary>
        public void Quit() { }
    }

    public class Workbooks
    {
        public Workbook Add(object Template) { return new Workbook(); }
    }

    public class Workbook
    {
        private readonly XLWorkbook book = new XLWorkbook();
        private readonly Worksheet sheet;

        public Workbook() { sheet = new Worksheet(book.Worksheets.Add("Sheet1")); }

        public dynamic ActiveSheet { get { return sheet; } }
        public bool Saved { get; set; }

        public void SaveAs(object Filename, object FileFormat, object Password, object WriteResPassword,
            object ReadOnlyRecommended, object CreateBackup, XlSaveAsAccessMode AccessMode,
            object ConflictResolution, object AddToMru, object TextCodepage, object TextVisualLayout, object Local)
        {
            string file = (string)Filename;
            if (Path.GetExtension(file) == "") file += ".xlsx";   // the host program adds the extension too
            book.SaveAs(file);
        }

        /// <summary>
        /// The host program would save or discard unsaved changes as SaveChanges says, or ask the
        /// user. This stub ignores SaveChanges and Filename and only disposes the ClosedXML
        /// workbook, so any cells written since SaveAs are lost.
        /// </summary>
        public void Close(object SaveChanges, object Filename, object RouteWorkbook) { book.Dispose(); }
    }

    public class Worksheet
    {
        private readonly IXLWorksheet sheet;

        internal Worksheet(IXLWorksheet sheet)
        {
            this.sheet = sheet;
            Cells = Rows = Range = new Range(sheet, null);
        }

        public string Name { get { return sheet.Name; } set { sheet.Name = value; } }
        public Range Cells { get; }
        public Range Rows { get; }
        public Range Range { get; }
    }

    /// <summary>A block of cells; a null block is the whole sheet (Cells, Rows, Range).</summary>
    public class Range
    {
        private readonly IXLWorksheet sheet;
        private readonly IXLRange block;

        internal Range(IXLWorksheet sheet, IXLRange block) { this.sheet = sheet; this.block = block; }

        private IXLStyle Style { get { return block == null ? sheet.Style : block.Style; } }

        /// <summary>[row, column] is a cell, [row, missing] a row (both 1-based, from the block's corner),
        /// ["A:A", missing] an address.</summary>
        public dynamic this[object a, object b]
        {
            get
            {
                if (a is string) return new Range(sheet, sheet.Range(b is string ? a + ":" + b : (string)a));
                int r0 = block == null ? 1 : block.RangeAddress.FirstAddress.RowNumber;
                int c0 = block == null ? 1 : block.RangeAddress.FirstAddress.ColumnNumber;
                int row = r0 + Convert.ToInt32(a) - 1;
                if (b == null || b is Missing) return new Range(sheet, sheet.Row(row).AsRange());
                return new Range(sheet, sheet.Cell(row, c0 + Convert.ToInt32(b) - 1).AsRange());
            }
            set
            {
                Range target = this[a, b];
                foreach (IXLCell cell in target.block.Cells())
                {
                    // Every value is stored as text here. The host program would turn a numeric
                    // string such as "123" into a number unless the cell is formatted as text.
                    cell.DataType = XLDataType.Text;
                    cell.Value = value == null ? "" : Convert.ToString(value);
                }
            }
        }

        public object NumberFormat { get { return Style.NumberFormat.Format; } set { Style.NumberFormat.Format = Convert.ToString(value); } }

        public Font Font { get { return new Font(Style); } }

        public Range EntireColumn
        {
            get
            {
                IXLRangeAddress ad = block.RangeAddress;
                return new Range(sheet, sheet.Range(1, ad.FirstAddress.ColumnNumber, XLHelper.MaxRowNumber, ad.LastAddress.ColumnNumber));
            }
        }

        /// <summary>Width of the block's columns; 0 hides them.</summary>
        public double ColumnWidth
        {
            get { return sheet.Column(block.RangeAddress.FirstAddress.ColumnNumber).Width; }
            set
            {
                IXLRangeAddress ad = block.RangeAddress;
                for (int c = ad.FirstAddress.ColumnNumber; c <= ad.LastAddress.ColumnNumber; c++)
                {
                    if (value <= 0) sheet.Column(c).Hide(); else sheet.Column(c).Width = value;
                }
            }
        }
    }

    public class Font
    {
        private readonly IXLStyle style;

        internal Font(IXLStyle style) { this.style = style; }

        public bool Bold { get { return style.Font.Bold; } set { style.Font.Bold = value; } }
    }
}
