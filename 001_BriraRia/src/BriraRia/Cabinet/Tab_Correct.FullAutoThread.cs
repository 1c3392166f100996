/*
 * Drives the full-auto correction run for a cabinet, plus related target-setting,
 * page-configuration and manual-measurement handling. A worker thread started by
 * AutoCorrectThreadStart waits on _manualWaitEvent and, each time it is signalled, takes the next
 * step from _curExeingAutoCmdList under _lockObject and runs it through ExecuteCorrectCmd. When a
 * step fails, JudgeIfStopFullAutoCorrect marks it Failed and shows a status message, then decides
 * whether the run stops or continues. AutoCorrectThreadStop ends the worker by setting the exit
 * flag before signalling the same event. Most settings come from the first entry of
 * Form_Main.BindingParas, cast to CabinetParasData.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.Threading;
using System.Windows.Forms;
using Nova.Correct.Application;
using Nova.Correct.Base;
using Nova.Correct.ColorimeterManage;
using Nova.Correct.CorrectProcess;
using Nova.Correct.Log;
using Nova.Database;
using Nova.Windows.Forms;

namespace BriraRia.Cabinet
{
	public partial class Tab_Correct : UserControl
	{
		/// <summary>
		/// Handles the SetTarget event from CorrectProcessManage. If it is raised off the UI
		/// thread, it re-invokes itself there. It does nothing when _isModifyTarget is set or when
		/// NeedRecorrect already has corrected items. Otherwise, only in BinChroma target mode and
		/// outside CorrectFirstSat, it shows the target dialog and reads back brightness and the
		/// process manager.
		/// </summary>
		private void _correctProcessManage_SetTargetEvent()
		{
			if (base.InvokeRequired)
			{
				// Invoke is synchronous, so the raising thread blocks until this handler,
				// including the modal dialog, has finished on the UI thread.
				Invoke(new CorrectProcessManage.SetTargetEventHandler(_correctProcessManage_SetTargetEvent));
				return;
			}
			if (!_isModifyTarget)
			{
				if (Form_Main.NeedRecorrect.CorrectedCount > 0)
				{
					return;
				}
				if (((CabinetParasData)Form_Main.BindingParas.List[0]).CorrectCabinetMode != CorrectCabinetMode.CorrectFirstSat && ((CabinetParasData)Form_Main.BindingParas.List[0]).CorrectTargetMode == CorrectTargetMode.BinChroma)
				{
					CloseProcessingText();
					frmViewCorrectMode frmViewCorrectMode = new frmViewCorrectMode(ViewMode.SetTargetFirst, _bright);
					frmViewCorrectMode.CabCorrectProcessManage = _correctProcessManage;
					if (frmViewCorrectMode.ShowDialog(this) == DialogResult.OK)
					{
						OnSaveSoftwareParas();
					}
					// _bright is read back whatever the dialog result, so a cancelled dialog still
					// updates it.
					_bright = frmViewCorrectMode.getBright();
					// The manager is replaced only when one already existed, so a null
					// _correctProcessManage stays null.
					if (_correctProcessManage != null)
					{
						_correctProcessManage = frmViewCorrectMode.CabCorrectProcessManage;
					}
					// The processing text is reopened on its own thread, so this handler returns
					// without waiting for that call.
					new Thread((ThreadStart)delegate
					{
						ShowProcessingTextDialog(str_CreatCoefing, true, false);
					}).Start();
				}
			}
		}

		/// <summary>
		/// Stores the pre-correction state and refreshes its label. When pre-correction is
		/// complete, a checked pre-correct option is moved to routine. The matching CheckedChanged
		/// handler is then called directly with null arguments to reapply that mode. When it is
		/// incomplete, the shown cabinet ID is cleared.
		/// </summary>
		public void SetPreCorrectLableInfo(bool IsPreCorrectCompleted)
		{
			_bPreCorrectCompleted = IsPreCorrectCompleted;
			AdjustLablePreCorrectInfo();
			if (IsPreCorrectCompleted)
			{
				if (radioButton_preCorrect.Checked)
				{
				    radioButton_routineCorrect.Checked = true;
				}
				if (radioButton_routineCorrect.Checked)
				{
					radioButton_routineCorrect_CheckedChanged(null, null);
				}
				else
				{
					radioButton_autoCorrect_CheckedChanged(null, null);
				}
			}
			else
			{
				SetCabinetLastID("");
			}
		}

		/// <summary>
		/// The ampersand is doubled because a WinForms label treats a single one as a mnemonic
		/// prefix by default. For example, ID "A&amp;B" becomes "A&amp;&amp;B" and displays as
		/// "A&amp;B".
		/// </summary>
		public void SetCabinetLastID(string LastCabID)
		{
			LastID = LastCabID;
			label_currentCabID.Text = LastID.Replace("&", "&&");
		}

		/// <summary>
		/// Copies the stored step keys and settings into this page. It then rebuilds
		/// AutoCorrectCmdList in the same order, with each step mapped to itself and marked Wait.
		/// PreWarmTime and IsSteadyUpload are written back from _selfDefineFrom, which has just
		/// received those same values.
		/// </summary>
		public void SetCurPageParasCfg()
		{
			// The keys are kept in _autoCorrectStepsList because the dictionary they come from is
			// cleared further down.
			_autoCorrectStepsList.Clear();
			foreach (CorrectStepsType key in ((CabinetParasData)Form_Main.BindingParas.List[0]).AutoCorrectCmdList.Keys)
			{
				_autoCorrectStepsList.Add(key);
			}
			cbxGap.Checked = ((CabinetParasData)Form_Main.BindingParas.List[0]).IsGap;
			_selfDefineFrom.IsSteadyUpload = ((CabinetParasData)Form_Main.BindingParas.List[0]).IsSteadyUpload;
			_selfDefineFrom.PreWarmIntensity = ((CabinetParasData)Form_Main.BindingParas.List[0]).PreWarmIntensity;
			_selfDefineFrom.PreWarmTime = ((CabinetParasData)Form_Main.BindingParas.List[0]).PreWarmTime;
			_fixedBitOne = ((CabinetParasData)Form_Main.BindingParas.List[0]).FixedBitOne;
			_fixedBitTwo = ((CabinetParasData)Form_Main.BindingParas.List[0]).FixedBitTwo;
			_separator = ((CabinetParasData)Form_Main.BindingParas.List[0]).Separator;
			_moduleIdDic = ((CabinetParasData)Form_Main.BindingParas.List[0]).ModuleIdDic;
			// Every step image is first reset to Unvalable, so after the loop below only
			// configured steps show Wait.
			TotallyAdjustPicLblColor(MarkImagStateType.Unvalable);

			 ((CabinetParasData)Form_Main.BindingParas.List[0]).AutoCorrectCmdList.Clear();
			for (int i = 0; i < _autoCorrectStepsList.Count; i++)
			{
				AdjustPicBoxLblImgColor(_autoCorrectStepsList[i], MarkImagStateType.Wait);
				((CabinetParasData)Form_Main.BindingParas.List[0]).AutoCorrectCmdList.Add(_autoCorrectStepsList[i],
					_autoCorrectStepsList[i]);
			}
			((CabinetParasData)Form_Main.BindingParas.List[0]).PreWarmTime = _selfDefineFrom.PreWarmTime;
			((CabinetParasData)Form_Main.BindingParas.List[0]).IsSteadyUpload = _selfDefineFrom.IsSteadyUpload;
			SetGunMeasLum();
			EnableCoefRelatedBtnFromAutoList();
		}

		/// <summary>
		/// _manualWaitEvent is cleared only after AutoCorrectThreadStop, because stopping still
		/// signals it to wake the worker.
		/// </summary>
		public void DisposeSomeObject()
		{
			_imageDelegate = null;
			_selfDefineFrom.Dispose();
			_lockObject = null;
			AutoCorrectThreadStop();
			_manualWaitEvent = null;
			_curCoefCabObject.Dispose();
			if (_timer != null)
			{
				_timer.Dispose();
			}
		}

		/// <summary>
		/// Disables _timerOut when it exists and has no effect when it was never created.
		/// </summary>
		public void StopTimerOver()
		{
			if (_timerOut != null)
			{
				_timerOut.Enabled = false;
			}
		}

		/// <summary>
		/// The exit flag is cleared before Start, so the new loop's first check sees false. Returns
		/// false, after logging, if creating or starting the thread throws.
		/// </summary>
		private bool AutoCorrectThreadStart()
		{
			bool result;
			try
			{
				_autoCorrectThread = new Thread(OnAutoCorrectThreadFunc);
				_bAutoCorrectThreadExit = false;
				_autoCorrectThread.Start();
				result = true;
			}
			catch (Exception exc)
			{
				ErrMessageWrite.OutputTraceString(AppDomain.CurrentDomain.FriendlyName.ToString() + ">>>>>>:Tab_Correct--AutoCorrectThreadStart" + exc.ToString());
				result = false;
			}
			return result;
		}

		/// <summary>
		/// Sets the exit flag before signalling, so a worker blocked in WaitOne wakes, rechecks the
		/// flag and leaves instead of waiting out _cmdWaitTime. If it does not finish within
		/// JOIN_TIME it is aborted. The field is cleared in every non-throwing path, including when
		/// the thread was null or never started.
		/// </summary>
		public bool AutoCorrectThreadStop()
		{
			bool result;
			try
			{
				if (_autoCorrectThread != null && _autoCorrectThread.ThreadState != ThreadState.Unstarted)
				{
					_bAutoCorrectThreadExit = true;
					_manualWaitEvent.Set();
					if (!_autoCorrectThread.Join(JOIN_TIME))
					{
						_autoCorrectThread.Abort();
					}
				}
				_autoCorrectThread = null;
				result = true;
			}
			catch (Exception exc)
			{
				ErrMessageWrite.OutputTraceString(AppDomain.CurrentDomain.FriendlyName.ToString() + ">>>>>>:Tab_Correct--AutoCorrectThreadStop" + exc.ToString());
				result = false;
			}
			return result;
		}

		/// <summary>
		/// Each pass waits up to _cmdWaitTime; a timeout just loops back to the exit check. After a
		/// successful step, the loop waits for another Set before taking the next step, and this
		/// method itself never issues that Set. An empty queue during a run ends the run as
		/// finished.
		/// </summary>
		private void OnAutoCorrectThreadFunc()
		{
			System.Threading.Thread.CurrentThread.CurrentCulture = new CultureInfo("zh-CN");
			try
			{
				while (!_bAutoCorrectThreadExit)
				{
					if (_manualWaitEvent.WaitOne(_cmdWaitTime, false))
					{
						// Resetting right after the wake lets one signal drive one step. A Set
						// that arrives while the step runs stays pending for the next wait.
						_manualWaitEvent.Reset();
						if (_curExeingAutoCmdList.Count > 0)
						{
							// The lock covers only the dequeue; the step itself runs outside it.
							lock (_lockObject)
							{
								_curCorrectCmd = _curExeingAutoCmdList[0];
								_curExeingAutoCmdList.RemoveAt(0);
							}
							ErrMessageWrite.OutputTraceString(AppDomain.CurrentDomain.FriendlyName + ">>>>>当前执行步骤：" + _curCorrectCmd);
							bool stepSucceeded = ExecuteCorrectCmd(_curCorrectCmd);
							// Only steps that JudgeIfStopFullAutoCorrect reports as fatal end the
							// whole run. A failed SaveToFlash or CorrectCheck gets a status message
							// and a new Set, and the loop keeps going with the remaining queue.
							if (!stepSucceeded && JudgeIfStopFullAutoCorrect(_curCorrectCmd))
							{
                                // This flag is set only on the fatal path, before the run is
                                // stopped.
                                _bSetDisplayFailed = true;
								string message = "本次全自动校正遇到异常，已被强行终止！";
								if (_infoTable != null && _infoTable.Contains("str_FullAutoExceptionStopped".ToLower()))
								{
									message = (string)_infoTable["str_FullAutoExceptionStopped".ToLower()];
								}
								StopFullAutoCorrect(message);
							}
							if (stepSucceeded)
							{
								continue;
							}
						}
						else if (_bFullAutoCorrecting && _curExeingAutoCmdList.Count == 0)
						{
							// An empty queue while _bFullAutoCorrecting is set means every step
							// succeeded. The message comes from _infoTable when it has the key.
							// The dialog is skipped in barcode-gun mode.
							string message = "本次全自动校正完成！";
							if (_infoTable != null && _infoTable.Contains("str_FullAutoFinished".ToLower()))
							{
								message = (string)_infoTable["str_FullAutoFinished".ToLower()];
							}
							StopFullAutoCorrect(message);
							if (!_isBarcodeGun)
							{
								CustomMessageBox.ShowTopMostCustomMessageBox(ParentForm, message, str_TitleInfo, MessageBoxButtons.OK);
							}
						}
					}
				}
			}
			catch (Exception exc)
			{
				// Any exception ends the worker loop and is only logged, so the thread finishes
				// and must be started again.
				ErrMessageWrite.OutputTraceString(AppDomain.CurrentDomain.FriendlyName.ToString() + ">>>>>>:Tab_Correct--OnAutoCorrectThreadFunc()" + exc.ToString());
			}
		}

		/// <summary>
		/// Gives a per-step wait in milliseconds. Integer math runs left to right: for a 64 by 64
		/// cabinet, UpLoadCoefs gives 500*64*64/256 = 8000 and SaveToDataBase gives 16000. Steps
		/// without a case get 500.
		/// </summary>
		private void GetRightTimeOut(CorrectStepsType Cmd, out int WaitTime)
		{
			switch (Cmd)
			{
			case CorrectStepsType.AnalyseRLed:
				WaitTime = 3000;
				break;
			case CorrectStepsType.AnalyseGLed:
				WaitTime = 3000;
				break;
			case CorrectStepsType.AnalyseBLed:
				WaitTime = 3000;
				break;
			case CorrectStepsType.UpLoadCoefs:
				WaitTime = 500 * _curCoefCabObject.PixCols * _curCoefCabObject.PixRows / 256;
				break;
			case CorrectStepsType.SaveToFlash:
				WaitTime = 500;
				break;
			case CorrectStepsType.SaveToDataBase:
				WaitTime = 1000 * _curCoefCabObject.PixCols * _curCoefCabObject.PixRows / 256;
				break;
			case CorrectStepsType.CorrectCheck:
				WaitTime = 500;
				break;
			default:
				WaitTime = 500;
				break;
			}
		}

		/// <summary>
		/// Called only after a step has failed. Returns true for steps whose failure must end the
		/// run. SaveToFlash and CorrectCheck return false and Set the event so the queue moves on.
		/// SaveToDataBase returns true and also Sets it. Unlisted steps return false with no
		/// message and no Set.
		/// </summary>
		private bool JudgeIfStopFullAutoCorrect(CorrectStepsType Cmd)
		{
			bool result = false;
			switch (Cmd)
			{
			case CorrectStepsType.PreWarm:
			{
				AdjustPicBoxLblImgColor(CorrectStepsType.PreWarm, MarkImagStateType.Failed);
				string message = "预热命令执行失败！";
				if (_infoTable != null && _infoTable.Contains("str_PreWarmCmdFailed".ToLower()))
				{
					message = (string)_infoTable["str_PreWarmCmdFailed".ToLower()];
				}
				toolStripStatusLabel_info.Text = message;
				result = true;
				break;
			}
			case CorrectStepsType.LightGunMeasLum:
			{
				AdjustPicBoxLblImgColor(CorrectStepsType.LightGunMeasLum, MarkImagStateType.Failed);
				string message = "色度计测量亮度命令启动失败！";
				if (_infoTable != null && _infoTable.Contains("str_LightGunCmdFailed".ToLower()))
				{
					message = (string)_infoTable["str_LightGunCmdFailed".ToLower()];
				}
				toolStripStatusLabel_info.Text = message;
				result = true;
				break;
			}
			case CorrectStepsType.AnalyseRLed:
			{
				AdjustPicBoxLblImgColor(CorrectStepsType.AnalyseRLed, MarkImagStateType.Failed);
				string message = "分析红色Led命令启动失败！";
				if (_infoTable != null && _infoTable.Contains("str_AnalyzRLedCmdFailed".ToLower()))
				{
					message = (string)_infoTable["str_AnalyzRLedCmdFailed".ToLower()];
				}
				toolStripStatusLabel_info.Text = message;
				result = true;
				break;
			}
			case CorrectStepsType.AnalyseGLed:
			{
				AdjustPicBoxLblImgColor(CorrectStepsType.AnalyseGLed, MarkImagStateType.Failed);
				string message = "分析绿色Led命令启动失败！";
				if (_infoTable != null && _infoTable.Contains("str_AnalyzGLedCmdFailed".ToLower()))
				{
					message = (string)_infoTable["str_AnalyzGLedCmdFailed".ToLower()];
				}
				toolStripStatusLabel_info.Text = message;
				result = true;
				break;
			}
			case CorrectStepsType.AnalyseBLed:
			{
				AdjustPicBoxLblImgColor(CorrectStepsType.AnalyseBLed, MarkImagStateType.Failed);
				string message = "分析蓝色Led命令启动失败！";
				if (_infoTable != null && _infoTable.Contains("str_AnalyzBLedCmdFailed".ToLower()))
				{
					message = (string)_infoTable["str_AnalyzBLedCmdFailed".ToLower()];
				}
				toolStripStatusLabel_info.Text = message;
				result = true;
				break;
			}
			case CorrectStepsType.UpLoadCoefs:
			{
				AdjustPicBoxLblImgColor(CorrectStepsType.UpLoadCoefs, MarkImagStateType.Failed);
				string message = "上传校正系数命令启动失败！";
				if (_infoTable != null && _infoTable.Contains("str_WriteCoefsCmdFailed".ToLower()))
				{
					message = (string)_infoTable["str_WriteCoefsCmdFailed".ToLower()];
				}
				toolStripStatusLabel_info.Text = message;
				result = true;
				break;
			}
			case CorrectStepsType.SaveToFlash:
			{
				// A failed flash save removes a pending CorrectCheck from the queue and greys its
				// image. SaveToFlash itself is not marked Failed here.
				if (_curExeingAutoCmdList.Contains(CorrectStepsType.CorrectCheck))
				{
					_curExeingAutoCmdList.Remove(CorrectStepsType.CorrectCheck);
					AdjustPicBoxLblImgColor(CorrectStepsType.CorrectCheck, MarkImagStateType.Unvalable);
				}
				string message = "保存校正系数至硬件失败！";
				if (_infoTable != null && _infoTable.Contains("str_SaveToFlashFailed".ToLower()))
				{
					message = (string)_infoTable["str_SaveToFlashFailed".ToLower()];
				}
				toolStripStatusLabel_info.Text = message;
				result = false;
				_manualWaitEvent.Set();
				break;
			}
			case CorrectStepsType.SaveToDataBase:
			{
				AdjustPicBoxLblImgColor(CorrectStepsType.SaveToDataBase, MarkImagStateType.Failed);
				string message = "校正系数写入数据库失败：";
				if (_infoTable != null && _infoTable.Contains("str_DBWriteCoefsFailed".ToLower()))
				{
					message = (string)_infoTable["str_DBWriteCoefsFailed".ToLower()];
				}
				toolStripStatusLabel_info.Text = message;
				result = true;
				_manualWaitEvent.Set();
				break;
			}
			case CorrectStepsType.CorrectCheck:
			{
				AdjustPicBoxLblImgColor(CorrectStepsType.CorrectCheck, MarkImagStateType.Failed);
				string message = "核对校正系数失败！";
				if (_infoTable != null && _infoTable.Contains("str_CorrectCheckFailed".ToLower()))
				{
					message = (string)_infoTable["str_CorrectCheckFailed".ToLower()];
				}
				toolStripStatusLabel_info.Text = message;
				// LastID is cleared directly, so label_currentCabID keeps its old text.
				LastID = "";
				result = false;
				_manualWaitEvent.Set();
				break;
			}
			default:
				result = false;
				break;
			}
			return result;
		}

		/// <summary>
		/// Must run on the UI thread and re-invokes itself when it does not. On OK it copies the R,
		/// G and B Lv, Cx and Cy values into MeasLvList and passes them to CorrectManager in
		/// KnownLED mode. On cancel it records LightGunNotMeasOver. _isAutoMeasusreOver is set in
		/// both cases.
		/// </summary>
		private void ShowManualInputMeasLvCxCy()
		{
			if (base.InvokeRequired)
			{
				Invoke(new ManualInputMeasLvCxCy(ShowManualInputMeasLvCxCy), null);
				return;
			}
			Form_InputMeasuredLvxy frm_inputMeasuredLvxy = new Form_InputMeasuredLvxy();
			frm_inputMeasuredLvxy.ManualLedCIEValues = _manualLedCIEValues;
			// Centres the dialog on the parent. For example, a parent at X 100 and 1000 wide with
			// a 400-wide dialog gives X = 100 + 300 = 400.
			frm_inputMeasuredLvxy.DesktopLocation = new Point(ParentForm.DesktopLocation.X + (ParentForm.Width - frm_inputMeasuredLvxy.Width) / 2, ParentForm.DesktopLocation.Y + (ParentForm.Height - frm_inputMeasuredLvxy.Height) / 2);
			frm_inputMeasuredLvxy.Activate();
			_manualInputMeasValueDiaRes = frm_inputMeasuredLvxy.ShowDialog();
			if (_manualInputMeasValueDiaRes == DialogResult.OK)
			{
				_manualLedCIEValues = frm_inputMeasuredLvxy.ManualLedCIEValues;
				CIE_XYZ value2 = default(CIE_XYZ);
				value2.Cx = frm_inputMeasuredLvxy.ManualLedCIEValues[LEDColorType.R].LedCx;
				value2.Cy = frm_inputMeasuredLvxy.ManualLedCIEValues[LEDColorType.R].LedCy;
				value2.Lum = frm_inputMeasuredLvxy.ManualLedCIEValues[LEDColorType.R].LedLum;
				_curCoefCabObject.MeasLvList[LEDColorType.R] = value2;
				value2.Cx = frm_inputMeasuredLvxy.ManualLedCIEValues[LEDColorType.G].LedCx;
				value2.Cy = frm_inputMeasuredLvxy.ManualLedCIEValues[LEDColorType.G].LedCy;
				value2.Lum = frm_inputMeasuredLvxy.ManualLedCIEValues[LEDColorType.G].LedLum;
				_curCoefCabObject.MeasLvList[LEDColorType.G] = value2;
				value2.Cx = frm_inputMeasuredLvxy.ManualLedCIEValues[LEDColorType.B].LedCx;
				value2.Cy = frm_inputMeasuredLvxy.ManualLedCIEValues[LEDColorType.B].LedCy;
				value2.Lum = frm_inputMeasuredLvxy.ManualLedCIEValues[LEDColorType.B].LedLum;
				_curCoefCabObject.MeasLvList[LEDColorType.B] = value2;
				CIEValue[] array = new CIEValue[3];
				// Casting i selects the colours whose enum values are 0, 1 and 2, and the array
				// slots reach SetLedCIE in that order.
				for (int i = 0; i < 3; i++)
				{
					CIE_XYZ cIE_XYZ = _curCoefCabObject.MeasLvList[(LEDColorType)i];
					array[i].x = cIE_XYZ.Cx;
					array[i].y = cIE_XYZ.Cy;
					// z follows from x + y + z = 1. XYZ is X+Y+Z, since Y equals Lum and y =
					// Y/(X+Y+Z). For example, Cx 0.7, Cy 0.3 and Lum 30 give z 0 and XYZ 100. A Cy
					// of 0 yields infinity or NaN.
					array[i].z = 1.0 - cIE_XYZ.Cx - cIE_XYZ.Cy;
					array[i].XYZ = cIE_XYZ.Lum / cIE_XYZ.Cy;
				}
				Form_Main.CorrectManager.SetLedCIE(array[0], array[1], array[2], GunMeasureMode.KnownLED);
				_lightGunErrType = LightGunErrType.NoErr;
			}
			else
			{
				_lightGunErrType = LightGunErrType.LightGunNotMeasOver;
			}
			_isAutoMeasusreOver = true;
		}
	}
}
