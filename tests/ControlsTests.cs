using System;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using BriraRia.Cabinet;
using Nova.Control;
using Nova.Control.ColorGamut;
using Nova.Control.Correct.AdjustmentTarget;
using Xunit;

namespace Tests
{
    /// <summary>
    /// The custom controls, each in a first-commit dialog or screen that holds it, driven as the
    /// operator drives them, and read back through that window's own code.
    /// </summary>
    public class ControlsTests
    {
        public ControlsTests()
        {
            Form_Main.BindingParas.Clear();
            Form_Main.BindingParas.Add(new CabinetParasData());
        }

        private static CabinetParasData Paras
        {
            get { return (CabinetParasData)Form_Main.BindingParas.List[0]; }
        }

        private static T Find<T>(Control parent, string name) where T : Control
        {
            return (T)parent.Controls.Find(name, true).Single();
        }

        private static object Field(object owner, string name)
        {
            return owner.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(owner);
        }

        private static void Raise(object control, string method, EventArgs args)
        {
            control.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic, null, new[] { args.GetType() }, null)
                .Invoke(control, new object[] { args });
            Application.DoEvents();
        }

        /// <summary>Types c into the box as the keyboard would; true when the box took it.</summary>
        private static bool Type(TextBox box, char c)
        {
            KeyPressEventArgs e = new KeyPressEventArgs(c);
            Raise(box, "OnKeyPress", e);
            if (e.Handled) return false;
            box.SelectedText = c.ToString();
            return true;
        }

        /// <summary>A screen (user control) in a window of its own, shown as the main window shows it.</summary>
        private static Form Host(UserControl screen)
        {
            Form form = new Form { ClientSize = screen.Size };
            form.Controls.Add(screen);
            form.Show();
            Application.DoEvents();
            return form;
        }

        [Fact]
        public void NumberBoxes_TakeOnlyNumbers_AndGiveTheirValueToTheirWindow()
        {
            using (FrmCorrectLedParaSetting dialog = new FrmCorrectLedParaSetting())
            {
                dialog.Show();
                TextBox width = Find<TextBox>(dialog, "textBox_modWidthRatio");
                width.Text = "";
                Assert.False(Type(width, 'a'));
                // A lone point is refused with the range message, and the box gets 0.8 back.
                Assert.True(Type(width, '.'));
                Assert.NotEqual("", Part001Tests.WithPopUpsClosed(dialog, () => Raise(Find<Control>(dialog, "btn_ok"), "OnClick", EventArgs.Empty)));
                Assert.Equal(0.8.ToString(), width.Text);
                Assert.True(dialog.Visible);
                width.Text = "";
                foreach (char c in "1.2") Assert.True(Type(width, c));
                Assert.False(Type(width, '.'));

                Raise(Find<Control>(dialog, "btn_ok"), "OnClick", EventArgs.Empty);
                Assert.Equal(1.2, Paras.ModWidthRatio);
                Assert.False(dialog.Visible);
            }

            // The target screen's x box keeps four decimals.
            using (Form host = Host(new Tab_MeasureTargetValue()))
            {
                TextBox redX = Find<TextBox>(host, "textBox_rCx");
                redX.Text = "0.123";
                redX.SelectionStart = 5;
                Assert.True(Type(redX, '4'));
                Assert.False(Type(redX, '5'));
                Assert.Equal("0.1234", redX.Text);
            }
        }

