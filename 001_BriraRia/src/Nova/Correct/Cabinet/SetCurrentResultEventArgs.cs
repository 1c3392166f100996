using System;
using Nova.Correct.Base;

namespace Nova.Correct.Cabinet
{
    public delegate void SetCurrentResultEventHandler(object sender, SetCurrentResultEventArgs e);

    /// <summary>What a colour's analysis by the correction manager came to.</summary>
    public enum CorrectEventType
    {
        CorrectSuccessEnd,
        SecondColloct,
        CameraError
    }

    /// <summary>Whether the cabinet's modules passed the module check.</summary>
    public enum ErrComputeJudge
    {
        None,
        CorrectModuleErr
    }

    /// <summary>
    /// A colour's analysis ended; Error is 0 when it succeeded.
    /// </summary>
    public class SetCurrentResultEventArgs : EventArgs
    {
        public LEDColorType CurrentColor { get; set; }
        public CorrectEventType Correctevent { get; set; }
        public ErrComputeJudge ErrComputeJudge { get; set; }
        public uint Error { get; set; }
    }
}
