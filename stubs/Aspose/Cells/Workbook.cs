// Stand-in for Aspose.Cells (a paid library, not used here): the workbook members the programs
// call, handing the work to NPOI so that the file read or written is a real Excel workbook.
using System.IO;
using NPOI.HSSF.UserModel;
using NPOI.SS.UserModel;
using NPOI.XSSF.UserModel;

namespace Aspose.Cells
{
    /// <summary>A workbook: a new one has one sheet.</summary>
    public class Workbook
    {
        internal IWorkbook Book { get; private set; }

        public WorksheetCollection Worksheets { get; private set; }

        public Workbook()
        {
            Book = new XSSFWorkbook();
            Book.CreateSheet("Sheet1");
            Worksheets = new WorksheetCollection(this);
        }

        /// <summary>Reads a workbook file (.xlsx, or .xls), in place of this one's sheets.</summary>
        public void Open(string fileName)
        {
            using (FileStream stream = new FileStream(fileName, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
            {
                Book = WorkbookFactory.Create(stream);
            }
            Worksheets = new WorksheetCollection(this);
        }

        /// <summary>Writes the workbook to a file in the given format.</summary>
        public void Save(string fileName, SaveFormat saveFormat)
        {
            IWorkbook book = Book;
            if (saveFormat == SaveFormat.Excel97To2003 && !(Book is HSSFWorkbook))
            {
                book = new HSSFWorkbook();
                for (int i = 0; i < Book.NumberOfSheets; i++)
                {
                    ISheet from = Book.GetSheetAt(i), to = book.CreateSheet(from.SheetName);
                    foreach (IRow row in from)
                    {
                        IRow copy = to.CreateRow(row.RowNum);
                        foreach (ICell cell in row)
                        {
                            Cell.SetValue(copy.CreateCell(cell.ColumnIndex), Cell.GetValue(cell));
                        }
                    }
                }
            }
            using (FileStream stream = new FileStream(fileName, FileMode.Create, FileAccess.Write))
            {
                book.Write(stream, false);
            }
        }
    }
}
