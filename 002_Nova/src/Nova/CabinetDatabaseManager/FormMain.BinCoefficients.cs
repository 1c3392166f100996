/*
 * Builds per-pixel colour-correction data for one LED cabinet. ReadRgbAndArea loads three
 * luminance arrays and a light-area array for each of red, green and blue. CreateBinOrChromaLxy
 * turns the luminance arrays into per-pixel {L, x, y} entries in the form's redListLxy,
 * greenListLxy and blueListLxy lists, scaled toward measured targets by ratios cached in
 * _XYZBinRatio. The list overload of GetCurveEx rewrites only the L entries through
 * LuminanceProcessor. CreateBinCoef then packs nine 16-bit fixed-point coefficients per pixel from
 * those lists, and the public-curve event handler reads one cabinet and returns three curve
 * coefficient sets.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Nova.Correct.Base;
using Nova.Correct.PolynomialChroma;
using Nova.Correct.RGBAreaDataOper;

namespace Nova.CabinetDatabaseManager
{
    public partial class FormMain : Form
    {
        /// <summary>
        /// Reads three luminance arrays and one light-area array for each of red, green and blue of
        /// one cabinet. It returns false on an empty path, a nonzero read result, a
        /// FileNotFoundException or, without the camera, a green read that throws; other
        /// exceptions reach the caller. Outputs not filled before a failure stay null.
        /// </summary>
        private bool ReadRgbAndArea(string _projectPath, string cabinetName, out double[] redRlum, out double[] redGlum, out double[] redBlum, out float[] redArea,
            out double[] greenRlum, out double[] greenGlum, out double[] greenBlum, out float[] greenArea,
            out double[] blueRlum, out double[] blueGlum, out double[] blueBlum, out float[] blueArea)
        {
            redRlum = null;
            redGlum = null;
            redBlum = null;
            redArea = null;
            greenRlum = null;
            greenGlum = null;
            greenBlum = null;
            greenArea = null;
            blueRlum = null;
            blueGlum = null;
            blueBlum = null;
            blueArea = null;

            // These shared FilePathCommon paths are assigned before the empty-path check, so they
            // change even when the method then returns false.
            FilePathCommon.MergeAreaPath = System.IO.Path.Combine(_projectPath, "Area");
            FilePathCommon.MergeRGBPath = System.IO.Path.Combine(_projectPath, "Lum");

            uint res;

            try
            {
                res = 0;
                if (String.IsNullOrEmpty(_projectPath))
                {
                    return false;
                }
                // Both folders are created when absent, so a new project folder gains Lum and Area
                // before any read is tried.
                string strLum = System.IO.Path.Combine(_projectPath, "Lum");
                if (!System.IO.Directory.Exists(strLum))
                {
                    System.IO.Directory.CreateDirectory(strLum);
                }
                string strArea = System.IO.Path.Combine(_projectPath, "Area");
                if (!System.IO.Directory.Exists(strArea))
                {
                    System.IO.Directory.CreateDirectory(strArea);
                }

                FileDbOperation fileDbOperation = new FileDbOperation(_projectPath);
                // With the camera, the reads go red, green, blue, and the first nonzero result
                // ends the method before any area is read.
                if (_isUseDigitalCamera)
                {
                    res = fileDbOperation.ReadRgb(LEDColorType.LED_RED, cabinetName, ref redRlum, ref redGlum, ref redBlum);
                    if (0 != res)
                    {
                        return false;
                    }
                    res = fileDbOperation.ReadRgb(LEDColorType.LED_GREEN, cabinetName, ref greenRlum, ref greenGlum, ref greenBlum);
                    if (0 != res)
                    {
                        return false;
                    }
                    res = fileDbOperation.ReadRgb(LEDColorType.LED_BLUE, cabinetName, ref blueRlum, ref blueGlum, ref blueBlum);
                    if (0 != res)
                    {
                        return false;
                    }
                }
                else
                {
                    // Without the camera, green is read first, so its arrays may already be filled
                    // when a later read throws and the catch below runs.
                    try
                    {
                        res = fileDbOperation.ReadRgb(LEDColorType.LED_GREEN, cabinetName, ref greenRlum, ref greenGlum, ref greenBlum);
                        if (0 != res)
                        {
                            return false;
                        }

                        res = fileDbOperation.ReadRgb(LEDColorType.LED_RED, cabinetName, ref redRlum, ref redGlum, ref redBlum);
                        if (0 != res)
                        {
                            return false;
                        }
                        res = fileDbOperation.ReadRgb(LEDColorType.LED_BLUE, cabinetName, ref blueRlum, ref blueGlum, ref blueBlum);
                        if (0 != res)
                        {
                            return false;
                        }
                    }
                    catch
                    {
                        // This catch takes an exception from any of the three reads, not only
                        // green. When greenBlum exists, all six red and blue arrays are replaced,
                        // including any that red already filled, by arrays of greenBlum's length
                        // holding 1000. For example, a 4096-entry greenBlum yields six 4096-entry
                        // arrays of 1000.
                        if (greenBlum == null)
                        {
                            return false;
                        }
                        redGlum = new double[greenBlum.Length];
                        redBlum = new double[greenBlum.Length];
                        redRlum = new double[greenBlum.Length];
                        blueRlum = new double[greenBlum.Length];
                        blueGlum = new double[greenBlum.Length];
                        blueBlum = new double[greenBlum.Length];
                        for (int i = 0; i < greenBlum.Length; i++)
                        {
                            redGlum[i] = 1000;
                            redBlum[i] = 1000;
                            redRlum[i] = 1000;
                            blueRlum[i] = 1000;
                            blueGlum[i] = 1000;
                            blueBlum[i] = 1000;
                        }
                    }
                }
                // The area reads return doubles. They are narrowed to float below because the
                // float[] outputs feed LuminanceProcessor.
                double[] tmpRedArea = null, tmpGreenArea = null, tmpBlueArea = null;
                try
                {
                    res = fileDbOperation.ReadArea(LEDColorType.LED_RED, cabinetName, ref tmpRedArea);
                    if (0 != res)
                    {
                        return false;
                    }
                    res = fileDbOperation.ReadArea(LEDColorType.LED_GREEN, cabinetName, ref tmpGreenArea);
                    if (0 != res)
                    {
                        return false;
                    }
                    res = fileDbOperation.ReadArea(LEDColorType.LED_BLUE, cabinetName, ref tmpBlueArea);
                    if (0 != res)
                    {
                        return false;
                    }
                    // redArea, greenArea and blueArea are still null at this point on every path,
                    // so each one is allocated at its own temporary array's length.
                    if (redArea == null || redArea.Length != tmpRedArea.Length)
                    {
                        redArea = new float[tmpRedArea.Length];
                    }
                    if (greenArea == null || greenArea.Length != tmpGreenArea.Length)
                    {
                        greenArea = new float[tmpGreenArea.Length];
                    }
                    if (blueArea == null || blueArea.Length != tmpBlueArea.Length)
                    {
                        blueArea = new float[tmpBlueArea.Length];
                    }
                    // The loop is bounded by the red length. A shorter green or blue array throws
                    // IndexOutOfRangeException, which the catch below turns into the fallback. A
                    // longer one leaves its extra entries at 0.
                    for (int i = 0; i < tmpRedArea.Length; i++)
                    {
                        redArea[i] = (float)tmpRedArea[i];
                        greenArea[i] = (float)tmpGreenArea[i];
                        blueArea[i] = (float)tmpBlueArea[i];
                    }
                }
                catch (Exception)
                {
                    // A read that throws in the block above, not one that returns nonzero, falls
                    // back to float[] objects deserialized from per-colour area paths. A
                    // FileNotFoundException here reaches the outer catch and yields false. A
                    // stored object that is not a float[] fails the cast, and that exception
                    // reaches the caller.
                    string strRedArea = FilePathCommon.GetAreaPath(cabinetName, LEDColorType.LED_RED);
                    string strGreenArea = FilePathCommon.GetAreaPath(cabinetName, LEDColorType.LED_GREEN);
                    string strBlueArea = FilePathCommon.GetAreaPath(cabinetName, LEDColorType.LED_BLUE);
                    // The Area folder is checked again and a fresh FileDbOperation is built before
                    // deserializing.
                    strArea = System.IO.Path.Combine(_projectPath, "Area");
                    if (!System.IO.Directory.Exists(strArea))
                    {
                        System.IO.Directory.CreateDirectory(strArea);
                    }
                    fileDbOperation = new FileDbOperation(_projectPath);
                    redArea = (float[])fileDbOperation.DeSerializeObject(strRedArea);
                    greenArea = (float[])fileDbOperation.DeSerializeObject(strGreenArea);
                    blueArea = (float[])fileDbOperation.DeSerializeObject(strBlueArea);
                }
            }
            catch (System.IO.FileNotFoundException)
            {
                //缺少读文件
                return false;
            }
            // True means every output was filled, although on the no-camera fallback the red and
            // blue luminance arrays are the placeholder 1000 values.
            return true;
        }

        /// <summary>
        /// Rebuilds the three form-level Lxy lists from the nine luminance arrays, one entry per
        /// pixel, counted by redRlum.Length. The camera branch fits each colour's camera RGB to
        /// XYZ. The other branch regroups the arrays directly as XYZ. Both branches scale by
        /// _XYZBinRatio and then convert to {L, x, y}. The input arrays are overwritten in the
        /// camera branch.
        /// </summary>
        private void CreateBinOrChromaLxy(double[] redRlum, double[] redGlum, double[] redBlum, double[] greenRlum, double[] greenGlum, double[] greenBlum, double[] blueRlum, double[] blueGlum, double[] blueBlum, LumChomInfo redMesLxy, LumChomInfo greenMesLxy, LumChomInfo blueMesLxy)
        {
            if (_isUseDigitalCamera)
            {
                // All three ratios are 1, so the multiplications below return DetectDeadPoint's
                // output unchanged.
                float iBaseRedRatio = 1f, iBaseGreenRatio = 1f, iBaseBlueRatio = 1f;
                float[] redMeanRgb, greenMeanRgb, blueMeanRgb;
                polynomialChroma.GetMeanRGB(redRlum, redGlum, redBlum, out redMeanRgb);
                polynomialChroma.GetMeanRGB(greenRlum, greenGlum, greenBlum, out greenMeanRgb);
                polynomialChroma.GetMeanRGB(blueRlum, blueGlum, blueBlum, out blueMeanRgb);
                float[] rgb = new float[3];
                // Each pixel's three values go through DetectDeadPoint with the colour's mean and
                // its channel index (0 red, 1 green, 2 blue). The values are read back from rgb
                // afterwards, so any change made in place is written into the caller's arrays.
                for (int i = 0; i < redRlum.Length; i++)
                {
                    rgb[0] = (float)redRlum[i]; rgb[1] = (float)redGlum[i]; rgb[2] = (float)redBlum[i];
                    polynomialChroma.DetectDeadPoint(rgb, redMeanRgb, 0);
                    redRlum[i] = rgb[0] * iBaseRedRatio; redGlum[i] = rgb[1] * iBaseRedRatio; redBlum[i] = rgb[2] * iBaseRedRatio;

                    rgb[0] = (float)greenRlum[i]; rgb[1] = (float)greenGlum[i]; rgb[2] = (float)greenBlum[i];
                    polynomialChroma.DetectDeadPoint(rgb, greenMeanRgb, 1);
                    greenRlum[i] = rgb[0] * iBaseGreenRatio; greenGlum[i] = rgb[1] * iBaseGreenRatio; greenBlum[i] = rgb[2] * iBaseGreenRatio;

                    rgb[0] = (float)blueRlum[i]; rgb[1] = (float)blueGlum[i]; rgb[2] = (float)blueBlum[i];
                    polynomialChroma.DetectDeadPoint(rgb, blueMeanRgb, 2);
                    blueRlum[i] = rgb[0] * iBaseBlueRatio; blueGlum[i] = rgb[1] * iBaseBlueRatio; blueBlum[i] = rgb[2] * iBaseBlueRatio;
                }


                // The lists are cleared on every call, so each call replaces, not appends to, the
                // previous cabinet's entries.
                redListLxy.Clear(); greenListLxy.Clear(); blueListLxy.Clear();

                List<float[]> redListXyz = new List<float[]>();
                List<float[]> greenListXyz = new List<float[]>();
                List<float[]> blueListXyz = new List<float[]>();
                // Each pixel gets its own XYZ array from the colour-specific fit, so the three XYZ
                // lists stay index-aligned with the pixels.
                for (int i = 0; i < redRlum.Length; i++)
                {
                    float[] redXYZ = null, greenXYZ = null, blueXYZ = null;
                    polynomialChroma.FitRed2XYZ(new float[] { (float)redRlum[i], (float)redGlum[i], (float)redBlum[i] }, ref redXYZ);
                    polynomialChroma.FitGreen2XYZ(new float[] { (float)greenRlum[i], (float)greenGlum[i], (float)greenBlum[i] }, ref greenXYZ);
                    polynomialChroma.FitBlue2XYZ(new float[] { (float)blueRlum[i], (float)blueGlum[i], (float)blueBlum[i] }, ref blueXYZ);
                    redListXyz.Add(redXYZ);
                    greenListXyz.Add(greenXYZ);
                    blueListXyz.Add(blueXYZ);
                }


                //Lxy转XYZ
                float[] redMesXYZ = new float[3], greenMesXYZ = new float[3], blueMesXYZ = new float[3];
                // The targets are passed as {Lum, Cx, Cy}, the same L, x, y order used for every
                // Lxy entry in this file.
                polynomialChroma.Lxy2XYZ(new float[] { (float)redMesLxy.Lum, (float)redMesLxy.Cx, (float)redMesLxy.Cy }, ref redMesXYZ);
                polynomialChroma.Lxy2XYZ(new float[] { (float)greenMesLxy.Lum, (float)greenMesLxy.Cx, (float)greenMesLxy.Cy }, ref greenMesXYZ);
                polynomialChroma.Lxy2XYZ(new float[] { (float)blueMesLxy.Lum, (float)blueMesLxy.Cx, (float)blueMesLxy.Cy }, ref blueMesXYZ);
                #region applyNormalizeXYZ
                float rxscale = 0f, ryscale = 0f, rzscale = 0f, gxscale = 0f, gyscale = 0, gzscale = 0, bxscale = 0, byscale = 0, bzscale = 0;
                // The nine scales are computed only while _XYZBinRatio is null, from whichever
                // cabinet is processed first. Later calls reuse them, so every later cabinet is
                // scaled by that first cabinet's ratios. The layout is red x,y,z at 0–2, green at
                // 3–5 and blue at 6–8.
                if (_XYZBinRatio == null)
                {
                    _XYZBinRatio = new float[9];
                    polynomialChroma.GetNormalizeXYZRatio(redListXyz, redMesXYZ, ref rxscale, ref ryscale, ref rzscale);
                    polynomialChroma.GetNormalizeXYZRatio(greenListXyz, greenMesXYZ, ref gxscale, ref gyscale, ref gzscale);
                    polynomialChroma.GetNormalizeXYZRatio(blueListXyz, blueMesXYZ, ref bxscale, ref byscale, ref bzscale);
                    _XYZBinRatio[0] = rxscale;
                    _XYZBinRatio[1] = ryscale;
                    _XYZBinRatio[2] = rzscale;
                    _XYZBinRatio[3] = gxscale;
                    _XYZBinRatio[4] = gyscale;
                    _XYZBinRatio[5] = gzscale;
                    _XYZBinRatio[6] = bxscale;
                    _XYZBinRatio[7] = byscale;
                    _XYZBinRatio[8] = bzscale;
                }
                else
                {
                    rxscale = _XYZBinRatio[0];
                    ryscale = _XYZBinRatio[1];
                    rzscale = _XYZBinRatio[2];
                    gxscale = _XYZBinRatio[3];
                    gyscale = _XYZBinRatio[4];
                    gzscale = _XYZBinRatio[5];
                    bxscale = _XYZBinRatio[6];
                    byscale = _XYZBinRatio[7];
                    bzscale = _XYZBinRatio[8];
                }

                List<float[]> redListXyz2 = new List<float[]>();
                List<float[]> greenListXyz2 = new List<float[]>();
                List<float[]> blueListXyz2 = new List<float[]>();
                // Scaled copies go into new lists, so the unscaled XYZ lists are not used after
                // this point.
                polynomialChroma.ApplyNormalizeXYZRatio(redListXyz, rxscale, ryscale, rzscale, ref redListXyz2);
                polynomialChroma.ApplyNormalizeXYZRatio(greenListXyz, gxscale, gyscale, gzscale, ref greenListXyz2);
                polynomialChroma.ApplyNormalizeXYZRatio(blueListXyz, bxscale, byscale, bzscale, ref blueListXyz2);
                #endregion

                #region transformColorToLxy
                //进行颜色转换
                for (int i = 0; i < redListXyz2.Count; i++)
                {
                    // These locals share names with the fields, so the adds below need the this.
                    // prefix to reach the form-level lists.
                    float[] redListLxy = null, greenListLxy = null, blueListLxy = null;
                    polynomialChroma.XYZ2Lxy(redListXyz2[i], ref redListLxy);
                    polynomialChroma.XYZ2Lxy(greenListXyz2[i], ref greenListLxy);
                    polynomialChroma.XYZ2Lxy(blueListXyz2[i], ref blueListLxy);
                    this.redListLxy.Add(redListLxy);
                    this.greenListLxy.Add(greenListLxy);
                    this.blueListLxy.Add(blueListLxy);
                }
                #endregion
                // Entries and lists are dropped so the per-pixel arrays become collectable before
                // the method returns.
                for (int i = 0; i < redListXyz2.Count; i++)
                {
                    redListXyz2[i] = null;
                    greenListXyz2[i] = null;
                    blueListXyz2[i] = null;

                    redListXyz[i] = null;
                    greenListXyz[i] = null;
                    blueListXyz[i] = null;
                }
                redListXyz2 = null;
                greenListXyz2 = null;
                blueListXyz2 = null;

                redListXyz = null;
                greenListXyz = null;
                blueListXyz = null;
            }
            else
            {
                // Without the camera, no fitting or dead-point step runs. The luminance arrays are
                // treated as XYZ components directly.
                redListLxy.Clear(); greenListLxy.Clear(); blueListLxy.Clear();
                List<float[]> redListXyz = new List<float[]>();
                List<float[]> greenListXyz = new List<float[]>();
                List<float[]> blueListXyz = new List<float[]>();
                for (int i = 0; i < redRlum.Length; i++)
                {
                    // The triples are regrouped across the three reads. Red's XYZ takes the first
                    // array of the red, green and blue reads, green's takes the second arrays, and
                    // blue's takes the third. For example, pixel i's red entry is {redRlum[i],
                    // greenRlum[i], blueRlum[i]}.
                    redListXyz.Add(new float[] { (float)redRlum[i], (float)greenRlum[i], (float)blueRlum[i] });
                    greenListXyz.Add(new float[] { (float)redGlum[i], (float)greenGlum[i], (float)blueGlum[i] });
                    blueListXyz.Add(new float[] { (float)redBlum[i], (float)greenBlum[i], (float)blueBlum[i] });
                }
                //Lxy转XYZ
                float[] redMesXYZ = new float[3], greenMesXYZ = new float[3], blueMesXYZ = new float[3];
                polynomialChroma.Lxy2XYZ(new float[] { (float)redMesLxy.Lum, (float)redMesLxy.Cx, (float)redMesLxy.Cy }, ref redMesXYZ);
                polynomialChroma.Lxy2XYZ(new float[] { (float)greenMesLxy.Lum, (float)greenMesLxy.Cx, (float)greenMesLxy.Cy }, ref greenMesXYZ);
                polynomialChroma.Lxy2XYZ(new float[] { (float)blueMesLxy.Lum, (float)blueMesLxy.Cx, (float)blueMesLxy.Cy }, ref blueMesXYZ);
                //apply the same rgb scale
                #region applyNormalizeXYZ
                float rxscale = 0f, ryscale = 0f, rzscale = 0f, gxscale = 0f, gyscale = 0, gzscale = 0, bxscale = 0, byscale = 0, bzscale = 0;
                // This branch uses the same shared cache, so the ratios fixed by whichever branch
                // ran first are reused here as well.
                if (_XYZBinRatio == null)
                {
                    _XYZBinRatio = new float[9];
                    polynomialChroma.GetNormalizeXYZRatio(redListXyz, redMesXYZ, ref rxscale, ref ryscale, ref rzscale);
                    polynomialChroma.GetNormalizeXYZRatio(greenListXyz, greenMesXYZ, ref gxscale, ref gyscale, ref gzscale);
                    polynomialChroma.GetNormalizeXYZRatio(blueListXyz, blueMesXYZ, ref bxscale, ref byscale, ref bzscale);
                    _XYZBinRatio[0] = rxscale;
                    _XYZBinRatio[1] = ryscale;
                    _XYZBinRatio[2] = rzscale;
                    _XYZBinRatio[3] = gxscale;
                    _XYZBinRatio[4] = gyscale;
                    _XYZBinRatio[5] = gzscale;
                    _XYZBinRatio[6] = bxscale;
                    _XYZBinRatio[7] = byscale;
                    _XYZBinRatio[8] = bzscale;
                }
                else
                {
                    rxscale = _XYZBinRatio[0];
                    ryscale = _XYZBinRatio[1];
                    rzscale = _XYZBinRatio[2];
                    gxscale = _XYZBinRatio[3];
                    gyscale = _XYZBinRatio[4];
                    gzscale = _XYZBinRatio[5];
                    bxscale = _XYZBinRatio[6];
                    byscale = _XYZBinRatio[7];
                    bzscale = _XYZBinRatio[8];
                }

                List<float[]> redListXyz2 = new List<float[]>();
                List<float[]> greenListXyz2 = new List<float[]>();
                List<float[]> blueListXyz2 = new List<float[]>();
                polynomialChroma.ApplyNormalizeXYZRatio(redListXyz, rxscale, ryscale, rzscale, ref redListXyz2);
                polynomialChroma.ApplyNormalizeXYZRatio(greenListXyz, gxscale, gyscale, gzscale, ref greenListXyz2);
                polynomialChroma.ApplyNormalizeXYZRatio(blueListXyz, bxscale, byscale, bzscale, ref blueListXyz2);
                #endregion
                //进行颜色转换
                for (int i = 0; i < redListXyz2.Count; i++)
                {
                    float[] redListLxy = null, greenListLxy = null, blueListLxy = null;
                    polynomialChroma.XYZ2Lxy(redListXyz2[i], ref redListLxy);
                    polynomialChroma.XYZ2Lxy(greenListXyz2[i], ref greenListLxy);
                    polynomialChroma.XYZ2Lxy(blueListXyz2[i], ref blueListLxy);
                    this.redListLxy.Add(redListLxy);
                    this.greenListLxy.Add(greenListLxy);
                    this.blueListLxy.Add(blueListLxy);
                }
                for (int i = 0; i < redListXyz2.Count; i++)
                {
                    redListXyz2[i] = null;
                    greenListXyz2[i] = null;
                    blueListXyz2[i] = null;

                    redListXyz[i] = null;
                    greenListXyz[i] = null;
                    blueListXyz[i] = null;
                }
                redListXyz2 = null;
                greenListXyz2 = null;
                blueListXyz2 = null;

                redListXyz = null;
                greenListXyz = null;
                blueListXyz = null;
            }
        }
        /// <summary>
        /// Replaces finalRed, finalGreen and finalBlue with each LuminanceProcessor's FinalLum. The
        /// incoming arrays and the colour's area are inputs to the processor. The public curve
        /// arrays are used only when _isComputePublicParam is set. Otherwise the overload that
        /// takes the integer 3 in that position is used.
        /// </summary>
        private void GetCurveEx(int colNum, int rowNum, double redLum, double greenLum, double blueLum, double[] redPublicCurve, double[] greenPublicCurve, double[] bluePublicCurve, float[] redArea, float[] greenArea, float[] blueArea, ref double[] finalRed, ref double[] finalGreen, ref double[] finalBlue)
        {
            if (_isComputePublicParam)
            {
                bool isMaxBirghtnessLimit = true;
                // Each colour is processed independently with the same row and column counts, so
                // the three final arrays share one pixel grid.
                LuminanceProcessor redLumProcessor = new LuminanceProcessor(redLum, finalRed, rowNum, colNum, redPublicCurve, redArea, isMaxBirghtnessLimit, 8);
                LuminanceProcessor greenLumProcessor = new LuminanceProcessor(greenLum, finalGreen, rowNum, colNum, greenPublicCurve, greenArea, isMaxBirghtnessLimit, 8);
                LuminanceProcessor blueLumProcessor = new LuminanceProcessor(blueLum, finalBlue, rowNum, colNum, bluePublicCurve, blueArea, isMaxBirghtnessLimit, 8);
                finalRed = redLumProcessor.FinalLum;
                finalGreen = greenLumProcessor.FinalLum;
                finalBlue = blueLumProcessor.FinalLum;
            }
            else
            {
                bool isMaxBirghtnessLimit = true;
                LuminanceProcessor redLumProcessor = new LuminanceProcessor(redLum, finalRed, rowNum, colNum, 3, redArea, isMaxBirghtnessLimit, 8);
                LuminanceProcessor greenLumProcessor = new LuminanceProcessor(greenLum, finalGreen, rowNum, colNum, 3, greenArea, isMaxBirghtnessLimit, 8);
                LuminanceProcessor blueLumProcessor = new LuminanceProcessor(blueLum, finalBlue, rowNum, colNum, 3, blueArea, isMaxBirghtnessLimit, 8);
                finalRed = redLumProcessor.FinalLum;
                finalGreen = greenLumProcessor.FinalLum;
                finalBlue = blueLumProcessor.FinalLum;
            }

        }

        /// <summary>
        /// Runs only the L component of each Lxy entry through the array overload and writes it
        /// back into the same float arrays. The x and y entries are untouched. The loops index all
        /// three lists by the red count, so green and blue need at least that many entries.
        /// </summary>
        private void GetCurveEx(int colNum, int rowNum, double redLum, double greenLum, double blueLum, double[] redPublicCurve, double[] greenPublicCurve, double[] bluePublicCurve, float[] redArea, float[] greenArea, float[] blueArea, ref List<float[]> redListLxy, ref List<float[]> greenListLxy, ref List<float[]> blueListLxy)
        {
            // Copying L into double arrays lets the list data reuse the array overload unchanged.
            double[] finalRedLumY = new double[redListLxy.Count];
            double[] finalGreenLumY = new double[greenListLxy.Count];
            double[] finalBlueLumY = new double[blueListLxy.Count];

            for (int i = 0; i < finalRedLumY.Length; i++)
            {
                finalRedLumY[i] = redListLxy[i][0];
                finalGreenLumY[i] = greenListLxy[i][0];
                finalBlueLumY[i] = blueListLxy[i][0];
            }

            // The ref arrays come back as the processors' FinalLum arrays, which may be different
            // objects. That is why the values are copied back, not shared.
            GetCurveEx(colNum, rowNum, redLum, greenLum, blueLum, redPublicCurve, greenPublicCurve, bluePublicCurve, redArea, greenArea, blueArea, ref finalRedLumY, ref finalGreenLumY, ref finalBlueLumY);

            for (int i = 0; i < finalRedLumY.Length; i++)
            {
                // The results are narrowed to float and written into the existing entries. Because
                // these are the lists' own arrays, the caller's lists change in place.
                redListLxy[i][0] = (float)finalRedLumY[i];
                greenListLxy[i][0] = (float)finalGreenLumY[i];
                blueListLxy[i][0] = (float)finalBlueLumY[i];
            }
        }


        /// <summary>
        /// Returns totalSize × 9 UInt16 values: nine fixed-point coefficients per pixel in the
        /// order of redListLxy. Run CreateBinOrChromaLxy before each call, because this method
        /// writes its blue adjustment into blueListLxy itself. Calling it twice on the same lists
        /// would apply the adjustment twice.
        /// </summary>
        private UInt16[] CreateBinCoef(int pixelCol, int pixelRow, LumChomInfo targetRedMesLxy, LumChomInfo targetGreenMesLxy, LumChomInfo targetBlueMesLxy)
        {
            int totalSize = pixelCol * pixelRow;
            // A deep copy of each blue entry is kept before the adjustment below. The copy is
            // sized 3, so each entry must hold no more than three values for CopyTo to succeed.
            if (blueListLxyNoChange == null)
            {
                blueListLxyNoChange = new List<float[]>();
            }
            blueListLxyNoChange.Clear();
            for (int i = 0; i < blueListLxy.Count; i++)
            {
                float[] lxyTmp = new float[3];
                blueListLxy[i].CopyTo(lxyTmp, 0);
                blueListLxyNoChange.Add(lxyTmp);
                lxyTmp = null;
            }
            // The mean blue x and y are computed only while either cached value is 0. For example,
            // two entries with x 0.15 and 0.17 give a mean of 0.16. An empty list gives float 0/0,
            // which is NaN and is not recomputed later because NaN is not 0.
            if (fMeanBluexProp == 0 || fMeanBlueyProp == 0)
            {
                double tmpBlueXSum = 0, tmpBlueYSum = 0;
                for (int i = 0; i < blueListLxy.Count; i++)
                {
                    tmpBlueXSum += blueListLxy[i][1];
                    tmpBlueYSum += blueListLxy[i][2];
                }
                fMeanBluexProp = (float)tmpBlueXSum / blueListLxy.Count;
                fMeanBlueyProp = (float)tmpBlueYSum / blueListLxy.Count;
            }
            // polynomialChroma receives the flag and both means before ChangeLxyRatio2 runs below.
            polynomialChroma.bLxyChangeRatioProp = true;
            polynomialChroma.fMeanBluexProp = fMeanBluexProp;
            polynomialChroma.fMeanBlueyProp = fMeanBlueyProp;
            // The manual setting passes one minus each ratio. For example, a _blueXyCxRatio of 0.2
            // becomes 0.8. Without it, 0.9 is used for both x and y.
            if (_blueIsXyChange)
            {
                List<float[]> blueListLxyTemp = new List<float[]>();
                polynomialChroma.ChangeLxyRatio2(blueListLxy, 1 - _blueXyCxRatio, 1 - _blueXyCyRatio, ref blueListLxyTemp);        //手动调节
                for (int i = 0; i < blueListLxyTemp.Count; i++)
                {
                    // The results are copied into the existing blue arrays, not swapped in, so
                    // every holder of those arrays sees the adjusted values.
                    blueListLxyTemp[i].CopyTo(blueListLxy[i], 0);
                    blueListLxyTemp[i] = null;
                }
                blueListLxyTemp = null;
            }

            else
            {
                List<float[]> blueListLxyTemp = new List<float[]>();
                polynomialChroma.ChangeLxyRatio2(blueListLxy, 0.9f, 0.9f, ref blueListLxyTemp);
                for (int i = 0; i < blueListLxyTemp.Count; i++)
                {
                    blueListLxyTemp[i].CopyTo(blueListLxy[i], 0);
                    blueListLxyTemp[i] = null;
                }
                blueListLxyTemp = null;
            }
            float[] coefs = null;
            // Slots run in three triples per pixel. Following the inline labels, slots 0,1,2 take
            // rr, rg and a third value; slots 3,4,5 take gr, gg and a third; slots 6,7,8 take br,
            // bg and a third. Pixels beyond redListLxy.Count stay 0, and more entries than
            // totalSize would overrun the array.
            UInt16[] coefList = new UInt16[totalSize * 9];
            int coefCount = 0;
            float[] redMesXYZ = new float[3], greenMesXYZ = new float[3], blueMesXYZ = new float[3];
            // The target primaries are converted once and shared by every pixel's coefficient
            // calculation.
            polynomialChroma.Lxy2XYZ(new float[] { (float)targetRedMesLxy.Lum, (float)targetRedMesLxy.Cx, (float)targetRedMesLxy.Cy }, ref redMesXYZ);
            polynomialChroma.Lxy2XYZ(new float[] { (float)targetGreenMesLxy.Lum, (float)targetGreenMesLxy.Cx, (float)targetGreenMesLxy.Cy }, ref greenMesXYZ);
            polynomialChroma.Lxy2XYZ(new float[] { (float)targetBlueMesLxy.Lum, (float)targetBlueMesLxy.Cx, (float)targetBlueMesLxy.Cy }, ref blueMesXYZ);
            //计算XYZ
            for (int i = 0; i < redListLxy.Count; i++)
            {
                float[] r = new float[3], g = new float[3], b = new float[3], bf = new float[3];
                polynomialChroma.Lxy2XYZ(redListLxy[i], ref r);
                polynomialChroma.Lxy2XYZ(greenListLxy[i], ref g);
                polynomialChroma.Lxy2XYZ(blueListLxy[i], ref b);
                // bf is the blue entry from before the x/y adjustment, so each pixel is solved
                // against both the adjusted and the unadjusted blue.
                polynomialChroma.Lxy2XYZ(blueListLxyNoChange[i], ref bf);

                #region ApplyScRoundingForBlueReplace
                // Only coefs[6..8] are kept from the solve against the adjusted blue. They fill
                // the third slot of each triple.
                polynomialChroma.CalculateConstrainedCoefs(redMesXYZ, greenMesXYZ, blueMesXYZ, r, g, b, ref coefs);
                coefList[coefCount * 9 + 2] = (UInt16)(coefs[6] * 2048f);
                coefList[coefCount * 9 + 5] = (UInt16)(coefs[7] * 2048f);
                coefList[coefCount * 9 + 8] = (UInt16)(coefs[8] * 2048f);
                // The solve against the unadjusted blue supplies the other six coefficients. A
                // value is stored as value × 2048 truncated to UInt16, so 1.0 becomes 2048 and
                // 0.75 becomes 1536. Values below 0 or at 32 and above do not fit a 16-bit slot.
                polynomialChroma.CalculateConstrainedCoefs(redMesXYZ, greenMesXYZ, blueMesXYZ, r, g, bf, ref coefs);
                coefList[coefCount * 9] = (UInt16)(coefs[0] * 2048f);//rr
                coefList[coefCount * 9 + 3] = (UInt16)(coefs[1] * 2048f);//gr
                coefList[coefCount * 9 + 6] = (UInt16)(coefs[2] * 2048f);//br
                coefList[coefCount * 9 + 1] = (UInt16)(coefs[3] * 2048f);//rg
                coefList[coefCount * 9 + 4] = (UInt16)(coefs[4] * 2048f);//gg
                coefList[coefCount * 9 + 7] = (UInt16)(coefs[5] * 2048f);//bg
                #endregion

                coefCount++;
                r = null;
                g = null;
                b = null;
                bf = null;
            }
            redMesXYZ = null;
            greenMesXYZ = null;
            blueMesXYZ = null;
            // blueListLxyNoChange is cleared and set to null, so the next call re-creates it at
            // the check above.
            blueListLxyNoChange.Clear();
            blueListLxyNoChange = null;
            // The collection is forced after dropping the per-pixel arrays.
            GC.Collect();
            return coefList;
        }

        //公共曲线计算
        private void commonCompute_GetCurveEvent(object sender, Nova.Correct.ComputePublicParam.GetCurveEventArgs args)
        {
            double[] redRlum, redGlum, redBlum,
                    greenRlum, greenGlum, greenBlum,
                    blueRlum, blueGlum, blueBlum;
            float[] redArea, greenArea, blueArea;

            // The cabinet's project path is looked up in the DBInfo of the first selected database
            // item, so at least one item must be selected. On a read failure, Result is set to
            // false and no curves are set.
            if (!ReadRgbAndArea(((CommonDataType.DBInfo)this.listView_DatabaseInfo.SelectedItems[0].Tag).cabinetsVSPath[args.StrCabinetName], args.StrCabinetName, out redRlum, out redGlum, out redBlum, out redArea, out greenRlum, out greenGlum, out greenBlum, out greenArea, out blueRlum, out blueGlum, out blueBlum, out blueArea))
            {
                args.Result = false;
                return;
            }
            args.Result = true;

            //校正曲线
            bool isMaxBirghtnessLimit = true;
            // Each colour's curve comes from its second luminance array (redGlum, greenGlum,
            // blueGlum), a fixed 1000 luminance, the database's row and column counts, and that
            // colour's area. Only CurveCoef is returned to the event.
            LuminanceProcessor redLumProcessor = new LuminanceProcessor(1000d, redGlum, ((CommonDataType.DBInfo)listView_DatabaseInfo.SelectedItems[0].Tag).row, ((CommonDataType.DBInfo)listView_DatabaseInfo.SelectedItems[0].Tag).col, 3, redArea, isMaxBirghtnessLimit, 8);
            LuminanceProcessor greenLumProcessor = new LuminanceProcessor(1000d, greenGlum, ((CommonDataType.DBInfo)listView_DatabaseInfo.SelectedItems[0].Tag).row, ((CommonDataType.DBInfo)listView_DatabaseInfo.SelectedItems[0].Tag).col, 3, greenArea, isMaxBirghtnessLimit, 8);
            LuminanceProcessor blueLumProcessor = new LuminanceProcessor(1000d, blueGlum, ((CommonDataType.DBInfo)listView_DatabaseInfo.SelectedItems[0].Tag).row, ((CommonDataType.DBInfo)listView_DatabaseInfo.SelectedItems[0].Tag).col, 3, blueArea, isMaxBirghtnessLimit, 8);
            args.DRedCurve = redLumProcessor.CurveCoef;
            args.DGreenCurve = greenLumProcessor.CurveCoef;
            args.DBlueCurve = blueLumProcessor.CurveCoef;
        }
    }
}
