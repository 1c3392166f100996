/*
 * Fills the main form's simulation pages from cabinet databases, and exports one cabinet's
 * coefficients into a new database. SimulateUpdatepages runs on the UI thread and opens, reads and
 * closes databases through accessors from GetDBOper: screen-level data comes from
 * dbInfoSimulateUpdate.subFilePath[0], and per-cabinet data comes through cabinetsVSPath, keyed by
 * the names in SimulateUpdateList. It fills the edge grids, the measured and target gamut given to
 * ucAdjustmentTarget1, and the target-mode controls, and it sets SimulateUpdateOk only when it
 * runs to the end. ExportOneCabinet takes an ExportObj and reads one cabinet's coefficients
 * through OriginalAccesser. It writes them into a fresh database through TargetAccesser, checks
 * _isExit between steps and waits on _isWriteOK for the write to finish.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.Threading;

using static Nova.CabinetDatabaseManager.CommonDataType;
using static Nova.CabinetDatabaseManager.Common;
using Nova.Database;
using System.IO;
using BriraRia.Cabinet;

namespace Nova.CabinetDatabaseManager
{
    public partial class FormMain : Form
    {
        #region SimulateUpdate



        /// <summary>
        /// Rebuilds the simulation pages from the databases named in dbInfoSimulateUpdate. The
        /// sections run in a fixed order because later ones reuse values set earlier, such as
        /// _hasPublicEdge, the public edge values, commonTriangle and the mode-dependent
        /// targetGamutInfo.
        /// </summary>
        private void SimulateUpdatepages()
        {
            // When called from another thread, the method re-enters itself on the UI thread
            // through Invoke. Invoke blocks the caller until the UI pass finishes, and the
            // controls below may only be touched on that thread.
            if (InvokeRequired)
            {
                this.Invoke(new SimulateUpdatepagesDEL(SimulateUpdatepages));
            }
            else
            {
                // Cleared first so that every early return below (load failure, unopenable
                // database, unreadable config) leaves it false. It is set true only at the very
                // end of the method.
                SimulateUpdateOk = false;
                

                ICabinetScreenAccessor cssa = new CabinetScreenAccessor();
                string isByte = "";

                // GetDBOper returns the accessor for this file together with the isByte string,
                // which must be passed on to LoadDatabase for the same file.
                cssa = GetDBOper(dbInfoSimulateUpdate.subFilePath[0], out isByte);

                // This first load only checks that the screen database can be opened. It also
                // refreshes the description, col, row and type fields as a side effect, and the
                // database is closed again straight away.
                CabinetDBOperateResType cabDBOperateRes = cssa.LoadDatabase(dbInfoSimulateUpdate.subFilePath[0], isByte, out description, out col, out row, out type);


                cssa.CloseDatabase();

                // On a load failure the method shows str_LoadFailed and returns with
                // SimulateUpdateOk false and no page touched.
                if (cabDBOperateRes != CabinetDBOperateResType.OK)
                {
                    ShowMessage(str_LoadFailed, str_Tips);
                    return;
                }

                {
                    #region

                    // Everything inside this block runs for every database kind except
                    // IsFull.Coef. A Coef database only gets its cabinet list in
                    // comboBox_TotalCabinet further down.
                    if (dbInfoSimulateUpdate.isFull != IsFull.Coef)
                    {
                        comboBox_CurveCabinet.Items.Clear();
                        comboBox_TotalCabinet.Items.Clear();

                        // Both combos receive the cabinet names in SimulateUpdateList order, after
                        // being cleared so earlier entries are dropped.
                        for (int i = 0; i < SimulateUpdateList.Count; i++)
                        {
                            comboBox_CurveCabinet.Items.Add(SimulateUpdateList[i]);
                            comboBox_TotalCabinet.Items.Add(SimulateUpdateList[i]);
                        }

                        cssa = GetDBOper(dbInfoSimulateUpdate.subFilePath[0], out isByte);

                        // The screen database is reopened to read the public edge coefficients. An
                        // empty cabinet name with true requests them, and only an OK result marks
                        // them as present.
                        cabDBOperateRes = cssa.LoadDatabase(dbInfoSimulateUpdate.subFilePath[0], isByte, out description, out col, out row, out type);
                        //1、初始校正场交正步骤 公共交正数据
                        cabDBOperateRes = cssa.GetCabinetCorrectEdge("", true, out publicRedEdge, out publicGreenEdge, out publicBlueEdge);

                        dataGridView_EdgePublic.Rows.Clear();
                        // The grid has three rows in red, green, blue order. Each edge coefficient
                        // is shown with six decimals (for example, 1.02 becomes "1.020000"), and
                        // "-" fills every edge when no public data was read.
                        dataGridView_EdgePublic.Rows.Add(3);
                        if (cabDBOperateRes == CabinetDBOperateResType.OK)
                        {
                            // _hasPublicEdge is kept so the EdgeAdjust grid below can repeat the
                            // same values or dashes without reading the database again.
                            _hasPublicEdge = true;
                            dataGridView_EdgePublic.Rows[0].Cells["Color11"].Value = str_redColor;
                            dataGridView_EdgePublic.Rows[0].Cells["Top11"].Value = publicRedEdge.CoeTop1.ToString("f6");
                            dataGridView_EdgePublic.Rows[0].Cells["Bottom11"].Value = publicRedEdge.CoeBottom1.ToString("f6");
                            dataGridView_EdgePublic.Rows[0].Cells["Left11"].Value = publicRedEdge.CoeLeft1.ToString("f6");
                            dataGridView_EdgePublic.Rows[0].Cells["Right11"].Value = publicRedEdge.CoeRight1.ToString("f6");

                            dataGridView_EdgePublic.Rows[1].Cells["Color11"].Value = str_greenColor;
                            dataGridView_EdgePublic.Rows[1].Cells["Top11"].Value = publicGreenEdge.CoeTop1.ToString("f6");
                            dataGridView_EdgePublic.Rows[1].Cells["Bottom11"].Value = publicGreenEdge.CoeBottom1.ToString("f6");
                            dataGridView_EdgePublic.Rows[1].Cells["Left11"].Value = publicGreenEdge.CoeLeft1.ToString("f6");
                            dataGridView_EdgePublic.Rows[1].Cells["Right11"].Value = publicGreenEdge.CoeRight1.ToString("f6");

                            dataGridView_EdgePublic.Rows[2].Cells["Color11"].Value = str_blueColoe;
                            dataGridView_EdgePublic.Rows[2].Cells["Top11"].Value = publicBlueEdge.CoeTop1.ToString("f6");
                            dataGridView_EdgePublic.Rows[2].Cells["Bottom11"].Value = publicBlueEdge.CoeBottom1.ToString("f6");
                            dataGridView_EdgePublic.Rows[2].Cells["Left11"].Value = publicBlueEdge.CoeLeft1.ToString("f6");
                            dataGridView_EdgePublic.Rows[2].Cells["Right11"].Value = publicBlueEdge.CoeRight1.ToString("f6");

                        }
                        else
                        {
                            _hasPublicEdge = false;
                            dataGridView_EdgePublic.Rows[0].Cells["Color11"].Value = str_redColor;
                            dataGridView_EdgePublic.Rows[0].Cells["Top11"].Value = "-";
                            dataGridView_EdgePublic.Rows[0].Cells["Bottom11"].Value = "-";
                            dataGridView_EdgePublic.Rows[0].Cells["Left11"].Value = "-";
                            dataGridView_EdgePublic.Rows[0].Cells["Right11"].Value = "-";

                            dataGridView_EdgePublic.Rows[1].Cells["Color11"].Value = str_greenColor;
                            dataGridView_EdgePublic.Rows[1].Cells["Top11"].Value = "-";
                            dataGridView_EdgePublic.Rows[1].Cells["Bottom11"].Value = "-";
                            dataGridView_EdgePublic.Rows[1].Cells["Left11"].Value = "-";
                            dataGridView_EdgePublic.Rows[1].Cells["Right11"].Value = "-";

                            dataGridView_EdgePublic.Rows[2].Cells["Color11"].Value = str_blueColoe;
                            dataGridView_EdgePublic.Rows[2].Cells["Top11"].Value = "-";
                            dataGridView_EdgePublic.Rows[2].Cells["Bottom11"].Value = "-";
                            dataGridView_EdgePublic.Rows[2].Cells["Left11"].Value = "-";
                            dataGridView_EdgePublic.Rows[2].Cells["Right11"].Value = "-";
                        }

                        // Closed only after the public values are shown; the out structures land
                        // in fields that the public-edge branch below reuses.
                        cssa.CloseDatabase();
                        //2、初始箱体场交正 箱体交正数据
                        for (int i = 0; i < SimulateUpdateList.Count; i++)
                        {
                            // Every cabinet name is offered for per-cabinet edge editing, and the
                            // combo text is then blanked so no cabinet starts out selected.
                            this.comboBox_EdgeCabinet.Items.Add(SimulateUpdateList[i]);
                        }
                        comboBox_EdgeCabinet.Text = "";


                        // In public-edge mode the adjust grid mirrors the public grid, using the
                        // values and the _hasPublicEdge flag saved above.
                        if (radioButton_EdgePublic.Checked == true)
                        {
                            dataGridView_EdgeAdjust.Rows.Clear();
                            dataGridView_EdgeAdjust.Rows.Add(3);

                            if (_hasPublicEdge == true)
                            {
                                dataGridView_EdgeAdjust.Rows[0].Cells["Color1"].Value = str_redColor;
                                dataGridView_EdgeAdjust.Rows[0].Cells["Top1"].Value = publicRedEdge.CoeTop1.ToString("f6");
                                dataGridView_EdgeAdjust.Rows[0].Cells["Bottom1"].Value = publicRedEdge.CoeBottom1.ToString("f6");
                                dataGridView_EdgeAdjust.Rows[0].Cells["Left1"].Value = publicRedEdge.CoeLeft1.ToString("f6");
                                dataGridView_EdgeAdjust.Rows[0].Cells["Right1"].Value = publicRedEdge.CoeRight1.ToString("f6");

                                dataGridView_EdgeAdjust.Rows[1].Cells["Color1"].Value = str_greenColor;
                                dataGridView_EdgeAdjust.Rows[1].Cells["Top1"].Value = publicGreenEdge.CoeTop1.ToString("f6");
                                dataGridView_EdgeAdjust.Rows[1].Cells["Bottom1"].Value = publicGreenEdge.CoeBottom1.ToString("f6");
                                dataGridView_EdgeAdjust.Rows[1].Cells["Left1"].Value = publicGreenEdge.CoeLeft1.ToString("f6");
                                dataGridView_EdgeAdjust.Rows[1].Cells["Right1"].Value = publicGreenEdge.CoeRight1.ToString("f6");

                                dataGridView_EdgeAdjust.Rows[2].Cells["Color1"].Value = str_blueColoe;
                                dataGridView_EdgeAdjust.Rows[2].Cells["Top1"].Value = publicBlueEdge.CoeTop1.ToString("f6");
                                dataGridView_EdgeAdjust.Rows[2].Cells["Bottom1"].Value = publicBlueEdge.CoeBottom1.ToString("f6");
                                dataGridView_EdgeAdjust.Rows[2].Cells["Left1"].Value = publicBlueEdge.CoeLeft1.ToString("f6");
                                dataGridView_EdgeAdjust.Rows[2].Cells["Right1"].Value = publicBlueEdge.CoeRight1.ToString("f6");

                            }
                            else
                            {
                                dataGridView_EdgeAdjust.Rows[0].Cells["Color1"].Value = str_redColor;
                                dataGridView_EdgeAdjust.Rows[0].Cells["Top1"].Value = "-";
                                dataGridView_EdgeAdjust.Rows[0].Cells["Bottom1"].Value = "-";
                                dataGridView_EdgeAdjust.Rows[0].Cells["Left1"].Value = "-";
                                dataGridView_EdgeAdjust.Rows[0].Cells["Right1"].Value = "-";

                                dataGridView_EdgeAdjust.Rows[1].Cells["Color1"].Value = str_greenColor;
                                dataGridView_EdgeAdjust.Rows[1].Cells["Top1"].Value = "-";
                                dataGridView_EdgeAdjust.Rows[1].Cells["Bottom1"].Value = "-";
                                dataGridView_EdgeAdjust.Rows[1].Cells["Left1"].Value = "-";
                                dataGridView_EdgeAdjust.Rows[1].Cells["Right1"].Value = "-";

                                dataGridView_EdgeAdjust.Rows[2].Cells["Color1"].Value = str_blueColoe;
                                dataGridView_EdgeAdjust.Rows[2].Cells["Top1"].Value = "-";
                                dataGridView_EdgeAdjust.Rows[2].Cells["Bottom1"].Value = "-";
                                dataGridView_EdgeAdjust.Rows[2].Cells["Left1"].Value = "-";
                                dataGridView_EdgeAdjust.Rows[2].Cells["Right1"].Value = "-";
                            }
                        }

                        // In per-cabinet mode the grid stays empty until a cabinet name is chosen.
                        // The name is trimmed and used as the key into cabinetsVSPath, whose
                        // indexer throws for a name it does not hold.
                        if (radioButton_EdgeSelf.Checked == true)
                        {
                            dataGridView_EdgeAdjust.Rows.Clear();

                            if (comboBox_EdgeCabinet.Text != "")
                            {
                                string cabinetName = comboBox_EdgeCabinet.Text.Trim();
                                cssa = GetDBOper(dbInfoSimulateUpdate.cabinetsVSPath[cabinetName], out isByte);
                                cabDBOperateRes = cssa.LoadDatabase(dbInfoSimulateUpdate.cabinetsVSPath[cabinetName], isByte, out description, out col, out row, out type);

                                EdgeCoeValue rasterRedEdge, rasterGreenEdge, rasterBlueEdge;
                                cabDBOperateRes = cssa.GetCabinetCorrectEdge(cabinetName, false, out rasterRedEdge, out rasterGreenEdge, out rasterBlueEdge);
                                // NullData means the cabinet has no stored edge values. Every edge
                                // of every colour is then set to 1, so the grid shows "1.000000"
                                // for each cell.
                                if (cabDBOperateRes == CabinetDBOperateResType.NullData)
                                {
                                    rasterRedEdge.CoeTop1 = 1; rasterRedEdge.CoeBottom1 = 1; rasterRedEdge.CoeLeft1 = 1; rasterRedEdge.CoeRight1 = 1;
                                    rasterGreenEdge.CoeTop1 = 1; rasterGreenEdge.CoeBottom1 = 1; rasterGreenEdge.CoeLeft1 = 1; rasterGreenEdge.CoeRight1 = 1;
                                    rasterBlueEdge.CoeTop1 = 1; rasterBlueEdge.CoeBottom1 = 1; rasterBlueEdge.CoeLeft1 = 1; rasterBlueEdge.CoeRight1 = 1;
                                }

                                // The three colour rows are added only once a cabinet is selected,
                                // in the same red, green, blue order as the public grid.
                                dataGridView_EdgeAdjust.Rows.Add(3);
                                dataGridView_EdgeAdjust.Rows[0].Cells["Color1"].Value = str_redColor;
                                dataGridView_EdgeAdjust.Rows[0].Cells["Top1"].Value = rasterRedEdge.CoeTop1.ToString("f6");
                                dataGridView_EdgeAdjust.Rows[0].Cells["Bottom1"].Value = rasterRedEdge.CoeBottom1.ToString("f6");
                                dataGridView_EdgeAdjust.Rows[0].Cells["Left1"].Value = rasterRedEdge.CoeLeft1.ToString("f6");
                                dataGridView_EdgeAdjust.Rows[0].Cells["Right1"].Value = rasterRedEdge.CoeRight1.ToString("f6");

                                dataGridView_EdgeAdjust.Rows[1].Cells["Color1"].Value = str_greenColor;
                                dataGridView_EdgeAdjust.Rows[1].Cells["Top1"].Value = rasterGreenEdge.CoeTop1.ToString("f6");
                                dataGridView_EdgeAdjust.Rows[1].Cells["Bottom1"].Value = rasterGreenEdge.CoeBottom1.ToString("f6");
                                dataGridView_EdgeAdjust.Rows[1].Cells["Left1"].Value = rasterGreenEdge.CoeLeft1.ToString("f6");
                                dataGridView_EdgeAdjust.Rows[1].Cells["Right1"].Value = rasterGreenEdge.CoeRight1.ToString("f6");

                                dataGridView_EdgeAdjust.Rows[2].Cells["Color1"].Value = str_blueColoe;
                                dataGridView_EdgeAdjust.Rows[2].Cells["Top1"].Value = rasterBlueEdge.CoeTop1.ToString("f6");
                                dataGridView_EdgeAdjust.Rows[2].Cells["Bottom1"].Value = rasterBlueEdge.CoeBottom1.ToString("f6");
                                dataGridView_EdgeAdjust.Rows[2].Cells["Left1"].Value = rasterBlueEdge.CoeLeft1.ToString("f6");
                                dataGridView_EdgeAdjust.Rows[2].Cells["Right1"].Value = rasterBlueEdge.CoeRight1.ToString("f6");
                                cssa.CloseDatabase();
                            }
                        }


                        //3、初始化色度目标页面
                        cssa = GetDBOper(dbInfoSimulateUpdate.subFilePath[0], out isByte);

                        // The screen database is read for JudgeIsByCabinet. isInput then decides
                        // whether per-cabinet measurements are shown in a grid with a common
                        // gamut, or in a single default panel.
                        cabDBOperateRes = cssa.LoadDatabase(dbInfoSimulateUpdate.subFilePath[0], isByte, out description, out col, out row, out type);

                        bool isInput;
                        cabDBOperateRes = cssa.JudgeIsByCabinet(out isInput);

                        cssa.CloseDatabase();

                        // Rebuilt on each call, this dictionary maps each cabinet name to its
                        // measured red, green and blue luminance and chromaticity.
                        cabinetNameRGB = new Dictionary<string, LumChomRGB>();//箱体对应的基色色品亮度
                        LumChomRGB singleLumChomRGB = new LumChomRGB();



                        // measGamutInfo is reset here and refilled later, either from the common
                        // triangle or from the default panel. targetGamutInfo starts from the
                        // form's current target for the correction mode.
                        measGamutInfo = new Nova.Control.Correct.AdjustmentTarget.TargetGamutInfo();
                        Nova.Control.Correct.AdjustmentTarget.TargetGamutInfo targetGamutInfo = this.getTargetValueByCorrectMode();


                        // For each cabinet, its own database is opened, its measured primaries are
                        // read, and the file is closed before the result is checked. Cabinets
                        // whose read fails are skipped, and a name repeated in SimulateUpdateList
                        // keeps its first entry.
                        for (int i = 0; i < SimulateUpdateList.Count; ++i)
                        {
                            cssa = GetDBOper(dbInfoSimulateUpdate.cabinetsVSPath[SimulateUpdateList[i]], out isByte);
                            cabDBOperateRes = cssa.LoadDatabase(dbInfoSimulateUpdate.cabinetsVSPath[SimulateUpdateList[i]], isByte, out description, out col, out row, out type);
                            // After the loop this holds the last listed cabinet's values, or
                            // defaults if that cabinet's read failed. If the list is empty, it is
                            // the instance created before the loop.
                            singleLumChomRGB = new LumChomRGB();
                            CIE_XYZ red, green, blue;
                            CorrectModeType curType;
                            // Only the luminance and the Cx, Cy chromaticity of each primary are
                            // copied from the read result into the dictionary entry.
                            cabDBOperateRes = cssa.ReadCabMeasValues(SimulateUpdateList[i], out red, out green, out blue, out curType);
                            cssa.CloseDatabase();
                            if (cabDBOperateRes == CabinetDBOperateResType.OK)
                            {
                                singleLumChomRGB.Red.Lum = red.Lum; singleLumChomRGB.Red.Cx = red.Cx; singleLumChomRGB.Red.Cy = red.Cy;
                                singleLumChomRGB.Green.Lum = green.Lum; singleLumChomRGB.Green.Cx = green.Cx; singleLumChomRGB.Green.Cy = green.Cy;
                                singleLumChomRGB.Blue.Lum = blue.Lum; singleLumChomRGB.Blue.Cx = blue.Cx; singleLumChomRGB.Blue.Cy = blue.Cy;

                                if (cabinetNameRGB.ContainsKey(SimulateUpdateList[i]) == false)
                                {
                                    cabinetNameRGB.Add(SimulateUpdateList[i], singleLumChomRGB);
                                }
                            }
                        }
                        // Default-constructed triangle. It stays unchanged when isInput is false,
                        // and in that case it is also what the IsFull.Full branch below copies
                        // into the target.
                        Nova.ColourGamut.ColorGamutTriangle commonTriangle = new Nova.ColourGamut.ColorGamutTriangle();
                        if (isInput == true)
                        {
                            uI_GunLumChom1.DataGridViewClear();
                            // The grid lists every cabinet that had readable measurements, and the
                            // auto-target button is shown only in this per-cabinet mode.
                            uI_GunLumChom1.DataGridViewWrite(cabinetNameRGB);
                            uI_GunLumChom1.Visible = true;
                            uI_DefaultLumChom1.Visible = false;
                            this.button_AutoTarget.Visible = true;

                            // One triangle is built per cabinet in cabinetNameRGB from its red,
                            // green and blue luminance and chromaticity. GetCommonTriangleEx then
                            // reduces the list to a single common triangle.
                            List<Nova.ColourGamut.ColorGamutTriangle> testTlist = new List<Nova.ColourGamut.ColorGamutTriangle>();
                            foreach (string cabinetname in cabinetNameRGB.Keys)
                            {
                                Nova.ColourGamut.ColorGamutTriangle tri = new Nova.ColourGamut.ColorGamutTriangle(
                                    new Nova.ColourGamut.MonoChroma(new Nova.ColourGamut.LedColorClass(Nova.ColourGamut.LEDColorType.RedLed), cabinetNameRGB[cabinetname].Red.Lum, cabinetNameRGB[cabinetname].Red.Cx, cabinetNameRGB[cabinetname].Red.Cy),
                                    new Nova.ColourGamut.MonoChroma(new Nova.ColourGamut.LedColorClass(Nova.ColourGamut.LEDColorType.GreenLed), cabinetNameRGB[cabinetname].Green.Lum, cabinetNameRGB[cabinetname].Green.Cx, cabinetNameRGB[cabinetname].Green.Cy),
                                    new Nova.ColourGamut.MonoChroma(new Nova.ColourGamut.LedColorClass(Nova.ColourGamut.LEDColorType.BlueLed), cabinetNameRGB[cabinetname].Blue.Lum, cabinetNameRGB[cabinetname].Blue.Cx, cabinetNameRGB[cabinetname].Blue.Cy),
                                    "");
                                testTlist.Add(tri);
                            }
                            Nova.ColourGamut.CalCulateCommonColorGamut clcg = new Nova.ColourGamut.CalCulateCommonColorGamut();
                            commonTriangle = clcg.GetCommonTriangleEx(testTlist);

                            // The common triangle's primaries, narrowed to float, become the
                            // measured gamut later handed to ucAdjustmentTarget1.
                            measGamutInfo.RCx =(float) commonTriangle.R.LedCx;
                            measGamutInfo.RCy =(float) commonTriangle.R.LedCy;
                            measGamutInfo.RLum=(float) commonTriangle.R.LedLum;


                            measGamutInfo.GCx = (float)commonTriangle.G.LedCx;
                            measGamutInfo.GCy = (float)commonTriangle.G.LedCy;
                            measGamutInfo.GLum = (float)commonTriangle.G.LedLum;

                            measGamutInfo.BCx = (float)commonTriangle.B.LedCx;
                            measGamutInfo.BCy = (float)commonTriangle.B.LedCy;
                            measGamutInfo.BLum = (float)commonTriangle.B.LedLum;

                        }
                        else
                        {
                            // Without per-cabinet input, the default panel shows the values held
                            // in singleLumChomRGB for the last listed cabinet, and its Original1
                            // becomes the measured gamut.
                            uI_GunLumChom1.Visible = false;
                            uI_DefaultLumChom1.Visible = true;
                            uI_DefaultLumChom1.OrginalWrite(singleLumChomRGB);
                            measGamutInfo = uI_DefaultLumChom1.Original1;
                            this.button_AutoTarget.Visible = false;
                        }


                        #region
                        //read target value,不管是屏幕还是箱体
                        cssa = GetDBOper(dbInfoSimulateUpdate.subFilePath[0], out isByte);

                        // JudgeIsOneTarget on the screen database chooses where the targets come
                        // from: either a single stored target, or a target that depends on the
                        // database kind.
                        cabDBOperateRes = cssa.LoadDatabase(dbInfoSimulateUpdate.subFilePath[0], isByte, out description, out col, out row, out type);

                        bool isOneTarget;

                        cabDBOperateRes = cssa.JudgeIsOneTarget(out isOneTarget);

                        cssa.CloseDatabase();

                        // With a single target, the targets stored for the last cabinet in
                        // SimulateUpdateList are used. This requires a non-empty list, since it is
                        // indexed at Count - 1.
                        if (isOneTarget == true)
                        {
                            cssa = GetDBOper(dbInfoSimulateUpdate.cabinetsVSPath[SimulateUpdateList[SimulateUpdateList.Count - 1]], out isByte);

                            cabDBOperateRes = cssa.LoadDatabase(dbInfoSimulateUpdate.cabinetsVSPath[SimulateUpdateList[SimulateUpdateList.Count - 1]], isByte, out description, out col, out row, out type);

                            CIE_XYZ red, green, blue, white;
                            CorrectModeType curType;
                            cabDBOperateRes = cssa.ReadCabTargets(SimulateUpdateList[SimulateUpdateList.Count - 1], out red, out green, out blue, out white, out curType);

                            cssa.CloseDatabase();

                            targetGamutInfo.RCx = (float)red.Cx;
                            targetGamutInfo.RCy = (float)red.Cy;
                            targetGamutInfo.RLum = (float)red.Lum;
                            targetGamutInfo.GCx = (float)green.Cx;
                            targetGamutInfo.GCy = (float)green.Cy;
                            targetGamutInfo.GLum = (float)green.Lum;
                            targetGamutInfo.BCx = (float)blue.Cx;
                            targetGamutInfo.BCy = (float)blue.Cy;
                            targetGamutInfo.BLum = (float)blue.Lum;
                        }
                        else
                        {//不管是交正态下的箱体调试（写在最后箱体，已经计算了公共目标）还是单调调试（写在箱体数据库，最后一个箱体）
                            // BaseData and Coefs also read the last cabinet's stored targets, and
                            // Full uses the common triangle built above. Any other kind keeps
                            // targetGamutInfo as getTargetValueByCorrectMode returned it.
                            if (dbInfoSimulateUpdate.isFull == IsFull.BaseData || dbInfoSimulateUpdate.isFull == IsFull.Coefs)
                            {//单调
                                cssa = GetDBOper(dbInfoSimulateUpdate.cabinetsVSPath[SimulateUpdateList[SimulateUpdateList.Count - 1]], out isByte);

                                cabDBOperateRes = cssa.LoadDatabase(dbInfoSimulateUpdate.cabinetsVSPath[SimulateUpdateList[SimulateUpdateList.Count - 1]], isByte, out description, out col, out row, out type);

                                CIE_XYZ red, green, blue, white;
                                CorrectModeType curType;
                                cabDBOperateRes = cssa.ReadCabTargets(SimulateUpdateList[SimulateUpdateList.Count - 1], out red, out green, out blue, out white, out curType);

                                cssa.CloseDatabase();

                                targetGamutInfo.RCx = (float)red.Cx;
                                targetGamutInfo.RCy = (float)red.Cy;
                                targetGamutInfo.RLum = (float)red.Lum;
                                targetGamutInfo.GCx = (float)green.Cx;
                                targetGamutInfo.GCy = (float)green.Cy;
                                targetGamutInfo.GLum = (float)green.Lum;
                                targetGamutInfo.BCx = (float)blue.Cx;
                                targetGamutInfo.BCy = (float)blue.Cy;
                                targetGamutInfo.BLum = (float)blue.Lum;
                            }
                            // In Full mode with isInput true, the measured gamut and the target
                            // are taken from the same common triangle, so they are equal at this
                            // point.
                            if (dbInfoSimulateUpdate.isFull == IsFull.Full)
                            {//交正
                                targetGamutInfo.RCx = (float)commonTriangle.R.LedCx;
                                targetGamutInfo.RCy = (float)commonTriangle.R.LedCy;
                                targetGamutInfo.RLum = (float)commonTriangle.R.LedLum;


                                targetGamutInfo.GCx = (float)commonTriangle.G.LedCx;
                                targetGamutInfo.GCy = (float)commonTriangle.G.LedCy;
                                targetGamutInfo.GLum = (float)commonTriangle.G.LedLum;

                                targetGamutInfo.BCx = (float)commonTriangle.B.LedCx;
                                targetGamutInfo.BCy = (float)commonTriangle.B.LedCy;
                                targetGamutInfo.BLum = (float)commonTriangle.B.LedLum;
                            }
                        }
#endregion
                        // The chosen target is pushed to the form before the config is read. The
                        // screen database is then opened again and kept open until the target-mode
                        // controls are set.
                        this.setTargetValueByCorrectMode(targetGamutInfo);
                        cssa = GetDBOper(dbInfoSimulateUpdate.subFilePath[0], out isByte);

                        cabDBOperateRes = cssa.LoadDatabase(dbInfoSimulateUpdate.subFilePath[0], isByte, out description, out col, out row, out type);

                        // If the database cannot be opened, the method returns with
                        // SimulateUpdateOk still false.
                        if (cabDBOperateRes != CabinetDBOperateResType.OK)
                        {
                            cssa.CloseDatabase();
                            return;
                        }

                        Dictionary<string, string> configItems;

                        cabDBOperateRes = cssa.ReadConfig(out configItems);
                        if (cabDBOperateRes == CabinetDBOperateResType.OK)
                        {
                            // A missing IsUseDigitalCamera entry counts as true, and so does any
                            // stored value other than exactly "false". For example, "False" or "0"
                            // both give true.
                            if (configItems.ContainsKey("IsUseDigitalCamera") == true)
                            {
                                string IsUseDigitalCamera = "";
                                if (configItems.TryGetValue("IsUseDigitalCamera", out IsUseDigitalCamera))
                                {
                                    if (IsUseDigitalCamera != "false")
                                    {
                                        _isUseDigitalCamera = true;
                                    }
                                    else
                                    {
                                        _isUseDigitalCamera = false;
                                    }
                                }
                               
                            }
                            else
                            {
                                _isUseDigitalCamera = true;
                            }
                          

                        }
                        else
                        {
                            // A failed config read ends the method early, with the database closed
                            // and SimulateUpdateOk still false.
                            cssa.CloseDatabase();
                            return;
                        }

                        CabinetParasData cabinetParasData=new CabinetParasData();
                        // ReadConfigFormDB reads from the still-open cssa, so the close must stay
                        // after it. On success, the stored CorrectTargetMode checks the matching
                        // radio button, and BinChroma also shows its extra controls.
                        if (ReadConfigFormDB(cssa,out cabinetParasData)==true)
                        {
                            switch (cabinetParasData.CorrectTargetMode)
                            {
                                case CorrectTargetMode.Lum:
                                    radioButton_Lum.Checked = true;
                                    break;
                                case CorrectTargetMode.NormalChroma:
                                    radioButton_NormalColor.Checked = true;
                                    break;
                                case CorrectTargetMode.BinChroma:
                                    radioButton_BinColor.Checked = true;
                                    crystalButton_BlueRatiodvanceSetting.Visible = true;
                                    this.checkBox_isChangeBlueXy.Visible = true;
                                    break;
                            }
                            // BinColor is re-enabled on every pass and then disabled only when the
                            // stored mode is not BinChroma and no digital camera is used. A
                            // database already in BinChroma therefore keeps it selectable.
                            this.radioButton_BinColor.Enabled = true;
                            if (cabinetParasData.CorrectTargetMode != CorrectTargetMode.BinChroma && _isUseDigitalCamera==false)
                            {
                                radioButton_BinColor.Enabled = false;
                            }
                        }


                        cssa.CloseDatabase();
                        // The control receives the measured and target gamut computed above, after
                        // the target-mode radio buttons are set.
                        ucAdjustmentTarget1.MeasureGamutInfo = measGamutInfo;
                        ucAdjustmentTarget1.TargetGamutInfo = targetGamutInfo;

                        getTargetValueByCorrectMode(ucAdjustmentTarget1.TargetGamutInfo);
                        
                    }
                    // Coef databases skip the pages above and only list their cabinets for
                    // selection here.
                    if (dbInfoSimulateUpdate.isFull == IsFull.Coef)
                    {
                        comboBox_TotalCabinet.Items.Clear();
                        for (int i = 0; i < SimulateUpdateList.Count; ++i)
                        {
                            comboBox_TotalCabinet.Items.Add(SimulateUpdateList[i]);

                        }
                    }

                    // The cabinet picker is visible only in per-cabinet edge mode and hidden in
                    // public-edge mode.
                    if (radioButton_EdgePublic.Checked == true)
                    {
                        comboBox_EdgeCabinet.Visible = false;
                    }

                    if (radioButton_EdgeSelf.Checked == true)
                    {
                        comboBox_EdgeCabinet.Visible = true;
                    }


                    // The target-mode panel starts disabled and is enabled only for a BaseData
                    // database with a project whose config has IsSaveTempLum equal to exactly "1".
                    this.panel_CorrectTargetMode.Enabled = false;
                    if (dbInfoSimulateUpdate.isFull == IsFull.BaseData)
                    {
                        //保存临时亮度功能
                        if (dbInfoSimulateUpdate.isHasProject == true)
                        {
                            // The screen config is read again for IsSaveTempLum, and the database
                            // is closed before the value is tested.
                            cssa = GetDBOper(dbInfoSimulateUpdate.subFilePath[0], out isByte);

                            cabDBOperateRes = cssa.LoadDatabase(dbInfoSimulateUpdate.subFilePath[0], isByte, out description, out col, out row, out type);
                            Dictionary<string, string> configItems;
                            cabDBOperateRes = cssa.ReadConfig(out configItems);
                            cssa.CloseDatabase();
                            if (cabDBOperateRes == CabinetDBOperateResType.OK && configItems.ContainsKey("IsSaveTempLum") == true)
                            {
                                if (configItems["IsSaveTempLum"] == "1")
                                {
                                    this.panel_CorrectTargetMode.Enabled = true;
                                }
                            }
                            // The recompute panel follows the target-mode panel only in the
                            // project case; otherwise it keeps whatever state it had before.
                            this.panel_SetReComputeParam.Enabled = this.panel_CorrectTargetMode.Enabled;
                        }
                    }
                    // Reached only when no early return happened, so SimulateUpdateOk true means
                    // all pages were filled.
                    SimulateUpdateOk = true;

                    #endregion



                }
            }
        }
        /// <summary>
        /// 导出一个箱体
        /// </summary>
        /// <param name="obj"></param>
        private void ExportOneCabinet(object obj)
        {
            // Sets the running thread's culture to zh-CN, which governs culture-sensitive
            // formatting and parsing done on this thread from here on.
            Thread.CurrentThread.CurrentCulture = new System.Globalization.CultureInfo("zh-CN");

            _isWriteOK = false;

            // obj must be a CommonDataType.ExportObj. It carries the target file path, the source
            // DBInfo, the index into searchResultOK, and the cabinet name, which must be a key of
            // cabinetsVSPath.
            CommonDataType.ExportObj aExportObj = (CommonDataType.ExportObj)obj;
            string newDBName = aExportObj.Target;
            CommonDataType.DBInfo Dbinfo = aExportObj.Dbinfo;
            int searchNumber = aExportObj.Number;
            string cabinetName = aExportObj.CabinetName;
            string cabinetPath = Dbinfo.cabinetsVSPath[cabinetName];
            string isByte = "";

            // OriginalAccesser opens the cabinet's own database with the isByte string that
            // GetDBOper returned for that path.
            OriginalAccesser = GetDBOper(cabinetPath, out isByte);

            OriginalAccesser.LoadDatabase(cabinetPath, isByte, out description, out col, out row, out type);

            CabinetScreenAccessor.CabinetCoefsInfo cabinetCoefsInfo;

            List<Point> bindingPointList;
            // The full coefficient block is read with inclusive corners 0,0 and Col-1,Row-1 taken
            // from searchResultOK. For a 64 by 32 cabinet that covers columns 0 to 63 and rows 0
            // to 31.
            CabinetDBOperateResType cabinetDBOperateRes = OriginalAccesser.ReadCoefficients(cabinetName, 0, 0, searchResultOK[searchNumber].Col - 1, searchResultOK[searchNumber].Row - 1,
                out cabinetCoefsInfo, out bindingPointList);

            // On a read error the method shows a message, closes both accessors and the progress
            // text, and returns before anything is written.
            if (cabinetDBOperateRes != CabinetDBOperateResType.OK)
            {
                ShowMessage(str_ReadCoefError, str_Tips);
                OriginalAccesser.CloseDatabase();
                TargetAccesser.CloseDatabase();
                CloseProcessingText();
                return;
            }

            // An existing file at the target path is deleted first so the new database can be
            // created there. If deletion fails, a busy-file message is shown and the export stops.
            if (File.Exists(newDBName) == true)
            {
                try
                {
                    File.Delete(newDBName);//删除文件
                }
                catch
                {
                    ShowMessage(str_FileBusy, str_Tips);
                    OriginalAccesser.CloseDatabase();
                    CloseProcessingText();
                    return;
                }
            }

            // _isExit is checked between the main steps, so an exit request stops the export with
            // both databases closed and the progress text removed.
            if (_isExit == true)
            {
                OriginalAccesser.CloseDatabase();
                TargetAccesser.CloseDatabase();
                CloseProcessingText();
                return;
            }

            // The completion handler is attached before any coefficients are written and detached
            // again just before the final close.
            TargetAccesser.WriteCoefsCompletedEvent += new CabinetDBWriteCompletedEventHandler(TargetAccesser_WriteCoefsCompletedEvent);

            try
            {
                // Any exception from CreatDatabase is reported as a naming-rule message that lists
                // characters, and the export ends there.
                cabinetDBOperateRes = TargetAccesser.CreatDatabase(newDBName, "DB_PASSWORD_PLACEHOLDER", str_ExportCoefs, 50, 50, 1, AccessDatabaseType.Windows);
            }
            catch
            {
                ShowMessage(str_NameRule + "“<>,/,\\,|,:,\",*,?,;”!", str_Tips);
                CloseProcessingText();
                return;
            }
            // The new file is loaded with the same access string it was created with. A failed
            // load stops the export with a message.
            cabinetDBOperateRes = TargetAccesser.LoadDatabase(newDBName, "DB_PASSWORD_PLACEHOLDER", out description, out col, out row, out type);
            if (cabinetDBOperateRes != CabinetDBOperateResType.OK)
            {
                OriginalAccesser.CloseDatabase();
                TargetAccesser.CloseDatabase();
                ShowMessage(str_DBDelete, str_Tips);
                CloseProcessingText();
                return;
            }
            // The new database is tagged IsFull.Coef, which is the kind SimulateUpdatepages
            // handles by only listing its cabinets.
            cabinetDBOperateRes = TargetAccesser.WriteScreenInfo(str_CabinetMange, 1, 1, 1, IsFull.Coef);
            if (cabinetDBOperateRes != CabinetDBOperateResType.OK)
            {
                OriginalAccesser.CloseDatabase();
                TargetAccesser.CloseDatabase();
                ShowMessage(str_WriteScreenInfoError, str_Tips);
                CloseProcessingText();
                return;
            }

            if (_isExit == true)
            {
                OriginalAccesser.CloseDatabase();
                TargetAccesser.CloseDatabase();
                CloseProcessingText();
                return;
            }

            double globDistCoef;
            // The cabinet is registered under its original name with the searched column and row
            // counts and the current time, before its coefficients are written.
            cabinetDBOperateRes = TargetAccesser.AddNewCabinetInfo(cabinetName, searchResultOK[searchNumber].Col, searchResultOK[searchNumber].Row, DateTime.Now, str_CabinetMange, out globDistCoef);


            if (cabinetDBOperateRes != CabinetDBOperateResType.OK)
            {
                ShowMessage(str_WriteCatologError, str_Tips);
                OriginalAccesser.CloseDatabase();
                TargetAccesser.CloseDatabase();
                CloseProcessingText();
                return;
            }

            if (_isExit == true)
            {
                OriginalAccesser.CloseDatabase();
                TargetAccesser.CloseDatabase();
                CloseProcessingText();
                return;
            }

            // _isWriteOK is reset right before the write, so a true value left over from earlier
            // cannot end the wait loop below early.
            _isWriteOK = false;
            // The write uses the pixel bounds returned by ReadCoefficients, so the exported block
            // covers exactly the area that was read.
            cabinetDBOperateRes = TargetAccesser.WriteCabCoefficients(cabinetName, cabinetCoefsInfo.BegPixCol, cabinetCoefsInfo.BegPixRow, cabinetCoefsInfo.EndPixCol, cabinetCoefsInfo.EndPixRow,
                cabinetCoefsInfo.Coefficients);

            if (cabinetDBOperateRes != CabinetDBOperateResType.OK)
            {
                ShowMessage(str_WriteCoefFailed, str_Tips);
                OriginalAccesser.CloseDatabase();
                TargetAccesser.CloseDatabase();
                CloseProcessingText();
                return;
            }

            // Completion is signalled through _isWriteOK, which this method does not set itself.
            // The loop polls every 10 ms with no time limit and pumps Windows messages with
            // DoEvents while it waits.
            while (_isWriteOK != true)
            {
                Application.DoEvents();
                Thread.Sleep(10);
            }


            if (_isExit == true)
            {
                OriginalAccesser.CloseDatabase();
                TargetAccesser.CloseDatabase();
                CloseProcessingText();
                return;

            }

            // A new delegate instance still removes the subscription, because delegate equality
            // compares the target object and the method.
            TargetAccesser.WriteCoefsCompletedEvent -= new CabinetDBWriteCompletedEventHandler(TargetAccesser_WriteCoefsCompletedEvent);

            // Both accessors are closed before the success message is shown and the progress text
            // removed.
            OriginalAccesser.CloseDatabase();
            TargetAccesser.CloseDatabase();
            ShowMessage(str_ExportOK, str_Tips);
            CloseProcessingText();
            return;
        }

        #endregion
    }
}
