using System;

namespace Nova.Correct.Application
{
    /// <summary>
    /// The analysis of one colour's images ended. ErrType is 0 when it succeeded; a handler
    /// clears IsAddCapture when no further capture of the colour is wanted.
    /// </summary>
    public class SingleColorResultEventArgs : EventArgs
    {
        public SingleColorResultEventArgs(CaptureParam captureParam, uint errType)
        {
            CaptureParam = captureParam;
            ErrType = errType;
            IsAddCapture = true;
        }

        public CaptureParam CaptureParam { get; private set; }
        public uint ErrType { get; private set; }
        public bool IsAddCapture { get; set; }
    }
}