        [Fact]
        public void TargetEditor_ReportsAnEditedTargetToTheCorrectModeDialog_WhichRedrawsItsChart()
        {
            using (frmViewCorrectMode dialog = new frmViewCorrectMode(ViewMode.SetOrModifyTarget))
            {
                dialog.Show();
                Application.DoEvents();
                UCAdjustmentTargetAndMode editor = Find<UCAdjustmentTargetAndMode>(dialog, "ucAdjustmentTargetAndMode");
                ColorGamut chart = Find<ColorGamut>(dialog, "colorGamut");
                // The first box of the target columns is red's x.
                FloatNumberTextbox redX = editor.Controls.Cast<Control>().SelectMany(c => c.Controls.Cast<Control>().Prepend(c))
                    .OfType<FloatNumberTextbox>().First();

                redX.Text = (0.65).ToString("0.0000", CultureInfo.CurrentCulture);
                Raise(redX, "OnValidated", EventArgs.Empty);
                Assert.Equal(0.65f, editor.TargetGamutInfo.RCx);
                Assert.Equal(0.65f, chart.ChromaList.Last().Triangle.Red.X);
                dialog.GetType().GetField("_closeManual", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(dialog, true);
                dialog.Close();
            }
        }

        [Fact]
        public void GamutChart_APrimaryDraggedOnItGoesIntoTheTargetScreensBoxes()
        {
            using (Form host = Host(new Tab_MeasureTargetValue()))
            {
                Tab_MeasureTargetValue screen = (Tab_MeasureTargetValue)host.Controls[0];
                Raise(Find<Control>(host, "btn_chroma"), "OnClick", EventArgs.Empty);
                using (Form chartWindow = (Form)Field(screen, "_formColorGumat"))
                {
                    ColorGamut chart = Find<ColorGamut>(chartWindow, "colorGamut");
                    PointF from = chart.ChromaToPixel(chart.ChromaList.Last().Triangle.Red);
                    PointF to = chart.ChromaToPixel(new PointF(0.6f, 0.32f));
                    Raise(chart, "OnMouseDown", new MouseEventArgs(MouseButtons.Left, 1, (int)from.X, (int)from.Y, 0));
                    Raise(chart, "OnMouseMove", new MouseEventArgs(MouseButtons.Left, 0, (int)to.X, (int)to.Y, 0));
                    Raise(chart, "OnMouseUp", new MouseEventArgs(MouseButtons.Left, 1, (int)to.X, (int)to.Y, 0));

                    Assert.Equal(0.6, double.Parse(Find<TextBox>(host, "textBox_rCx").Text), 2);
                    Assert.Equal(0.32, double.Parse(Find<TextBox>(host, "textBox_rCy").Text), 2);
                    chartWindow.Close();
                }
            }
        }

        [Fact]
        public void AddressBox_GivesTheAddressToTheNetworkScreensSettings()
        {
            using (Form host = Host(new Tab_Net(null)))
            {
                TextBox[] fields = Find<Control>(host, "ipAddressControl_LCT").Controls.OfType<TextBox>().ToArray();
                fields[0].Text = "10";
                fields[1].Text = "0";
                fields[2].Text = "0";
                fields[3].Text = "255";
                Assert.Equal("10.0.0.255", Paras.ControlIP);
            }
        }

        private static TargetGamutInfo Gamut(float blueLum)
        {
            return new TargetGamutInfo
            {
                RCx = 0.68f, RCy = 0.31f, RLum = 100, GCx = 0.17f, GCy = 0.72f, GLum = 300,
                BCx = 0.14f, BCy = 0.05f, BLum = blueLum, WCx = 0.31f, WCy = 0.33f, WLum = 400
            };
        }

        [Fact]
        public void TargetCheck_RefusesATargetBrighterThanTheLedsGive_AndNamesTheLed()
        {
            Nova.Correct.ComputeCommon.LEDColorType color = Nova.Correct.ComputeCommon.LEDColorType.White;
            Assert.True(CheckTarget.CheckTargetIsOk(Gamut(50), Gamut(45), ref color));
            Assert.Equal(Nova.Correct.ComputeCommon.LEDColorType.White, color);

            Assert.False(CheckTarget.CheckTargetIsOk(Gamut(50), Gamut(60), ref color));
            Assert.Equal(Nova.Correct.ComputeCommon.LEDColorType.Blue, color);

            TargetGamutInfo flat = Gamut(50);
            flat.GCy = 0;
            color = Nova.Correct.ComputeCommon.LEDColorType.White;
            Assert.False(CheckTarget.CheckTargetIsOk(flat, Gamut(45), ref color));
            Assert.Equal(Nova.Correct.ComputeCommon.LEDColorType.White, color);
        }
    }
}
