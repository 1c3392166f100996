/*
 * A Windows Forms user control that shows a summary of one cabinet database report as a column of
 * labels. UpdateInfo keeps the report and file path in fields and fills each label from the
 * report's completeness kind, start and end times, software versions, cabinet totals and
 * per-resolution list. It then moves the path label down so it sits under however many resolution
 * lines were written. UpdateLanguage swaps the label prefixes from a lookup table and calls
 * UpdateInfo again with the stored report and path, which rebuilds every label in the new wording.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Nova.Database;

namespace Nova.CabinetDatabaseManager
{
	public class UC_BaseInfo : UserControl
	{
	    private IContainer components;
	    private GroupBox groupBox_Database;
	    private Label label_Version;
	    private Label label_Path;
	    private Label label1_ResolutionNum;
	    private Label label_StartTime;
	    /// <summary>
	    /// Fixed caption for the resolution section; its text is set only in InitializeComponent
	    /// and UpdateInfo never changes it.
	    /// </summary>
	    private Label label_;
	    private Label label_TotalNum;
	    private Label label_IsFull;
	    private Label label_EndTime;
	    /// <summary>
	    /// Prefixes and fixed texts used when building label contents; UpdateLanguage may replace
	    /// any of them, so read them at build time rather than caching the built strings.
	    /// </summary>
	    private string str_FullDB = "1. 箱体数据库完整";
		private string str_CoefDB = "1. 箱体数据库仅包含校正系数";
		private string str_MergeDB = "1. 箱体数据库包含完整的原始测量数据和校正系数";
		private string str_StartTime = "2. 开始校正时间：";
		private string str_EndTime = "3. 结束校正时间：";
		private string str_SoftVersion = "4. 校正软件版本：";
		private string str_None = "无；";
		private string str_TotalCabNum = "5. 箱体总个数：";
		private string str_SuccedCabNum = "，校正成功个数：";
		private string str_DBFilePath = "7. 存放路径： ";
		/// <summary>
		/// Arguments of the last UpdateInfo call, kept so UpdateLanguage can redraw; before any
		/// UpdateInfo call they hold their field defaults.
		/// </summary>
		private ReportInfo report1 = default(ReportInfo);
		private string path = "";

        public UC_BaseInfo()
        {
            InitializeComponent();
        }

		public void UpdateInfo(ReportInfo report, string filePath)
		{
			report1 = report;
			path = filePath;
			// Full and Complete show the same text; a value outside these four cases leaves
			// label_IsFull showing whatever it showed before.
			switch (report.isFull)
			{
			case IsFull.Full:
				label_IsFull.Text = str_FullDB;
				break;
			case IsFull.Coef:
				label_IsFull.Text = str_CoefDB;
				break;
			case IsFull.Merge:
				label_IsFull.Text = str_MergeDB;
				break;
			case IsFull.Complete:
				label_IsFull.Text = str_FullDB;
				break;
			}
			label_StartTime.Text = str_StartTime + report.StartTime;
			label_EndTime.Text = str_EndTime + report.EndTime;
			// At most three versions are shown: with four or more entries the first three are
			// joined and "..." is appended, e.g. [V1,V2,V3,V4] gives "V1,V2,V3..."; with exactly
			// three all are joined with no ellipsis. An empty or null list throws and the catch
			// shows str_None.
			string text;
			try
			{
				text = report.SoftwareVersion[0].Trim();
				if (report.SoftwareVersion.Count > 3)
				{
					for (int i = 1; i < 3; i++)
					{
						text = text.Trim() + "," + report.SoftwareVersion[i].Trim();
					}
					text = text.Trim() + "...";
				}
				else
				{
					for (int i = 1; i < report.SoftwareVersion.Count; i++)
					{
						text = text.Trim() + "," + report.SoftwareVersion[i].Trim();
					}
				}
				label_Version.Text = str_SoftVersion + text.Trim();
			}
			catch
			{
				label_Version.Text = str_SoftVersion + str_None;
			}
			// Totals are summed over every resolution entry; if reading the list throws, both
			// counts fall back to zero instead of keeping a partial sum.
			int totalCount = 0;
			int succeededCount = 0;
			try
			{
				for (int i = 0; i < report.Resolution.Count; i++)
				{
					totalCount += report.Resolution[i].TotalNum;
					succeededCount += report.Resolution[i].SucceedNum;
				}
			}
			catch
			{
				totalCount = succeededCount = 0;
			}
			label_TotalNum.Text = str_TotalCabNum + totalCount + str_SuccedCabNum + succeededCount;
			System.Collections.Generic.List<ResolutionInfo> list;
			string resolutionText;
			// The first entry is read before any branch, so an empty list throws here and the
			// catch below shows str_None with the path label at Y 230.
			try
			{
				list = report.Resolution;
				resolutionText = "（1）" + list[0].Col + "*" + list[0].Row + "：" + list[0].TotalNum;
				// The path label's Y grows by 34 for each text line the resolution label takes: 1
				// line gives 230, 2 give 264, 3 give 298, 4 give 332.
				if (list.Count == 1)
				{
					Point location = default(Point);
					location.X = 48;
					location.Y = 230;
					label_Path.Location = location;
				}
				else if (list.Count > 8)
				{
					Point location2 = default(Point);
					location2.X = 48;
					location2.Y = 332;
					label_Path.Location = location2;
					resolutionText = "";
					for (int k = 0; k < 2; k++)
					{
						int groupNumber = k + 1;
						resolutionText = resolutionText + "(" + groupNumber + ")" + list[k].Col + "*" + list[k].Row + "：" + list[k].TotalNum;
					}
					resolutionText += "\n\n";
					for (int k = 2; k < 4; k++)
					{
						int groupNumber = k + 1;
						resolutionText = resolutionText + "(" + groupNumber + ")" + list[k].Col + "*" + list[k].Row + "：" + list[k].TotalNum;
					}
					resolutionText += "\n\n";
					for (int k = 4; k < 6; k++)
					{
						int groupNumber = k + 1;
						resolutionText = resolutionText + "(" + groupNumber + ")" + list[k].Col + "*" + list[k].Row + "：" + list[k].TotalNum;
					}
					resolutionText += "\n\n";
					for (int k = 6; k < 8; k++)
					{
						int groupNumber = k + 1;
						resolutionText = resolutionText + "(" + groupNumber + ")" + list[k].Col + "*" + list[k].Row + "：" + list[k].TotalNum;
					}
					resolutionText += "...";
				}
				else if (list.Count <= 8 && list.Count > 4)
				{
					Point location3 = default(Point);
					location3.X = 48;
					resolutionText = "";
					switch (list.Count - 4)
					{
					case 1:
						for (int k = 0; k < 2; k++)
						{
							int groupNumber = k + 1;
							resolutionText = resolutionText + "(" + groupNumber + ")" + list[k].Col + "*" + list[k].Row + "：" + list[k].TotalNum;
						}
						resolutionText += "\n\n";
						for (int k = 2; k < 4; k++)
						{
							int groupNumber = k + 1;
							resolutionText = resolutionText + "(" + groupNumber + ")" + list[k].Col + "*" + list[k].Row + "：" + list[k].TotalNum;
						}
						resolutionText += "\n\n";
						for (int k = 4; k < 5; k++)
						{
							int groupNumber = k + 1;
							resolutionText = resolutionText + "(" + groupNumber + ")" + list[k].Col + "*" + list[k].Row + "：" + list[k].TotalNum;
						}
						location3.Y = 298;
						break;
					case 2:
						for (int k = 0; k < 2; k++)
						{
							int groupNumber = k + 1;
							resolutionText = resolutionText + "(" + groupNumber + ")" + list[k].Col + "*" + list[k].Row + "：" + list[k].TotalNum;
						}
						resolutionText += "\n\n";
						for (int k = 2; k < 4; k++)
						{
							int groupNumber = k + 1;
							resolutionText = resolutionText + "(" + groupNumber + ")" + list[k].Col + "*" + list[k].Row + "：" + list[k].TotalNum;
						}
						resolutionText += "\n\n";
						for (int k = 4; k < 6; k++)
						{
							int groupNumber = k + 1;
							resolutionText = resolutionText + "(" + groupNumber + ")" + list[k].Col + "*" + list[k].Row + "：" + list[k].TotalNum;
						}
						location3.Y = 298;
						break;
					case 3:
						for (int k = 0; k < 2; k++)
						{
							int groupNumber = k + 1;
							resolutionText = resolutionText + "(" + groupNumber + ")" + list[k].Col + "*" + list[k].Row + "：" + list[k].TotalNum;
						}
						resolutionText += "\n\n";
						for (int k = 2; k < 4; k++)
						{
							int groupNumber = k + 1;
							resolutionText = resolutionText + "(" + groupNumber + ")" + list[k].Col + "*" + list[k].Row + "：" + list[k].TotalNum;
						}
						resolutionText += "\n\n";
						for (int k = 4; k < 6; k++)
						{
							int groupNumber = k + 1;
							resolutionText = resolutionText + "(" + groupNumber + ")" + list[k].Col + "*" + list[k].Row + "：" + list[k].TotalNum;
						}
						resolutionText += "\n\n";
						for (int k = 6; k < 7; k++)
						{
							int groupNumber = k + 1;
							resolutionText = resolutionText + "(" + groupNumber + ")" + list[k].Col + "*" + list[k].Row + "：" + list[k].TotalNum;
						}
						location3.Y = 332;
						break;
					case 4:
						for (int k = 0; k < 2; k++)
						{
							int groupNumber = k + 1;
							resolutionText = resolutionText + "(" + groupNumber + ")" + list[k].Col + "*" + list[k].Row + "：" + list[k].TotalNum;
						}
						resolutionText += "\n\n";
						for (int k = 2; k < 4; k++)
						{
							int groupNumber = k + 1;
							resolutionText = resolutionText + "(" + groupNumber + ")" + list[k].Col + "*" + list[k].Row + "：" + list[k].TotalNum;
						}
						resolutionText += "\n\n";
						for (int k = 4; k < 6; k++)
						{
							int groupNumber = k + 1;
							resolutionText = resolutionText + "(" + groupNumber + ")" + list[k].Col + "*" + list[k].Row + "：" + list[k].TotalNum;
						}
						resolutionText += "\n\n";
						for (int k = 6; k < 8; k++)
						{
							int groupNumber = k + 1;
							resolutionText = resolutionText + "(" + groupNumber + ")" + list[k].Col + "*" + list[k].Row + "：" + list[k].TotalNum;
						}
						location3.Y = 332;
						break;
					}
					label_Path.Location = location3;
				}
				else
				{
					// Two to four entries: each one after the first goes on its own line, numbered
					// from (2), so the line count equals list.Count and picks the Y below.
					for (int k = 1; k < list.Count; k++)
					{
						resolutionText = resolutionText + "\n\n" + "（" + (k + 1) + "）" + list[k].Col + "*" + list[k].Row + "：" + list[k].TotalNum;
					}
					Point location4 = default(Point);
					location4.X = 48;
					switch (list.Count)
					{
					case 1:
						location4.Y = 230;
						break;
					case 2:
						location4.Y = 264;
						break;
					case 3:
						location4.Y = 298;
						break;
					case 4:
						location4.Y = 332;
						break;
					}
					label_Path.Location = location4;
				}
				label1_ResolutionNum.Text = resolutionText;
			}
			catch
			{
				// Any failure while building the resolution text resets the layout to the
				// single-line position, so the path label never keeps a stale location.
				Point location5 = default(Point);
				location5.X = 48;
				location5.Y = 230;
				label_Path.Location = location5;
				label1_ResolutionNum.Text = str_None;
			}
			// Set outside both try blocks, so the path is shown whatever happened to the report
			// fields above.
			label_Path.Text = str_DBFilePath + filePath;
		}

		/// <summary>
		/// Each key is the field name in lower case, e.g. "str_fulldb"; a missing key keeps the
		/// current text. Values are converted with ToString, so a null value for a present key
		/// throws. The final UpdateInfo call re-renders with the stored report and path.
		/// </summary>
		public void UpdateLanguage(Hashtable tempTable)
		{
			if (tempTable.ContainsKey("str_FullDB".ToLower()))
			{
				str_FullDB = tempTable["str_FullDB".ToLower()].ToString();
			}
			if (tempTable.ContainsKey("str_CoefDB".ToLower()))
			{
				str_CoefDB = tempTable["str_CoefDB".ToLower()].ToString();
			}
			if (tempTable.ContainsKey("str_MergeDB".ToLower()))
			{
				str_MergeDB = tempTable["str_MergeDB".ToLower()].ToString();
			}
			if (tempTable.ContainsKey("str_StartTime".ToLower()))
			{
				str_StartTime = tempTable["str_StartTime".ToLower()].ToString();
			}
			if (tempTable.ContainsKey("str_EndTime".ToLower()))
			{
				str_EndTime = tempTable["str_EndTime".ToLower()].ToString();
			}
			if (tempTable.ContainsKey("str_SoftVersion".ToLower()))
			{
				str_SoftVersion = tempTable["str_SoftVersion".ToLower()].ToString();
			}
			if (tempTable.ContainsKey("str_None".ToLower()))
			{
				str_None = tempTable["str_None".ToLower()].ToString();
			}
			if (tempTable.ContainsKey("str_TotalCabNum".ToLower()))
			{
				str_TotalCabNum = tempTable["str_TotalCabNum".ToLower()].ToString();
			}
			if (tempTable.ContainsKey("str_SuccedCabNum".ToLower()))
			{
				str_SuccedCabNum = tempTable["str_SuccedCabNum".ToLower()].ToString();
			}
			if (tempTable.ContainsKey("str_DBFilePath".ToLower()))
			{
				str_DBFilePath = tempTable["str_DBFilePath".ToLower()].ToString();
			}
			UpdateInfo(report1, path);
		}

	    /// <summary>
	    /// Disposes the designer component container when called from Dispose(), then lets the base
	    /// class release the child controls.
	    /// </summary>
	    protected override void Dispose(bool disposing)
	    {
	        if (disposing && (components != null))
	        {
	            components.Dispose();
	        }
	        base.Dispose(disposing);
	    }
        #region 设计师生成代码

	    /// <summary>
	    /// Designer layout with AutoScaleMode None, so the fixed pixel positions set in UpdateInfo
	    /// line up with these. label_Path starts at Y 230, the single-resolution position.
	    /// UpdateInfo overwrites every label's text except label_ and the group box caption.
	    /// </summary>
	    private void InitializeComponent()
	    {
	        this.groupBox_Database = new System.Windows.Forms.GroupBox();
	        this.label_EndTime = new System.Windows.Forms.Label();
	        this.label_Version = new System.Windows.Forms.Label();
	        this.label_Path = new System.Windows.Forms.Label();
	        this.label1_ResolutionNum = new System.Windows.Forms.Label();
	        this.label_StartTime = new System.Windows.Forms.Label();
	        this.label_ = new System.Windows.Forms.Label();
	        this.label_TotalNum = new System.Windows.Forms.Label();
	        this.label_IsFull = new System.Windows.Forms.Label();
	        this.groupBox_Database.SuspendLayout();
	        this.SuspendLayout();
	        // 
	        // groupBox_Database
	        // 
	        this.groupBox_Database.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
	                        | System.Windows.Forms.AnchorStyles.Right)));
	        this.groupBox_Database.Controls.Add(this.label_EndTime);
	        this.groupBox_Database.Controls.Add(this.label_Version);
	        this.groupBox_Database.Controls.Add(this.label_Path);
	        this.groupBox_Database.Controls.Add(this.label1_ResolutionNum);
	        this.groupBox_Database.Controls.Add(this.label_StartTime);
	        this.groupBox_Database.Controls.Add(this.label_);
	        this.groupBox_Database.Controls.Add(this.label_TotalNum);
	        this.groupBox_Database.Controls.Add(this.label_IsFull);
	        this.groupBox_Database.Location = new System.Drawing.Point(2, 6);
	        this.groupBox_Database.Name = "groupBox_Database";
	        this.groupBox_Database.Size = new System.Drawing.Size(624, 346);
	        this.groupBox_Database.TabIndex = 2;
	        this.groupBox_Database.TabStop = false;
	        this.groupBox_Database.Text = "已选数据库";
	        // 
	        // label_EndTime
	        // 
	        this.label_EndTime.AutoSize = true;
	        this.label_EndTime.Location = new System.Drawing.Point(48, 96);
	        this.label_EndTime.Name = "label_EndTime";
	        this.label_EndTime.Size = new System.Drawing.Size(161, 12);
	        this.label_EndTime.TabIndex = 18;
	        this.label_EndTime.Text = "3. 校正软件版本：V1.30T1；";
	        // 
	        // label_Version
	        // 
	        this.label_Version.AutoEllipsis = true;
	        this.label_Version.Location = new System.Drawing.Point(48, 128);
	        this.label_Version.Name = "label_Version";
	        this.label_Version.Size = new System.Drawing.Size(550, 20);
	        this.label_Version.TabIndex = 18;
	        this.label_Version.Text = "4. 校正软件版本：V1.30T1；";
	        // 
	        // label_Path
	        // 
	        this.label_Path.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
	                        | System.Windows.Forms.AnchorStyles.Right)));
	        this.label_Path.Location = new System.Drawing.Point(48, 230);
	        this.label_Path.Name = "label_Path";
	        this.label_Path.Size = new System.Drawing.Size(570, 45);
	        this.label_Path.TabIndex = 17;
	        this.label_Path.Text = "6. 存放路径：C:\\Users\\Administrator\\Desktop\\全屏修正dll提取\\";
	        // 
	        // label1_ResolutionNum
	        // 
	        this.label1_ResolutionNum.AutoSize = true;
	        this.label1_ResolutionNum.Location = new System.Drawing.Point(174, 196);
	        this.label1_ResolutionNum.Name = "label1_ResolutionNum";
	        this.label1_ResolutionNum.Size = new System.Drawing.Size(131, 12);
	        this.label1_ResolutionNum.TabIndex = 16;
	        this.label1_ResolutionNum.Text = "（1）96*96，共100个；";
	        // 
	        // label_StartTime
	        // 
	        this.label_StartTime.AutoSize = true;
	        this.label_StartTime.Location = new System.Drawing.Point(48, 67);
	        this.label_StartTime.Name = "label_StartTime";
	        this.label_StartTime.Size = new System.Drawing.Size(155, 12);
	        this.label_StartTime.TabIndex = 15;
	        this.label_StartTime.Text = "2. 校正时间：2014-03-26；";
	        // 
	        // label_
	        // 
	        this.label_.AutoEllipsis = true;
	        this.label_.Location = new System.Drawing.Point(48, 196);
	        this.label_.Name = "label_";
	        this.label_.Size = new System.Drawing.Size(128, 20);
	        this.label_.TabIndex = 14;
	        this.label_.Text = "6. 箱体分辨率：";
	        // 
	        // label_TotalNum
	        // 
	        this.label_TotalNum.AutoSize = true;
	        this.label_TotalNum.Location = new System.Drawing.Point(48, 162);
	        this.label_TotalNum.Name = "label_TotalNum";
	        this.label_TotalNum.Size = new System.Drawing.Size(239, 12);
	        this.label_TotalNum.TabIndex = 13;
	        this.label_TotalNum.Text = "4. 箱体总个数：500，校正成功个数：500；";
	        // 
	        // label_IsFull
	        // 
	        this.label_IsFull.AutoSize = true;
	        this.label_IsFull.Location = new System.Drawing.Point(48, 36);
	        this.label_IsFull.Name = "label_IsFull";
	        this.label_IsFull.Size = new System.Drawing.Size(119, 12);
	        this.label_IsFull.TabIndex = 12;
	        this.label_IsFull.Text = "1. 箱体数据库完整；";
	        // 
	        // UC_BaseInfo
	        // 
	        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
	        this.Controls.Add(this.groupBox_Database);
	        this.Name = "UC_BaseInfo";
	        this.Size = new System.Drawing.Size(632, 361);
	        this.groupBox_Database.ResumeLayout(false);
	        this.groupBox_Database.PerformLayout();
	        this.ResumeLayout(false);
	    }

	    #endregion
    }
}
