/*
 * Switches the main form between its setting pages and keeps the navigation bar, the previous/next
 * button strip and the saved software parameters in step with that switch. SetTabsVisible is the
 * central path. It first checks the page being left and can abort the switch. It then asks to save
 * changed parameters on the visible page, hides every page, shows the requested one and records
 * its type in _currentUserControlTabType. Parameters are saved by serializing the bound
 * CabinetParasData to SoftWareConfig.xml and writing those bytes to the database under
 * "CabinetParasCfg". LoadParasFromDB reads them back from that same key. User-facing strings come
 * from _infoTable under lower-cased keys, with built-in Chinese text as the fallback.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using System.Xml.Serialization;
using BriraRia.Cabinet;
using Nova.Control.ToolBar;
using Nova.Cabinet;
using Nova.CameraCtrl;
using Nova.Correct.Application;
using Nova.Correct.BarcodeManage;
using Nova.Correct.Cabinet;
using Nova.Correct.Log;
using Nova.Correct.QuickViewCorrect.CommunicationFile;
using Nova.Database;
using Nova.Diagnostics;
using Nova.LCT.CorrectionProtocol;
using Nova.LCT.GigabitSystem.DataClass;
using Nova.Resource.Language;
using Nova.Runtime.Serialization;
using Nova.Windows.Forms;

namespace BriraRia.Cabinet
{
    /// <summary>
    /// 主窗体类 
    /// </summary>
    public partial class Form_Main : Form
    {
        /// <summary>
        ///  设置页面的显示情况
        /// </summary>
        /// <param name="PageType"></param>
        private void SetTabsVisible(UserControlTabType PageType)
        {

            #region 判断是否能走下一步不能走下一步则retuen
            //判断使用和原始图像的相机设置
            if (_currentUserControlTabType == UserControlTabType.Camera)
            {
                // The check runs on the page being left, because _currentUserControlTabType still
                // holds the old page. A false result from SetResultValue aborts the switch only
                // when _isCabinetPreOrNextSet is set. When the switch comes from anywhere else,
                // such as the navigation bar, the page change goes ahead even though the check
                // failed.
                if (_tabCamera.SetResultValue() == false)
                {
                    //只有当按钮上下页按下时
                    if (this._isCabinetPreOrNextSet)
                    {
                        return;
                    }
                }
            }
            //判断是否设置了设备设置--可以
            if (_currentUserControlTabType == UserControlTabType.AutoDevice)
            {
                // This is the same rule for the equipment page: a failed check blocks only a
                // previous/next switch.
                if (_tab_Equipment.SetResultValue() == false)
                {
                    //只有当按钮上下页按下时
                    if (this._isCabinetPreOrNextSet)
                    {
                        return;
                    }
                }
            }
            //判断是否设置了光度计设置--可以
            if (_currentUserControlTabType == UserControlTabType.LightGun)
            {
                // This is the same rule for the light gun page: a failed check blocks only a
                // previous/next switch.
                if (_tabLightGun.SetResultValue() == false)
                {
                    //只有当按钮上下页按下时
                    if (this._isCabinetPreOrNextSet)
                    {
                        return;
                    }
                }
            }
            //判断是否设置了箱体参数设置--可以
            if (_currentUserControlTabType == UserControlTabType.CabParas)
            {
                // This is the same rule for the cabinet parameter page: a failed check blocks only
                // a previous/next switch.
                if (_tabCabinetParas.SetResultValue() == false)
                {
                    //只有当按钮上下页按下时
                    if (this._isCabinetPreOrNextSet)
                    {
                        return;
                    }
                }
            }
            //判断是否设置了测量值设置--可以
            if (_currentUserControlTabType == UserControlTabType.Measure)
            {
                // This is the same rule for the measured-value page: a failed check blocks only a
                // previous/next switch.
                if (_tab_MeasureValue.SetResultValue() == false)
                {
                    //只有当按钮上下页按下时
                    if (this._isCabinetPreOrNextSet)
                    {
                        return;
                    }
                }
            }
            //判断是否设置了矫正参数设置--可以
            if (_currentUserControlTabType == UserControlTabType.CorrectParas)
            {
                // Unlike the pages above, a failed check on the correction parameter page blocks
                // every switch, whatever requested it.
                if (_tabCorretParasSet.SetResultValue() == false)
                {
                    return;
                }
                   
            }
            #endregion

            #region 原来的执行代码
            // This must run before the pages are hidden. JudgeLastSelectedTabParasChanged finds
            // the page through GetCurVisiblePage, which reads the Visible flags. Once everything
            // is hidden it would return null and the save prompt would never appear.
            JudgeLastSelectedTabParasChanged();

            // Every page is hidden first, so that at most one page is visible after the switch
            // below. A page type with no case shows nothing.
            _tabCreatDB.Visible = false;
            _tabControl.Visible = false;
            _tabCamera.Visible = false;
            _tabLightGun.Visible = false;
            _tabCabinetParas.Visible = false;
            _tabCorretParasSet.Visible = false;

            _tab_ClearDifference.Visible = false;

            _tabCorrect.Visible = false;

            _tabReacordManage.Visible = false;
            _tabDBSwitcher.Visible = false;
            _tabMeaImg.Visible = false;
            _tabHighSetting.Visible = false;
            _tab_MeasureValue.Visible = false;
            _tab_BarcodeGun.Visible = false;
            _tab_Authorization.Visible = false;
            _tabModuleCorrect.Visible = false;
            _tab_MeasureTemprature.Visible = false;
            _tab_Equipment.Visible = false;


            // Both buttons are re-enabled and the strip is made visible on each call. The cases
            // below then turn off Previous on the first step and Next on the last steps, and
            // nothing carries over from the previous page.
            cainetPreOrNext.PreBottonEnable = true;
            cainetPreOrNext.NextBottonEnable = true;
            cainetPreOrNext.Visible = true;

            _tabTargetSettingStep.Visible = false;
            // 588x559 is the default container size while the button strip is shown. The
            // Authorization and TargetView cases hide the strip and grow the container to 588x615,
            // which gives it the 56 pixels the strip would otherwise use.
            panel_container.Size = new Size(588, 559);
            cainetPreOrNext.Visible = true;
            switch (PageType)
            {
                // The database creation page is the first step, so Previous is disabled here.
                case UserControlTabType.CreatDB: //---正确
                    cainetPreOrNext.PreBottonEnable = false;
                    _tabCreatDB.Visible = true;
                    SetPanelIsSelect(navigatePanel_correctPrepare, childButton_creatDB);
                    break;
                case UserControlTabType.CabControl: //---正确
                    _tabControl.Visible = true;
                    SetPanelIsSelect(navigatePanel_correctPrepare, childButton_cabninetCtrl);
                    break;
                case UserControlTabType.Camera:  //---正确
                    _tabCamera.Visible = true;
                    SetPanelIsSelect(navigatePanel_measureDeviceSet, childButton_camera);
                    break;
                case UserControlTabType.LightGun: //---正确
                    _tabLightGun.Visible = true;
                    SetPanelIsSelect(navigatePanel_measureDeviceSet, childButton_lightGun);
                    break;
                case UserControlTabType.CabParas: //---正确
                    _tabCabinetParas.Visible = true;
                    SetPanelIsSelect(navigatePanel_correctPrepare, childButton_CabinetParam);
                    break;
                case UserControlTabType.CorrectParas://---正确
                    _tabCorretParasSet.Visible = true;
                    SetPanelIsSelect(navigatePanel_correctPrepare, childButton_CorrectParam);
                    break;
                case UserControlTabType.AutoDevice: //---正确
                    _tab_Equipment.Visible = true;
                    SetPanelIsSelect(navigatePanel_measureDeviceSet, childButton_PLC);
                    break;
                // The correction page ends its sequence, so Next is disabled here.
                case UserControlTabType.Correct: //---正确
                    _tabCorrect.Visible = true;
                    cainetPreOrNext.NextBottonEnable = false;
                    SetPanelIsSelect(navigatePanel_correct, childButton_correct);
                    break;
                case UserControlTabType.ModifyViewResult:
                    // IsHasCorrect is true only when the correction page holds both an LED zone
                    // and its coefficients. In that case the cabinet name comes from the zone's
                    // AreaID and the coefficients are handed over as they stand. This case does
                    // not call SetPanelIsSelect, so the navigation highlight stays as it was.
                    if ((_tabCorrect.LedZoneCoefficient.LedZone == null) || (_tabCorrect.LedZoneCoefficient.Coefficient == null))
                    {
                        _tab_ClearDifference.IsHasCorrect = false;
                    }
                    else
                    {
                        _tab_ClearDifference.IsHasCorrect = true;
                        if (_tabCorrect.LedZoneCoefficient.LedZone != null)
                        {
                            _tab_ClearDifference.CabinetName = _tabCorrect.LedZoneCoefficient.LedZone.AreaID;
                        }
                        else
                        {
                            _tab_ClearDifference.CabinetName = "";
                        }
                        if (_tabCorrect.LedZoneCoefficient.Coefficient != null)
                        {
                            _tab_ClearDifference.CurrentCabinetCoef = _tabCorrect.LedZoneCoefficient.Coefficient;
                        }
                        else
                        {
                            _tab_ClearDifference.CurrentCabinetCoef = null;
                        }
                    }
                    _tab_ClearDifference.Visible = true;
                    break;
                // The DBSwitcher, HighSetting, Measure and ModuleCorrect cases only show their
                // page. They change no navigation highlight and no button state beyond the
                // defaults set above.
                case UserControlTabType.DBSwitcher: //--//---正确
                    _tabDBSwitcher.Visible = true;
                    break;
                case UserControlTabType.CabRecordManage: //--//---正确
                    // The record management page ends its sequence, so Next is disabled here.
                    _tabReacordManage.Visible = true;
                    cainetPreOrNext.NextBottonEnable = false;
                    SetPanelIsSelect(navigatePanel_correct, childButton_cabRecordManage);
                    break;
                case UserControlTabType.MeasImage:  //---正确
                    // The measured image page also disables Next.
                    _tabMeaImg.Visible = true;
                    cainetPreOrNext.NextBottonEnable = false;
                    SetPanelIsSelect(navigatePanel_correct, childButton_measImage);
                    break;
                case UserControlTabType.HighSetting:  //---正确
                    _tabHighSetting.Visible = true;
                    break;
                case UserControlTabType.Measure:  //---正确
                    _tab_MeasureValue.Visible = true;
                    break;
                case UserControlTabType.BarcodeGun:  //---正确
                    _tab_BarcodeGun.Visible = true;
                    SetPanelIsSelect(this.navigatePanel_measureDeviceSet, this.childButton_BarcodeGun);
                    break;
                case UserControlTabType.Authorization:  //---正确
                    // The authorization page is shown without the previous/next strip, and the
                    // container grows to fill that space.
                    _tab_Authorization.Visible = true;
                    //按钮隐藏
                    panel_container.Size = new Size(588, 615);
                    cainetPreOrNext.Visible = false;
                    break;
                case UserControlTabType.MeasureTemprature:
                    _tab_MeasureTemprature.Visible = true;
                    SetPanelIsSelect(this.navigatePanel_measureDeviceSet, this.childButton_MeasureTemprature);
                    break;
                case UserControlTabType.TargetView:
                    //按钮隐藏
                    panel_container.Size = new Size(588, 615);
                    cainetPreOrNext.Visible = false;

                    // TargetView hides the button strip like Authorization does. SetViewTab is
                    // called after the step control is made visible, so the step control opens on
                    // its view tab.
                    _tabTargetSettingStep.Visible = true;
                    _tabTargetSettingStep.SetViewTab();
                    SetPanelIsSelect(navigatePanel_parasSet, childButton_TargetView);
                    break;
                case UserControlTabType.ModuleCorrect:
                    _tabModuleCorrect.Visible = true;
                    break;
                default:
                    break;
            }
            // The new page type is stored only after a successful switch. An aborted switch
            // returned earlier and left the old page recorded, so the next call checks the same
            // page again.
            _currentUserControlTabType = PageType;
            // DoEvents lets the visibility changes repaint before the save that may follow. While
            // _isSetTablsVisible is false, each switch saves the parameters silently: no progress
            // text is shown and failures are not reported.
            Application.DoEvents();
            //第一次属性页父菜单所在的控件显示保存
            if (this._isSetTablsVisible == false)
            {
                //第一次把设置的参数直接保存
                SaveSoftwareParasToDB(false);
            }
            #endregion

        }

        /// <summary>
        /// Clears the selected child button in all seven navigation panels, then highlights one
        /// button. The target panel is expanded through panelMouseDown only when it is folded. This
        /// order leaves exactly one highlighted child button among the panels cleared here.
        /// </summary>
        private void SetPanelIsSelect(NaviPanel needNaviPanel, ChildButton childButton)
        {
            navigatePanel_correctPrepare.clearBtnSelect_Panel();
            navigatePanel_measureDeviceSet.clearBtnSelect_Panel();
            navigatePanel_parasSet.clearBtnSelect_Panel();
            navigatePanel_correct.clearBtnSelect_Panel();
            navigatePanel_language.clearBtnSelect_Panel();
            naviPanel_Tools.clearBtnSelect_Panel();
            naviPanel_Authorization.clearBtnSelect_Panel();
            if (needNaviPanel.PanelFold == true)
            {
                needNaviPanel.panelMouseDown();
            }
            childButton.IsSelect = true;
        }

        /// <summary>
        /// Leaves exactly one of five navigation panels marked as selected. naviPanel_Tools and
        /// naviPanel_Authorization are not touched here. A panel that matches none of the five
        /// leaves all five unselected.
        /// </summary>
        private void SetNavipanelSelected(NaviPanel naviPanel)
        {
            navigatePanel_correctPrepare.IsSelectPanel = false;
            navigatePanel_measureDeviceSet.IsSelectPanel = false;
            navigatePanel_parasSet.IsSelectPanel = false;
            navigatePanel_correct.IsSelectPanel = false;
            navigatePanel_language.IsSelectPanel = false;
            if (naviPanel == navigatePanel_correctPrepare)
            {
                navigatePanel_correctPrepare.IsSelectPanel = true;
            }
            else if (naviPanel == navigatePanel_measureDeviceSet)
            {
                navigatePanel_measureDeviceSet.IsSelectPanel = true;
            }
            else if (naviPanel == navigatePanel_parasSet)
            {
                navigatePanel_parasSet.IsSelectPanel = true;
            }
            else if (naviPanel == navigatePanel_correct)
            {
                navigatePanel_correct.IsSelectPanel = true;
            }
            else if (naviPanel == navigatePanel_language)
            {
                navigatePanel_language.IsSelectPanel = true;
            }
        }

        /// <summary>
        /// 显示箱体控制界面
        /// </summary>
        public void ShowCabImgCtrlForm()
        {
            // Without an LCT connection the control window is not opened. The user gets a
            // localized notice instead, and the method returns.
            if (IsLCTConnected == false)
            {
                if (_infoTable != null)
                    if (_infoTable.Contains("str_TitleInfo".ToLower()))
                    {
                        str_TitleInfo = (string)_infoTable["str_TitleInfo".ToLower()];
                    }
                string contentStr = "LCT没有连接！";
                if (_infoTable != null)
                    if (_infoTable.Contains("str_lctNoCon".ToLower()))
                    {
                        contentStr = (string)_infoTable["str_lctNoCon".ToLower()];
                    }
                CustomMessageBox.ShowTopMostCustomMessageBox(this, contentStr, str_TitleInfo, MessageBoxButtons.OK, MessageBoxIconType.Information);
                return;
            }

            // A single control window is kept in _formCabControl and is rebuilt only when it is
            // null or has been disposed. A new window receives the color index, intensity and
            // correction flag stored by _formCabCtrl_FormClosing, so it reopens with the user's
            // last settings.
            if (_formCabControl == null || _formCabControl.IsDisposed)
            {
                _formCabControl = new Form_CabinetImageCtrl();

                _formCabControl.Intensity = this._cabImageIntensity;
                _formCabControl.CabinetImageCtrlEvent += new Form_CabinetImageCtrl.CabinetImageCtrlEventHandler(formCabCtrl_CabinetImageCtrlEvent);
                _formCabControl.EnableCorrectionEvent += new Form_CabinetImageCtrl.EnableCorrectionEventHandler(formCabCtrl_EnableCorrectChangedEvent);
                _formCabControl.FormClosing += new FormClosingEventHandler(_formCabCtrl_FormClosing);
                _formCabControl.ColorIndex = this._cabImageColorIndex;
                _formCabControl.Intensity = this._cabImageIntensity;
                _formCabControl.IsCorrecteChecked = this._cabImageIsCorrectedEnabled;
                _formCabControl.Show(this);
            }
            else
            {
                // An existing window is restored if minimized and brought to the front.
                // SendCurrentSettings is called again for it.
                if (_formCabControl.WindowState == FormWindowState.Minimized)
                {
                    _formCabControl.WindowState = FormWindowState.Normal;
                }
                _formCabControl.Activate();
                _formCabControl.SendCurrentSettings();
            }

            // Centers the window over the main form, using integer division. For example, with the
            // main form at X 100 and width 1000 and this window 400 wide, X becomes 100 + (1000 -
            // 400) / 2 = 400. The Y position is worked out the same way from the heights.
            _formCabControl.DesktopLocation = new Point(DesktopLocation.X + (Width - _formCabControl.Width) / 2, DesktopLocation.Y + (Height - _formCabControl.Height) / 2);
        }

        /// <summary>
        /// 当箱体控制对话框关闭时，记下相关参数保存起来
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void _formCabCtrl_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Copies the window's three settings back into the main form, so the next window built
            // after this one is disposed starts from them. The cast holds because this handler is
            // attached only to Form_CabinetImageCtrl instances.
            this._cabImageColorIndex = ((Form_CabinetImageCtrl)sender).ColorIndex;
            this._cabImageIntensity = ((Form_CabinetImageCtrl)sender).Intensity;
            this._cabImageIsCorrectedEnabled = ((Form_CabinetImageCtrl)sender).IsCorrecteChecked;
        }

        /// <summary>
        /// 获取当前被选中的子菜单按钮
        /// </summary>
        private void GetCurSelectedChildbtn()
        {
            // The outer bound is Count - 1, so the last panel in PanelCollection is never
            // examined. The break leaves only the inner loop, so when several panels hold a
            // selected button, the last one found wins. If none is selected, _curSelectedChildBtn
            // keeps its earlier value.
            for (int i = 0; i < navigateToolBar1.toolBarContainer.PanelCollection.Count - 1; i++)
            {
                for (int j = 0; j < navigateToolBar1.toolBarContainer.PanelCollection[i].childBtnCollection.Count; j++)
                {
                    if (navigateToolBar1.toolBarContainer.PanelCollection[i].childBtnCollection[j].IsSelect == true)
                    {
                        _curSelectedChildBtn = navigateToolBar1.toolBarContainer.PanelCollection[i].childBtnCollection[j];
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// 判断软件参数设置页面是否参数被更改过
        /// </summary>
        private void JudgeLastSelectedTabParasChanged()
        {
            // The title and prompt text are resolved before the visible page is checked, so the
            // same localized question serves every page.
            if (_infoTable != null)
                if (_infoTable.Contains("str_TitleInfo".ToLower()))
                {
                    str_TitleInfo = (string)_infoTable["str_TitleInfo".ToLower()];
                }
            String showWordStr = "当前箱体位置页面参数已更改是否要保存?";
            if (_infoTable != null)
                if (_infoTable.Contains("str_SaveCurTabParas".ToLower()))
                {
                    showWordStr = (string)_infoTable["str_SaveCurTabParas".ToLower()];
                }
            // Only the camera, light gun, cabinet parameter, correction parameter and
            // measured-value pages are handled here. GetCurVisiblePage can also return the
            // equipment page, but no prompt is shown for it. Yes applies the edited configuration;
            // No restores the last effective one through ResetLastEffectiveParasCfg.
            UserControl tempUsercontrol = this.GetCurVisiblePage();
            if (tempUsercontrol != null)
            {
                if (tempUsercontrol == _tabCamera)
                {
                    if (_tabCamera.IsTabParasChanged == true)
                    {
                        DialogResult tempDialogResult = CustomMessageBox.
                                    ShowTopMostCustomMessageBox(this, showWordStr, str_TitleInfo, MessageBoxButtons.YesNo,
                                                                MessageBoxIconType.Question);
                        if (tempDialogResult == DialogResult.Yes)
                        {
                            // The camera page applies its configuration with a false argument.
                            _tabCamera.SetCurCameraCfg(false);
                        }
                        else
                        {
                            _tabCamera.ResetLastEffectiveParasCfg();
                        }
                    }
                }
                else
                    if (tempUsercontrol == _tabLightGun)
                    {
                        if (_tabLightGun.IsTabParasChanged == true)
                        {
                            DialogResult tempDialogResult = CustomMessageBox.
                                        ShowTopMostCustomMessageBox(this, showWordStr, str_TitleInfo, MessageBoxButtons.YesNo,
                                                                    MessageBoxIconType.Question);
                            if (tempDialogResult == DialogResult.Yes)
                            {
                                // The light gun page applies its configuration with no arguments.
                                _tabLightGun.SetCurLightGunCfg();
                            }
                            else
                            {
                                _tabLightGun.ResetLastEffectiveParasCfg();
                            }
                        }
                    }
                    else if (tempUsercontrol == _tabCabinetParas)
                    {
                        if (_tabCabinetParas.IsTabParasChanged == true)
                        {
                            DialogResult tempDialogResult = CustomMessageBox.
                                        ShowTopMostCustomMessageBox(this, showWordStr, str_TitleInfo, MessageBoxButtons.YesNo,
                                                                    MessageBoxIconType.Question);
                            if (tempDialogResult == DialogResult.Yes)
                            {
                                // The cabinet parameter page applies its configuration with the
                                // arguments true and false.
                                _tabCabinetParas.SetCurTabParasCfg(true, false);
                            }
                            else
                            {
                                _tabCabinetParas.ResetLastEffectiveParasCfg();
                            }
                        }
                    }
                    else if (tempUsercontrol == _tabCorretParasSet)
                    {
                        if (_tabCorretParasSet.IsTabParasChanged == true)
                        {
                            DialogResult tempDialogResult = CustomMessageBox.
                                        ShowTopMostCustomMessageBox(this, showWordStr, str_TitleInfo, MessageBoxButtons.YesNo,
                                                                    MessageBoxIconType.Question);
                            if (tempDialogResult == DialogResult.Yes)
                            {
                                // The correction parameter page applies its page configuration
                                // with a false argument.
                                _tabCorretParasSet.SetCurPageParasCfg(false);
                            }
                            else
                            {
                                _tabCorretParasSet.ResetLastEffectiveParasCfg();
                            }
                        }
                    }
                    else if (tempUsercontrol == _tab_MeasureValue)
                    {
                        if (_tab_MeasureValue.IsTabParasChanged == true)
                        {
                            DialogResult tempDialogResult = CustomMessageBox.
                                        ShowTopMostCustomMessageBox(this, showWordStr, str_TitleInfo, MessageBoxButtons.YesNo,
                                                                    MessageBoxIconType.Question);
                            if (tempDialogResult == DialogResult.Yes)
                            {
                                // The measured-value page applies its configuration through a
                                // method named like the light gun one, with a false argument.
                                _tab_MeasureValue.SetCurLightGunCfg(false);
                            }
                            else
                            {
                                _tab_MeasureValue.ResetLastEffectiveParasCfg();
                            }
                        }
                    }
            }
        }

        /// <summary>
        /// 获取垂直面板当前显示的页面
        /// </summary>
        /// <returns></returns>
        private UserControl GetCurVisiblePage()
        {
            // The first visible page in this order is returned. SetTabsVisible leaves at most one
            // page visible, so the order normally does not matter. Any other visible page, such as
            // database creation, gives null.
            if (_tabCamera.Visible == true)
            {
                return _tabCamera;
            }
            else if (_tabLightGun.Visible == true)
            {
                return _tabLightGun;
            }
            else if (_tabCabinetParas.Visible == true)
            {
                return _tabCabinetParas;
            }
            else if (_tabCorretParasSet.Visible == true)
            {
                return _tabCorretParasSet;
            }
            else if (_tab_MeasureValue.Visible == true)
            {
                return _tab_MeasureValue;
            }
            else if (_tab_Equipment.Visible == true)
            {
                return _tab_Equipment;
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// 设置子菜单的选中情况
        /// </summary>
        /// <param name="CurTabPage"></param>
        private void SetChildBtnSelected(UserControlTabType CurTabPage)
        {
            // Only these seven buttons are reset here. The CabinetParam, CorrectParam, PLC,
            // TargetModify and TargetView buttons, which the switch below can select, are not
            // cleared by this method.
            childButton_creatDB.IsSelect = false;
            childButton_cabninetCtrl.IsSelect = false;
            childButton_camera.IsSelect = false;
            childButton_lightGun.IsSelect = false;
            childButton_correct.IsSelect = false;
            childButton_cabRecordManage.IsSelect = false;
            childButton_measImage.IsSelect = false;
            switch (CurTabPage)
            {
                case UserControlTabType.CreatDB:
                    childButton_creatDB.IsSelect = true;
                    break;
                case UserControlTabType.CabControl:
                    childButton_cabninetCtrl.IsSelect = true;
                    break;
                case UserControlTabType.Camera:
                    childButton_camera.IsSelect = true;
                    break;
                case UserControlTabType.LightGun:
                    childButton_lightGun.IsSelect = true;
                    break;
                case UserControlTabType.CabParas:
                    childButton_CabinetParam.IsSelect = true;
                    break;
                case UserControlTabType.CorrectParas:
                    childButton_CorrectParam.IsSelect = true;
                    break;
                case UserControlTabType.AutoDevice:
                    childButton_PLC.IsSelect = true;
                    break;
                case UserControlTabType.Correct:
                    childButton_correct.IsSelect = true;
                    break;
                case UserControlTabType.ModifyViewResult:
                    childButton_TargetModify.IsSelect = true;
                    break;
                case UserControlTabType.CabRecordManage:
                    childButton_cabRecordManage.IsSelect = true;
                    break;
                case UserControlTabType.MeasImage:
                    childButton_measImage.IsSelect = true;
                    break;
                case UserControlTabType.TargetView:
                    childButton_TargetView.IsSelect = true;
                    break;

                default:
                    break;
            }
        }

        /// <summary>
        /// 从数据库中载入参数
        /// </summary>
        private void LoadParasFromDB()
        {
            try
            {
                Dictionary<LedColorType, EdgeCoeValue> tempEdges;
                // A successful read of the stored pre-correction edges only updates the label on
                // the correction page. The edge values read into tempEdges are not used further
                // here.
                CabinetDBOperateResType tempRes = DBOperation.ReadPreCorrectEdge(out tempEdges);
                if (tempRes == CabinetDBOperateResType.Succeed)
                {
                    _tabCorrect.SetPreCorrectLableInfo(true);
                }
                if (_infoTable != null)
                    if (_infoTable.Contains("str_TitleInfo".ToLower()))
                    {
                        str_TitleInfo = (string)_infoTable["str_TitleInfo".ToLower()];
                    }
                String loadDBStr = "载入数据库成功!";
                String LoadCfgStr = "加载数据库中存储的软件参数成功！";
                if (_infoTable != null)
                {
                    if (_infoTable.Contains("str_LoadDBSucceed".ToLower()))
                    {
                        loadDBStr = (string)_infoTable["str_LoadDBSucceed".ToLower()];
                    }
                    if (_infoTable.Contains("str_LoadSoftWareParasSucceed".ToLower()))
                    {
                        LoadCfgStr = (string)_infoTable["str_LoadSoftWareParasSucceed".ToLower()];
                    }
                }

                //读取配置文件
                CabinetDBOperateResType MyRes;
                Dictionary<string, string> tempConfigDic;
                // The config dictionary must load before anything else. Any failure here is
                // reported through ErrDBManager, and the software parameters below are not read.
                MyRes = DBOperation.ReadConfig(out tempConfigDic);
                if (MyRes == CabinetDBOperateResType.Succeed)
                {
                    ConfigDic = tempConfigDic;
                    // Both error counters are set only when both keys exist. int.Parse throws on a
                    // non-numeric value, and the outer catch then logs the error and stops the
                    // load silently.
                    if (ConfigDic.ContainsKey("LumErr") && ConfigDic.ContainsKey("DiffModuleErr"))
                    {
                        CabinetErrLogInfoNum.LumErr = int.Parse(ConfigDic["LumErr"].ToString());
                        CabinetErrLogInfoNum.DiffModuleErr = int.Parse(ConfigDic["DiffModuleErr"].ToString());
                    }
                }
                else
                {
                    ErrDBManager(MyRes, this);
                    return;
                }
                byte[] buffer;
                // This reads the same "CabinetParasCfg" record that SaveSoftwareParasToDB writes.
                // If no record exists, only the database-loaded message is shown, and the pages
                // keep their current parameters.
                MyRes = DBOperation.ReadCabinetSoftParasCfg("CabinetParasCfg", out buffer);
                if (MyRes == CabinetDBOperateResType.NoConfigRecord)
                {
                    CustomMessageBox.ShowTopMostCustomMessageBox(this, loadDBStr, str_TitleInfo, MessageBoxButtons.OK, MessageBoxIconType.Information);
                }
                else if (MyRes == CabinetDBOperateResType.Succeed)
                {
                    // The stored bytes are the XML produced by SerilizeCabParas. They are
                    // deserialized back into CabinetParasData and copied into the binding object,
                    // and ResetBindings refreshes the bound controls.
                    MemoryStream ms = new MemoryStream(buffer);
                    var myXml = new XmlSerializer(typeof(CabinetParasData));
                    var ShowData = (CabinetParasData)myXml.Deserialize(ms);
                    this.CopyToBindingObject(ShowData);
                    BindingParas.ResetBindings(false);

                    // The correction page loads its public parameters before SetEveryPagesParas
                    // pushes the loaded values to each page. Only after both steps are the success
                    // messages shown.
                    _tabCorrect.LoadPublicParamOrCompute(true);
                    SetEveryPagesParas();
                    CustomMessageBox.ShowTopMostCustomMessageBox(this, loadDBStr + "\r\n" + LoadCfgStr, str_TitleInfo, MessageBoxButtons.OK, MessageBoxIconType.Information);
                }
                else
                {
                    ErrDBManager(MyRes, this);
                }
            }
            catch (Exception err)
            {
                // Any exception in the load, including a deserialization or parse error, is only
                // logged. The user sees no message.
                ErrMessageWrite.OutputErrorString(AppDomain.CurrentDomain.FriendlyName.ToString() + ">>>>>>:ReadCabinetParasCfg--ERROR!!" + err.ToString());
                return;
            }
        }
        /// <summary>
        /// 序列化CabinetParasData，将软件配置参数保存到文件
        /// </summary>
        /// <returns></returns>
        private bool SerilizeCabParas()
        {
            try
            {
                // Serializes the first bound CabinetParasData item to SoftWareConfig.xml in the
                // startup folder, replacing any existing file. Returns false after logging when
                // any step throws.
                var serializer = new XmlSerializer(typeof(CabinetParasData));
                TextWriter tWriter = new StreamWriter(Application.StartupPath + "\\SoftWareConfig.xml");
                serializer.Serialize(tWriter, ((CabinetParasData)BindingParas.List[0]));
                tWriter.Close();
                return true;
            }
            catch (Exception err)
            {
                ErrMessageWrite.OutputErrorString(AppDomain.CurrentDomain.FriendlyName.ToString() + ">>>>>>:SerilizeCabParas---ERROR!!" + err.ToString());
                return false;
            }
        }

        /// <summary>
        /// 保存软件各个设置页面参数到数据库
        /// </summary>
        private void SaveSoftwareParasToDB(bool isHasTitle)
        {

            // isHasTitle decides whether the progress text is shown and whether failures reach the
            // user. In silent mode every failure just returns. The progress form is created in
            // both modes.
            string serilizeFailed = "序列化数据失败！";
            string saveCfg = "正在保存配置文件....";
            string softPrmasSave = "软件参数保存至数据库完成！";
            if (_infoTable != null)
            {
                if (_infoTable.Contains("str_TitleInfo".ToLower()))
                {
                    str_TitleInfo = (string)_infoTable["str_TitleInfo".ToLower()];
                }
                if (_infoTable.Contains("str_SeriliazeFailed".ToLower()))
                {
                    serilizeFailed = (string)_infoTable["str_SeriliazeFailed".ToLower()];
                }
                if (_infoTable.Contains("str_SavingCfg".ToLower()))
                {
                    saveCfg = (string)_infoTable["str_SavingCfg".ToLower()];
                }
                if (_infoTable.Contains("str_SoftWareParasSavedCompleted".ToLower()))
                {
                    softPrmasSave = (string)_infoTable["str_SoftWareParasSavedCompleted".ToLower()];
                }
            }
            var myprocess = new Form_Processing(50);
            if (isHasTitle)
            {
                myprocess.ShowProcessText(this, saveCfg);
                // The 200 ms pause and Refresh give the progress window time to paint its text
                // before the blocking work that follows on the UI thread.
                System.Threading.Thread.Sleep(200);
                myprocess.Refresh();
            }

            // The database creation page stores its screen information first, with a false
            // argument, before the parameters are serialized.
            _tabCreatDB.SaveScreenInfo(false);


            bool result = SerilizeCabParas();
            if (result == false)
            {
                if (isHasTitle)
                {
                    myprocess.Close();
                    CustomMessageBox.ShowTopMostCustomMessageBox(this, serilizeFailed, str_TitleInfo, MessageBoxButtons.OK, MessageBoxIconType.Information);
                }
                return;
            }
            else
            {
                // With the database disconnected, the XML file has still been written. The method
                // then returns without storing anything and without telling the user, even when
                // isHasTitle is true.
                if (DBOperation.DBConnectionState == CabinetDBConnectionType.Disconnected)
                {
                    myprocess.Close();
                    return;
                }
                //读取文件到数据库
                FileStream fs = new FileStream(Application.StartupPath + "\\SoftWareConfig.xml", FileMode.Open, FileAccess.Read);
                // The whole file is read into a buffer sized to its length, and those bytes are
                // stored as-is. LoadParasFromDB deserializes them the same way on the next load.
                byte[] buffer = new byte[fs.Length];
                fs.Read(buffer, 0, buffer.Length);
                fs.Close();

                CabinetDBOperateResType MyRes = DBOperation.WriteCabinetSoftParasCfg("CabinetParasCfg", buffer);
                // The database result is written to the trace log whether or not the write
                // succeeded.
                ErrMessageWrite.OutputTraceString(string.Format("保存参数到数据库返回值为 {0}", MyRes.ToString()));
                // A failed write is reported through ErrDBManager only in titled mode. In silent
                // mode the method just returns.
                if (MyRes != CabinetDBOperateResType.Succeed)
                {
                    if (isHasTitle)
                    {
                        myprocess.Close();
                        ErrDBManager(MyRes, this);
                    }
                    return;
                }

                //保存配置文件到数据库
                myprocess.ProcessText = softPrmasSave;
                // The completion text stays visible for 300 ms before the progress window closes.
                myprocess.Refresh();
                //更改窗体显示状态为软件参数保存至数据库完成！
                System.Threading.Thread.Sleep(300);
                myprocess.Close();
            }
        }
    }
}
