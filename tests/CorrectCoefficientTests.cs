using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Nova.Correct.Application;
using Nova.Correct.Base;
using Nova.Correct.ComputePublicParam;
using Nova.Correct.QSICoefDataManage;
using Nova.Correct.RGBAreaDataOper;
using Nova.Correct.SingleColorHandle;
using Nova.Database;
using Xunit;
using LEDColorType = Nova.Correct.Base.LEDColorType;

namespace Tests
{
    /// <summary>
    /// The coefficients computed from a cabinet's per-LED files and measurement (the database
    /// tool's recompute), and the edge and ratio changes made to stored coefficients.
    /// </summary>
    public class CorrectCoefficientTests
    {
        private const int Cols = 8, Rows = 6;

        private static LumChomInfo Lxy(double lum, double x, double y)
        {
            return new LumChomInfo { Lum = lum, Cx = x, Cy = y };
        }

        /// <summary>
        /// A cabinet whose LEDs all answer alike, but LED 9 gives 25% more red; written as the
        /// camera's R, G, B responses of each lit colour.
        /// </summary>
        private static CreatCoefManager Cabinet(CreatCoefManager manager, bool writeBlue = true)
        {
            string dir = Path.Combine(Path.GetTempPath(), "coef5b-" + Guid.NewGuid().ToString("N"));
            FilePathCommon.MergeRGBPath = Path.Combine(dir, "Lum");
            FilePathCommon.MergeAreaPath = Path.Combine(dir, "Area");
            FileDbOperation files = new FileDbOperation(dir);
            Func<double, double[]> all = v => Enumerable.Repeat(v, Cols * Rows).ToArray();
            double[] redR = all(200);
            redR[9] = 250;
            files.WriteRgb(LEDColorType.Red, "Cab", redR, all(20), all(5));
            files.WriteRgb(LEDColorType.Green, "Cab", all(30), all(300), all(40));
            if (writeBlue)
            {
                files.WriteRgb(LEDColorType.Blue, "Cab", all(10), all(15), all(400));
            }
            manager.CurrentLedZoneInfo = new LedZoneInfo { AreaID = "Cab", PixelColCount = Cols, PixelRowCount = Rows };
            manager.CurveCoefRed = new double[Curve.CoefLength];
            manager.CurveCoefGreen = new double[Curve.CoefLength];
            manager.CurveCoefBlue = new double[Curve.CoefLength];
            manager.CurveCoefRed[0] = manager.CurveCoefGreen[0] = manager.CurveCoefBlue[0] = 100;
            return manager;
        }

        [Fact]
        public void ACabinetMeasuredAtItsTargetKeepsItsColoursAndABrightLedIsToneddown()
        {
            CreatCoefManager manager = Cabinet(new CreatCoefManager());
            LumChomInfo red = Lxy(300, 0.64, 0.33), green = Lxy(900, 0.30, 0.60), blue = Lxy(100, 0.15, 0.06);
            LedZoneCoefficient coef = null;
            Assert.Equal(CreatCoefResult.Success, manager.CreateCoef(red, green, blue, red, green, blue, ref coef));
            Assert.Equal(Cols * Rows * 9, coef.Coefficient.Length);

            // LED 0 is an ordinary one: as measured is as targeted (within the 1% that LED 9 lifts
            // the cabinet's mean), so it is driven as it is.
            for (int slot = 0; slot < 9; slot++)
                Assert.InRange(coef.Coefficient[slot], slot % 4 == 0 ? 2028 : 0, slot % 4 == 0 ? 2068 : 20);

            // LED 9 gives 25% more red than the others: its red is brought down to theirs.
            Assert.InRange(coef.Coefficient[9 * 9] / (double)coef.Coefficient[0], 0.75, 0.9);
            Assert.InRange(coef.Coefficient[9 * 9 + 4], 2028, 2068);
        }

        [Fact]
        public void MissingDataOrARefusedCheckGivesNoCoefficients()
        {
            LumChomInfo red = Lxy(300, 0.64, 0.33), green = Lxy(900, 0.30, 0.60), blue = Lxy(100, 0.15, 0.06);
            LedZoneCoefficient coef = null;
            Assert.Equal(CreatCoefResult.ReadDataFailed, Cabinet(new CreatCoefManager(), false).CreateCoef(red, green, blue, red, green, blue, ref coef));

            CreatCoefManager manager = Cabinet(new CreatCoefManager());
            manager.CurrentLedZoneInfo.PixelColCount = Cols + 1;
            Assert.Equal(CreatCoefResult.SizeMismatch, manager.CreateCoef(red, green, blue, red, green, blue, ref coef));

            // Green never lit: the screen data check refuses it.
            manager = Cabinet(new CreatCoefManager());
            manager.IDataCheck = new ScreenDataCheck();
            double[] dark = new double[Cols * Rows];
            new FileDbOperation("").WriteRgb(LEDColorType.Green, "Cab", dark, dark, dark);
            Assert.Equal(CreatCoefResult.DataCheckFailed, manager.CreateCoef(red, green, blue, red, green, blue, ref coef));
        }

        [Fact]
        public void TheQsiCameraFilesHoldXYZPerFilter()
        {
            // Read as X, Y and Z images, LED 9's red has 25% more X than the others.
            CreatCoefManager manager = Cabinet(new QSICreatCoefManager());
            LumChomInfo red = Lxy(300, 0.64, 0.33), green = Lxy(900, 0.30, 0.60), blue = Lxy(100, 0.15, 0.06);
            LedZoneCoefficient coef = null;
            Assert.Equal(CreatCoefResult.Success, manager.CreateCoef(red, green, blue, red, green, blue, ref coef));
            Assert.InRange(coef.Coefficient[0], 2028, 2068);
            Assert.NotEqual(coef.Coefficient[0], coef.Coefficient[9 * 9]);
        }

