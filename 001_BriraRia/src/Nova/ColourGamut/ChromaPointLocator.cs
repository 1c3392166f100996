/*
 * Classifies an xy chromaticity point as red, green or blue by testing it against three polygon
 * fences that all start at (0.33, 0.33) and share border vertices. PointInFences runs a
 * ray-crossing test and also accepts points at or near the first three vertices. JudgePointColor
 * tries the fences in the order red, green, blue. JudgeColorZoneValid checks each of three
 * measured primaries against its own fence.
 */
using System;
using System.Collections.Generic;
using System.Drawing;

namespace Nova.ColourGamut
{
    public class ChromaPointLocator
    {
        public static PointF[] RfencePnts = new PointF[] { new PointF(0.33f, 0.33f), new PointF(0.493f, 0.512f), new PointF(0.744f, 0.262f), new PointF(0.427f, 0.119f)  };

        public static PointF[] GfencePnts = new PointF[] { new PointF(0.33f, 0.33f), new PointF(0.493f, 0.512f), new PointF(0.220f, 0.761f), new PointF(0.118f, 0.822f),
                    new PointF(0.073f, 0.831f), new PointF(0.026f, 0.785f), new PointF(0.007f, 0.703f), new PointF(0.004f, 0.598f), 
                    new PointF(0.009f, 0.503f), new PointF(0.028f, 0.394f), new PointF(0.041f, 0.317f) };

        public static PointF[] BfencePnts = new PointF[] { new PointF(0.33f, 0.33f), new PointF(0.433f, 0.119f), new PointF(0.179f, 0.004f),
                    new PointF(0.123f, 0.053f), new PointF(0.080f, 0.163f), new PointF(0.041f, 0.317f)};
        /// <summary>
        /// True when point lies inside the triangle of the first three vertices, or on its edges.
        /// </summary>
        public static bool InTriangle(PointF point, PointF[] triangle)
        {
            return Nova.Correct.ComputeCommon.ChromaPointLocator.InTriangle(point, triangle);
        }

        /// <summary>
        /// 判断坐标是否合法
        /// </summary>
        /// <param name="gamut"></param>
        /// <param name="BoK"></param>
        public static void JudgeColorZoneValid(double[] gamut, out bool BoK, out Dictionary< LEDColorType,bool> invalidValues)
        {
            // gamut must hold at least six values: red x, y, then green x, y, then blue x, y. A
            // false entry in invalidValues marks a primary outside its fence, and BoK turns false
            // if any entry does.
            BoK = true;
            invalidValues = new Dictionary<LEDColorType, bool>();
            invalidValues.Add(LEDColorType.RedLed, true);
            invalidValues.Add(LEDColorType.GreenLed, true);
            invalidValues.Add(LEDColorType.BlueLed, true);
            //判断三个基准色分别落在什么区域
            if (!PointInFences(new PointF((float)gamut[0], (float)gamut[1]), RfencePnts))
            {
                BoK = false;
                invalidValues[LEDColorType.RedLed] = false;
            }
            if (!PointInFences(new PointF((float)gamut[2], (float)gamut[3]), GfencePnts))
            {
                BoK = false;
                invalidValues[LEDColorType.GreenLed] = false;
            }
            if (!PointInFences(new PointF((float)gamut[4], (float)gamut[5]), BfencePnts))
            {
                BoK = false;
                invalidValues[LEDColorType.BlueLed] = false;
            }
        }

        public static bool PointInFences(PointF pnt1, PointF[] fencePnts)
        {
            //对于三角形边线上的点，应当判定为在三角形内部，但公式无法判断，因此优先判断其余顶点。
            if ((fencePnts[0] == pnt1) || (fencePnts[1] == pnt1) || (fencePnts[2] == pnt1))
            {
                return true;
            }

            //判断偶点数为内部
            int vertexNum = 0;
            int cnt = 0;
            for (int i = 0; i < fencePnts.Length; i++)
            {
                // vertexNum runs one step ahead of i and wraps to 0 on the last pass, so the
                // closing edge back to the first point is tested as well.
                vertexNum = (i == fencePnts.Length - 1) ? 0 : vertexNum + 1;

                // Horizontal edges are skipped because they would divide by zero below. The
                // half-open Y range counts a vertex shared by two edges only once.
                if ((fencePnts[i].Y) != (fencePnts[vertexNum].Y))
                {
                    if (((pnt1.Y >= fencePnts[i].Y) && (pnt1.Y < fencePnts[vertexNum].Y))
                        || ((pnt1.Y >= fencePnts[vertexNum].Y) && (pnt1.Y < fencePnts[i].Y)))
                    {
                        // Counts the edge when it crosses the point's horizontal line to the right
                        // of the point. Example, (0.5, 0.3) against the red fence: edge
                        // (0.493,0.512)-(0.744,0.262) crosses at x≈0.706 and is counted, while
                        // edge (0.427,0.119)-(0.33,0.33) crosses at x≈0.344 and is not. That gives
                        // cnt = 1.
                        if (pnt1.X < ((fencePnts[vertexNum].X - fencePnts[i].X) * (pnt1.Y - fencePnts[i].Y) / (fencePnts[vertexNum].Y - fencePnts[i].Y) + fencePnts[i].X))
                        {
                            cnt++;
                        }
                    }
                }
            }
            // An odd crossing count means inside.
            bool BoK = (cnt % 2 > 0);

            //边线可能有误差，若接近某顶点，也算内部
            if (BoK == true)
            {
                return BoK;
            }
            // Fallback for points just outside: lying within 0.01 of any of the first three
            // vertices still counts as inside. The fence must have at least three points.
            double minDis = Math.Sqrt((pnt1.X - fencePnts[0].X) * (pnt1.X - fencePnts[0].X) + (pnt1.Y - fencePnts[0].Y) * (pnt1.Y - fencePnts[0].Y));
            double dis = 0;
            for (int i = 0; i < 3; i++)
            {
                dis = Math.Sqrt((pnt1.X - fencePnts[i].X) * (pnt1.X - fencePnts[i].X) + (pnt1.Y - fencePnts[i].Y) * (pnt1.Y - fencePnts[i].Y));
                if (dis < minDis)
                {
                    minDis = dis;
                }
            }
            if (minDis < 0.01)
            {
                return true;
            }
            return BoK;
        }

        /// <summary>
        /// 判断点落在三个基准色的哪一区域，  若超出区域则返回"未知"
        /// </summary>
        /// <param name="pnt1"></param>
        /// <returns></returns>
        public static LEDColorType JudgePointColor(PointF pnt1)
        {
            // The order settles shared borders. Every fence begins at (0.33, 0.33), so a point at
            // or within 0.01 of it always reports red.
            if (PointInFences(pnt1, RfencePnts))
            {
                return LEDColorType.RedLed;
            }

            if (PointInFences(pnt1, GfencePnts))
            {
                return LEDColorType.GreenLed;
            }

            if (PointInFences(pnt1, BfencePnts))
            {
                return LEDColorType.BlueLed;
            }
            return LEDColorType.UnKnown;
        }
    }
}
