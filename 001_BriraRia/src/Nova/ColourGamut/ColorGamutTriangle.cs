/*
 * Groups red, green and blue monochromatic points with a zone name to describe one colour-gamut
 * triangle.
 */
namespace Nova.ColourGamut
{
    /// <summary>
    /// 色域三角形类
    /// </summary>
    public class ColorGamutTriangle
    {
        /// <summary>
        /// 区域的命名
        /// </summary>
        private string _zoneName = "";
        public string ZoneName
        {
            get { return _zoneName; }
            set { _zoneName = value; }
        }
        /// <summary>
        /// 获取或设置红色单色点值
        /// </summary>
        private MonoChroma r;
        /// <summary>
        /// 获取或设置蓝色单色点值
        /// </summary>
        private MonoChroma b;
        /// <summary>
        /// 获取或设置绿色单色点值
        /// </summary>
        private MonoChroma g;

        /// <summary>
        /// R, G and B expose the fields directly, with no validation.
        /// </summary>
        public MonoChroma R
        {
            get { return r; }
            set { r = value; }
        }

        public MonoChroma G
        {
            get { return g; }
            set { g = value; }
        }

        public MonoChroma B
        {
            get { return b; }
            set { b = value; }
        }
        /// <summary>
        /// 色域三角形构造函数
        /// </summary>
        /// <param name="red">红色单色光</param>
        /// <param name="green">绿色单色光</param>
        /// <param name="blue">蓝色单色光</param>
        public ColorGamutTriangle(MonoChroma red, MonoChroma green, MonoChroma blue,string Name)
        {
            // Arguments are stored without checks, and Name is the only way to set ZoneName at
            // construction.
            r = red;
            g = green;
            b = blue;
            _zoneName = Name;            
        }
        public ColorGamutTriangle()
        {
            // Creates three default MonoChroma values and leaves ZoneName at its initial empty
            // value.
            r = new MonoChroma();
            g = new MonoChroma();
            b = new MonoChroma();

        }

    }

 
}
