using System;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using BriraRia.Cabinet;
using Nova.Control.ToolBar;
using Nova.NVControl;
using Xunit;

namespace Tests
{
    public class ControlsTests
    {
        private static void Raise(object control, string method, EventArgs args)
        {
            control.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic, null, new[] { args.GetType() }, null)
                .Invoke(control, new object[] { args });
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

        [Fact]
        public void NumberBox_TakesOnlyDigitsAndItsDecimals()
        {
            FloatTextBoxFiveDecimal box = new FloatTextBoxFiveDecimal();
            box.DecimalDigitCapacity = 5;
            foreach (char c in "0.12345") Assert.True(Type(box, c));
            Assert.False(Type(box, '6'));
            Assert.False(Type(box, 'a'));
            Assert.False(Type(box, '.'));
            Assert.Equal(0.12345, double.Parse(box.Text, System.Globalization.CultureInfo.InvariantCulture));

            box.DecimalDigitCapacity = 0;
            box.Text = "12";
            box.SelectionStart = 2;
            Assert.False(Type(box, '.'));
            Assert.True(Type(box, '3'));
            Assert.Equal("123", box.Text);
        }

        [Fact]
        public void WizardButtons_RaiseTheirClicks_OnlyWhenEnabled()
        {
            using (Form form = new Form())
            {
                CainetPreOrNextUserControl wizard = new CainetPreOrNextUserControl();
                form.Controls.Add(wizard);
                form.Show();
                int next = 0, pre = 0;
                wizard.NextClickEvent += delegate { next++; };
                wizard.PreClickEvent += delegate { pre++; };
                CrystalButton[] buttons = wizard.Controls.OfType<CrystalButton>().ToArray();
                CrystalButton nextButton = buttons.Single(b => b.Name == "btn_Next");
                CrystalButton preButton = buttons.Single(b => b.Name == "btn_Pre");

                nextButton.PerformClick();
                Assert.Equal(1, next);
                wizard.PreBottonEnable = false;
                preButton.PerformClick();
                Assert.Equal(0, pre);
            }
        }

        private static ChildButton Button(string text)
        {
            ChildButton b = new ChildButton();
            b.Text = text;
            b.Size = new Size(74, 74);
            return b;
        }

        private static NaviPanel Panel(string text, params ChildButton[] buttons)
        {
            NaviPanel p = new NaviPanel();
            p.Text = text;
            p.Dock = DockStyle.Right;
            p.Size = new Size(80, 69);
            foreach (ChildButton b in buttons) p.Controls.Add(b);
            return p;
        }

        /// <summary>The bar as Form_Main.Designed.cs builds it: panels into Controls, then into PanelCollection in order.</summary>
        [Fact]
        public void NavigationBar_LaysOutItsGroups_UnfoldsOneAtATime_AndRaisesButtonClicks()
        {
            using (Form form = new Form())
            {
                form.Size = new Size(900, 200);
                NavigateToolBar bar = new NavigateToolBar();
                bar.Dock = DockStyle.Top;
                bar.Height = 80;
                ChildButton creatDB = Button("DB"), camera = Button("Camera"), lightGun = Button("Gun"), plc = Button("PLC");
                NaviPanel prepare = Panel("Prepare", creatDB, camera);
                NaviPanel devices = Panel("Devices", lightGun, plc);
                bar.toolBarContainer.Controls.Add(devices);
                bar.toolBarContainer.Controls.Add(prepare);
                bar.toolBarContainer.PanelCollection.Add(prepare);
                bar.toolBarContainer.PanelCollection.Add(devices);
                form.Controls.Add(bar);
                form.Show();
                prepare.PanelFold = false;
                devices.PanelFold = true;

                Assert.Equal(2, prepare.childBtnCollection.Count);
                Assert.Equal(0, prepare.Left);
                Assert.Equal(prepare.Right, devices.Left);
                Assert.True(prepare.Width > devices.Width);
                Assert.True(creatDB.Right <= prepare.Width && camera.Right <= prepare.Width);

                devices.panelMouseDown();
                Assert.False(devices.PanelFold);
                Assert.True(prepare.PanelFold);
                Assert.Equal(prepare.Right, devices.Left);
                Assert.True(devices.Width > prepare.Width);

                int before = devices.Width;
                devices.childBtnCollection.Remove(plc);
                Assert.DoesNotContain(plc, devices.childBtnCollection);
                Assert.Equal(before - plc.Width, devices.Width);

                object sender = null;
                lightGun.Click += (s, e) => sender = s;
                Raise(lightGun, "OnClick", EventArgs.Empty);
                Assert.Same(lightGun, sender);

                lightGun.IsSelect = true;
                devices.clearBtnSelect_Panel();
                Assert.False(lightGun.IsSelect);
            }
        }
    }
}
