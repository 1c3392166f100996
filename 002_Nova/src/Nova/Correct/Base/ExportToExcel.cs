/*
 * Builds Excel workbooks with NPOI and saves them: a database report with an optional sheet per
 * cabinet, one cabinet's luminance blocks, and a table of colorimeter readings per cabinet. Each
 * public export checks its input, then hands Write a delegate that fills a fresh workbook. Write
 * saves the file only when that delegate returns 成功. Sheet and header texts come from the shared
 * Texts table, which UpdateLanguage can replace. The static IsCancel flag is polled inside the
 * loops, and a cancelled or failed export writes no file.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using Nova.Database;
using NPOI.HSSF.UserModel;
using NPOI.SS.UserModel;
using NPOI.XSSF.UserModel;

namespace Nova.Correct.Base
{
    /// <summary>
    /// Writes the database tool's exports as Excel workbooks through NPOI (.xls as the tool names
    /// them, .xlsx for any other name): a database's report, a cabinet's luminance, and the
    /// colorimeter values of cabinets. Setting IsCancel stops an export that is running.
    /// </summary>
    public static class ExportToExcel
    {
        /// <summary>The outcome of an export.</summary>
        public enum ExcelOperateIbfo
        {
            /// <summary>
            /// Each export returns 成功 for a saved file, 写数据失败 for rejected input or an exception
            /// while filling, 写文件失败 when saving throws, and 用户取消 when IsCancel was seen.
            /// </summary>
            成功,
            写文件失败,
            写数据失败,
            用户取消,
        }

        /// <summary>One cabinet's luminance per LED colour, with its measured and target colours (red, green, blue).</summary>
        public struct ExportLumRGB
        {
            public double[] redLum;
            public double[] greenLum;
            public double[] blueLum;
            public CIE_XYZ[] measureRGB;
            public CIE_XYZ[] targetRGB;
        }

        /// <summary>Set to stop the export that is running; it then ends with 用户取消.</summary>
        public static bool IsCancel { get; set; }

        /// <summary>
        /// Shared by all exports and by the sheet names they create; the Chinese texts stay in use
        /// for any key that a language table doesn't supply.
        /// </summary>
        private static readonly Dictionary<string, string> Texts = new Dictionary<string, string>
        {
            { "str_ExcelReport", "报告" }, { "str_ExcelDBName", "数据库" }, { "str_ExcelPath", "路径" },
            { "str_ExcelStartTime", "开始校正时间" }, { "str_ExcelEndTime", "结束校正时间" },
            { "str_ExcelResolution", "箱体分辨率" }, { "str_ExcelTotalNum", "箱体数" }, { "str_ExcelSucceedNum", "完成数" },
            { "str_ExcelVersion", "软件版本" }, { "str_ExcelCabinet", "箱体" }, { "str_ExcelMeasure", "测量值" },
            { "str_ExcelTarget", "目标值" }, { "str_ExcelRed", "红" }, { "str_ExcelGreen", "绿" }, { "str_ExcelBlue", "蓝" },
            { "str_ExcelByCabinet", "逐箱体" },
        };

        /// <summary>Takes the texts of the sheets from a language table (keys in lower case).</summary>
        public static void UpdateLanguage(Hashtable table)
        {
            if (table == null)
            {
                return;
            }
            // The keys are copied first so that the loop does not enumerate the dictionary it
            // writes to.
            foreach (string key in new List<string>(Texts.Keys))
            {
                if (table.Contains(key.ToLower()))
                {
                    Texts[key] = Convert.ToString(table[key.ToLower()]);
                }
            }
        }

        /// <summary>The report of a database: file, corrections, resolutions and program versions.</summary>
        public static ExcelOperateIbfo ExportReport(string excelPath, ReportInfo report)
        {
            // Writes only the report sheet, with no cabinet sheets and no by-cabinet row; a null
            // report reaches the check in the other overload and gives 写数据失败.
            return ExportReport(excelPath, report, new Dictionary<string, ExportLumRGB>(), report == null ? IsFull.None : report.isFull, false);
        }

        /// <summary>The report, then a sheet of luminance for each cabinet given.</summary>
        public static ExcelOperateIbfo ExportReport(string excelPath, ReportInfo report, Dictionary<string, ExportLumRGB> cabinetLums, IsFull mode, bool isByCabinet)
        {
            if (report == null)
            {
                return ExcelOperateIbfo.写数据失败;
            }
            return Write(excelPath, delegate(IWorkbook book)
            {
                ISheet sheet = book.CreateSheet(Texts["str_ExcelReport"]);
                // r is the next free row, so the optional by-cabinet row pushes the resolution
                // table down by one.
                int r = 0;
                Row(sheet, r++, Texts["str_ExcelDBName"], report.DBName);
                Row(sheet, r++, Texts["str_ExcelPath"], report.DataBasePath);
                Row(sheet, r++, Texts["str_ExcelStartTime"], report.StartTime.ToString("yyyy-MM-dd HH:mm:ss"));
                Row(sheet, r++, Texts["str_ExcelEndTime"], report.EndTime.ToString("yyyy-MM-dd HH:mm:ss"));
                Row(sheet, r++, Texts["str_ExcelVersion"], string.Join(",", report.SoftwareVersion ?? new List<string>()));
                if (isByCabinet)
                {
                    Row(sheet, r++, Texts["str_ExcelByCabinet"]);
                }
                Row(sheet, r++, Texts["str_ExcelResolution"], Texts["str_ExcelTotalNum"], Texts["str_ExcelSucceedNum"]);
                foreach (ResolutionInfo resolution in report.Resolution ?? new List<ResolutionInfo>())
                {
                    // For example, Col 8 and Row 4 give the text "8*4"; the two counts go in as
                    // numbers through Row.
                    Row(sheet, r++, resolution.Col + "*" + resolution.Row, resolution.TotalNum, resolution.SucceedNum);
                }
                foreach (KeyValuePair<string, ExportLumRGB> cabinet in cabinetLums ?? new Dictionary<string, ExportLumRGB>())
                {
                    // IsCancel is checked once per cabinet sheet and is never cleared here, so it
                    // stays set for later exports until the caller resets it; a report with no
                    // cabinets ignores it.
                    if (IsCancel)
                    {
                        return ExcelOperateIbfo.用户取消;
                    }
                    // Each cabinet gets a sheet named by its key, with each colour on one row. A
                    // key equal to another sheet's name makes CreateSheet throw, which Write
                    // reports as 写数据失败.
                    LumSheet(book.CreateSheet(cabinet.Key), cabinet.Value, 0, 0);
                }
                return ExcelOperateIbfo.成功;
            });
        }

        /// <summary>A cabinet's luminance: a cols x rows block for each colour, then its measured and target colours.</summary>
        public static ExcelOperateIbfo ExportLumData(string excelPath, double[] redLum, double[] greenLum, double[] blueLum, CIE_XYZ[] measureRGB, CIE_XYZ[] targetRGB, int cols, int rows)
        {
            // Blocks need a positive size, and LumSheet then requires each colour array to hold
            // exactly cols*rows values.
            if (cols <= 0 || rows <= 0)
            {
                return ExcelOperateIbfo.写数据失败;
            }
            ExportLumRGB lum = new ExportLumRGB { redLum = redLum, greenLum = greenLum, blueLum = blueLum, measureRGB = measureRGB, targetRGB = targetRGB };
            return Write(excelPath, delegate(IWorkbook book)
            {
                return LumSheet(book.CreateSheet(Texts["str_ExcelCabinet"]), lum, cols, rows);
            });
        }

        /// <summary>The colorimeter values of cabinets: one row a cabinet, luminance, x and y of red, green and blue.</summary>
        public static ExcelOperateIbfo ExportGunValues(string excelPath, List<string> cabinetNames, List<CIE_XYZ> red, List<CIE_XYZ> green, List<CIE_XYZ> blue)
        {
            // All three colour lists must be non-null and line up with the names one to one, or no
            // file is made.
            if (cabinetNames == null || red == null || green == null || blue == null
                || red.Count != cabinetNames.Count || green.Count != cabinetNames.Count || blue.Count != cabinetNames.Count)
            {
                return ExcelOperateIbfo.写数据失败;
            }
            return Write(excelPath, delegate(IWorkbook book)
            {
                ISheet sheet = book.CreateSheet(Texts["str_ExcelMeasure"]);
                Row(sheet, 0, Texts["str_ExcelCabinet"],
                    Texts["str_ExcelRed"] + " Lv", Texts["str_ExcelRed"] + " x", Texts["str_ExcelRed"] + " y",
                    Texts["str_ExcelGreen"] + " Lv", Texts["str_ExcelGreen"] + " x", Texts["str_ExcelGreen"] + " y",
                    Texts["str_ExcelBlue"] + " Lv", Texts["str_ExcelBlue"] + " x", Texts["str_ExcelBlue"] + " y");
                for (int i = 0; i < cabinetNames.Count; i++)
                {
                    if (IsCancel)
                    {
                        return ExcelOperateIbfo.用户取消;
                    }
                    Row(sheet, i + 1, cabinetNames[i], red[i].Lum, red[i].Cx, red[i].Cy, green[i].Lum, green[i].Cx, green[i].Cy, blue[i].Lum, blue[i].Cx, blue[i].Cy);
                }
                return ExcelOperateIbfo.成功;
            });
        }

        /// <summary>
        /// Writes the colours' luminance one below the other, as cols x rows blocks (or one row each
        /// where cols is 0), then the measured and target colours.
        /// </summary>
        private static ExcelOperateIbfo LumSheet(ISheet sheet, ExportLumRGB lum, int cols, int rows)
        {
            int r = 0;
            string[] names = { Texts["str_ExcelRed"], Texts["str_ExcelGreen"], Texts["str_ExcelBlue"] };
            double[][] values = { lum.redLum, lum.greenLum, lum.blueLum };
            for (int c = 0; c < 3; c++)
            {
                Row(sheet, r++, names[c]);
                double[] one = values[c] ?? new double[0];
                // With cols 0 the whole array goes on one row; Math.Max keeps width at 1 for an
                // empty array so the divisions below stay defined.
                int width = cols > 0 ? cols : Math.Max(1, one.Length);
                // A wrong length fails the whole export, even though the colour's title row has
                // already been written.
                if (cols > 0 && one.Length != cols * rows)
                {
                    return ExcelOperateIbfo.写数据失败;
                }
                for (int i = 0; i < one.Length; i++)
                {
                    if (IsCancel)
                    {
                        return ExcelOperateIbfo.用户取消;
                    }
                    // Several values share a row, so an existing row is reused; CreateRow alone
                    // would replace it and lose the cells already written.
                    IRow row = sheet.GetRow(r + i / width) ?? sheet.CreateRow(r + i / width);
                    row.CreateCell(i % width).SetCellValue(one[i]);
                }
                // Skips the block plus one blank row. Example: with cols 4, rows 3, 12 values and
                // the title at row 0, the values go in rows 1 to 3 and r becomes 1 + (12+3)/4 + 1
                // = 5, leaving row 4 empty.
                r += (one.Length + width - 1) / width + 1;
            }
            Row(sheet, r++, "", "Lv", "x", "y");
            for (int c = 0; c < 3; c++)
            {
                // A missing or short array only drops its own rows, so the rows after it move up.
                if (lum.measureRGB != null && lum.measureRGB.Length > c)
                {
                    Row(sheet, r++, Texts["str_ExcelMeasure"] + " " + names[c], lum.measureRGB[c].Lum, lum.measureRGB[c].Cx, lum.measureRGB[c].Cy);
                }
            }
            for (int c = 0; c < 3; c++)
            {
                if (lum.targetRGB != null && lum.targetRGB.Length > c)
                {
                    Row(sheet, r++, Texts["str_ExcelTarget"] + " " + names[c], lum.targetRGB[c].Lum, lum.targetRGB[c].Cx, lum.targetRGB[c].Cy);
                }
            }
            return ExcelOperateIbfo.成功;
        }

        private static void Row(ISheet sheet, int index, params object[] cells)
        {
            // CreateRow starts the row afresh, so Row suits only rows that are not yet written.
            IRow row = sheet.CreateRow(index);
            for (int i = 0; i < cells.Length; i++)
            {
                if (cells[i] is string)
                {
                    row.CreateCell(i).SetCellValue((string)cells[i]);
                }
                else
                {
                    row.CreateCell(i).SetCellValue(Convert.ToDouble(cells[i]));
                }
            }
        }

        /// <summary>Fills a new workbook and saves it; 写文件失败 when the file can't be written.</summary>
        private static ExcelOperateIbfo Write(string excelPath, Func<IWorkbook, ExcelOperateIbfo> fill)
        {
            // Only the extension picks the format: "a.XLS" gives an .xls (HSSF) workbook, while
            // ".xlsx", any other extension or no extension gives an .xlsx (XSSF) one.
            IWorkbook book = ".xls".Equals(Path.GetExtension(excelPath), StringComparison.OrdinalIgnoreCase) ? (IWorkbook)new HSSFWorkbook() : new XSSFWorkbook();
            ExcelOperateIbfo result;
            try
            {
                result = fill(book);
            }
            catch (Exception)
            {
                return ExcelOperateIbfo.写数据失败;
            }
            // A cancelled or failed fill returns before the file is opened, so an existing file at
            // excelPath is left untouched.
            if (result != ExcelOperateIbfo.成功)
            {
                return result;
            }
            try
            {
                using (FileStream stream = new FileStream(excelPath, FileMode.Create, FileAccess.Write))
                {
                    book.Write(stream, false);
                }
                return ExcelOperateIbfo.成功;
            }
            catch (Exception)
            {
                // The file may already have been created or emptied when the write throws.
                return ExcelOperateIbfo.写文件失败;
            }
        }
    }
}
