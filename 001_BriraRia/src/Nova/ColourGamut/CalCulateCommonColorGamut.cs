/*
 * Computes a chromaticity triangle shared by several measured gamut triangles, each with a red, a
 * green and a blue corner that carry x, y and luminance. GetCommonTriangle builds each triangle's
 * three edge lines as slope and intercept and intersects every edge pair across all triangles. It
 * then picks each common corner by an extreme coordinate and rebuilds its luminance from the
 * smallest luminance-to-y ratio. GetCommonTriangleEx instead folds GetPublicPoint over the list,
 * narrowing a running triangle against each input with side tests, segment-crossing checks
 * (CheckTwoLineCrose, CheckCrose, CrossMul) and line intersection; each corner's luminance is the
 * minimum of the pair. CheckColorGamutIsOK checks that each corner is classed as its own colour,
 * and GetTargetValue moves a point toward a base point by a ratio.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using Nova.Correct.Log;

namespace Nova.ColourGamut
{
    /// <summary>
    /// 计算多个箱体的公共色域
    /// </summary>
    public class CalCulateCommonColorGamut
    {
        /// <summary>
        /// 计算公共色域的方法二：
        /// 计算公共色域三角形的三个顶点的坐标值（三条线的交点坐标）。
        /// 顶点为：左线和右线的交点（绿点）、左线和下线的交点（蓝点）、右线和下线的交点（红点）。
        /// </summary>
        /// <param name="TestTrisList"></param>
        /// <returns></returns>
        public static ColorGamutTriangle GetCommonTriangle(List<ColorGamutTriangle> TestTrisList)
        {
            // Needs at least one triangle: with an empty list the Points array and the ratio array
            // in GetXYZMinSum are empty, and reading their last element throws. The list is copied
            // into an array so the loops below index a fixed-length buffer.
            ColorGamutTriangle[] Triangles = new ColorGamutTriangle[TestTrisList.Count];
            for (int i = 0; i < TestTrisList.Count; i++)
            {
                Triangles[i] = TestTrisList[i];
            }

            //每个Triangle都对应生成一条左边线、右边线、和成对的B和G的连线。
            TriangleLine[] TriLines = new TriangleLine[Triangles.Length];
            // Reused for all three edges of every triangle; all three of its fields are set again
            // before each assignment, so nothing from an earlier edge carries over.
            StraightLineProp LineProp = new StraightLineProp();

            MonoChroma R;
            MonoChroma G;
            MonoChroma B;
            //以y=kx+b形式表示，若为x=const，则用IsParallelY表示，const代替自变量x.
            for (int i = 0; i < Triangles.Length; i++)
            {
                R = Triangles[i].R;
                G = Triangles[i].G;
                B = Triangles[i].B;

                // Left edge runs through blue and green. Example: B (0.15, 0.06) and G (0.17,
                // 0.70) give slope 0.64 / 0.02 = 32 and intercept 0.06 − 32 × 0.15 = −4.74.
                if (B.LedCx != G.LedCx)
                {
                    LineProp.IsParallelY = false;
                    LineProp.Slope = (G.LedCy - B.LedCy) / (G.LedCx - B.LedCx);
                    LineProp.Const = LineProp.Slope * B.LedCx * -1 + B.LedCy;
                }
                else
                {
                    LineProp.IsParallelY = true;
                    LineProp.Slope = 0;
                    LineProp.Const = B.LedCx;
                }
                TriLines[i].LeftLine = LineProp;//左边线的情形

                // Right edge runs through red and green, with the intercept taken at the red
                // corner; a vertical edge keeps red's x in Const.
                if (R.LedCx != G.LedCx)
                {
                    LineProp.IsParallelY = false;
                    LineProp.Slope = (G.LedCy - R.LedCy) / (G.LedCx - R.LedCx);
                    LineProp.Const = LineProp.Slope * R.LedCx * -1 + R.LedCy;
                }
                else
                {
                    LineProp.IsParallelY = true;
                    LineProp.Slope = 0;
                    LineProp.Const = R.LedCx;
                }
                TriLines[i].RightLine = LineProp;//右边线的情形

                // Below edge runs through blue and red; a vertical edge keeps blue's x in Const.
                if (B.LedCx != R.LedCx)
                {
                    LineProp.IsParallelY = false;
                    LineProp.Slope = (R.LedCy - B.LedCy) / (R.LedCx - B.LedCx);
                    LineProp.Const = LineProp.Slope * B.LedCx * -1 + B.LedCy;
                }
                else
                {
                    LineProp.IsParallelY = true;
                    LineProp.Slope = 0;
                    LineProp.Const = B.LedCx;
                }
                TriLines[i].BelowLine = LineProp;//下边线的情形
            }

            //找出绿点：左线与右线的交点
            PointF[] Points = new PointF[Triangles.Length * Triangles.Length];
            // Every left line is paired with every right line, so n triangles give n² candidates
            // stored at index i·n + j. A pair with i equal to j gives that triangle's own green
            // corner, unless its two edges are parallel.
            int k = 0;
            for (int i = 0; i < Triangles.Length; i++)
            {
                for (int j = 0; j < Triangles.Length; j++)
                {
                    k = i * Triangles.Length + j;
                    Points[k] = GetIntersection(TriLines[i].LeftLine, TriLines[j].RightLine);
                }
            }
            PointF temp;
            // A single bubble pass that swaps when Y is smaller carries the lowest Y to the last
            // slot. Example: Y values 0.70, 0.60, 0.65 end as 0.70, 0.65, 0.60. A parallel pair
            // returns (0,0), and its Y of 0 would be the one this pass keeps.
            for (int i = 0; i < Points.Length - 1; i++)
            {
                if (Points[i].Y < Points[i + 1].Y)
                {
                    temp = Points[i + 1];
                    Points[i + 1] = Points[i];
                    Points[i] = temp;
                }
            }
            //Points[Points.Length - 1]即为求出的公共色域绿点坐标

            ColorGamutTriangle commonGt = new ColorGamutTriangle();
            commonGt.G.LedCx = Points[Points.Length - 1].X;
            commonGt.G.LedCy = Points[Points.Length - 1].Y;
            // Luminance is rebuilt from the chosen y: the smallest luminance-to-y ratio among the
            // inputs times the new y. Example: ratios 1.2 and 1.0 with a chosen y of 0.6 give 0.6.
            commonGt.G.LedLum = GetXYZMinSum(Triangles, LEDColorType.GreenLed) * Points[Points.Length - 1].Y;

            //找出蓝色点：左线与下线的交点
            for (int i = 0; i < Triangles.Length; i++)
            {
                for (int j = 0; j < Triangles.Length; j++)
                {
                    // Blue candidates pair each left line with each below line. They refill the
                    // same Points buffer, which is fully overwritten because its size is still n².
                    k = i * Triangles.Length + j;
                    Points[k] = GetIntersection(TriLines[i].LeftLine, TriLines[j].BelowLine);
                }
            }
            // This pass moves the largest X to the end, and the next pass then moves the largest Y
            // to the end. The point kept is therefore one of greatest Y; the X pass only decides
            // between candidates whose Y ties.
            for (int i = 0; i < Points.Length - 1; i++)
            {
                if (Points[i].X > Points[i + 1].X)
                {
                    temp = Points[i + 1];
                    Points[i + 1] = Points[i];
                    Points[i] = temp;
                }
            }
            for (int i = 0; i < Points.Length - 1; i++)
            {
                if (Points[i].Y > Points[i + 1].Y)
                {
                    temp = Points[i + 1];
                    Points[i + 1] = Points[i];
                    Points[i] = temp;
                }
            }
            //Points[Points.Length - 1]即为求出的公共色域蓝点坐标
            commonGt.B.LedCx = Points[Points.Length - 1].X;
            commonGt.B.LedCy = Points[Points.Length - 1].Y;
            // The blue corner's luminance follows the same ratio rule as green, using blue ratios.
            commonGt.B.LedLum = GetXYZMinSum(Triangles, LEDColorType.BlueLed) * Points[Points.Length - 1].Y;

            //找出红点：右线和下线的交点
            for (int i = 0; i < Triangles.Length; i++)
            {
                for (int j = 0; j < Triangles.Length; j++)
                {
                    k = i * Triangles.Length + j;
                    // Red candidates intersect each below line with each right line; here the
                    // below line is the first argument.
                    Points[k] = GetIntersection(TriLines[i].BelowLine, TriLines[j].RightLine);
                }
            }
            // Swapping when X is smaller carries the smallest X to the end, so red is the leftmost
            // candidate. Example: X values 0.64, 0.70, 0.66 end as 0.70, 0.66, 0.64.
            for (int i = 0; i < Points.Length - 1; i++)
            {
                if (Points[i].X < Points[i + 1].X)
                {
                    temp = Points[i + 1];
                    Points[i + 1] = Points[i];
                    Points[i] = temp;
                }
            }
            //Points[Points.Length - 1]即为求出的公共色域红点坐标
            commonGt.R.LedCx = Points[Points.Length - 1].X;
            commonGt.R.LedCy = Points[Points.Length - 1].Y;
            commonGt.R.LedLum = GetXYZMinSum(Triangles, LEDColorType.RedLed) * Points[Points.Length - 1].Y;

            // The result is a newly created triangle; the inputs are only read.
            return commonGt;
        }

        /// <summary>
        /// Starts from the first triangle and folds GetPublicPoint over the whole list, so the
        /// first step intersects that triangle with itself. Each later step narrows the running
        /// result against one more triangle, and an empty list throws at index 0. Unlike
        /// GetCommonTriangle, luminance is the per-corner minimum and is not rescaled by y.
        /// </summary>
        public ColorGamutTriangle GetCommonTriangleEx(List<ColorGamutTriangle> TestTrisList)
        {
            ColorGamutTriangle baseGt = TestTrisList[0];
            foreach (ColorGamutTriangle currentGt in TestTrisList)
            {
                baseGt = GetPublicPoint(baseGt, currentGt);
            }
            return baseGt;
        }

        /// <summary>
        /// 判断色域顶点是否位于颜色坐标空间的理想位置。如果不是，说明测量的色域有问题。
        /// </summary>
        public bool CheckColorGamutIsOK(ColorGamutTriangle colorGamut)
        {
            //判断红点
            LEDColorType repoar = ChromaPointLocator.JudgePointColor(new PointF((float)colorGamut.R.LedCx, (float)colorGamut.R.LedCy));
            // Checks stop at the first corner that ChromaPointLocator.JudgePointColor does not
            // class as that corner's own colour. Red is tested first, then green, then blue, and
            // coordinates are narrowed to float for the lookup.
            if (repoar != LEDColorType.RedLed) return false;
            //判断绿点
            repoar = ChromaPointLocator.JudgePointColor(new PointF((float)colorGamut.G.LedCx, (float)colorGamut.G.LedCy));
            if (repoar != LEDColorType.GreenLed) return false;
            //判断蓝点
            repoar = ChromaPointLocator.JudgePointColor(new PointF((float)colorGamut.B.LedCx, (float)colorGamut.B.LedCy));
            if (repoar != LEDColorType.BlueLed) return false;

            return true;
        }

        /// <summary>
        /// 以basePoint为基准点，求orginalPoint的目标值。
        /// </summary>
        /// <param name="basePoint"></param>
        /// <param name="orginalPoint"></param>
        /// <param name="targetPoint"></param>
        /// <param name="ratio"></param>
        public void GetTargetValue(PointF basePoint, PointF orginalPoint, out PointF targetPoint, double ratio)
        {
            // targetPoint starts at (0,0) and keeps that value when no branch below matches, as
            // when the two points are equal and dis1 is 0.
            targetPoint = new PointF();
            //求出原始点和基准点之间的距离dis1
            double dis1 = Math.Pow(Math.Pow((basePoint.Y - orginalPoint.Y), 2) + Math.Pow((basePoint.X - orginalPoint.X), 2), 0.5);
            //求出目标点和基准点之间的距离dis2
            double dis2 = ratio * dis1;
            //求出目标店在X坐标像方向上距离基准点的距离dis3.
            double dis3 = (dis2 / dis1) * Math.Abs(basePoint.X - orginalPoint.X);

            //Y1 > Y2 && X1 < X2
            if (orginalPoint.Y > basePoint.Y && orginalPoint.X < basePoint.X)
            {
                // Original is above and left of the base, so X grows by dis3, which reduces to
                // ratio times the X gap. Y comes from the line through both points, which keeps
                // the target on that line.
                targetPoint.X = (float)(orginalPoint.X + dis3);
                targetPoint.Y = ((basePoint.Y - orginalPoint.Y) / (basePoint.X - orginalPoint.X)) * (targetPoint.X - basePoint.X) + basePoint.Y;
            }
            //Y1 > Y2 && X1 > X2
            if (orginalPoint.Y > basePoint.Y && orginalPoint.X > basePoint.X)
            {
                // Example: base (0.3, 0.3), original (0.5, 0.4) and ratio 0.2 give dis3 0.04, X
                // 0.46 and Y 0.5 × 0.16 + 0.3 = 0.38. That is the original moved 20% of the way to
                // the base; ratio 0 keeps the original and ratio 1 lands on the base.
                targetPoint.X = (float)(orginalPoint.X - dis3);
                targetPoint.Y = ((basePoint.Y - orginalPoint.Y) / (basePoint.X - orginalPoint.X)) * (targetPoint.X - basePoint.X) + basePoint.Y;
            }
            //Y1 < Y2 && X1 < X2
            if (orginalPoint.Y < basePoint.Y && orginalPoint.X < basePoint.X)
            {
                // Original is below and left of the base, so X again grows by dis3 and Y follows
                // the connecting line.
                targetPoint.X = (float)(orginalPoint.X + dis3);
                targetPoint.Y = ((basePoint.Y - orginalPoint.Y) / (basePoint.X - orginalPoint.X)) * (targetPoint.X - basePoint.X) + basePoint.Y;
            }
            //Y1 < Y2 && X1 > X2
            if (orginalPoint.Y < basePoint.Y && orginalPoint.X > basePoint.X)
            {
                // Original is below and right of the base, so X shrinks by dis3.
                targetPoint.X = (float)(orginalPoint.X - dis3);
                targetPoint.Y = ((basePoint.Y - orginalPoint.Y) / (basePoint.X - orginalPoint.X)) * (targetPoint.X - basePoint.X) + basePoint.Y;
            }
            //X1 = X2
            if (orginalPoint.X == basePoint.X && orginalPoint.Y > basePoint.Y)
            {
                // When the points share X the slope would divide by zero, so these two branches
                // move along Y alone, by ratio times the Y gap toward the base.
                targetPoint.X = basePoint.X;
                targetPoint.Y = (float)(orginalPoint.Y - Math.Abs(basePoint.Y - orginalPoint.Y) * ratio);
            }
            if (orginalPoint.X == basePoint.X && orginalPoint.Y < basePoint.Y)
            {
                targetPoint.X = basePoint.X;
                targetPoint.Y = (float)(orginalPoint.Y + Math.Abs(basePoint.Y - orginalPoint.Y) * ratio);
            }
            //Y1 = Y2
            if (orginalPoint.X < basePoint.X && orginalPoint.Y == basePoint.Y)
            {
                // Equal Y is handled the same way along X. No branch covers points that match in
                // both coordinates.
                targetPoint.X = (float)(orginalPoint.X + Math.Abs(basePoint.X - orginalPoint.X) * ratio);
                targetPoint.Y = basePoint.Y;
            }
            if (orginalPoint.X > basePoint.X && orginalPoint.Y == basePoint.Y)
            {
                targetPoint.X = (float)(orginalPoint.X - Math.Abs(basePoint.X - orginalPoint.X) * ratio);
                targetPoint.Y = basePoint.Y;
            }
        }

        #region 获得多箱体公共色域

        /// <summary>
        /// Intersects two triangles corner by corner and returns a new triangle. For each corner,
        /// two flags record on which side of colorGt2's edges colorGt1's corner lies. The flag pair
        /// then chooses colorGt1's corner, colorGt2's corner, or the crossing of a colorGt1 edge
        /// with a colorGt2 edge. The four flag combinations are disjoint, so exactly one of each
        /// corner's separate if blocks assigns it.
        /// </summary>
        private ColorGamutTriangle GetPublicPoint(ColorGamutTriangle colorGt1, ColorGamutTriangle colorGt2)
        {
            // Each corner starts with only its colour tag; coordinates are filled by the blocks
            // below and luminance at the end.
            MonoChroma GPoint = new MonoChroma();
            GPoint.LedColor = new LedColorClass(LEDColorType.GreenLed);
            MonoChroma RPoint = new MonoChroma();
            RPoint.LedColor = new LedColorClass(LEDColorType.RedLed);
            MonoChroma BPoint = new MonoChroma();
            BPoint.LedColor = new LedColorClass(LEDColorType.BlueLed);

            bool IsXLeft = false;
            bool IsXRight = false;
            #region G
            // The expression is the height of colorGt2's blue–green line at colorGt1's green x,
            // minus colorGt1's green y. So ≤ 0 means that green is on or above the line. When
            // green's x is below blue's, the required side flips to strictly below. IsXLeft
            // therefore means colorGt1's green lies left of the direction from colorGt2's blue to
            // its green.
            if (((colorGt2.G.LedCx - colorGt2.B.LedCx) >= 0) &&
                (((((colorGt2.G.LedCy - colorGt2.B.LedCy) / (colorGt2.G.LedCx - colorGt2.B.LedCx)) *
                (colorGt1.G.LedCx - colorGt2.G.LedCx))
                + colorGt2.G.LedCy - colorGt1.G.LedCy) <= 0)) 
            {
                IsXLeft = true;
            }
            else if (((colorGt2.G.LedCx - colorGt2.B.LedCx) < 0) &&
                (((((colorGt2.G.LedCy - colorGt2.B.LedCy) / (colorGt2.G.LedCx - colorGt2.B.LedCx)) *
                (colorGt1.G.LedCx - colorGt2.G.LedCx))
                + colorGt2.G.LedCy - colorGt1.G.LedCy) > 0)) 
            {
                IsXLeft = true;
            }
            else 
            {
                IsXLeft = false;            
            }


            // IsXRight uses colorGt2's red–green line with the opposite rule. It is true when
            // colorGt1's green lies right of the direction from colorGt2's red to its green. Lying
            // on the line counts only when that direction runs rightward.
            if (((colorGt2.G.LedCx - colorGt2.R.LedCx) >= 0) &&
                (((((colorGt2.G.LedCy - colorGt2.R.LedCy) / (colorGt2.G.LedCx - colorGt2.R.LedCx)) *
                (colorGt1.G.LedCx - colorGt2.G.LedCx))
                + colorGt2.G.LedCy - colorGt1.G.LedCy) >= 0)) 
            {
                IsXRight = true;
            }
            else if (((colorGt2.G.LedCx - colorGt2.R.LedCx) < 0) &&
                (((((colorGt2.G.LedCy - colorGt2.R.LedCy) / (colorGt2.G.LedCx - colorGt2.R.LedCx)) *
                (colorGt1.G.LedCx - colorGt2.G.LedCx))
                + colorGt2.G.LedCy - colorGt1.G.LedCy) < 0)) 
            {
                IsXRight = true;
            }
            else 
            {
                IsXRight = false;            
            }
            
            // Four reusable segments whose Start and End are overwritten before each crossing
            // test; RLine1 and RLine2 are used only in the red section.
            Line GLine1 = new Line();
            Line GLine2 = new Line();
            Line RLine1 = new Line();
            Line RLine2 = new Line();
            // Left flag only: colorGt1's green–red edge is tested against colorGt2's green–blue
            // edge, then against colorGt2's green–red edge. The first pair that crosses gives the
            // corner; otherwise colorGt2's green is kept. The assignment just below is replaced on
            // every path that follows it.
            if (IsXLeft && !IsXRight) 
            {
                GPoint.LedCx = colorGt2.G.LedCx;
                GPoint.LedCy = colorGt2.G.LedCy;
                GLine1.Start = new PointF((float)colorGt1.G.LedCx, (float)colorGt1.G.LedCy);
                GLine1.End = new PointF((float)colorGt1.R.LedCx, (float)colorGt1.R.LedCy);
                GLine2.Start = new PointF((float)colorGt2.G.LedCx, (float)colorGt2.G.LedCy);
                GLine2.End = new PointF((float)colorGt2.B.LedCx, (float)colorGt2.B.LedCy);

                if (!CheckTwoLineCrose(GLine1, GLine2))
                {
                    GLine1.Start = new PointF((float)colorGt1.G.LedCx, (float)colorGt1.G.LedCy);
                    GLine1.End = new PointF((float)colorGt1.R.LedCx, (float)colorGt1.R.LedCy);
                    GLine2.Start = new PointF((float)colorGt2.G.LedCx, (float)colorGt2.G.LedCy);
                    GLine2.End = new PointF((float)colorGt2.R.LedCx, (float)colorGt2.R.LedCy);

                    if (!CheckTwoLineCrose(GLine1, GLine2))
                    {
                        GPoint.LedCx = colorGt2.G.LedCx;
                        GPoint.LedCy = colorGt2.G.LedCy;
                    }
                    else
                    {
                        PointF TestPoint = GetIntersection(GLine1.Start, GLine1.End, GLine2.Start, GLine2.End);
                        GPoint.LedCx = TestPoint.X;
                        GPoint.LedCy = TestPoint.Y;
                    }
                }
                else
                {
                    PointF TestPoint = GetIntersection(GLine1.Start, GLine1.End, GLine2.Start, GLine2.End);
                    GPoint.LedCx = TestPoint.X;
                    GPoint.LedCy = TestPoint.Y;
                }
            }
            // Both flags set: colorGt2's green is the corner.
            if (IsXLeft) 
            {
                if (IsXRight)
                {
                    GPoint.LedCx = colorGt2.G.LedCx;
                    GPoint.LedCy = colorGt2.G.LedCy;
                }
            }
            // Right flag only, the mirror case: colorGt1's green–blue edge is tested against
            // colorGt2's green–red edge and then its green–blue edge, falling back to colorGt2's
            // green.
            if (!IsXLeft) 
            {
                if (IsXRight) 
                {
                    GLine1.Start = new PointF((float)colorGt1.G.LedCx, (float)colorGt1.G.LedCy);
                    GLine1.End = new PointF((float)colorGt1.B.LedCx, (float)colorGt1.B.LedCy);
                    GLine2.Start = new PointF((float)colorGt2.G.LedCx, (float)colorGt2.G.LedCy);
                    GLine2.End = new PointF((float)colorGt2.R.LedCx, (float)colorGt2.R.LedCy);

                    if (!CheckTwoLineCrose(GLine2, GLine1))
                    {
                        GLine1.Start = new PointF((float)colorGt1.G.LedCx, (float)colorGt1.G.LedCy);
                        GLine1.End = new PointF((float)colorGt1.B.LedCx, (float)colorGt1.B.LedCy);
                        GLine2.Start = new PointF((float)colorGt2.G.LedCx, (float)colorGt2.G.LedCy);
                        GLine2.End = new PointF((float)colorGt2.B.LedCx, (float)colorGt2.B.LedCy);

                        if (!CheckTwoLineCrose(GLine2, GLine1))
                        {
                            GPoint.LedCx = colorGt2.G.LedCx;
                            GPoint.LedCy = colorGt2.G.LedCy;
                        }
                        else 
                        {
                            PointF TestPoint = GetIntersection(GLine1.Start, GLine1.End, GLine2.Start, GLine2.End);
                            GPoint.LedCx = TestPoint.X;
                            GPoint.LedCy = TestPoint.Y;
                        }

                    }
                    else
                    {
                        PointF TestPoint = GetIntersection(GLine1.Start, GLine1.End, GLine2.Start, GLine2.End);
                        GPoint.LedCx = TestPoint.X;
                        GPoint.LedCy = TestPoint.Y;
                    }
                }
            }
            // Neither flag: colorGt1's green is kept.
            if (!IsXLeft && !IsXRight) 
            {
                GPoint.LedCx = colorGt1.G.LedCx;
                GPoint.LedCy = colorGt1.G.LedCy;
            }
            #endregion


            #region R
            IsXLeft = false;
            IsXRight = false;
            // Height of colorGt2's blue–red line at colorGt1's red x, minus colorGt1's red y; ≤ 0
            // means colorGt1's red is on or above that line. This test has no check on the edge's
            // direction, so the side is always above.
            if ((((((colorGt2.R.LedCy - colorGt2.B.LedCy) / (colorGt2.R.LedCx - colorGt2.B.LedCx)) *
                (colorGt1.R.LedCx - colorGt2.R.LedCx))
                + colorGt2.R.LedCy - colorGt1.R.LedCy) <= 0)) 
            {
                IsXLeft = true;
            }
            else 
            {
                IsXLeft = false;
            }

            // Same side rule as green's IsXRight, applied to colorGt1's red against colorGt2's
            // red–green line, evaluated through colorGt2's green.
            if (((colorGt2.G.LedCx - colorGt2.R.LedCx) >= 0) &&
                (((((colorGt2.G.LedCy - colorGt2.R.LedCy) / (colorGt2.G.LedCx - colorGt2.R.LedCx)) *
                (colorGt1.R.LedCx - colorGt2.G.LedCx))
                + colorGt2.G.LedCy - colorGt1.R.LedCy) >= 0))
            {
                IsXRight = true;
            }
            else if (((colorGt2.G.LedCx - colorGt2.R.LedCx) < 0) &&
                (((((colorGt2.G.LedCy - colorGt2.R.LedCy) / (colorGt2.G.LedCx - colorGt2.R.LedCx)) *
                (colorGt1.R.LedCx - colorGt2.G.LedCx))
                + colorGt2.G.LedCy - colorGt1.R.LedCy) < 0))
            {
                IsXRight = true;
            }
            else
            {
                IsXRight = false;
            }

            // Neither flag: colorGt1's green–red edge is tried first against colorGt2's blue–red
            // edge (the RLine pair), then against colorGt2's green–red edge (the GLine pair). If
            // neither crosses, colorGt2's red is used.
            if (!IsXLeft && !IsXRight) 
            {
                GLine1.Start = new PointF((float)colorGt1.G.LedCx, (float)colorGt1.G.LedCy);
                GLine1.End = new PointF((float)colorGt1.R.LedCx, (float)colorGt1.R.LedCy);
                GLine2.Start = new PointF((float)colorGt2.G.LedCx, (float)colorGt2.G.LedCy);
                GLine2.End = new PointF((float)colorGt2.R.LedCx, (float)colorGt2.R.LedCy);
                RLine1.Start = new PointF((float)colorGt1.G.LedCx, (float)colorGt1.G.LedCy);
                RLine1.End = new PointF((float)colorGt1.R.LedCx, (float)colorGt1.R.LedCy);
                RLine2.Start = new PointF((float)colorGt2.B.LedCx, (float)colorGt2.B.LedCy);
                RLine2.End = new PointF((float)colorGt2.R.LedCx, (float)colorGt2.R.LedCy);

                if (CheckTwoLineCrose(RLine1, RLine2))
                {
                    PointF TestPoint = GetIntersection(RLine1.Start, RLine1.End, RLine2.Start, RLine2.End);
                    RPoint.LedCx = TestPoint.X;
                    RPoint.LedCy = TestPoint.Y;
                }
                else if (CheckTwoLineCrose(GLine1, GLine2))
                {
                    PointF TestPoint = GetIntersection(GLine1.Start, GLine1.End, GLine2.Start, GLine2.End);
                        RPoint.LedCx = TestPoint.X;
                        RPoint.LedCy = TestPoint.Y;
                }
                else
                {
                    RPoint.LedCx = colorGt2.R.LedCx;
                    RPoint.LedCy = colorGt2.R.LedCy;
                }
            }
            // Right flag only: colorGt2's red is the corner.
            if (!IsXLeft) 
            {
                if (IsXRight)
                {
                    RPoint.LedCx = colorGt2.R.LedCx;
                    RPoint.LedCy = colorGt2.R.LedCy;
                }
            }
            // Both flags: colorGt1's red–blue edge is tested against colorGt2's green–red edge,
            // then against its blue–red edge, falling back to colorGt2's red.
            if (IsXLeft)
            {
                if (IsXRight)
                {
                    GLine1.Start = new PointF((float)colorGt1.R.LedCx, (float)colorGt1.R.LedCy);
                    GLine1.End = new PointF((float)colorGt1.B.LedCx, (float)colorGt1.B.LedCy);
                    GLine2.Start = new PointF((float)colorGt2.G.LedCx, (float)colorGt2.G.LedCy);
                    GLine2.End = new PointF((float)colorGt2.R.LedCx, (float)colorGt2.R.LedCy);
                    if (!CheckTwoLineCrose(GLine1, GLine2))
                    {
                        GLine1.Start = new PointF((float)colorGt1.R.LedCx, (float)colorGt1.R.LedCy);
                        GLine1.End = new PointF((float)colorGt1.B.LedCx, (float)colorGt1.B.LedCy);
                        GLine2.Start = new PointF((float)colorGt2.B.LedCx, (float)colorGt2.B.LedCy);
                        GLine2.End = new PointF((float)colorGt2.R.LedCx, (float)colorGt2.R.LedCy);
                        if (!CheckTwoLineCrose(GLine1, GLine2))
                        {
                            RPoint.LedCx = colorGt2.R.LedCx;
                            RPoint.LedCy = colorGt2.R.LedCy;
                        }
                        else
                        {
                            PointF TestPoint = GetIntersection(GLine1.Start, GLine1.End, GLine2.Start, GLine2.End);
                            RPoint.LedCx = TestPoint.X;
                            RPoint.LedCy = TestPoint.Y;
                        }

                    }
                    else
                    {
                        PointF TestPoint = GetIntersection(GLine1.Start, GLine1.End, GLine2.Start, GLine2.End);
                        RPoint.LedCx = TestPoint.X;
                        RPoint.LedCy = TestPoint.Y;
                    }
                }
            }
            // Left flag only: colorGt1's red is kept.
            if (IsXLeft && !IsXRight)
            {
                RPoint.LedCx = colorGt1.R.LedCx;
                RPoint.LedCy = colorGt1.R.LedCy;
            }
            #endregion


            #region B
            IsXLeft = false;
            IsXRight = false;
            // Same blue–red line test as for red, but taken at colorGt1's blue x and measured from
            // colorGt2's blue; ≤ 0 means colorGt1's blue is on or above the line.
            if ((((((colorGt2.R.LedCy - colorGt2.B.LedCy) / (colorGt2.R.LedCx - colorGt2.B.LedCx)) *
                (colorGt1.B.LedCx - colorGt2.B.LedCx))
                + colorGt2.B.LedCy - colorGt1.B.LedCy) <= 0))
            {
                IsXLeft = true;
            }
            else
            {
                IsXLeft = false;
            }

            // Reuses green's IsXLeft rule on colorGt2's blue–green line, now applied to colorGt1's
            // blue. It is true when that blue lies left of the direction from colorGt2's blue to
            // its green.
            if (((colorGt2.G.LedCx - colorGt2.B.LedCx) >= 0) &&
                (((((colorGt2.G.LedCy - colorGt2.B.LedCy) / (colorGt2.G.LedCx - colorGt2.B.LedCx)) *
                (colorGt1.B.LedCx - colorGt2.G.LedCx))
                + colorGt2.G.LedCy - colorGt1.B.LedCy) <= 0)) 
            {
                IsXRight = true;
            }
            else if (((colorGt2.G.LedCx - colorGt2.B.LedCx) < 0) &&
                (((((colorGt2.G.LedCy - colorGt2.B.LedCy) / (colorGt2.G.LedCx - colorGt2.B.LedCx)) *
                (colorGt1.B.LedCx - colorGt2.G.LedCx))
                + colorGt2.G.LedCy - colorGt1.B.LedCy) > 0)) 
            {
                IsXRight = true;
            }
            else 
            {
                IsXRight = false;            
            }


            // Both flags: colorGt1's blue–red edge is tested against colorGt2's green–blue edge,
            // then against its green–red edge. If neither crosses, colorGt2's blue is used.
            if (IsXLeft)
            {
                if (IsXRight)
                {
                    GLine1.Start = new PointF((float)colorGt1.B.LedCx, (float)colorGt1.B.LedCy);
                    GLine1.End = new PointF((float)colorGt1.R.LedCx, (float)colorGt1.R.LedCy);
                    GLine2.Start = new PointF((float)colorGt2.G.LedCx, (float)colorGt2.G.LedCy);
                    GLine2.End = new PointF((float)colorGt2.B.LedCx, (float)colorGt2.B.LedCy);
                    if (!CheckTwoLineCrose(GLine1, GLine2))
                    {
                        GLine1.Start = new PointF((float)colorGt1.B.LedCx, (float)colorGt1.B.LedCy);
                        GLine1.End = new PointF((float)colorGt1.R.LedCx, (float)colorGt1.R.LedCy);
                        GLine2.Start = new PointF((float)colorGt2.G.LedCx, (float)colorGt2.G.LedCy);
                        GLine2.End = new PointF((float)colorGt2.R.LedCx, (float)colorGt2.R.LedCy);
                        if (!CheckTwoLineCrose(GLine1, GLine2))
                        {
                            BPoint.LedCx = colorGt2.B.LedCx;
                            BPoint.LedCy = colorGt2.B.LedCy;
                        }
                        else
                        {
                            PointF TestPoint = GetIntersection(GLine1.Start, GLine1.End, GLine2.Start, GLine2.End);
                            BPoint.LedCx = TestPoint.X;
                            BPoint.LedCy = TestPoint.Y;
                        }

                    }
                    else
                    {
                        PointF TestPoint = GetIntersection(GLine1.Start, GLine1.End, GLine2.Start, GLine2.End);
                        BPoint.LedCx = TestPoint.X;
                        BPoint.LedCy = TestPoint.Y;
                    }
                }
            }
            // Right flag only: colorGt2's blue is the corner.
            if (!IsXLeft) 
            {
                if (IsXRight)
                {
                    BPoint.LedCx = colorGt2.B.LedCx;
                    BPoint.LedCy = colorGt2.B.LedCy;
                }
            }
            // Both blue tests fail. colorGt1's blue–green edge is tried against colorGt2's
            // blue–red edge, then against colorGt2's blue–green edge. If neither crosses,
            // colorGt2's blue corner is used.
            if (!IsXRight && !IsXLeft) 
            {
                GLine1.Start = new PointF((float)colorGt1.B.LedCx, (float)colorGt1.B.LedCy);
                GLine1.End = new PointF((float)colorGt1.G.LedCx, (float)colorGt1.G.LedCy);
                GLine2.Start = new PointF((float)colorGt2.B.LedCx, (float)colorGt2.B.LedCy);
                GLine2.End = new PointF((float)colorGt2.R.LedCx, (float)colorGt2.R.LedCy);
                if (!CheckTwoLineCrose(GLine1, GLine2))
                {
                    GLine1.Start = new PointF((float)colorGt1.G.LedCx, (float)colorGt1.G.LedCy);
                    GLine1.End = new PointF((float)colorGt1.B.LedCx, (float)colorGt1.B.LedCy);
                    GLine2.Start = new PointF((float)colorGt2.G.LedCx, (float)colorGt2.G.LedCy);
                    GLine2.End = new PointF((float)colorGt2.B.LedCx, (float)colorGt2.B.LedCy);
                    if (!CheckTwoLineCrose(GLine1, GLine2))
                    {
                        BPoint.LedCx = colorGt2.B.LedCx;
                        BPoint.LedCy = colorGt2.B.LedCy;
                    }
                    else
                    {
                        PointF TestPoint = GetIntersection(GLine1.Start, GLine1.End, GLine2.Start, GLine2.End);
                        BPoint.LedCx = TestPoint.X;
                        BPoint.LedCy = TestPoint.Y;
                    }

                }
                else
                {
                    PointF TestPoint = GetIntersection(GLine1.Start, GLine1.End, GLine2.Start, GLine2.End);
                    BPoint.LedCx = TestPoint.X;
                    BPoint.LedCy = TestPoint.Y;
                }
            }
            // Left flag only: colorGt1's blue is kept.
            if (IsXLeft && !IsXRight) 
            {
                BPoint.LedCx = colorGt1.B.LedCx;
                BPoint.LedCy = colorGt1.B.LedCy;
            }


            #endregion

            // Each corner takes the smaller luminance of the two inputs, so folding over a list
            // leaves the minimum over all triangles.
            RPoint.LedLum = Math.Min(colorGt1.R.LedLum, colorGt2.R.LedLum);
            GPoint.LedLum = Math.Min(colorGt1.G.LedLum, colorGt2.G.LedLum);
            BPoint.LedLum = Math.Min(colorGt1.B.LedLum, colorGt2.B.LedLum);
            ColorGamutTriangle result = new ColorGamutTriangle(RPoint, GPoint, BPoint, "");
            return result;
        }
      

        /// <summary>
        /// Shifts the origin to line1's End and takes the cross product of each line2 endpoint with
        /// line1's Start vector. A product ≤ 0 means line2's endpoints lie on opposite sides of, or
        /// on, the infinite line through line1. Example: line1 (0,0)–(1,0) and line2
        /// (0.5,−1)–(0.5,1) give −1 and 1, product −1, so true.
        /// </summary>
        private bool CheckCrose(Line line1, Line line2) 
        {
            PointF L2Start = new PointF();
            PointF L2End = new PointF();
            PointF L1Start = new PointF();
            L2Start.X = line2.Start.X - line1.End.X;
            L2Start.Y = line2.Start.Y - line1.End.Y;
            L2End.X = line2.End.X - line1.End.X;
            L2End.Y = line2.End.Y - line1.End.Y;
            L1Start.X = line1.Start.X - line1.End.X;
            L1Start.Y = line1.Start.Y - line1.End.Y;
            return ((CrossMul(L2Start, L1Start) * CrossMul(L2End, L1Start) <= 0));
        }


        /// <summary>
        /// Segments count as crossing only when each straddles the other's line. Touching at an
        /// endpoint counts, and so do collinear segments, whose products are all zero even when
        /// they do not overlap.
        /// </summary>
        private bool CheckTwoLineCrose(Line line1, Line line2) 
        {
            return (CheckCrose(line1, line2) && CheckCrose(line2, line1));
        }

        /// <summary>  
        /// ***********************************************  
        /// 函数 : float CrossMul(PointF pt1, PointF pt2)  
        /// 功能 : 矢量叉积  
        /// **********************************************  
        /// </summary>  
        private float CrossMul(PointF pt1, PointF pt2)
        {
            // The z part of the 2D cross product, positive when pt2 turns counter-clockwise from
            // pt1; for example, (1,0) and (0,1) give 1.
            return (pt1.X * pt2.Y - pt1.Y * pt2.X);
        }


        /// <summary>
        /// 求交点函数，线段顶点为p1-p2，p3-p4。
        /// 返回4个点的交点。
        /// </summary>
        /// <param name="p1"></param>
        /// <param name="p2"></param>
        /// <param name="p3"></param>
        /// <param name="p4"></param>
        /// <returns></returns>
        private PointF GetIntersection(PointF p1, PointF p2, PointF p3, PointF p4)
        {
            // Works on the infinite lines through p1–p2 and p3–p4, not on the segments;
            // GetPublicPoint calls it only after a crossing test. judge gets bit 1 when the first
            // line has a slope and bit 2 when the second does, giving cases 0 to 3.
            float k1 = 0, k2 = 0;
            int judge = 0;
            if (p1.X != p2.X)      //当直线一不垂直于X坐标轴时
            {
                k1 = (p2.Y - p1.Y) / (p2.X - p1.X);
                judge |= 1;
            }
            if (p3.X != p4.X)
            {
                k2 = (p4.Y - p3.Y) / (p4.X - p3.X);
                judge |= 2;
            }
            float x, y;
            switch (judge)
            {
                case 0:    //两直线都垂直于X坐标轴时，两直线或平行或重合，不存在交点
                    if (p1.X == p3.X)   //两直线重合时
                         ErrMessageWrite.OutputTraceString(AppDomain.CurrentDomain.FriendlyName.ToString() + ":XQT:ColorManager--两条直线互相重合，且平行于Y轴，无法计算交点。");
                    else     //两直线平行时
                         ErrMessageWrite.OutputTraceString(AppDomain.CurrentDomain.FriendlyName.ToString() + ":XQT:ColorManager--两条直线互相平行，且平行于Y轴，无法计算交点。");
                    // (0,0) is returned for lines with no single intersection and cannot be told
                    // apart from a real point at the origin.
                    return new PointF(0, 0);
                case 1:    //当直线一不垂直于X坐标轴，直线二垂直于X坐标轴时，交点横坐标等于直线二上的点的横坐标
                    x = p3.X;
                    y = ((p2.Y - p1.Y) / (p2.X - p1.X)) * (x - p1.X) + p1.Y;
                    return new PointF(x, y);
                case 2:  //当直线一垂直于X坐标轴，直线二不垂直于X坐标轴时，交点横坐标等于直线一上的点的横坐标
                    x = p1.X;
                    y = ((p3.Y - p4.Y) / (p3.X - p4.X)) * (x - p3.X) + p3.Y;
                    return new PointF(x, y);
                case 3:   //两直线斜率存在时
                    // Slopes are compared exactly, so nearly parallel lines go on to the division
                    // and can give a far-off point.
                    if (k1 == k2)    //两直线斜率相同时，平行或重合，不存在交点
                    {
                        ErrMessageWrite.OutputTraceString(AppDomain.CurrentDomain.FriendlyName.ToString() + ":XQT:ColorManager--两条直线互相平行或重合，且平行于Y轴，无法计算交点。");
                        return new PointF(0, 0);
                    }
                    else   //当两直线存在交点时
                    {
                        // Sets k1(x − p1.X) + p1.Y equal to k2(x − p3.X) + p3.Y and solves for x.
                        // Example: (0,0)–(1,1) and (0,1)–(1,0) give k1 1, k2 −1, x = (0 − 0 − 0 +
                        // 1) / 2 = 0.5 and y 0.5.
                        x = (k1 * p1.X - k2 * p3.X - p1.Y + p3.Y) / (k1 - k2);
                        y = k1 * x - k1 * p1.X + p1.Y;
                        return new PointF(x, y);
                    }
                default:
                    break;
            }
            return new PointF(0, 0);
        }

        /// <summary>
        /// 求两线的交点。
        /// 若两线都平行于Y轴，则无法求出直线交点的坐标。
        /// </summary>
        /// <param name="Line1"></param>
        /// <param name="Line2"></param>
        /// <returns></returns>
        private static PointF GetIntersection(StraightLineProp Line1, StraightLineProp Line2)
        {
            // Same case scheme as the point version, but on slope-and-intercept lines where a
            // vertical line keeps its x in Const. judge adds 1 when Line1 is not vertical and 2
            // when Line2 is not.
            double x = 0;
            double y = 0;
            int judge = 0;
            if (!Line1.IsParallelY)
            {
                judge++;
            }
            if (!Line2.IsParallelY)
            {
                judge += 2;
            }
            switch (judge)
            {
                case 0:    //两直线都垂直于X坐标轴时，两直线或平行或重合，不存在交点
                    if (Line1.Const == Line2.Const)   //两直线重合时
                        ErrMessageWrite.OutputTraceString(AppDomain.CurrentDomain.FriendlyName.ToString() + ":XQT:ColorManager--两条直线互相重合，且平行于Y轴，无法计算交点。");
                    else     //两直线平行时
                        ErrMessageWrite.OutputTraceString(AppDomain.CurrentDomain.FriendlyName.ToString() + ":XQT:ColorManager--两条直线互相平行，且平行于Y轴，无法计算交点。");
                    // (0,0) marks lines with no single crossing, and GetCommonTriangle sorts it
                    // along with the real candidates.
                    return new PointF(0, 0);
                case 1:    //当直线一不垂直于X坐标轴，直线二垂直于X坐标轴时，交点横坐标等于直线二上的点的横坐标
                    x = Line2.Const;
                    y = Line1.Slope * x + Line1.Const;       
                    break;
                case 2:  //当直线一垂直于X坐标轴，直线二不垂直于X坐标轴时，交点横坐标等于直线一上的点的横坐标
                    x = Line1.Const;
                    y = Line2.Slope * x + Line2.Const;
                    break;
                case 3:   //两直线斜率存在时
                    if (Line1.Slope == Line2.Slope)    //两直线斜率相同时，平行或重合，不存在交点
                    {
                        ErrMessageWrite.OutputTraceString(AppDomain.CurrentDomain.FriendlyName.ToString() + ":XQT:ColorManager--两条直线平行或重合，无法计算交点。");
                        return new PointF(0, 0);
                    }
                    else   //当两直线存在交点时
                    {
                        // x solves m1·x + c1 = m2·x + c2, and y is m1·x + c1 with that x
                        // substituted. Example: y = x and y = −x + 1 give x = (1 − 0) / (1 + 1) =
                        // 0.5 and y = (0·−1 − 1·1) / (−1 − 1) = 0.5.
                        x = (Line2.Const - Line1.Const) / (Line1.Slope - Line2.Slope);
                        y = (Line1.Const * Line2.Slope - Line2.Const * Line1.Slope) / (Line2.Slope - Line1.Slope);            
                    }
                    break;
            }
            // The double results are narrowed to float to fit PointF.
            return new PointF((float)x, (float)y);
        }

        /// <summary>
        /// 求出各Triangle中对应color的流明与Cy之比，返回其中最小的一个。
        /// </summary>
        /// <param name="Triangles"></param>
        /// <param name="color"></param>
        /// <returns></returns>
        private static double GetXYZMinSum(ColorGamutTriangle[] Triangles, LEDColorType color)
        {
            // One ratio per triangle: the chosen corner's luminance over its y. For a colour other
            // than the three listed, every entry stays 0 and 0 is returned.
            double[] sortPoints = new double[Triangles.Length];
            double temp = 0;
            //求出每个Triangle对应color的流明与Cy之比
            for (int i = 0; i < Triangles.Length; i++)
            {
                switch (color)
                {
                    case LEDColorType.RedLed:
                        sortPoints[i] = Triangles[i].R.LedLum / Triangles[i].R.LedCy;
                        break;
                    case LEDColorType.GreenLed:
                        sortPoints[i] = Triangles[i].G.LedLum / Triangles[i].G.LedCy;
                        break;
                    case LEDColorType.BlueLed:
                        sortPoints[i] = Triangles[i].B.LedLum / Triangles[i].B.LedCy;
                        break;
                    default:
                        break;
                }     
            }

            // One bubble pass that swaps when the next value is larger carries the smallest ratio
            // to the last slot. Example: 1.2, 0.9, 1.0 end as 1.2, 1.0, 0.9.
            for (int i = 0; i < sortPoints.Length - 1; i++)
            {
                if (sortPoints[i] < sortPoints[i + 1])
                {
                    temp = sortPoints[i + 1];
                    sortPoints[i + 1] = sortPoints[i];
                    sortPoints[i] = temp;
                }
            }
            //sortPoints[sortPoints.Length - 1]即为其中最小的一个
            return sortPoints[sortPoints.Length - 1];
        }

        #endregion
    }
    /// <summary>
    /// A segment between two chromaticity points. GetPublicPoint reuses its instances, replacing
    /// Start and End before each crossing test and intersection.
    /// </summary>
    public class Line 
    {
        private PointF _start;
        private PointF _end;

        public PointF Start 
        {
            get { return _start; }
            set { _start = value; }
        }
        
        public PointF End 
        {
            get { return _end; }
            set { _end = value; }
        }

    }
}
