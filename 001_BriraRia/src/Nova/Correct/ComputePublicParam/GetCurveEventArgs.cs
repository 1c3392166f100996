using System;

namespace Nova.Correct.ComputePublicParam
{
    /// <summary>
    /// Asks the handler for a cabinet's luminance curves while the public parameters are
    /// computed; the handler fills the three curves and says whether it could.
    /// </summary>
    public class GetCurveEventArgs : EventArgs
    {
        public GetCurveEventArgs(string cabinetName)
        {
            StrCabinetName = cabinetName;
        }

        public string StrCabinetName { get; private set; }

        public bool Result { get; set; }

        public double[] DRedCurve { get; set; }

        public double[] DGreenCurve { get; set; }

        public double[] DBlueCurve { get; set; }
    }
}
