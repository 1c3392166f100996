/*
 * Shows a fixed-size dialog that lists file paths under a heading saying they are not cabinet
 * databases and were not loaded, with the heading and title in English, Korean or Chinese. The
 * caller sets Lan or IsEnglish and PromptInfo, then shows the form. The texts and the list are
 * filled only when the Load event runs, so these properties must be set before the form is shown.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace Nova.CabinetDatabaseManager
{
    /// <summary>
    /// Lists the files that a load could not use (Type notCabinetName: not a cabinet database),
    /// in the language that Lan names ("zh-CN", "en" or "ko-KR"; IsEnglish picks English when Lan
    /// is empty).
    /// </summary>
    public class frm_Prompt : Form
    {
        public enum PromptType
        {
            notCabinetName,
        }

        private Label label_Prompt;
        private ListBox listBox_Files;
        private Button button_OK;

        public frm_Prompt()
        {
            label_Prompt = new Label { Name = "label_Prompt", Location = new Point(12, 12), AutoSize = true };
            listBox_Files = new ListBox { Name = "listBox_Files", Location = new Point(12, 36), Size = new Size(460, 160), HorizontalScrollbar = true };
            // Its DialogResult closes the dialog with OK when pressed, and AcceptButton makes
            // Enter do the same.
            button_OK = new Button { Name = "button_OK", Location = new Point(392, 206), Size = new Size(80, 26), Text = "OK", DialogResult = DialogResult.OK };
            Controls.AddRange(new System.Windows.Forms.Control[] { label_Prompt, listBox_Files, button_OK });
            AcceptButton = button_OK;
            BackColor = Color.AliceBlue;
            ClientSize = new Size(484, 244);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "frm_Prompt";
            Load += (sender, e) => ShowPrompt();
        }

        public PromptType Type { get; set; }

        public List<string> PromptInfo { get; set; }

        public string Lan { get; set; }

        public bool IsEnglish { get; set; }

        private void ShowPrompt()
        {
            // Example: Lan "en-US" gives English, "ko-KR" gives Korean, and "zh-CN" or any other
            // text gives Chinese; IsEnglish decides only when Lan is empty.
            string lan = string.IsNullOrEmpty(Lan) ? (IsEnglish ? "en" : "zh-CN") : Lan.ToLower();
            if (lan.StartsWith("en"))
            {
                Text = "Prompt";
                label_Prompt.Text = "These files are not cabinet databases and were not loaded:";
            }
            else if (lan.StartsWith("ko"))
            {
                Text = "알림";
                label_Prompt.Text = "다음 파일은 캐비닛 데이터베이스가 아니어서 불러오지 않았습니다:";
            }
            else
            {
                Text = "提示";
                label_Prompt.Text = "以下文件不是箱体数据库，未加载：";
            }
            // Cleared first so the list holds exactly the paths in PromptInfo, one item each, in
            // its order.
            listBox_Files.Items.Clear();
            // A null PromptInfo leaves the list empty but still shows the heading.
            if (PromptInfo != null)
            {
                foreach (string file in PromptInfo)
                {
                    listBox_Files.Items.Add(file);
                }
            }
        }
    }
}
