/*
 * Runs the form's background export jobs and fills its edge coefficient grid from cabinet
 * databases. Each job sets the thread culture, unboxes its parameter object, and opens each
 * cabinet database it needs with GetDBOper followed by LoadDatabase, reads from it, and then
 * closes it. Report samples up to three cabinets and hands their colour and luminance data to
 * ExportToExcel.ExportReport. ExportLumToExcel exports one cabinet's luminance, and ExportGuns
 * exports measured colour values for every cabinet. The shared _isExit flag is polled between
 * steps, and a set flag ends the job after CloseProcessingText. The ExportToExcel result code
 * selects the message shown to the user.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Nova.Correct.Base;
using Nova.Database;

namespace Nova.CabinetDatabaseManager
{
    #region Class FormMain

    public partial class FormMain : Form
    {
        /// <summary>
        /// Thread entry that builds an Excel report. The argument must be a
        /// CommonDataType.ReportObj. Up to three distinct cabinets are picked at random from
        /// dbInfo.cabinetsVSPath. For each one, the method reads measured and target R/G/B values
        /// and per-pixel luminance, then calls ExportToExcel.ExportReport. The form of that call
        /// depends on reportInfo.isFull and on whether any cabinet's data was read. If no cabinet's
        /// data was read, the report is exported without luminance data.
        /// </summary>
        private void Report(object a)
        {
            // The exit flag is checked before any database work, so a job queued after shutdown
            // began does nothing beyond closing the processing text.
            if (_isExit)
            {
                CloseProcessingText();
                return;
            }

            // Thread culture is fixed to zh-CN so number and date formatting on this worker thread
            // does not depend on the machine's regional settings.
            System.Threading.Thread.CurrentThread.CurrentCulture = new System.Globalization.CultureInfo("zh-CN");
            CommonDataType.ReportObj reportObj = (CommonDataType.ReportObj)a;
            CommonDataType.DBInfo dbInfo = reportObj.DbInfo;
            string excelPath = reportObj.ExcelPath;
            ReportInfo reportInfo = dbInfo.report;

            // GetDBOper replaces this instance before any database is loaded. The instance stays
            // current only when neither branch below loads a database, as in the 整屏 case. In that
            // case the later CloseDatabase calls act on this never-loaded accessor.
            ICabinetScreenAccessor ICabScreenAccessor = new CabinetScreenAccessor();
            if (_isExit)
            {
                CloseProcessingText();
                return;
            }

            AccessDatabaseType accessType;

            // A time-seeded Random is used, so each report may sample a different set of cabinets.
            Random r = new Random();
            List<int> indexList = new List<int>();
            // With exactly one cabinet there is nothing to choose, so index 0 is taken directly
            // without random draws.
            if (dbInfo.cabinetsVSPath.Count == 1)
            {
                indexList.Add(0);
            }
            else
            {
                // Draws random indices until three distinct cabinets are collected, capped at
                // 10000 draws. For example, with 5 cabinets the draws 3, 3, 1, 4 give indexList
                // {3, 1, 4}. With only 2 cabinets the count of 3 is never reached, so all 10000
                // draws run and the list ends with both indices.
                for (int i = 0; i < 10000; i++)
                {
                    if (_isExit)
                    {
                        CloseProcessingText();
                        return;
                    }

                    int index = r.Next(0, dbInfo.cabinetsVSPath.Count);
                    // Duplicate draws are discarded so the report compares different cabinets.
                    if (!indexList.Contains(index))                        //确保用到不同的箱体
                    {
                        indexList.Add(index);
                    }
                    if (indexList.Count == 3)
                    {
                        break;
                    }

                    if (_isExit)
                    {
                        CloseProcessingText();
                        return;
                    }

                }
            }


            // isByCabinet comes from the first sub-file, and only when dbInfo.isFull is 按行 or 不完整;
            // otherwise it stays false. The value is passed to ExportReport only in the 按行/不完整
            // branch below.
            bool isByCabinet = false;
            if (dbInfo.isFull == IsFull.按行 || dbInfo.isFull == IsFull.不完整)
            {
                string oldVersion = "";
                // description, col and row are not declared in this method, so these out arguments
                // write into class members that other code on the form can also see.
                ICabScreenAccessor = GetDBOper(dbInfo.subFilePath[0], out oldVersion);
                ICabScreenAccessor.LoadDatabase(dbInfo.subFilePath[0], oldVersion, out description, out col, out row, out accessType);
                ICabScreenAccessor.JudgeIsByCabinet(out isByCabinet);
                ICabScreenAccessor.CloseDatabase();
            }


            // Copies the dictionary keys into a list so the integer positions in indexList can be
            // turned back into cabinet names.
            List<string> cabinetNames = new List<string>();
            foreach (string name in dbInfo.cabinetsVSPath.Keys)
            {
                cabinetNames.Add(name);
            }

            Dictionary<string, ExportToExcel.ExportLumRGB> re_indexAndLumDic = new Dictionary<string, ExportToExcel.ExportLumRGB>();
            string version;
            // This test uses reportInfo.isFull, while the isByCabinet test above uses
            // dbInfo.isFull. For 整屏 no cabinet data is gathered.
            if (reportInfo.isFull == IsFull.按行 || reportInfo.isFull == IsFull.不完整 || reportInfo.isFull == IsFull.按箱体)
            {
                for (int j = 0; j < indexList.Count; j++)
                {
                    if (_isExit)
                    {
                        CloseProcessingText();
                        return;
                    }

                    // Each sampled cabinet is opened from its own file path. The version reported
                    // by GetDBOper is passed on to LoadDatabase.
                    ICabScreenAccessor =
                        GetDBOper(dbInfo.cabinetsVSPath[cabinetNames[indexList[j]]], out version);
                    CabinetDBOperateResType res =
                        ICabScreenAccessor.LoadDatabase(dbInfo.cabinetsVSPath[cabinetNames[indexList[j]]], version, out description, out col, out row,
                                                   out accessType);

                    CIE_XYZ measureR;
                    CIE_XYZ measureB;
                    CIE_XYZ measureG;
                    CorrectModeType nowMode;
                    // The reader returns R, G, B in that order through its out parameters, and the
                    // array keeps that order as [R, G, B]. The same holds for the target array
                    // below, where the white target is read but not stored.
                    ICabScreenAccessor.ReadCabMeasValues(cabinetNames[indexList[j]], out measureR, out measureG, out measureB, out nowMode);
                    CIE_XYZ[] measureRGB = new CIE_XYZ[3] { measureR, measureG, measureB };

                    CIE_XYZ targetR;
                    CIE_XYZ targetB;
                    CIE_XYZ targetG;
                    CIE_XYZ targetW;
                    ICabScreenAccessor.ReadCabTargets(cabinetNames[indexList[j]], out targetR, out targetG, out targetB, out targetW, out nowMode);
                    CIE_XYZ[] targetRGB = new CIE_XYZ[3] { targetR, targetG, targetB };


                    int rowIndex;
                    int colIndex;
                    // The resolution comes back as row then column, but GetCabinetLum takes column
                    // before row, so the arguments are swapped when passed on.
                    ICabScreenAccessor.GetOneCabinetResolution(cabinetNames[indexList[j]], out rowIndex, out colIndex);

                    double[] tmp_redLum;
                    double[] tmp_greenLum;
                    double[] tmp_blueLum;
                    res = GetCabinetLum(ICabScreenAccessor, version,
                                        dbInfo.cabinetsVSPath[cabinetNames[indexList[j]]],
                                        cabinetNames[indexList[j]],
                                        colIndex, rowIndex, out tmp_redLum,
                                        out tmp_greenLum, out tmp_blueLum);

                    // A cabinet whose luminance cannot be read is closed and skipped. The
                    // dictionary can therefore hold fewer entries than indexList, and it can hold
                    // none, which leads to the report-only export further down.
                    if (res != CabinetDBOperateResType.Success)
                    {
                        ICabScreenAccessor.CloseDatabase();
                        continue;
                    }

                    ExportToExcel.ExportLumRGB data;
                    data.redLum = tmp_redLum;
                    data.greenLum = tmp_greenLum;
                    data.blueLum = tmp_blueLum;
                    data.measureRGB = measureRGB;
                    data.targetRGB = targetRGB;

                    // Keyed by cabinet name. The indices are already distinct, and the guard keeps
                    // a duplicate name from throwing in Add.
                    if (!re_indexAndLumDic.ContainsKey(cabinetNames[indexList[j]]))
                    {
                        re_indexAndLumDic.Add(cabinetNames[indexList[j]], data);
                    }

                    // The exit check follows the store, so data already gathered is dropped and
                    // the database is closed before returning.
                    if (_isExit)
                    {
                        ICabScreenAccessor.CloseDatabase();
                        CloseProcessingText();
                        return;
                    }
                    ICabScreenAccessor.CloseDatabase();
                }
            }

            // The export form depends on reportInfo.isFull. Each result branch closes the last
            // accessor assigned and ends the processing text, and some also show a message.
            switch (reportInfo.isFull)
            {
                case IsFull.按行:
                case IsFull.不完整:
                    // No cabinet data was gathered, either because every sampled cabinet failed or
                    // because none were sampled, so only the report itself is written.
                    if (re_indexAndLumDic.Count == 0)
                    {
                        ExportToExcel.ExcelOperateIbfo res = ExportToExcel.ExportReport(excelPath, reportInfo);
                        switch (res)
                        {
                            case ExportToExcel.ExcelOperateIbfo.写文件失败:
                                ICabScreenAccessor.CloseDatabase();
                                ShowMessage(str_CreatExcelFail, str_Tips);
                                CloseProcessingText();
                                break;
                            case ExportToExcel.ExcelOperateIbfo.用户取消:
                                ICabScreenAccessor.CloseDatabase();
                                CloseProcessingText();
                                break;
                            case ExportToExcel.ExcelOperateIbfo.写数据失败:
                                ICabScreenAccessor.CloseDatabase();
                                // A data-write failure is reported only if the export was not
                                // cancelled, because cancellation also ends in 写数据失败.
                                if (!ExportToExcel.IsCancel)
                                {
                                    ShowMessage(str_WriteExcelFail, str_Tips);
                                }
                                CloseProcessingText();
                                break;
                            case ExportToExcel.ExcelOperateIbfo.成功:
                                ICabScreenAccessor.CloseDatabase();
                                ShowMessage(str_ExportOK, str_Tips);
                                CloseProcessingText();
                                break;
                        }
                    }
                    else
                    {
                        // Both 按行 and 不完整 are passed to the exporter as 按行, together with the
                        // isByCabinet flag read from the first sub-file.
                        ExportToExcel.ExcelOperateIbfo res = ExportToExcel.ExportReport(excelPath, reportInfo, re_indexAndLumDic, IsFull.按行, isByCabinet);
                        switch (res)
                        {
                            case ExportToExcel.ExcelOperateIbfo.写文件失败:
                                ICabScreenAccessor.CloseDatabase();
                                ShowMessage(str_CreatExcelFail, str_Tips);
                                CloseProcessingText();
                                break;
                            case ExportToExcel.ExcelOperateIbfo.用户取消:
                                ICabScreenAccessor.CloseDatabase();
                                CloseProcessingText();
                                break;
                            case ExportToExcel.ExcelOperateIbfo.写数据失败:
                                ICabScreenAccessor.CloseDatabase();
                                if (!ExportToExcel.IsCancel)
                                {
                                    ShowMessage(str_WriteExcelFail, str_Tips);
                                }
                                CloseProcessingText();
                                break;
                            case ExportToExcel.ExcelOperateIbfo.成功:
                                ICabScreenAccessor.CloseDatabase();
                                ShowMessage(str_ExportOK, str_Tips);
                                CloseProcessingText();
                                break;
                        }
                    }
                    break;
                // Per-cabinet layout: the same report-only fallback applies when no cabinet data
                // was read.
                case IsFull.按箱体:
                    {
                        if (re_indexAndLumDic.Count == 0)
                        {
                            ExportToExcel.ExcelOperateIbfo res = ExportToExcel.ExportReport(excelPath, reportInfo);
                            switch (res)
                            {
                                case ExportToExcel.ExcelOperateIbfo.写文件失败:
                                    ICabScreenAccessor.CloseDatabase();
                                    ShowMessage(str_CreatExcelFail, str_Tips);
                                    CloseProcessingText();
                                    break;
                                case ExportToExcel.ExcelOperateIbfo.用户取消:
                                    ICabScreenAccessor.CloseDatabase();
                                    CloseProcessingText();
                                    break;
                                case ExportToExcel.ExcelOperateIbfo.写数据失败:
                                    ICabScreenAccessor.CloseDatabase();
                                    if (!ExportToExcel.IsCancel)
                                    {
                                        ShowMessage(str_WriteExcelFail, str_Tips);
                                    }
                                    CloseProcessingText();
                                    break;
                                case ExportToExcel.ExcelOperateIbfo.成功:
                                    ICabScreenAccessor.CloseDatabase();
                                    ShowMessage(str_ExportOK, str_Tips);
                                    CloseProcessingText();
                                    break;
                            }
                        }
                        else
                        {
                            // For the per-cabinet layout the isByCabinet argument is always false,
                            // whatever was read from the database.
                            ExportToExcel.ExcelOperateIbfo res = ExportToExcel.ExportReport(excelPath, reportInfo, re_indexAndLumDic, IsFull.按箱体, false);
                            switch (res)
                            {
                                case ExportToExcel.ExcelOperateIbfo.写文件失败:
                                    ICabScreenAccessor.CloseDatabase();
                                    ShowMessage(str_CreatExcelFail, str_Tips);
                                    CloseProcessingText();
                                    break;
                                case ExportToExcel.ExcelOperateIbfo.用户取消:
                                    ICabScreenAccessor.CloseDatabase();
                                    CloseProcessingText();
                                    break;
                                case ExportToExcel.ExcelOperateIbfo.写数据失败:
                                    ICabScreenAccessor.CloseDatabase();
                                    if (!ExportToExcel.IsCancel)
                                    {
                                        ShowMessage(str_WriteExcelFail, str_Tips);
                                    }
                                    CloseProcessingText();
                                    break;
                                case ExportToExcel.ExcelOperateIbfo.成功:
                                    ICabScreenAccessor.CloseDatabase();
                                    ShowMessage(str_ExportOK, str_Tips);
                                    CloseProcessingText();
                                    break;
                            }
                        }
                        break;
                    }
                // Whole-screen reports carry no sampled cabinet data, so the exit flag is checked
                // once more and then only the report is exported.
                case IsFull.整屏:
                    {
                        if (_isExit)
                        {
                            ICabScreenAccessor.CloseDatabase();
                            CloseProcessingText();
                            return;
                        }

                        ExportToExcel.ExcelOperateIbfo res = ExportToExcel.ExportReport(excelPath, reportInfo);
                        switch (res)
                        {
                            case ExportToExcel.ExcelOperateIbfo.写文件失败:
                                ICabScreenAccessor.CloseDatabase();
                                ShowMessage(str_CreatExcelFail, str_Tips);
                                CloseProcessingText();
                                break;
                            case ExportToExcel.ExcelOperateIbfo.用户取消:
                                ICabScreenAccessor.CloseDatabase();
                                CloseProcessingText();
                                break;
                            case ExportToExcel.ExcelOperateIbfo.写数据失败:
                                ICabScreenAccessor.CloseDatabase();
                                if (!ExportToExcel.IsCancel)
                                {
                                    ShowMessage(str_WriteExcelFail, str_Tips);
                                }
                                CloseProcessingText();
                                break;
                            case ExportToExcel.ExcelOperateIbfo.成功:
                                ICabScreenAccessor.CloseDatabase();
                                ShowMessage(str_ExportOK, str_Tips);
                                CloseProcessingText();
                                break;
                            // For any other result the method returns at once, and it closes the
                            // accessor and the processing text only if exit was requested.
                            default:
                                {
                                    if (_isExit)
                                    {
                                        ICabScreenAccessor.CloseDatabase();
                                        CloseProcessingText();
                                    }
                                    return;
                                }
                        }
                        break;
                    }
            }
        }


        /// <summary>
        /// 导出某个箱体的亮度数据
        /// </summary>
        /// <param name="a"></param>
        private void ExportLumToExcel(object a)
        {
            // Culture is set the same way as in Report, so values written to Excel are formatted
            // alike.
            System.Threading.Thread.CurrentThread.CurrentCulture = new System.Globalization.CultureInfo("zh-CN");
            CommonDataType.ExpLumStruct expLumStruct = (CommonDataType.ExpLumStruct)a;
            string excelPath = expLumStruct.XlsPath;
            string path = expLumStruct.DbPath;
            string cabinetName = expLumStruct.CabinetName;

            // The cancel flag is cleared before the export starts, so a cancel left over from an
            // earlier export does not hide a data-write failure from this one.
            ExportToExcel.IsCancel = false;

            ExportToExcel.ExportLumRGB lumRgb;
            int colCount;
            int rowCount;
            // GetCabinetLumRGB returns rows then columns, while ExportLumData takes columns then
            // rows. The named locals keep the two orders apart.
            CabinetDBOperateResType res = GetCabinetLumRGB(path, cabinetName, out lumRgb, out rowCount, out colCount);

            // Without luminance data there is nothing to export, so the user is told and the job
            // ends before any file is created.
            if (res != CabinetDBOperateResType.Success)
            {
                ShowMessage(str_GetLumFail, str_Tips);
                CloseProcessingText();
                return;
            }

            ExportToExcel.ExcelOperateIbfo ibfo = ExportToExcel.ExportLumData(excelPath, lumRgb.redLum, lumRgb.greenLum, lumRgb.blueLum, lumRgb.measureRGB, lumRgb.targetRGB, colCount, rowCount);
            // A 用户取消 result has no case and shows no message; the processing text is still closed
            // below.
            switch (ibfo)
            {
                case ExportToExcel.ExcelOperateIbfo.写文件失败:
                    ShowMessage(str_CreatExcelFail, str_Tips);
                    break;
                case ExportToExcel.ExcelOperateIbfo.成功:
                    ShowMessage(str_ExportOK, str_Tips);
                    break;
                case ExportToExcel.ExcelOperateIbfo.写数据失败:
                    if (!ExportToExcel.IsCancel)
                    {
                        ShowMessage(str_WriteExcelFail, str_Tips);
                    }
                    break;
            }
            CloseProcessingText();
        }

        /// <summary>
        /// 导出枪色点值
        /// </summary>
        /// <param name="a"></param>
        private void ExportGuns(object a)
        {
            System.Threading.Thread.CurrentThread.CurrentCulture = new System.Globalization.CultureInfo("zh-CN");

            // Unlike the other jobs, this one opens its own processing dialog before reading any
            // cabinet.
            ShowProcessingTextDialog(str_ExportGunsing, true);

            CommonDataType.ExportGunsObj expGunsObj = (CommonDataType.ExportGunsObj)a;
            CommonDataType.DBInfo dbInfo = expGunsObj.DatabaseInfo;
            string excelPath = expGunsObj.ExcelPath;

            // Four parallel lists are kept, so position i in r, g and b belongs to
            // cabinetNames[i]. The exporter relies on that alignment.
            List<CIE_XYZ> r = new List<CIE_XYZ>();
            List<CIE_XYZ> g = new List<CIE_XYZ>();
            List<CIE_XYZ> b = new List<CIE_XYZ>();
            List<string> cabinetNames = new List<string>();

            ICabinetScreenAccessor ICabScreenAccessor = new CabinetScreenAccessor();
            string description;
            long row;
            long col;
            AccessDatabaseType accessType;
            string version = "";
            CIE_XYZ tmp_r, tmp_g, tmp_b;
            CorrectModeType nowType;
            // Every cabinet in the database is visited in dictionary key order, and each database
            // is opened and closed within one iteration.
            foreach (string name in dbInfo.cabinetsVSPath.Keys)
            {
                if (_isExit)
                {
                    CloseProcessingText();
                    return;
                }

                ICabScreenAccessor =
                    GetDBOper(dbInfo.cabinetsVSPath[name], out version);
                ICabScreenAccessor.LoadDatabase(dbInfo.cabinetsVSPath[name], version, out description, out col, out row, out accessType);
                CabinetDBOperateResType res = ICabScreenAccessor.ReadCabMeasValues(name, out tmp_r, out tmp_g, out tmp_b, out nowType);
                // When measured values cannot be read, default CIE_XYZ values are added instead.
                // The cabinet keeps its row and the parallel lists stay aligned.
                if (res != CabinetDBOperateResType.Success)
                {
                    tmp_r = new CIE_XYZ();
                    tmp_g = new CIE_XYZ();
                    tmp_b = new CIE_XYZ();
                }

                r.Add(tmp_r);
                g.Add(tmp_g);
                b.Add(tmp_b);
                cabinetNames.Add(name);
                ICabScreenAccessor.CloseDatabase();
                // Exit is checked after the database is closed, so stopping here leaves no cabinet
                // database open.
                if (_isExit)
                {
                    CloseProcessingText();
                    return;
                }
            }

            // The exporter gets names and the R, G, B lists in the same order they were collected.
            ExportToExcel.ExcelOperateIbfo ibf = ExportToExcel.ExportGunValues(excelPath, cabinetNames, r, g, b);
            switch (ibf)
            {
                case ExportToExcel.ExcelOperateIbfo.写文件失败:
                    ShowMessage(str_CreatExcelFail, str_Tips);
                    break;
                case ExportToExcel.ExcelOperateIbfo.写数据失败:
                    if (!ExportToExcel.IsCancel)
                    {
                        ShowMessage(str_WriteExcelFail, str_Tips);
                    }
                    break;
                case ExportToExcel.ExcelOperateIbfo.成功:
                    ShowMessage(str_ExportOK, str_Tips);
                    break;
                // A user cancel ends without a message; only the processing text is closed.
                case ExportToExcel.ExcelOperateIbfo.用户取消:
                    break;
            }

            CloseProcessingText();
        }

        /// <summary>
        /// Reads the red, green and blue edge coefficients of one cabinet and shows them in
        /// dataGridView_EdgeAdjust, then sets which edge controls are visible. The cabinet belongs
        /// to the database of the first selected item in listView_DatabaseInfo, so an item must be
        /// selected and its Tag must be a DBInfo. cabinetName must be a key of that item's
        /// cabinetsVSPath. Because form controls are changed directly, the method must run on the
        /// UI thread.
        /// </summary>
        private CabinetDBOperateResType UpdateEdgePara(string cabinetName)
        {
            System.Threading.Thread.CurrentThread.CurrentCulture = new System.Globalization.CultureInfo("zh-CN");
            CommonDataType.DBInfo dbInfo = (CommonDataType.DBInfo)listView_DatabaseInfo.SelectedItems[0].Tag;
            string path = dbInfo.cabinetsVSPath[cabinetName];
            ICabinetScreenAccessor ICabinetScreenAccessor = new CabinetScreenAccessor();

            string description;
            long row;
            long col;
            AccessDatabaseType accessType;
            string version = "";
            ICabinetScreenAccessor = GetDBOper(path, out version);
            CabinetDBOperateResType res = ICabinetScreenAccessor.LoadDatabase(path, version, out description, out col, out row, out accessType);

            // Any load failure is reported as LicenseLostDisabled, not as the code LoadDatabase
            // returned, and callers see only that value.
            if (res != CabinetDBOperateResType.Success)
            {
                ICabinetScreenAccessor.CloseDatabase();
                return CabinetDBOperateResType.LicenseLostDisabled;
            }

            var redEdgeDic = new EdgeCoeValue();
            var greenEdgeDic = new EdgeCoeValue();
            var blueEdgeDic = new EdgeCoeValue();

            res = ICabinetScreenAccessor.GetCabinetCorrectEdge(cabinetName, false,
                out redEdgeDic, out greenEdgeDic, out blueEdgeDic);
            // A cabinet without correction parameters gets 1 on all four edges for each colour, so
            // the grid shows 1.000000 everywhere.
            if (res == CabinetDBOperateResType.NoCorrectParam)
            {
                redEdgeDic.CoeTop1 = redEdgeDic.CoeBottom1 = redEdgeDic.CoeLeft1 = redEdgeDic.CoeRight1 = 1;
                greenEdgeDic.CoeTop1 = greenEdgeDic.CoeBottom1 = greenEdgeDic.CoeLeft1 = greenEdgeDic.CoeRight1 = 1;
                blueEdgeDic.CoeTop1 = blueEdgeDic.CoeBottom1 = blueEdgeDic.CoeLeft1 = blueEdgeDic.CoeRight1 = 1;
            }

            //设置边缘校正系数表格的值
            dataGridView_EdgeAdjust.Rows.Clear();
            // Three rows are filled in a fixed order: row 0 red, row 1 green, row 2 blue. Values
            // use six decimals, so 0.9875 appears as 0.987500.
            dataGridView_EdgeAdjust.Rows.Add(3);
            dataGridView_EdgeAdjust.Rows[0].Cells["Color1"].Value = str_redColor;
            dataGridView_EdgeAdjust.Rows[0].Cells["Top1"].Value = redEdgeDic.CoeTop1.ToString("f6");
            dataGridView_EdgeAdjust.Rows[0].Cells["Bottom1"].Value = redEdgeDic.CoeBottom1.ToString("f6");
            dataGridView_EdgeAdjust.Rows[0].Cells["Left1"].Value = redEdgeDic.CoeLeft1.ToString("f6");
            dataGridView_EdgeAdjust.Rows[0].Cells["Right1"].Value = redEdgeDic.CoeRight1.ToString("f6");
            dataGridView_EdgeAdjust.Rows[1].Cells["Color1"].Value = str_greenColor;
            dataGridView_EdgeAdjust.Rows[1].Cells["Top1"].Value = greenEdgeDic.CoeTop1.ToString("f6");
            dataGridView_EdgeAdjust.Rows[1].Cells["Bottom1"].Value = greenEdgeDic.CoeBottom1.ToString("f6");
            dataGridView_EdgeAdjust.Rows[1].Cells["Left1"].Value = greenEdgeDic.CoeLeft1.ToString("f6");
            dataGridView_EdgeAdjust.Rows[1].Cells["Right1"].Value = greenEdgeDic.CoeRight1.ToString("f6");
            dataGridView_EdgeAdjust.Rows[2].Cells["Color1"].Value = str_blueColoe;
            dataGridView_EdgeAdjust.Rows[2].Cells["Top1"].Value = blueEdgeDic.CoeTop1.ToString("f6");
            dataGridView_EdgeAdjust.Rows[2].Cells["Bottom1"].Value = blueEdgeDic.CoeBottom1.ToString("f6");
            dataGridView_EdgeAdjust.Rows[2].Cells["Left1"].Value = blueEdgeDic.CoeLeft1.ToString("f6");
            dataGridView_EdgeAdjust.Rows[2].Cells["Right1"].Value = blueEdgeDic.CoeRight1.ToString("f6");

            bool isUsePublic;
            // The visibility of the auto-edge button, the labels and the swap button depends on
            // whether parameters exist and on the edge source.
            if (res == CabinetDBOperateResType.NoCorrectParam)
            {
                //设置隐藏还是显示
                button_EdgeAuto.Visible = false;
                label_EdgeSelf.Visible = true;
                label_EdgePublic.Visible = false;
            }
            else
            {
                //设置隐藏还是显示
                button_EdgeAuto.Visible = false;
                // When the self-edge radio button is not checked, the labels and the swap button
                // keep their previous visibility; only the auto button is hidden.
                if (radioButton_EdgeSelf.Checked)
                {
                    // With a public edge table, the swap button appears unless this cabinet
                    // already uses the public edge, in which case the public label is shown
                    // instead.
                    if (_hasPublicEdge)
                    {
                        button_SwapEdge.Visible = true;
                        // The result of this check overwrites res but does not change the return
                        // value. Once the load has succeeded, the method returns Success.
                        res = ICabinetScreenAccessor.JudgeCabinetEdgeIsPublic(cabinetName, out isUsePublic);

                        if (isUsePublic)
                        {
                            button_SwapEdge.Visible = false;
                            label_EdgePublic.Visible = true;
                            label_EdgeSelf.Visible = false;
                        }
                        else
                        {
                            button_SwapEdge.Visible = true;
                            label_EdgePublic.Visible = false;
                            label_EdgeSelf.Visible = true;
                        }
                    }
                    else
                    {
                        button_SwapEdge.Visible = false;
                        label_EdgePublic.Visible = false;
                        label_EdgeSelf.Visible = true;
                    }
                }
            }
            // The database is closed on the success path before returning, and on load failure it
            // was closed above.
            ICabinetScreenAccessor.CloseDatabase();
            return CabinetDBOperateResType.Success;
        }
    }
    #endregion
}
