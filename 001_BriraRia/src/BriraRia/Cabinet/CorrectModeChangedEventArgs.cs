/*
 * Event data for a change of correct mode; the CorrectType is set once by the constructor and is
 * read-only afterwards.
 */
using System;
namespace BriraRia.Cabinet
{
    public class CorrectModeChangedEventArgs : System.EventArgs
    {
        private CorrectType _correctType = CorrectType.Cabinet;

        public CorrectModeChangedEventArgs(CorrectType correctType)
        {
            this._correctType=correctType;
        }
        public CorrectType CorrectType
        {
            get { return _correctType; }
        }
    }
}
