/*
 * Lets the user enter several batches of LED red, green and blue primaries, one tab per batch, and
 * derives a common gamut from them. GetMeasChromaTriangles reads each tab's grid into a
 * ColorGamutTriangle list and into listRgb. ComputePublicColor passes that list to
 * CalCulateCommonColorGamut, adds a white point from ChromaSets, and shows the result in
 * colorGamutControl and dvTarget. CalculateReduceColorGamutByRatio then shrinks each primary by a
 * ratio. The fields count, _measGamutList, listRgb and publicColourGamut are shared by the tab,
 * compute and delete paths, and PublicColourGamut checks the target against every batch before
 * returning it.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Collections;
using Nova.Windows.Forms;
using Nova.Resource.Language;
using ColorGamutAdjustment;
using BriraRia.Cabinet;
using System.Drawing;
using ChromaPointLocator = BriraRia.Cabinet.ChromaPointLocator;


namespace Nova.ColourGamut
{
    public partial class ColourGamut : UserControl
    {
        /// <summary>
        /// Signature of SetBatchEvent; the args carry whether a batch or the target was chosen,
        /// plus the chosen primaries.
        /// </summary>
        public delegate void SetBatchEventDel(object sender, SetBatchEventArgs args);

        /// <summary>
        /// Filled by RelaodLangMsg from the language file; keys are looked up in lower case, and
        /// the table may be null when the section is missing.
        /// </summary>
        private Hashtable _infoTable;

        /// <summary>
        /// Default caption of the message boxes; UpdateMessageString replaces it when the table has
        /// the key "str_title".
        /// </summary>
        string str_Title = "提示";

        string str_UnColorGamut = "无效色域!";

        /// <summary>
        /// 批次
        /// </summary>
        string str_Batch = "";

        /// <summary>
        /// 0506
        /// 指定批次
        /// </summary>

        string str_groupBox_SelectBatch = "批次";

        string str_groupBox_PublicGamut = "公共色域";

        string str_btnAdd = "添加批次";

        string str_btnComput = "计算公共色域";

        /// <summary>
        /// Shown when a target primary lies outside the valid colour zone or outside a batch's
        /// triangle; the offending grid cells are painted pink first.
        /// </summary>
        string str_strNotInValidZone = "红色框内的值超出了正常色域范围，请修改！";

        /// <summary>
        /// 色域缩减
        /// </summary>
        string str_strReduce ="色域缩减";

        /// <summary>
        /// 请先生成公共色域
        /// </summary>
        string str_CreatePublicGamutFirst = "请先生成公共色域！";

        /// <summary>
        /// 用户可选语言包
        /// </summary>
        string str_LangResFile = "";

        /// <summary>
        /// Measured batches in tab order. GetMeasChromaTriangles replaces this field through its
        /// out parameter, so after a failed read it holds only the batches read before the failure,
        /// and callers compare its count with the tab count to detect that.
        /// </summary>
        private List<ColorGamutTriangle> _measGamutList = new List<ColorGamutTriangle>();
        /// <summary>
        /// Number of the most recently added batch, used to name the next one. It starts at 1 for
        /// the designer's tab; Load deletes that tab and decrements it to 0, so the first added
        /// batch becomes 1.
        /// </summary>
        private int count = 1;

        /// <summary>
        /// 006
        /// 添加批次事件
        /// </summary>
        public event SetBatchEventDel SetBatchEvent;
        /// <summary>
        /// One LEDRgb per tab, in tab order, rebuilt on every GetMeasChromaTriangles call and
        /// handed to colorGamutControl.RGBList for drawing.
        /// </summary>
        protected List<LEDRgb> listRgb = new List<LEDRgb>();
        /// <summary>
        /// A single dialog instance, shown modally by the reduction button; its RedRatio,
        /// GreenRatio and BlueRatio are read only after it returns OK.
        /// </summary>
        BriraRia.Cabinet.ColourGamut.frmReduceRatio frmReduceRatio = new BriraRia.Cabinet.ColourGamut.frmReduceRatio();

        public ColourGamut()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 成功、超出色域时执行
        /// 超出时修改目标值超出部分
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="targetInfo"></param>
        private void colorGamutControl_TargetInfoChangedEvent(object sender, Nova.Control.ColorGamut.TargetInfoChangedEventArgs targetInfo)
        {
            // Marshals to the UI thread; Invoke re-enters this method there, and the return keeps
            // the rest from also running on the calling thread.
            if (this.InvokeRequired)
            {
                this.Invoke(new Control.ColorGamut.ColorGamut.TargetInfoChangedEventHandler(colorGamutControl_TargetInfoChangedEvent), new object[] { sender, targetInfo });
                return;
            }

            // Nothing to correct until a common gamut has been placed in dvTarget.
            if(dvTarget.RGBDataSource == null)
            {
                return;
            }
            // Takes the grid's data source and copies the white luminance and chromaticity from
            // dvTarget.Target, then overwrites only the primary named by BeyondColorType with the
            // vertex from the event's triangle; the other two primaries keep their values.
            LEDRgb tmpRgb = dvTarget.RGBDataSource;

            tmpRgb.Wlum = dvTarget.Target.Wlum;
            tmpRgb.WCx = dvTarget.Target.WCx;
            tmpRgb.WCy = dvTarget.Target.WCy;
            switch (targetInfo.BeyondColorType)
            {
                case LEDColorType.BlueLed:
                    tmpRgb.BX = targetInfo.ColorTriangleObjectValue.Triangle.Blue.X.ToString();
                    tmpRgb.BY = targetInfo.ColorTriangleObjectValue.Triangle.Blue.Y.ToString();
                    break;
                case LEDColorType.GreenLed:
                    tmpRgb.GX = targetInfo.ColorTriangleObjectValue.Triangle.Green.X.ToString();
                    tmpRgb.GY = targetInfo.ColorTriangleObjectValue.Triangle.Green.Y.ToString();
                    break;
                case LEDColorType.RedLed:
                    tmpRgb.RX = targetInfo.ColorTriangleObjectValue.Triangle.Red.X.ToString();
                    tmpRgb.RY = targetInfo.ColorTriangleObjectValue.Triangle.Red.Y.ToString();
                    break;
                default:
                    break;
            }
            // Assigning Target pushes the corrected values back into the grid.
            dvTarget.Target = tmpRgb;

           
            
        }

        /// <summary>
        /// Takes the control's texts from the "ColourGamut_String" section of the language file.
        /// </summary>
        private void RelaodLangMsg()
        {
            // Loads the "ColourGamut_String" section into _infoTable, then applies it.
            MultiLanguageUtils.ReadLanguageResource(str_LangResFile, "ColourGamut_String", out _infoTable);
            UpdateMessageString(_infoTable);
        }

        /// <summary>
        /// Works on the _infoTable field: each key is checked in lower case, a present key replaces
        /// the default string (and for labels and buttons also the control's Text), and a missing
        /// key or null table leaves the default.
        /// </summary>
        private void UpdateMessageString(Hashtable infoTable)
        {

            if (_infoTable != null && _infoTable.Contains("str_Title".ToLower()))
            {
                str_Title = (string)_infoTable["str_Title".ToLower()];
            }

            if (_infoTable != null && _infoTable.Contains("str_UnColorGamut".ToLower()))
            {
                str_UnColorGamut = (string)_infoTable["str_UnColorGamut".ToLower()];
            }
            if (_infoTable != null && _infoTable.Contains("str_Batch".ToLower()))
            {
                str_Batch = (string)_infoTable["str_Batch".ToLower()];
            }

            if (_infoTable != null && _infoTable.Contains("str_groupBox_SelectBatch".ToLower()))
            {
                str_groupBox_SelectBatch = (string)_infoTable["str_groupBox_SelectBatch".ToLower()];
                groupBox_SelectBatch.Text = str_groupBox_SelectBatch;
            }
            if (_infoTable != null && _infoTable.Contains("str_groupBox_PublicGamut".ToLower()))
            {
                str_groupBox_PublicGamut = (string)_infoTable["str_groupBox_PublicGamut".ToLower()];
                groupBox_PublicGamut.Text = str_groupBox_PublicGamut;
            }
            if (_infoTable != null && _infoTable.Contains("str_btnAdd".ToLower()))
            {
                str_btnAdd = (string)_infoTable["str_btnAdd".ToLower()];
                btnAdd.Text = str_btnAdd;
            }
            if (_infoTable != null && _infoTable.Contains("str_btnComput".ToLower()))
            {
                str_btnComput = (string)_infoTable["str_btnComput".ToLower()];
                btnComput.Text = str_btnComput;
            }
            // The delete button's text has no backing string field, and its key has no "str_"
            // prefix.
            if (_infoTable != null && _infoTable.Contains("crystalButton_DelBatch".ToLower()))
            {
                crystalButton_DelBatch.Text = (string)_infoTable["crystalButton_DelBatch".ToLower()];
            }
            if (_infoTable != null && _infoTable.Contains("str_strNotInValidZone".ToLower()))
            {
                str_strNotInValidZone = (string)_infoTable["str_strNotInValidZone".ToLower()];
            }
            if (_infoTable != null && _infoTable.Contains("str_strReduce".ToLower()))
            {
                str_strReduce = (string)_infoTable["str_strReduce".ToLower()];
                crystalButton_Reduction.Text = str_strReduce;
            }
            if (_infoTable != null && _infoTable.Contains("str_CreatePublicGamutFirst".ToLower()))
            {
                str_CreatePublicGamutFirst = (string)_infoTable["str_CreatePublicGamutFirst".ToLower()];
            }
        }

        /// <summary>
        /// 006
        /// 批次事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void BatchEvent(object sender, SetBatchMode setBatchMode, LEDRgb lEDRgb)
        {
            // The event is raised only when something has subscribed.
            if (SetBatchEvent != null)
            {
                SetBatchEventArgs e = new SetBatchEventArgs(setBatchMode, lEDRgb);
                SetBatchEvent(sender, e);
            }
        }
        /// <summary>
        /// 006
        /// </summary>
        public SetBatchMode SetBatchMode
        {
            // Write-only; the mode is stored in _setBatchMode and passed to SetModeStyle.
            set
            {
                _setBatchMode = value;
                SetModeStyle(_setBatchMode);
            }
        }

        /// <summary>
        /// true
        /// </summary>
        public bool IsCreateColorGamut
        {
            get
            {
                // True while dvTarget has no data source, that is, before a common gamut has been
                // computed or assigned.
                return dvTarget.RGBDataSource == null;
            }
        }

        /// <summary>
        /// Last common gamut handed out by the getter or assigned by the setter;
        /// tsmiSetTarget_Click sends it with the Target event, so it is null until one of those has
        /// run.
        /// </summary>
        private LEDRgb publicColourGamut;

        /// <summary>
        /// 015
        /// 公共色域
        /// </summary>
        public LEDRgb PublicColourGamut
        {
            get
            {
                // Returns null when no common gamut exists yet.
                if (dvTarget.RGBDataSource == null)
                {
                    return null;
                }

                bool bValid = false;
                Dictionary<LEDColorType, bool> validZone;
                // Checks the target's six chromaticities in order red x, y, green x, y, blue x, y;
                // bValid is false when any primary is outside its zone, and validZone gives the
                // result per colour.
                ChromaPointLocator.JudgeColorZoneValid(new double[] { 
                                                            Double.Parse(dvTarget.RGBDataSource.RX),
                                                            Double.Parse(dvTarget.RGBDataSource.RY),
                                                            Double.Parse(dvTarget.RGBDataSource.GX),
                                                            Double.Parse(dvTarget.RGBDataSource.GY),
                                                            Double.Parse(dvTarget.RGBDataSource.BX),
                                                            Double.Parse(dvTarget.RGBDataSource.BY)},
                                                       out bValid, out validZone);

                // Grid rows 0, 1 and 2 hold red, green and blue; column 1 holds luminance and
                // columns 2 and 3 hold x and y, so both chromaticity cells of a failing row are
                // painted.
                DataGridViewCellStyle inValidStyle = new DataGridViewCellStyle();
                inValidStyle.BackColor = Color.LightPink;
                if (!bValid)
                {
                 
                    // Each failing primary is marked, so several rows can turn pink at once.
                    if (!validZone[LEDColorType.RedLed])
                    {
                        dvTarget.DataGrid.Rows[0].Cells[2].Style = inValidStyle;
                        dvTarget.DataGrid.Rows[0].Cells[3].Style = inValidStyle;
                    }
                    if (!validZone[LEDColorType.GreenLed])
                    {
                        dvTarget.DataGrid.Rows[1].Cells[2].Style = inValidStyle;
                        dvTarget.DataGrid.Rows[1].Cells[3].Style = inValidStyle;
                    }
                    if (!validZone[LEDColorType.BlueLed])
                    {
                        dvTarget.DataGrid.Rows[2].Cells[2].Style = inValidStyle;
                        dvTarget.DataGrid.Rows[2].Cells[3].Style = inValidStyle;
                    }
                    // After the warning the getter returns null, so callers get no gamut while any
                    // primary is out of zone.
                    CustomMessageBox.ShowTopMostCustomMessageBox(this.ParentForm as Form,
                                                             str_strNotInValidZone,
                                                             str_Title, MessageBoxButtons.OK);
                    return null;
                }

                // Second check: every target primary must lie inside the chromaticity triangle of
                // each batch.
                LEDColorType type = LEDColorType.UnKnown;
                if (!CheckTargetIsOver(out type))
                {
                    // CheckTargetIsOver reports a single colour, the last failing one in red,
                    // green, blue order for the first failing batch; if red and blue are both
                    // outside, only the blue row is marked.
                    switch (type)
                    {
                        case LEDColorType.RedLed:
                             dvTarget.DataGrid.Rows[0].Cells[2].Style = inValidStyle;
                             dvTarget.DataGrid.Rows[0].Cells[3].Style = inValidStyle;
                            break;
                        case LEDColorType.GreenLed:
                            dvTarget.DataGrid.Rows[1].Cells[2].Style = inValidStyle;
                            dvTarget.DataGrid.Rows[1].Cells[3].Style = inValidStyle;
                            break;
                        case LEDColorType.BlueLed:
                            dvTarget.DataGrid.Rows[2].Cells[2].Style = inValidStyle;
                            dvTarget.DataGrid.Rows[2].Cells[3].Style = inValidStyle;
                            break;
                        case LEDColorType.UnKnown:
                        default:
                            break;
                    }

                    CustomMessageBox.ShowTopMostCustomMessageBox(this.ParentForm as Form,
                                                             str_strNotInValidZone,
                                                             str_Title, MessageBoxButtons.OK);

                    return null;
                }

                // Cached so the Target event sends the same validated gamut.
                publicColourGamut = dvTarget.RGBDataSource;
                return publicColourGamut;

            }
            set
            {
                // The value's nine primary strings must parse as doubles; the white point is
                // computed from them, written into the same object, and the object is then shown
                // in the chart and the grid.
                publicColourGamut = value;

                double wlum;
                double wcx;
                double wcy;
                ChromaSets.RGBCxCyToWhiteCxCy(Double.Parse(publicColourGamut.RLum), Double.Parse(publicColourGamut.RX), Double.Parse(publicColourGamut.RY),
                                              Double.Parse(publicColourGamut.GLum), Double.Parse(publicColourGamut.GX), Double.Parse(publicColourGamut.GY),
                                              Double.Parse(publicColourGamut.BLum), Double.Parse(publicColourGamut.BX), Double.Parse(publicColourGamut.BY),
                                              out wlum, out wcx, out wcy);
                publicColourGamut.Wlum = wlum.ToString();
                publicColourGamut.WCx = wcx.ToString();
                publicColourGamut.WCy = wcy.ToString();
                colorGamutControl.TargetRgb = publicColourGamut;
                // The grid's texts are reloaded before Target is set, as in the other places that
                // fill dvTarget.
                dvTarget.RelaodLangMsg(str_LangResFile);
                dvTarget.Target = publicColourGamut;
            }
        }

        /// <summary>
        /// 006
        /// 测量色域
        /// </summary>
        public List<ColorGamutTriangle> MeasGamutList
        {
            get
            {
                return _measGamutList;
            }

            set
            {
                // Replacing the list rebuilds every tab from it; delete is enabled only when at
                // least one batch exists.
                _measGamutList = value;
                AddBatchInfo();

                if (_measGamutList.Count == 0)
                {
                    crystalButton_DelBatch.Enabled = false;
                }
                else
                {
                    crystalButton_DelBatch.Enabled = true;
                }
            }
        }

        /// <summary>
        /// Tabs are rebuilt from the list and then read back, so _measGamutList and listRgb end up
        /// built from the grid text, with zone names taken from each tab's Name.
        /// </summary>
        private void AddBatchInfo()
        {
            // Removes all existing pages before the list's pages are appended.
            tb.TabPages.Clear();
            // Reset before rebuilding; each AddPage(target) sets count from its zone name.
            count = 0;
            for (int i = 0; i < _measGamutList.Count; i++)
            {
                AddPage(_measGamutList[i]);
            }
            string invalidBatchName;
            // Must run after the pages exist, since it reads their grids; it replaces
            // _measGamutList with triangles read back from the tabs.
            GetMeasChromaTriangles(out _measGamutList, out invalidBatchName);
            colorGamutControl.RGBList = listRgb;
        }

        /// <summary>
        /// Stored by the SetBatchMode setter.
        /// </summary>
        private SetBatchMode _setBatchMode;
        /// <summary>
        /// Filled by tsmiSetCurrentBatch_Click from the selected tab's grid.
        /// </summary>
        private LEDRgb _selectBatchColorGamut;

        
        /// <summary>
        /// 015
        /// 选定批次
        /// </summary>
        public LEDRgb SelectBatchColorGamut
        {
            get
            {
                return _selectBatchColorGamut;
            }
        }
 

        public void RefreshLang()
        {
        }
        /// <summary>
        /// Applies the language texts, removes the designer's placeholder tab (selected at
        /// start-up, with no Tag, so count drops from 1 to 0), draws the chart background, and
        /// enables delete only when batches are already present.
        /// </summary>
        private void ColourGamut_Load(object sender, EventArgs e)
        {

            RelaodLangMsg();
            DeleteTabPage();
            colorGamutControl.ShowImage();

            if (_measGamutList.Count == 0)
            {
                crystalButton_DelBatch.Enabled = false;
            }
            else
            {
                crystalButton_DelBatch.Enabled = true;
            }
        }
        private void btnAdd_Click(object sender, EventArgs e)
        {
            // Adds a tab with default primaries and increments count, then enables compute and
            // reduction while any tab exists.
            AddPage();

            crystalButton_DelBatch.Enabled = true;
            if (tb.TabPages.Count > 0)
            {
                btnComput.Enabled = true;
                crystalButton_Reduction.Enabled = true;
            }
            else
            {
                btnComput.Enabled = false;
                crystalButton_Reduction.Enabled = false;
            }

        }
        /// <summary>
        /// Numbers the tab from the zone name: only the last character is parsed, so it must be a
        /// digit or int.Parse throws. For "Batch3" the parse gives 3, count becomes 2, and the
        /// format's increment makes it 3 again.
        /// </summary>
        private void AddPage(ColorGamutTriangle target)
        {
            string name = target.ZoneName;
            count = int.Parse(name.Substring(name.Length - 1)) - 1;
            TabPage newPage = new TabPage(string.Format(str_Batch + "{0}", count = count + 1));
            DataGridViewRGB rgb = new DataGridViewRGB();
            LEDRgb rgbTmp = new LEDRgb();
            // The name "rgb" is the key tsmiSetCurrentBatch_Click uses to find this grid on the
            // page.
            rgb.Name = "rgb";

            // The measured numbers are stored as strings, the form in which LEDRgb and the grid
            // hold them.
            rgbTmp.RLum = target.R.LedLum.ToString();
            rgbTmp.RX = target.R.LedCx.ToString();
            rgbTmp.RY = target.R.LedCy.ToString();

            rgbTmp.GLum = target.G.LedLum.ToString();
            rgbTmp.GX = target.G.LedCx.ToString();
            rgbTmp.GY = target.G.LedCy.ToString();

            rgbTmp.BLum = target.B.LedLum.ToString();
            rgbTmp.BX = target.B.LedCx.ToString();
            rgbTmp.BY = target.B.LedCy.ToString();

            rgb.RelaodLangMsg(str_LangResFile);
            rgb.Target = rgbTmp;
            // The grid is the page's first control; GetMeasChromaTriangles and CheckTargetIsOver
            // reach its inner DataGridView through Controls[0].Controls[0].
            newPage.Controls.Add(rgb);

            // Tag holds the batch number that DeleteTabPage compares with count; Name becomes the
            // zone name of the triangle built from this tab.
            newPage.Tag = count;
            newPage.Name = str_Batch + count.ToString();
            tb.TabPages.Add(newPage);
            // Selecting the new tab makes it the one a following delete removes.
            tb.SelectedTab = tb.TabPages[tb.TabPages.Count - 1];
        }

        /// <summary>
        /// Adds a batch with editable default primaries; with count at 2 the new tab is numbered 3
        /// and count becomes 3.
        /// </summary>
        private void AddPage()
        {
            TabPage newPage = new TabPage(string.Format(str_Batch + "{0}", count = count + 1));
            DataGridViewRGB rgb = new DataGridViewRGB();
            LEDRgb rgbTmp = new LEDRgb();
            rgb.Name = "rgb";
            // Starting values only; the user overwrites them in the grid before computing.
            rgbTmp.RLum = "900";
            rgbTmp.RX = "0.69";
            rgbTmp.RY = "0.3";
            rgbTmp.GLum = "1800";
            rgbTmp.GX = "0.17";
            rgbTmp.GY = "0.74";
            rgbTmp.BLum = "300";
            rgbTmp.BX = "0.13";
            rgbTmp.BY = "0.08";
            rgb.RelaodLangMsg(str_LangResFile);
            rgb.Target = rgbTmp;
            newPage.Controls.Add(rgb);
            newPage.Tag = count;
            newPage.Name = str_Batch + count.ToString();
            tb.TabPages.Add(newPage);
            tb.SelectedTab = tb.TabPages[tb.TabPages.Count - 1];
        }

        /// <summary>
        /// 006
        /// 计算公共色域
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnComput_Click(object sender, EventArgs e)
        {
            // With no batches there is nothing to combine.
            if (tb.TabPages.Count < 1)
            {
                return;
            }

            ComputePublicColor();
            // ComputePublicColor rebuilds _measGamutList; when a batch fails the read the list is
            // shorter than the tab count, so the default 0.001 reduction of each primary is
            // applied only after a successful compute.
            if (_measGamutList.Count != tb.TabPages.Count)
            {
                return;
            }
            //色域缩减
            CalculateReduceColorGamutByRatio(0.001, 0.001, 0.001);
        }

        /// <summary>
        /// 006
        /// 计算公共色域 
        /// </summary>
        private void ComputePublicColor()
        {
            // Reads every batch first; on failure the warning names the failing tab, or is blank
            // when the failure came from a parse exception.
            string invalidBatchName = "";
            bool result = GetMeasChromaTriangles(out _measGamutList, out invalidBatchName);
            if (!result)
            {
                CustomMessageBox.ShowTopMostCustomMessageBox(this.ParentForm as Form, "'" + invalidBatchName + "'" + str_UnColorGamut,
                                                             str_Title, MessageBoxButtons.OK, MessageBoxIconType.Warning);
                return;
            }

            CalCulateCommonColorGamut cacColor = new CalCulateCommonColorGamut();
            // Combines all batch triangles into one common triangle.
            var triangle = cacColor.GetCommonTriangleEx(_measGamutList);

            LEDRgb rgb = new LEDRgb();
            rgb.RLum = triangle.R.LedLum.ToString();
            rgb.RX = triangle.R.LedCx.ToString();
            rgb.RY = triangle.R.LedCy.ToString();

            rgb.GLum = triangle.G.LedLum.ToString();
            rgb.GX = triangle.G.LedCx.ToString();
            rgb.GY = triangle.G.LedCy.ToString();

            rgb.BLum = triangle.B.LedLum.ToString();
            rgb.BX = triangle.B.LedCx.ToString();
            rgb.BY = triangle.B.LedCy.ToString();

            double wlum;
            double wcx;
            double wcy;
            // The white point comes from the three common primaries; a NaN chromaticity is stored
            // as "N/A" for display.
            ChromaSets.RGBCxCyToWhiteCxCy(triangle.R.LedLum, triangle.R.LedCx, triangle.R.LedCy,
                                          triangle.G.LedLum, triangle.G.LedCx, triangle.G.LedCy,
                                          triangle.B.LedLum, triangle.B.LedCx, triangle.B.LedCy,
                                          out wlum, out wcx, out wcy);
            rgb.Wlum = wlum.ToString();
            rgb.WCx = double.IsNaN(wcx) ? "N/A" : wcx.ToString();
            rgb.WCy = double.IsNaN(wcy) ? "N/A" : wcy.ToString();

            

            // listRgb was refilled by the read above, so the chart shows the current batches
            // together with the new target.
            colorGamutControl.RGBList = listRgb;
            colorGamutControl.TargetRgb = rgb;
            dvTarget.RelaodLangMsg(str_LangResFile);
            dvTarget.Target = rgb;

            
        }

        /// <summary>
        /// 色域校正的目标判断
        /// </summary>
        /// <param name="ledColorType"></param>
        /// <returns></returns>
        private bool CheckTargetIsOver(out LEDColorType ledColorType)
        {
            // For each tab a triangle is built from the grid's x and y values and each target
            // primary is tested against it. The first batch with any primary outside makes the
            // method return false, with ledColorType set to the last failing colour. With no tabs
            // it returns true and leaves UnKnown.
            ledColorType = LEDColorType.UnKnown;

            PointF[] triangle = new PointF[3];

            TabControl.TabPageCollection tbs = this.tb.TabPages;



            for (int i = 0; i < tbs.Count; i++)
            {
                LEDRgb rgbTab = new LEDRgb();
               
                // The page's first control is the DataGridViewRGB, and its first control is the
                // grid holding the values.
                DataGridView dv = tbs[i].Controls[0].Controls[0] as DataGridView;

       
                rgbTab.RLum = dv.Rows[0].Cells[1].Value.ToString();
                rgbTab.RX = dv.Rows[0].Cells[2].Value.ToString();
                rgbTab.RY = dv.Rows[0].Cells[3].Value.ToString();
                rgbTab.GLum = dv.Rows[1].Cells[1].Value.ToString();
                rgbTab.GX = dv.Rows[1].Cells[2].Value.ToString();
                rgbTab.GY = dv.Rows[1].Cells[3].Value.ToString();
                rgbTab.BLum = dv.Rows[2].Cells[1].Value.ToString();
                rgbTab.BX = dv.Rows[2].Cells[2].Value.ToString();
                rgbTab.BY = dv.Rows[2].Cells[3].Value.ToString();

                // Points are compared in float precision; the target strings must parse as floats.
                triangle[0] = new PointF(float.Parse(rgbTab.RX), float.Parse(rgbTab.RY));
                triangle[1] = new PointF(float.Parse(rgbTab.GX), float.Parse(rgbTab.GY));
                triangle[2] = new PointF(float.Parse(rgbTab.BX), float.Parse(rgbTab.BY));

                bool result = true;
                if (!ChromaPointLocator.InTriangle(new PointF(float.Parse(dvTarget.RGBDataSource.RX), float.Parse(dvTarget.RGBDataSource.RY)), triangle))
                {
                    ledColorType = LEDColorType.RedLed;
                    result = false;
                }

                if (!ChromaPointLocator.InTriangle(new PointF(float.Parse(dvTarget.RGBDataSource.GX), float.Parse(dvTarget.RGBDataSource.GY)), triangle))
                {
                    ledColorType = LEDColorType.GreenLed;
                    result = false;
                }

                if (!ChromaPointLocator.InTriangle(new PointF(float.Parse(dvTarget.RGBDataSource.BX), float.Parse(dvTarget.RGBDataSource.BY)), triangle))
                {
                    ledColorType = LEDColorType.BlueLed;
                    result = false;
                }

                if (!result)
                {
                    return false;
                }


            }

            return true;
        }

        /// <summary>
        /// The out parameter shares the field's name and callers pass the field, so the field is
        /// replaced as soon as this starts. It returns false with invalidBatchName set when a
        /// primary's x plus y is 0, and false with an empty name when a cell is null or
        /// unparseable. listRgb already holds the failing tab's entry, because it is added before
        /// the check.
        /// </summary>
        private bool GetMeasChromaTriangles(out List<ColorGamutTriangle> _measGamutList, out string invalidBatchName)
        {
            // Cleared first so listRgb mirrors only the tabs read in this call.
            listRgb.Clear();
            _measGamutList = new List<ColorGamutTriangle>();
            invalidBatchName = "";
            TabControl.TabPageCollection tbs = this.tb.TabPages;
            try
            {

                for (int i = 0; i < tbs.Count; i++)
                {



                    LEDRgb rgbTab = new LEDRgb();
                    DataGridView CombinChrolattice = tbs[i].Controls[0].Controls[0] as DataGridView;
                    rgbTab.RLum = CombinChrolattice.Rows[0].Cells[1].Value.ToString();
                    rgbTab.RX = CombinChrolattice.Rows[0].Cells[2].Value.ToString();
                    rgbTab.RY = CombinChrolattice.Rows[0].Cells[3].Value.ToString();
                    rgbTab.GLum = CombinChrolattice.Rows[1].Cells[1].Value.ToString();
                    rgbTab.GX = CombinChrolattice.Rows[1].Cells[2].Value.ToString();
                    rgbTab.GY = CombinChrolattice.Rows[1].Cells[3].Value.ToString();
                    rgbTab.BLum = CombinChrolattice.Rows[2].Cells[1].Value.ToString();
                    rgbTab.BX = CombinChrolattice.Rows[2].Cells[2].Value.ToString();
                    rgbTab.BY = CombinChrolattice.Rows[2].Cells[3].Value.ToString();

                    listRgb.Add(rgbTab);




                    ColorGamutTriangle target = new ColorGamutTriangle(
                        new MonoChroma(
                                        new LedColorClass(LEDColorType.RedLed),
                                        Double.Parse(CombinChrolattice.Rows[0].Cells[1].Value.ToString()),
                                        Double.Parse(CombinChrolattice.Rows[0].Cells[2].Value.ToString()),
                                        Double.Parse(CombinChrolattice.Rows[0].Cells[3].Value.ToString())
                                        ),
                        new MonoChroma(
                                        new LedColorClass(LEDColorType.GreenLed),
                                        Double.Parse(CombinChrolattice.Rows[1].Cells[1].Value.ToString()),
                                        Double.Parse(CombinChrolattice.Rows[1].Cells[2].Value.ToString()),
                                        Double.Parse(CombinChrolattice.Rows[1].Cells[3].Value.ToString())
                                        ),
                        new MonoChroma(
                                        new LedColorClass(LEDColorType.BlueLed),
                                        Double.Parse(CombinChrolattice.Rows[2].Cells[1].Value.ToString()),
                                        Double.Parse(CombinChrolattice.Rows[2].Cells[2].Value.ToString()),
                                        Double.Parse(CombinChrolattice.Rows[2].Cells[3].Value.ToString())
                                        ),
                      tbs[i].Name);

                    double[] arryColor = new double[6] { target.R.LedCx, target.R.LedCy, target.G.LedCx, target.G.LedCy, target.B.LedCx, target.B.LedCy };

                    // A primary at x = 0 and y = 0, for instance an empty entry, has no
                    // chromaticity, so the whole batch is rejected.
                    if (target.R.LedCx + target.R.LedCy == 0
                        || target.G.LedCx + target.G.LedCy == 0
                        || target.B.LedCx + target.B.LedCy == 0)
                    {
                        invalidBatchName = tbs[i].Name;
                        return false;
                    }
                    _measGamutList.Add(target);

                }
            }
            catch (Exception)
            {

                // A null cell or non-numeric text ends the read here; the lists keep whatever was
                // added before.
                return false;
            }

            return true;
        }

        /// <summary>
        /// Removes the selected tab and reselects the last remaining one.
        /// </summary>
        private void tsmiDelete_Click(object sender, EventArgs e)
        {
            DeleteTabPage();
            if (tb.TabPages.Count > 0)
            {
                tb.SelectedTab = tb.TabPages[tb.TabPages.Count - 1];
            }
        }
        /// <summary>
        /// The selected tab must not be null. count drops only when the removed tab has no Tag or
        /// carries the highest number, so that number is reused: with batches 1, 2 and 3, deleting
        /// 3 makes the next batch 3, while deleting 2 makes it 4. With isButton the triangles whose
        /// zone name equals the tab's Name are also removed from _measGamutList.
        /// </summary>
        private void DeleteTabPage(bool isButton)
        {
            if (tb.SelectedTab.Tag == null)
            {
                count--;
            }

            if (tb.SelectedTab.Tag != null)
            {
                if (tb.SelectedTab.Tag.ToString() == count.ToString())
                {
                    count--;
                }
            }
            if (isButton)
            {
                ColorGamutTriangle color = null;
                for (int i = 0; i < _measGamutList.Count; i++)
                {
                    if (tb.SelectedTab != null && _measGamutList[i].ZoneName == tb.SelectedTab.Name)
                    {
                        color = _measGamutList[i];
                        this._measGamutList.Remove(color);
                    }
                }
            }
            tb.TabPages.Remove(tb.SelectedTab);
        }

        /// <summary>
        /// Same numbering rule as the overload above, without touching _measGamutList, and it
        /// returns quietly when no tab is selected.
        /// </summary>
        private void DeleteTabPage()
        {
            if (tb.SelectedTab == null)
            {
                return;
            }
            if (tb.SelectedTab.Tag == null)
            {
                count--;
            }

            if (tb.SelectedTab.Tag != null)
            {
                if (tb.SelectedTab.Tag.ToString() == count.ToString())
                {
                    count--;
                }
            }
            tb.TabPages.Remove(tb.SelectedTab);
        }

        /// <summary>
        /// Looks up the grid by the control names "rgb" and "dataGridView" and the cells by column
        /// name, copies only the three primaries (no white values), and raises SetBatchEvent in
        /// Batch mode.
        /// </summary>
        private void tsmiSetCurrentBatch_Click(object sender, EventArgs e)
        {
            TabPage tabPage = tb.SelectedTab;
            DataGridViewRGB dataGridViewRGB = tabPage.Controls["rgb"] as DataGridViewRGB;
            DataGridView dataGridView = dataGridViewRGB.Controls["dataGridView"] as DataGridView;

            _selectBatchColorGamut = new LEDRgb();
            _selectBatchColorGamut.RLum = dataGridView.Rows[0].Cells["Item_LedBrightness"].Value.ToString();
            _selectBatchColorGamut.RX = dataGridView.Rows[0].Cells["LedCx"].Value.ToString();
            _selectBatchColorGamut.RY = dataGridView.Rows[0].Cells["LedCy"].Value.ToString();

            _selectBatchColorGamut.GLum = dataGridView.Rows[1].Cells["Item_LedBrightness"].Value.ToString();
            _selectBatchColorGamut.GX = dataGridView.Rows[1].Cells["LedCx"].Value.ToString();
            _selectBatchColorGamut.GY = dataGridView.Rows[1].Cells["LedCy"].Value.ToString();

            _selectBatchColorGamut.BLum = dataGridView.Rows[2].Cells["Item_LedBrightness"].Value.ToString();
            _selectBatchColorGamut.BX = dataGridView.Rows[2].Cells["LedCx"].Value.ToString();
            _selectBatchColorGamut.BY = dataGridView.Rows[2].Cells["LedCy"].Value.ToString();

            BatchEvent(sender, SetBatchMode.Batch, _selectBatchColorGamut);
        }

        private void tsmiSetTarget_Click(object sender, EventArgs e)
        {
            // Sends publicColourGamut, which is null until the PublicColourGamut getter has
            // validated a gamut or the setter has assigned one.
            BatchEvent(sender, SetBatchMode.Target, publicColourGamut);
        }

        private void SetModeStyle(SetBatchMode setBatchMode)
        {
        }

        /// <summary>
        /// When the last tab goes, the buttons are disabled and count is reset to 0, so the next
        /// batch is numbered 1 again.
        /// </summary>
        private void crystalButton_DelBatch_Click(object sender, EventArgs e)
        {
            DeleteTabPage(true);
            if (tb.TabPages.Count > 0)
            {
                tb.SelectedTab = tb.TabPages[tb.TabPages.Count - 1];
                btnComput.Enabled = true;
                crystalButton_Reduction.Enabled = true;
            }
            else
            {
                crystalButton_DelBatch.Enabled = false;
                crystalButton_Reduction.Enabled = false;
                btnComput.Enabled = false;
                count = 0;
            }
        }

        private void crystalButton_Reduction_Click(object sender, EventArgs e)
        {
           
            // On OK the common gamut is recomputed first; btnComput_Click already applies its
            // 0.001 reduction, and the dialog's ratios are then applied on top of that result.
            if (frmReduceRatio.ShowDialog() == DialogResult.OK)
                {
                    btnComput_Click(sender, e);
                    if (dvTarget.Target == null)
                    {
                        CustomMessageBox.ShowTopMostCustomMessageBox(this.ParentForm as Form, str_CreatePublicGamutFirst, "", MessageBoxButtons.OK, MessageBoxIconType.Warning);
                        return;
                    }
                    // A mismatch means a batch failed the read and no new common gamut was
                    // produced.
                    if (_measGamutList.Count != tb.TabPages.Count)
                    {
                        return;
                    }
                CalculateReduceColorGamutByRatio(frmReduceRatio.RedRatio, frmReduceRatio.GreenRatio, frmReduceRatio.BlueRatio);
                   
                }
           
        }


        /// <summary>
        /// Modifies the LEDRgb returned by dvTarget.Target: each primary is passed to
        /// ReduceColorGamut with its ratio and colour index, the new luminance and x, y are written
        /// back as strings, the white point is recomputed, and the result is pushed to the chart
        /// and the grid.
        /// </summary>
        private void CalculateReduceColorGamutByRatio(double redRatio, double greenRatio, double blueRatio)
        {
            LEDRgb rgb = dvTarget.Target;

            double Lum, Cx, Cy;
            // The three calls are independent; Lum, Cx and Cy are reused as outputs for red, then
            // green, then blue.
            ReduceColorGamut.CalculateReduceColorGamutByColor(redRatio, (int)LEDColorType.RedLed, Double.Parse(rgb.RLum), Double.Parse(rgb.RX), Double.Parse(rgb.RY),
                                                               out Lum, out Cx, out Cy);
            rgb.RLum = Lum.ToString();
            rgb.RX = Cx.ToString();
            rgb.RY = Cy.ToString();

            ReduceColorGamut.CalculateReduceColorGamutByColor(greenRatio, (int)LEDColorType.GreenLed, Double.Parse(rgb.GLum), Double.Parse(rgb.GX), Double.Parse(rgb.GY),
                                                   out Lum, out Cx, out Cy);
            rgb.GLum = Lum.ToString();
            rgb.GX = Cx.ToString();
            rgb.GY = Cy.ToString();

            ReduceColorGamut.CalculateReduceColorGamutByColor(blueRatio, (int)LEDColorType.BlueLed, Double.Parse(rgb.BLum), Double.Parse(rgb.BX), Double.Parse(rgb.BY),
                                                   out Lum, out Cx, out Cy);
            rgb.BLum = Lum.ToString();
            rgb.BX = Cx.ToString();
            rgb.BY = Cy.ToString();

            double wlum;
            double wcx;
            double wcy;
            // The white point must be recomputed after all three primaries change, because it is
            // derived from them.
            ChromaSets.RGBCxCyToWhiteCxCy(Double.Parse(rgb.RLum), Double.Parse(rgb.RX), Double.Parse(rgb.RY),
                                          Double.Parse(rgb.GLum), Double.Parse(rgb.GX), Double.Parse(rgb.GY),
                                          Double.Parse(rgb.BLum), Double.Parse(rgb.BX), Double.Parse(rgb.BY),
                                          out wlum, out wcx, out wcy);
            rgb.Wlum = wlum.ToString();
            rgb.WCx = wcx.ToString();
            rgb.WCy = wcy.ToString();

            colorGamutControl.TargetRgb = rgb;
            dvTarget.RelaodLangMsg(str_LangResFile);
            dvTarget.Target = rgb;
            }

        
    }
}
