using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using BriraRia.Cabinet;
using LCT3Lib;
using Nova.Correct.Application;
using Xunit;

namespace Tests
{
    /// <summary>
    /// The calibration program's screens and dialogs (part 001), driven as the operator does.
    /// </summary>
    public class Part001Tests
    {
        private static T Find<T>(Control parent, string name) where T : Control
        {
            return (T)parent.Controls.Find(name, true).Single();
        }

        private static void Click(Control control)
        {
            typeof(Control).GetMethod("OnClick", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(control, new object[] { EventArgs.Empty });
            Application.DoEvents();
        }

        /// <summary>
        /// Tab_Net's module-area wizard on a 128 x 64 screen of 32 x 16 modules: the module size,
        /// then the screen divided into areas of whole modules and shown on the screen with their
        /// numbers, then the module picked in the chosen area; the captured area is that module with
        /// its neighbours, cut to the screen.
        /// </summary>
        [Fact]
        public void ModuleAreaWizard_DividesTheScreenShowsItAndPicksTheModule()
        {
            Environment.SetEnvironmentVariable("StandIn_LCT_Display", "width=128;height=64;moduleWidth=32;moduleHeight=16");
            Assert.Equal(0, Form_Main.LCTCorrection.LCT3_Connect("127.0.0.1", 5200));
            Form_Main.ScreenPixCols = 128;
            Form_Main.ScreenPixRows = 64;

            using (frmAutoModule1 size = new frmAutoModule1())
            using (frmAutoModule2 areas = new frmAutoModule2())
            using (frmAutoModule3 module = new frmAutoModule3())
            {
                size.ModuleCols = 32;
                size.ModuleRows = 16;
                size.Show();
                Click(Find<Button>(size, "btn_next"));
                Assert.Equal(DialogResult.OK, size.DialogResult);
                Assert.Equal(32, Form_Main.ModuleCorrectConfig.LampCol);

                areas.AreaRectangle = size.AreaRectangle;
                areas.ModuleCols = size.ModuleCols;
                areas.ModuleRows = size.ModuleRows;
                areas.Show();
                Application.DoEvents();
                ComboBox areaIds = Find<ComboBox>(areas, "cbxAreaID");
                Assert.Equal(16, areaIds.Items.Count);
                Assert.True(File.Exists(Form_Main.LCTCorrection.LastShown.BitmapFile));
                areaIds.SelectedIndex = 5;
                Click(Find<Control>(areas, "vistaButton_next"));
                Assert.Equal(DialogResult.OK, areas.DialogResult);

                module.ModuleCols = size.ModuleCols;
                module.ModuleRows = size.ModuleRows;
                module.AreaRectangle = areas.AreaRectangle;
                module.SelectItem = areas.SelectItem;
                module.Show();
                Application.DoEvents();
                Click(Find<Button>(module, "btn_ok"));
                SubAreaInfo picked = module.ModuleAreaInfo;
                Assert.Equal(new Rectangle(32, 16, 32, 16), Rectangle.FromLTRB(picked.SubStartCol, picked.SubStartRow, picked.SubStopCol + 1, picked.SubStopRow + 1));

                Form_Main.ModuleCorrectConfig.ModuleAreaInfo = picked;
                SubAreaInfo captured = Form_Main.ModuleCorrectConfig.GetFinallyAreaInfo(128, 64);
                Assert.Equal(new Rectangle(0, 0, 96, 48), Rectangle.FromLTRB(captured.SubStartCol, captured.SubStartRow, captured.SubStopCol + 1, captured.SubStopRow + 1));
            }
        }
    }
}
