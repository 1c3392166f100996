/*
 * Event data holding a single settable pass/fail flag for handlers to write.
 */
using System;
using System.Windows.Forms;

namespace BriraRia.Cabinet
{
    public class BeginAuthorCheckEventaArgs : EventArgs
    {
        private Boolean _isCheckOK;

        /// <summary>
        /// Starts false, since the empty constructor never assigns the backing field.
        /// </summary>
        public Boolean IsCheckOK
        {
            get { return _isCheckOK; }
            set { _isCheckOK = value; }
        }

        public BeginAuthorCheckEventaArgs()
        {

        }
    }
}
