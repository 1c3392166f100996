// Stand-in for Aspose.Cells (see Workbook.cs): the cells of a sheet.
using System.Data;
using NPOI.SS.UserModel;

namespace Aspose.Cells
{
    public class Cells
    {
        private readonly ISheet _sheet;

        internal Cells(ISheet sheet)
        {
            _sheet = sheet;
        }

        /// <summary>The cell at a row and column (from 0), made when it isn't there.</summary>
        public Cell this[int row, int column]
        {
            get
            {
                IRow r = _sheet.GetRow(row) ?? _sheet.CreateRow(row);
                return new Cell(r.GetCell(column) ?? r.CreateCell(column));
            }
        }

        /// <summary>The last row holding data (from 0), -1 for an empty sheet.</summary>
        public int MaxDataRow
        {
            get
            {
                for (int r = _sheet.LastRowNum; r >= 0; r--)
                {
                    IRow row = _sheet.GetRow(r);
                    if (row != null && LastDataColumn(row) >= 0)
                    {
                        return r;
                    }
                }
                return -1;
            }
        }

        /// <summary>The last column holding data (from 0), -1 for an empty sheet.</summary>
        public int MaxDataColumn
        {
            get
            {
                int max = -1;
                for (int r = 0; r <= _sheet.LastRowNum; r++)
                {
                    IRow row = _sheet.GetRow(r);
                    if (row != null && LastDataColumn(row) > max)
                    {
                        max = LastDataColumn(row);
                    }
                }
                return max;
            }
        }

        /// <summary>
        /// The cells of a block as text, one table row a sheet row; with exportColumnName the
        /// block's first row names the columns instead.
        /// </summary>
        public DataTable ExportDataTableAsString(int firstRow, int firstColumn, int totalRows, int totalColumns, bool exportColumnName)
        {
            DataTable table = new DataTable();
            for (int c = 0; c < totalColumns; c++)
            {
                string name = exportColumnName ? this[firstRow, firstColumn + c].StringValue : "";
                table.Columns.Add(name.Length > 0 && !table.Columns.Contains(name) ? name : "Column" + (c + 1), typeof(string));
            }
            for (int r = exportColumnName ? 1 : 0; r < totalRows; r++)
            {
                DataRow row = table.NewRow();
                IRow sheetRow = _sheet.GetRow(firstRow + r);
                for (int c = 0; c < totalColumns; c++)
                {
                    ICell cell = sheetRow == null ? null : sheetRow.GetCell(firstColumn + c);
                    row[c] = cell == null ? "" : new Cell(cell).StringValue;
                }
                table.Rows.Add(row);
            }
            return table;
        }

        private static int LastDataColumn(IRow row)
        {
            for (int c = row.LastCellNum - 1; c >= 0; c--)
            {
                ICell cell = row.GetCell(c);
                if (cell != null && cell.CellType != CellType.Blank && new Cell(cell).StringValue.Length > 0)
                {
                    return c;
                }
            }
            return -1;
        }
    }
}
