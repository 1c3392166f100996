/*
 * Holds a SetBatchMode and an LEDRgb, both set once in the constructor and exposed only through
 * read-only properties, as the data passed with an event.
 */
using System;
using System.Windows.Forms;

namespace Nova.ColourGamut
{
    public class SetBatchEventArgs : EventArgs
    {
        private SetBatchMode _setBatchMode;
        private LEDRgb _lEDRgb;
        public SetBatchEventArgs(SetBatchMode setBatchMode, LEDRgb lEDRgb)
        {
            _setBatchMode = setBatchMode;
            _lEDRgb = lEDRgb;
        }
        public SetBatchMode SetBatchMode
        {
            get{return _setBatchMode;}
        }
        public LEDRgb LEDRgb
        {
            get{return _lEDRgb;}
        }
    }

}
