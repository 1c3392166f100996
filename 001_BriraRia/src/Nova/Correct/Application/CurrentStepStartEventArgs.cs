using System;

namespace Nova.Correct.Application
{
    public delegate void CurrentStepStartEventHandler(object sender, CurrentStepStartEventArgs e);

    /// <summary>
    /// A step of a correction run starts.
    /// </summary>
    public class CurrentStepStartEventArgs : EventArgs
    {
        public CurrentStepStartEventArgs(StepsType stepType)
        {
            StepType = stepType;
        }

        public StepsType StepType { get; private set; }
    }
}
