// Stand-in for Microsoft Excel (Microsoft.Office.Interop.Excel and Microsoft.Office.Core.MsoTriState), a host
// program reached by COM that is not served here. It holds only the members SparkEdit calls (mPrint_Click,
// ExcelPicInsert): it keeps the cells and pictures it is given and, when the sheet is shown (Visible = true),
// writes them as tab-separated lines to SparkEdit-print.txt in the temp folder, so the result can be read.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace Microsoft.Office.Core
{
    public enum MsoTriState { msoFalse = 0, msoTrue = -1 }
}

namespace Microsoft.Office.Interop.Excel
{
    public class Application
    {
        public Workbooks Workbooks { get; } = new Workbooks();

        public bool Visible
        {
            get { return visible; }
            set
            {
                visible = value;
                if (!value) return;
                var lines = new List<string>();
                foreach (Workbook book in Workbooks.List)
                    foreach (Worksheet sheet in book.Worksheets.List)
                        lines.AddRange(sheet.Lines());
                File.WriteAllLines(Path.Combine(Path.GetTempPath(), "SparkEdit-print.txt"), lines);
            }
        }
        private bool visible;
    }

    public class Workbooks
    {
        internal readonly List<Workbook> List = new List<Workbook>();

        /// <summary>
        /// The Template argument is ignored in this stub, unlike Excel, which uses it to choose the
        /// new workbook's template.
        /// </summary>
        public Workbook Add(object Template = null)
        {
            var book = new Workbook();
            List.Add(book);
            return book;
        }
    }

    public class Workbook
    {
        public Sheets Worksheets { get; } = new Sheets();
    }

    public class Sheets
    {
        internal readonly List<Worksheet> List = new List<Worksheet> { new Worksheet() };

        public object this[object Index] { get { return List[Convert.ToInt32(Index) - 1]; } }
    }

    public class Worksheet
    {
        /// <summary>
        /// Every column and row has the same size in this stub, unlike Excel, where each one has
        /// its own width or height.
        /// </summary>
        internal const double ColumnWidth = 64, RowHeight = 20;
        internal readonly Dictionary<Tuple<int, int>, string> Cells_ = new Dictionary<Tuple<int, int>, string>();

        public string Name { get; set; } = "Sheet1";
        public Range Cells { get { return new Range(this, 1, 1); } }
        public Shapes Shapes { get; } = new Shapes();

        // "B3" -> row 3, column 2
        public Range get_Range(object Cell1, object Cell2 = null)
        {
            // Cell2 is ignored in this stub, unlike Excel, where it marks the far corner of the
            // range.
            string a = Cell1.ToString();
            int digits = a.IndexOfAny("0123456789".ToCharArray());
            int col = a.Substring(0, digits).ToUpper().Aggregate(0, (n, c) => n * 26 + c - 'A' + 1);
            return new Range(this, int.Parse(a.Substring(digits)), col);
        }

        internal IEnumerable<string> Lines()
        {
            var cells = new Dictionary<Tuple<int, int>, string>(Cells_);
            foreach (var pic in Shapes.List) // a picture belongs to the cell under its centre
            {
                var key = Tuple.Create((int)((pic.Item3 + pic.Item5 / 2) / RowHeight) + 1, (int)((pic.Item2 + pic.Item4 / 2) / ColumnWidth) + 1);
                cells[key] = "[picture " + Path.GetFileName(pic.Item1) + "]";
            }
            if (cells.Count == 0) yield break;
            int rows = cells.Keys.Max(k => k.Item1), cols = cells.Keys.Max(k => k.Item2);
            for (int r = 1; r <= rows; r++)
            {
                string[] line = new string[cols];
                for (int c = 1; c <= cols; c++)
                    line[c - 1] = cells.TryGetValue(Tuple.Create(r, c), out string v) ? v : "";
                yield return string.Join("\t", line);
            }
        }
    }

    public class Range
    {
        private readonly Worksheet sheet;
        private readonly int row, column;

        internal Range(Worksheet sheet, int row, int column) { this.sheet = sheet; this.row = row; this.column = column; }

        public object this[object RowIndex, object ColumnIndex]
        {
            get { return new Range(sheet, row + Convert.ToInt32(RowIndex) - 1, column + Convert.ToInt32(ColumnIndex) - 1); }
            // Values are stored as text in this stub, unlike Excel, which keeps numbers as
            // numbers.
            set { sheet.Cells_[Tuple.Create(row + Convert.ToInt32(RowIndex) - 1, column + Convert.ToInt32(ColumnIndex) - 1)] = Convert.ToString(value); }
        }

        public double Left { get { return (column - 1) * Worksheet.ColumnWidth; } }
        public double Top { get { return (row - 1) * Worksheet.RowHeight; } }
        public double Width { get { return Worksheet.ColumnWidth; } }
        public double Height { get { return Worksheet.RowHeight; } }
    }

    public class Shapes
    {
        internal readonly List<Tuple<string, float, float, float, float>> List = new List<Tuple<string, float, float, float, float>>();

        public object AddPicture(string Filename, Core.MsoTriState LinkToFile, Core.MsoTriState SaveWithDocument, float Left, float Top, float Width, float Height)
        {
            List.Add(Tuple.Create(Filename, Left, Top, Width, Height));
            // This stub returns null, unlike Excel, which returns the new Shape.
            return null;
        }
    }
}
