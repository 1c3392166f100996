using System;
using System.Collections;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using Nova.Resource.Language;

namespace Nova.Windows.Forms
{
    /// <summary>
    /// The programs' message box: shows a text under a caption with an icon and the buttons asked
    /// for, and returns the button pressed. The button texts come from the "CustomMessageBox"
    /// section of the language file named by LangFileName (keys ok, cancel, yes, no, abort, retry,
    /// ignore), the font from WindowFont.
    /// </summary>
    public class CustomMessageBox : Form
    {
        /// <summary>The language file the button texts are read from.</summary>
        public static string LangFileName = "";

        /// <summary>The font of the box's text and buttons; null keeps the default.</summary>
        public static Font WindowFont = null;

        private const int TextWidthMax = 420;

        private CustomMessageBox(string text, string caption, MessageBoxButtons buttons, MessageBoxIconType icon, bool topMost)
        {
            Text = caption ?? "";
            TopMost = topMost;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            if (WindowFont != null)
            {
                Font = WindowFont;
            }

            PictureBox picture = new PictureBox
            {
                Image = IconOf(icon).ToBitmap(),
                Location = new Point(16, 16),
                Size = new Size(32, 32),
            };
            Label label = new Label
            {
                Name = "label_Text",
                Text = text ?? "",
                AutoSize = true,
                MaximumSize = new Size(TextWidthMax, 0),
                Location = new Point(60, 16),
            };
            Controls.Add(picture);
            Controls.Add(label);

            Hashtable texts = ButtonTexts();
            FlowLayoutPanel buttonPanel = new FlowLayoutPanel
            {
                FlowDirection = FlowDirection.RightToLeft,
                AutoSize = true,
                WrapContents = false,
            };
            foreach (DialogResult result in ResultsOf(buttons))
            {
                // DialogResult.OK gives the key "ok". Without a translation the button shows the
                // key itself.
                string key = result.ToString().ToLower();
                Button button = new Button
                {
                    Name = "button_" + result,
                    Text = texts.ContainsKey(key) ? (string)texts[key] : key,
                    DialogResult = result,
                    AutoSize = true,
                    MinimumSize = new Size(75, 25),
                };
                // The panel flows right to left: the first button of the set ends up leftmost.
                buttonPanel.Controls.Add(button);
                buttonPanel.Controls.SetChildIndex(button, 0);
                // The first button of the set, OK, Yes, Retry or Abort, becomes the one Enter
                // presses.
                if (AcceptButton == null)
                {
                    AcceptButton = button;
                }
                // For YesNoCancel both No and Cancel match here. Cancel is added later and wins,
                // so Escape returns Cancel. AbortRetryIgnore sets no cancel button, so Escape does
                // not close that box.
                if (result == DialogResult.Cancel || result == DialogResult.No || buttons == MessageBoxButtons.OK)
                {
                    CancelButton = button;
                }
            }
            Controls.Add(buttonPanel);

            Size textSize = label.GetPreferredSize(new Size(TextWidthMax, 0));
            Size buttonsSize = buttonPanel.GetPreferredSize(Size.Empty);
            // With the 16-pixel margins, text 300 wide and 45 high, and buttons 170 wide: top is
            // 16 + 45 + 16 = 77 and width is max(376, 194) = 376. The panel starts at x 194,
            // leaving a 12-pixel right margin.
            int top = 16 + Math.Max(32, textSize.Height) + 16;
            int width = Math.Max(60 + textSize.Width + 16, buttonsSize.Width + 24);
            buttonPanel.Bounds = new Rectangle(width - buttonsSize.Width - 12, top, buttonsSize.Width, buttonsSize.Height);
            ClientSize = new Size(width, top + buttonsSize.Height + 12);
        }

        /// <summary>
        /// Shows the box modally and returns the button pressed, or Cancel when it is closed from
        /// the title bar. The owner may be null, or a control owned by another thread.
        /// </summary>
        public static DialogResult ShowCustomMessageBox(IWin32Window owner, string text, string caption = "",
            MessageBoxButtons buttons = MessageBoxButtons.OK, MessageBoxIconType icon = MessageBoxIconType.Information)
        {
            return Show(owner, text, caption, buttons, icon, false);
        }

