/*
 * Derives layout sizes for a display screen from its pixel dimensions: a divisor unit size per
 * axis picked in a fixed search order, a per-region resolution kept under the area limits, and a
 * count of sub-regions based on the per-unit limits. AutoComputeUintSizeAndAreaResolution chains
 * ComputePixelResolution and AutoComputeSuitableColRow, then raises the counts to at least 1. The
 * four public static limits are mutable state shared by every calculation, so changing them
 * changes all later results.
 */
using System;

using Nova.Correct.Log;
namespace BriraRia.Cabinet
{
    public class AutoCompute
    {
        /// <summary>
        /// Per-region upper bounds used by ComputePixelResolution; they are four times the per-unit
        /// bounds below, which AutoComputeSuitableColRow divides by.
        /// </summary>
        public static int _nAreaMaxPixelCols = 896;
        public static int _nAreaMaxPixelRows = 600;
        public static int _nMaxPixelCols = 224;
        public static int _nMaxPixelRows = 150;
        /// <summary>
        /// Each axis takes the first exact divisor found by searching 8..15, then 2..7, then
        /// 16..19; for example, 130 columns is not divisible by 8 or 9 and gives 10. If none
        /// divides, as for 97, the default of 8 is kept and nothing reports the failure.
        /// </summary>
        public static void AutoComputeUintSize(int screenCols, int screenRows, out int uintSizeCol, out int uintSizeRow)
        {
            ErrMessageWrite.OutputTraceString("显示屏大小:" + screenCols + "*" + screenRows);
            uintSizeCol = 8;
            uintSizeRow = 8;
            bool okCol = false, okRow = false;
            for (int i = 8; i < 16; i++)
            {
                if ((screenCols % i) == 0)
                {
                    uintSizeCol = i;
                    okCol = true;
                    break;
                }
            }
            if (!okCol)
            {
                for (int i = 2; i < 8; i++)
                {
                    if ((screenCols % i) == 0)
                    {
                        uintSizeCol = i;
                        okCol = true;
                        break;
                    }
                }
            }

            if (!okCol)
            {
                for (int i = 16; i < 20; i++)
                {
                    if ((screenCols % i) == 0)
                    {
                        uintSizeCol = i;
                        okCol = true;
                        break;
                    }
                }
            }

            for (int i = 8; i < 16; i++)
            {
                if ((screenRows % i) == 0)
                {
                    uintSizeRow = i;
                    okRow = true;
                    break;
                }
            }
            if (!okRow)
            {
                for (int i = 2; i < 8; i++)
                {
                    if ((screenRows % i) == 0)
                    {
                        uintSizeRow = i;
                        okRow = true;
                        break;
                    }
                }
            }

            if (!okRow)
            {
                for (int i = 16; i < 20; i++)
                {
                    if ((screenRows % i) == 0)
                    {
                        uintSizeRow = i;
                        okRow = true;
                        break;
                    }
                }
            }

        }

        #region 建议分割区域
        public static void AutoComputeUintSizeAndAreaResolution(int screenCols, int screenRows, out int areaCols, out int areaRows,
            out int suitableCol, out int suitableRow)
        {
            ErrMessageWrite.OutputTraceString("AutoComputeUintSizeAndAreaResolution--显示屏大小:" + screenCols + "*" + screenRows);
            // ComputePixelResolution divides by a ceiling that is 0 for a zero size, so it only
            // runs when both dimensions are positive.
            if (screenCols > 0 && screenRows > 0)
            {
                ComputePixelResolution(screenCols, screenRows,out areaCols, out areaRows);
            }
            //这两个参数是用于视频处理。
            areaCols = screenCols;
            areaRows = screenRows;

            // At this point areaCols and areaRows equal the screen size, so the counts are based
            // on the full screen; for example, 1920*1080 gives 9*8.
            AutoComputeSuitableColRow(areaCols, areaRows, out suitableCol, out suitableRow);
            // Zero or small negative sizes make the ceiling 0, so both counts are raised to a
            // minimum of 1.
            if (suitableCol < 1)
            {
                suitableCol = 1;
            }
            if (suitableRow < 1)
            {
                suitableRow = 1;
            }
        }


        public static void AutoComputeSuitableColRow(int areaCols, int areaRows, out int suitableCol, out int suitableRow)
        {
            suitableCol = 0;
            suitableRow = 0;

            // Rounds up so that a partial unit still gets its own region: 1920/224 = 8.57 gives 9.
            suitableCol = (int)Math.Ceiling((double)areaCols / (double)(_nMaxPixelCols));
            suitableRow = (int)Math.Ceiling((double)areaRows / (double)(_nMaxPixelRows));

        }
        #endregion

		#region 分区分辨率对准
		public static void ComputePixelResolution(int screenCols, int screenRows, out int areaCols, out int areaRows)
        {
            areaCols = 0;
            areaRows = 0;
            // x and y are how many regions each axis needs, and the region size is the screen
            // divided evenly by that count, truncated: 1920 gives x=3 and 640, and 1080 gives y=2
            // and 540.
            int x = (int)Math.Ceiling((double)screenCols / (double)_nAreaMaxPixelCols);
            int y = (int)Math.Ceiling((double)screenRows / (double)_nAreaMaxPixelRows);

            areaCols = screenCols / x;
            areaRows = screenRows / y;
        }
        #endregion
    }
}
