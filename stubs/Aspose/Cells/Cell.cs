// Stand-in for Aspose.Cells (see Workbook.cs): one cell.
using System;
using System.Globalization;
using NPOI.SS.UserModel;

namespace Aspose.Cells
{
    public class Cell
    {
        private readonly ICell _cell;

        internal Cell(ICell cell)
        {
            _cell = cell;
        }

        /// <summary>A number, text, boolean or date; numbers are stored as numbers.</summary>
        public object Value
        {
            get { return GetValue(_cell); }
            set { SetValue(_cell, value); }
        }

        public string StringValue
        {
            get
            {
                object value = GetValue(_cell);
                // Gives the raw value in invariant culture, unlike Aspose.Cells, whose StringValue
                // applies the cell's number format.
                return value == null ? "" : Convert.ToString(value, CultureInfo.InvariantCulture);
            }
        }

        public void PutValue(object value)
        {
            SetValue(_cell, value);
        }

        internal static object GetValue(ICell cell)
        {
            CellType type = cell.CellType == CellType.Formula ? cell.CachedFormulaResultType : cell.CellType;
            switch (type)
            {
                case CellType.Numeric:
                    return cell.NumericCellValue;
                case CellType.String:
                    return cell.StringCellValue;
                case CellType.Boolean:
                    return cell.BooleanCellValue;
                default:
                    return null;
            }
        }

        internal static void SetValue(ICell cell, object value)
        {
            if (value == null)
            {
                cell.SetBlank();
            }
            else if (value is bool)
            {
                cell.SetCellValue((bool)value);
            }
            else if (value is DateTime)
            {
                // A DateTime is stored as text in this stub, unlike Aspose.Cells, which stores it
                // as a date value.
                cell.SetCellValue(((DateTime)value).ToString("yyyy-MM-dd HH:mm:ss", CultureInfo.InvariantCulture));
            }
            else if (value is string || value is char)
            {
                cell.SetCellValue(value.ToString());
            }
            else
            {
                cell.SetCellValue(Convert.ToDouble(value, CultureInfo.InvariantCulture));
            }
        }
    }
}