        /// <summary>Like ShowCustomMessageBox, the box staying above every other window.</summary>
        public static DialogResult ShowTopMostCustomMessageBox(IWin32Window owner, string text, string caption = "",
            MessageBoxButtons buttons = MessageBoxButtons.OK, MessageBoxIconType icon = MessageBoxIconType.Information)
        {
            return Show(owner, text, caption, buttons, icon, true);
        }

        private static DialogResult Show(IWin32Window owner, string text, string caption, MessageBoxButtons buttons,
            MessageBoxIconType icon, bool topMost)
        {
            // Callers on a worker thread pass their form: the box is shown on the form's thread.
            System.Windows.Forms.Control ownerControl = owner as System.Windows.Forms.Control;
            // IsHandleCreated is checked first because Invoke needs the owner's handle. Invoke
            // blocks the worker thread until the box is closed, and the nested call returns the
            // button pressed.
            if (ownerControl != null && ownerControl.IsHandleCreated && ownerControl.InvokeRequired)
            {
                return (DialogResult)ownerControl.Invoke(new Func<DialogResult>(
                    () => Show(owner, text, caption, buttons, icon, topMost)));
            }
            // A disposed or hidden owner is dropped, so the box is centred on the screen instead
            // of on that form.
            if (ownerControl != null && (ownerControl.IsDisposed || !ownerControl.Visible))
            {
                owner = null;
            }
            // ShowDialog does not dispose the form. The using block releases it once the result is
            // read.
            using (CustomMessageBox box = new CustomMessageBox(text, caption, buttons, icon, topMost))
            {
                if (owner == null)
                {
                    box.StartPosition = FormStartPosition.CenterScreen;
                    return box.ShowDialog();
                }
                return box.ShowDialog(owner);
            }
        }

        /// <summary>
        /// Built again for every box shown, so a changed LangFileName applies to the next box.
        /// Entries from the file replace the built-in texts key by key. Lookups use lowercase keys,
        /// so a file key only takes effect if it is lowercase.
        /// </summary>
        private static Hashtable ButtonTexts()
        {
            Hashtable texts = new Hashtable
            {
                { "ok", "确定" }, { "cancel", "取消" }, { "yes", "是" }, { "no", "否" },
                { "abort", "中止" }, { "retry", "重试" }, { "ignore", "忽略" },
            };
            if (!String.IsNullOrEmpty(LangFileName) && File.Exists(LangFileName))
            {
                Hashtable table;
                MultiLanguageUtils.ReadLanguageResource(LangFileName, "CustomMessageBox", out table);
                foreach (DictionaryEntry entry in table)
                {
                    texts[entry.Key] = entry.Value;
                }
            }
            return texts;
        }

        private static DialogResult[] ResultsOf(MessageBoxButtons buttons)
        {
            switch (buttons)
            {
                case MessageBoxButtons.OKCancel: return new[] { DialogResult.OK, DialogResult.Cancel };
                case MessageBoxButtons.YesNo: return new[] { DialogResult.Yes, DialogResult.No };
                case MessageBoxButtons.YesNoCancel: return new[] { DialogResult.Yes, DialogResult.No, DialogResult.Cancel };
                case MessageBoxButtons.RetryCancel: return new[] { DialogResult.Retry, DialogResult.Cancel };
                case MessageBoxButtons.AbortRetryIgnore: return new[] { DialogResult.Abort, DialogResult.Retry, DialogResult.Ignore };
                // OK and any value not listed above get a single OK button.
                default: return new[] { DialogResult.OK };
            }
        }

        private static Icon IconOf(MessageBoxIconType icon)
        {
            switch (icon)
            {
                case MessageBoxIconType.Question: return SystemIcons.Question;
                case MessageBoxIconType.Warning: return SystemIcons.Warning;
                case MessageBoxIconType.Error: return SystemIcons.Error;
                // Information and any unlisted icon type fall back to the information icon.
                default: return SystemIcons.Information;
            }
        }
    }
}