        [Fact]
        public void EdgeFactorsChangeOnlyTheirColourOnTheirEdgesAndCanBeUndone()
        {
            int rows = 4, cols = 5;
            double[] coef = Enumerable.Repeat(1000.0, rows * cols * 9).ToArray();
            EdgeCoeValue ones = new EdgeCoeValue(1, 1, 1, 1), edge = new EdgeCoeValue(0.9, 1.1, 0.95, 1.05);
            double[] changed;
            CoefBaseDealer.CreatCoefChangeEdge(LedColorType.Green, coef, rows, cols, ones, edge, out changed);

            Func<int, int, int, double> at = (r, c, slot) => changed[(r * cols + c) * 9 + slot];
            Assert.Equal(900, at(0, 2, 1), 9);
            Assert.Equal(900, at(0, 2, 4), 9);
            Assert.Equal(1000, at(0, 2, 0), 9);
            Assert.Equal(1100, at(3, 2, 7), 9);
            Assert.Equal(950, at(2, 0, 1), 9);
            Assert.Equal(1050, at(1, 4, 1), 9);
            Assert.Equal(1000 * 0.9 * 0.95, at(0, 0, 1), 9);
            Assert.Equal(1000, at(1, 2, 1), 9);

            double[] back;
            CoefBaseDealer.CreatCoefChangeEdge(LedColorType.Green, changed, rows, cols, edge, ones, out back);
            for (int i = 0; i < coef.Length; i++)
                Assert.Equal(coef[i], back[i], 9);

            CoefBaseDealer.EdgeCoeValueRGB from = new CoefBaseDealer.EdgeCoeValueRGB { Red = ones, Green = ones, Blue = ones };
            CoefBaseDealer.EdgeCoeValueRGB to = new CoefBaseDealer.EdgeCoeValueRGB { Red = new EdgeCoeValue(70, 1, 1, 1), Green = ones, Blue = ones };
            CoefBaseDealer.CreatCoefChangeEdge(coef, rows, cols, from, to, out changed);
            Assert.Equal(65535, changed[0]);
        }

        [Fact]
        public void ARatioScalesOneColourOfEveryLed()
        {
            double[] coef = Enumerable.Range(0, 18).Select(i => 100.0 + i).ToArray();
            double[] scaled = CoefBaseDealer.CreatCoefRatio(LedColorType.Blue, coef, 0.8);
            Assert.Equal(102 * 0.8, scaled[2], 9);
            Assert.Equal(117 * 0.8, scaled[17], 9);
            Assert.Equal(100, scaled[0]);
            Assert.Equal(100, coef.Min());
        }

        [Fact]
        public void PublicParametersComeFromTheCabinetsNearTheMeanOnly()
        {
            string dir = Path.Combine(Path.GetTempPath(), "pub5b-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            string file = Path.Combine(dir, "p.db");
            File.Copy(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "pCabinetSqlite.db"), file);
            ICabinetScreenAccessor db = new CabinetSqliteHandler();
            db.CreatDatabase(file, "<sqlite-password>", "hall", 64, 32, 5, AccessDatabaseType.Cabinet);
            string protocol;
            long cols, rows;
            AccessDatabaseType type;
            db.LoadDatabase(file, "<sqlite-password>", out protocol, out cols, out rows, out type);
            // Four cabinets near 500 with curves of 400 + 10 i and top edges 0.99 + 0.001 i,
            // and one at 700 whose curve and edges would spoil the public ones.
            for (int i = 0; i < 5; i++)
            {
                string name = "c" + i;
                double ratio;
                db.AddNewCabinetInfo(name, 16, 8, DateTime.Now, "1", out ratio);
                double lum = i == 4 ? 700 : 490 + 5 * i;
                db.WriteCabinetAvgLum(name, new Dictionary<string, double> { { "red", lum }, { "green", lum }, { "blue", lum } }, "0");
                double[] curve = new double[Curve.CoefLength];
                curve[0] = i == 4 ? 5000 : 400 + 10 * i;
                db.WriteCabinetCurveCoef(name, curve, curve, curve, false, 1);
                EdgeCoeValue edge = new EdgeCoeValue(i == 4 ? 0.5 : 0.99 + 0.001 * i, 1, 1, 1.1);
                db.WriteCabinetCorrectEdge(name, false, edge, edge, edge);
            }

            CommonComputePublic compute = new CommonComputePublic { ICabinetScreenAccessor = db, MinPublicCount = 3 };
            Assert.True(compute.ComputePublicParam(16, 8, 4, 4));
            Assert.Equal(new[] { "c4" }, compute.UnAccord);
            Assert.Equal(415, compute.DicCurve["red"][0], 6);
            Assert.Equal(0.9915, compute.EdgeReviseDiviser["green"].CoeTop1, 9);
            Assert.Equal(1.005, compute.EdgeReviseDiviser["blue"].CoeRight1, 9);

            // Four cabinets left are too few when five are asked for.
            compute.MinPublicCount = 5;
            Assert.False(compute.ComputePublicParam(16, 8, 4, 4));
            db.CloseDatabase();
        }
    }
}
