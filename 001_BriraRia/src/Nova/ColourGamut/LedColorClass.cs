/*
 * Wraps an LEDColorType so it can be shown by a Chinese label and compared by its color value.
 */
using System;

namespace Nova.ColourGamut
{
    [Serializable]
    public class LedColorClass : IDisposable
    {
        /// <summary>
        /// These labels are public, non-readonly statics, so changing one changes ToString for
        /// every instance.
        /// </summary>
        public static string str_Red = "红";
        public static string str_Green = "绿";
        public static string str_Blue = "蓝";
        public static string str_Unkown = "未知";

        public LEDColorType LedColor;

        public LedColorClass()
        {
        }

        public LedColorClass(LEDColorType ledColor)
        {
            this.LedColor = ledColor;
        }

        public override string ToString()
        {
            return LedColorTypeToString(this.LedColor);
        }

        /// <summary>
        /// Two instances are equal when their LedColor values match; any other type, and null,
        /// compares unequal.
        /// </summary>
        public override bool Equals(object obj)
        {
            if (!(obj is LedColorClass))
            {
                return false;
            }
            LedColorClass objClass = (LedColorClass)obj;

            if (objClass.LedColor == this.LedColor)
            {
                return true;
            }

            return false;
        }
        /// <summary>
        /// 颜色与字符串的转换
        /// </summary>
        /// <param name="ledColor"></param>
        /// <returns></returns>
        private string LedColorTypeToString(LEDColorType ledColor)
        {
            // Values not listed in the switch fall back to the red label.
            String temp = str_Red;
            switch (ledColor)
            {
                case LEDColorType.RedLed: { temp = str_Red; break; }
                case LEDColorType.GreenLed: { temp = str_Green; break; }
                case LEDColorType.BlueLed: { temp = str_Blue; break; }
                case LEDColorType.UnKnown: { temp = str_Unkown; break; }
            }
            return temp;
        }

        public void Dispose()
        {
        }
    }
}
