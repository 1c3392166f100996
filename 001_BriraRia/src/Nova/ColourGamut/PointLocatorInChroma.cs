/*
 * Finds which of the red, green or blue chromaticity regions a point falls in, using the same
 * three fences as ChromaPointLocator. The crossing test here has no vertex shortcut and no 0.01
 * tolerance, so points on a fence vertex or just outside can get a different answer than there.
 */
using System.Drawing;
using System.Windows.Forms;

namespace  Nova.ColourGamut
{
     public class PointLocatorInChroma
    {

        static public PointF[] RfencePnts = new PointF[] {new PointF(0.330f,0.330f),new PointF(0.493f,0.512f),new PointF(0.744f,0.262f),
            new PointF(0.427f,0.119f)  };

        static public PointF[] GfencePnts = new PointF[] { new PointF(0.330f, 0.330f), 
            new PointF(0.493f, 0.512f), 
            new PointF(0.220f, 0.761f), 
            new PointF(0.118f, 0.822f),
            new PointF(0.073f, 0.831f),
            new PointF(0.026f, 0.785f),
            new PointF(0.007f, 0.703f),
            new PointF(0.004f, 0.598f), 
            new PointF(0.009f, 0.503f),
            new PointF(0.028f, 0.394f),
            new PointF(0.041f, 0.317f) };

        static public PointF[] BfencePnts = new PointF[] { new PointF(0.330f, 0.330f), 
            new PointF(0.433f, 0.119f), 
            new PointF(0.179f, 0.004f),
            new PointF(0.123f, 0.053f),
            new PointF(0.080f, 0.163f),
            new PointF(0.041f, 0.317f)};
     


        //测试的点落在RGB基准色的哪一部分，若都不在则BoK为false。
        
        static public void JudgePointValid(PointF testPoint, out bool BoK, out LEDColorType CurDownColor)
        {
            // When no fence matches, BoK stays false and CurDownColor keeps RedLed, so callers
            // must check BoK before using the color.
            BoK = false;
            CurDownColor = LEDColorType.RedLed;
            
            // Fences are tried red, then green, then blue, and the first match returns, so a point
            // accepted by two fences goes to the earlier one.
            if (PointInFences(testPoint, RfencePnts))
            {
                BoK = true;
                CurDownColor = LEDColorType.RedLed;
                return;
            }

            if (PointInFences(testPoint,GfencePnts))
            {
                CurDownColor = LEDColorType.GreenLed;
                BoK = true;
                return;
            }

            if (PointInFences(testPoint,BfencePnts))
            {
                CurDownColor = LEDColorType.BlueLed;
                BoK = true;
            }
        }

    



        
        /// <summary>
        /// Even-odd ray test: counts the edges that the point's horizontal line crosses to its
        /// right, and an odd count means inside. Horizontal edges are skipped, and a half-open Y
        /// range counts a shared vertex once. vertexNum wraps to 0 on the last edge to close the
        /// fence.
        /// </summary>
        private static bool PointInFences(PointF pnt1, PointF[] fencePnts)
        {

            
            //判断偶点数为内部
            int vertexNum = 0;
            int cnt = 0;
            for (int i = 0; i < fencePnts.Length; i++)
            {
                vertexNum = (i == fencePnts.Length - 1) ? 0 : vertexNum + 1;

                if ((fencePnts[i].Y)!=(fencePnts[vertexNum].Y))
                {
                    if (((pnt1.Y >= fencePnts[i].Y) && (pnt1.Y < fencePnts[vertexNum].Y))
                        || ((pnt1.Y >= fencePnts[vertexNum].Y) && (pnt1.Y < fencePnts[i].Y)))
                    {
                        if (pnt1.X < ((fencePnts[vertexNum].X - fencePnts[i].X) * (pnt1.Y - fencePnts[i].Y) / (fencePnts[vertexNum].Y - fencePnts[i].Y) + fencePnts[i].X))
                        {
                            cnt++;
                        }
                    }
                }
            }
            if (cnt % 2 > 0)
                return true;
            return false;
        }

        

    }

   
}
