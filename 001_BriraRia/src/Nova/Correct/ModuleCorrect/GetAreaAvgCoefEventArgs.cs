using System;

namespace Nova.Correct.ModuleCorrect
{
    public delegate void GetAreaAvgCoefEventHandler(object sender, GetAreaAvgCoefEventArgs e);

    /// <summary>
    /// The mean coefficients (nine, 2048 standing for 1.0) of the module area were computed.
    /// </summary>
    public class GetAreaAvgCoefEventArgs : EventArgs
    {
        public double[] AvgCoef { get; set; }
    }
}
