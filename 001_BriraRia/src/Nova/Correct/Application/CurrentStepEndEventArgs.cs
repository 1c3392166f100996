using System;

namespace Nova.Correct.Application
{
    public delegate void CurrentStepEndEventHandler(object sender, CurrentStepEndEventArgs e);

    /// <summary>
    /// A step of a correction run ends; ErrType is (uint)StepsErrType.None when it succeeded.
    /// </summary>
    public class CurrentStepEndEventArgs : EventArgs
    {
        public CurrentStepEndEventArgs(StepsType stepType, uint errType)
        {
            StepType = stepType;
            ErrType = errType;
        }

        public StepsType StepType { get; private set; }
        public uint ErrType { get; private set; }
    }
}
