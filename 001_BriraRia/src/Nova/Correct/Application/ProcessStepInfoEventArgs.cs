using System;
using Nova.Correct.Base;

namespace Nova.Correct.Application
{
    public delegate void ProcessStepInfoHandler(object sender, ProcessStepInfoEventArgs e);

    /// <summary>
    /// Progress inside an analysis step: which colour, pattern and filter is captured or analysed.
    /// CurrentIndex is the pattern's number, or "OK" when the colour is done.
    /// </summary>
    public class ProcessStepInfoEventArgs : EventArgs
    {
        public ProcessStep ProcessStep { get; set; }
        public ProcessState ProcessState { get; set; }
        public LEDColorType LedColorType { get; set; }
        public ScreenViewInfo ScreenViewInfo { get; set; }
        public FilterWheelType FilterWheelType { get; set; }
        public string CurrentIndex { get; set; }
    }
}
