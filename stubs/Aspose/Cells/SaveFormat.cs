// Stand-in for Aspose.Cells (see Workbook.cs): the file formats Workbook.Save writes.
namespace Aspose.Cells
{
    public enum SaveFormat
    {
        Xlsx,
        Excel97To2003,
    }
}
