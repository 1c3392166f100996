// Stand-in for Aspose.Cells (see Workbook.cs): one sheet.
using NPOI.SS.UserModel;

namespace Aspose.Cells
{
    public class Worksheet
    {
        private readonly ISheet _sheet;

        internal Worksheet(ISheet sheet)
        {
            _sheet = sheet;
            Cells = new Cells(sheet);
        }

        public Cells Cells { get; private set; }

        public string Name
        {
            get { return _sheet.SheetName; }
            set { _sheet.Workbook.SetSheetName(_sheet.Workbook.GetSheetIndex(_sheet), value); }
        }
    }
}
