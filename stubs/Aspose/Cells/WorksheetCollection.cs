// Stand-in for Aspose.Cells (see Workbook.cs): a workbook's sheets.
namespace Aspose.Cells
{
    public class WorksheetCollection
    {
        private readonly Workbook _workbook;

        internal WorksheetCollection(Workbook workbook)
        {
            _workbook = workbook;
        }

        public int Count
        {
            get { return _workbook.Book.NumberOfSheets; }
        }

        public Worksheet this[int index]
        {
            get { return new Worksheet(_workbook.Book.GetSheetAt(index)); }
        }

        /// <summary>Adds a sheet with the name and returns its index.</summary>
        public int Add(string sheetName)
        {
            _workbook.Book.CreateSheet(sheetName);
            return _workbook.Book.NumberOfSheets - 1;
        }
    }
}
