/*
 * Combines three primaries, each given as luminance plus xy chromaticity, into the luminance and
 * chromaticity of the white they make together.
 */
namespace Nova.ColourGamut
{
    public class ChromaSets
    {
        /// <summary>
        /// 转白
        /// </summary>
        /// <returns>白色的色度亮度值</returns>
        public static void RGBCxCyToWhiteCxCy(double rLum, double rCx, double rCy, double gLum, double gCx, double gCy,
                                                double bLum, double bCx, double bCy, out double wLum, out double wCx, out double wCy)
        {
            wLum = 0.0;
            wCx = 0.0;
            wCy = 0.0;

            //计算亮度
            double rX = rLum;
            double gX = gLum;
            double bX = bLum;

            //计算色度坐标
            double rZ = rCx * (rX / rCy);
            double rY = (1 - rCx - rCy) * (rX / rCy);
            double gZ = gCx * (gX / gCy);
            double gY = (1 - gCx - gCy) * (gX / gCy);
            double bZ = bCx * (bX / bCy);
            double bY = (1 - bCx - bCy) * (bX / bCy);

            //求和
            double sumX = rZ + gZ + bZ;
            double sumY = rX + gX + bX;
            double sumZ = rY + gY + bY;

            // White luminance is the summed luminance, and each chromaticity coordinate is its
            // summed value divided by X+Y+Z.
            wLum = sumY;
            wCx = sumX / (sumX + sumY + sumZ);
            wCy = sumY / (sumX + sumY + sumZ);
        }
    }
}
