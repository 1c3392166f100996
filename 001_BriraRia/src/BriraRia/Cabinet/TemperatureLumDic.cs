/*
 * Stores per-channel temperature and luminance-coefficient lists for red, green and blue;
 * TemperatureLumDic reports whether all three channels have data and can empty every list in
 * place.
 */
using System.Collections.Generic;
using System.Windows.Forms;
namespace BriraRia.Cabinet
{
    /// <summary>
    /// 温度-亮度系数类
    /// </summary>
    public class TemperatureLum
    {
        /// <summary>
        /// Nothing here ties this list's length to LumList's.
        /// </summary>
        private List<double> _temperatureList = new List<double>();

        public List<double> TemperatureList
        {
            get { return _temperatureList; }
            set { _temperatureList = value; }
        }

        private List<double> _lumList = new List<double>();

        public List<double> LumList
        {
            get { return _lumList; }
            set { _lumList = value; }
        }
    }

    /// <summary>
    ///相差温度-颜色亮度系数对类
    /// </summary>
    public class TemperatureLumDic
    {
        TemperatureLum _redTemperatureLum = new TemperatureLum();
        TemperatureLum _greenTemperatureLum = new TemperatureLum();
        TemperatureLum _blueTemperatureLum = new TemperatureLum();
        public bool IsHasDic
        {
            get { 
                // True only when all three LumList collections are non-empty; the TemperatureList
                // counts are not examined.
                if(_redTemperatureLum.LumList.Count==0||_greenTemperatureLum.LumList.Count==0||_blueTemperatureLum.LumList.Count==0)
                {
                    return false;
                }
                else
                {
                    return true;
                }
                    
            }          
        }

        /// <summary>
        /// Setting a channel to null makes IsHasDic and ClearAll throw NullReferenceException.
        /// </summary>
        public TemperatureLum RedTemperatureLum
        {
            get { return _redTemperatureLum; }
            set { _redTemperatureLum = value; }
        }
        public TemperatureLum GreenTemperatureLum
        {
            get { return _greenTemperatureLum; }
            set { _greenTemperatureLum = value; }
        }
        public TemperatureLum BlueTemperatureLum
        {
            get { return _blueTemperatureLum; }
            set { _blueTemperatureLum = value; }
        }
        public void ClearAll()
        {
            // Lists are cleared rather than replaced, so references obtained earlier through the
            // properties see the emptied lists.
            _redTemperatureLum.LumList.Clear();
            _redTemperatureLum.TemperatureList.Clear();
            _greenTemperatureLum.LumList.Clear();
            _greenTemperatureLum.TemperatureList.Clear();
            _blueTemperatureLum.LumList.Clear();
            _blueTemperatureLum.TemperatureList.Clear();
        }

    }

}
