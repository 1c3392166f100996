using Nova.Correct.Base;
using Nova.Correct.SingleColorHandle;
using Nova.Database;

namespace Nova.Correct.Application
{
    /// <summary>
    /// Computes a cabinet's coefficients from its per-LED data (the files of
    /// <see cref="Nova.Correct.RGBAreaDataOper.FilePathCommon"/>), the colorimeter's
    /// measurement of its primaries and the target primaries.
    /// </summary>
    public interface ICreatCoefManager
    {
        ConfigInfo ConfigInfo { get; set; }

        /// <summary>The zone computed; AreaID names the cabinet's files.</summary>
        LedZoneInfo CurrentLedZoneInfo { get; set; }

        ZoneCorrectInfo ZoneCorrectInfo { get; set; }

        VisualAngleInfo VisualAngleInfo { get; set; }

        GapInfo GapInfo { get; set; }

        /// <summary>Checks each colour's luminance before it is used (null: no check).</summary>
        IDataCheck IDataCheck { get; set; }

        AccessDatabaseType DbType { get; set; }

        /// <summary>The luminance curves (see <see cref="Curve"/>); null or all 0: fitted to the data.</summary>
        double[] CurveCoefRed { get; set; }

        double[] CurveCoefGreen { get; set; }

        double[] CurveCoefBlue { get; set; }

        /// <summary>Whether the blue chromaticity spread is narrowed by the user's ratios.</summary>
        bool BlueIsXyChange { get; set; }

        float BlueXyCxRatio { get; set; }

        float BlueXyCyRatio { get; set; }

        /// <summary>The mean blue chromaticity of the screen; 0: taken from this cabinet.</summary>
        float FMeanBluexProp { get; set; }

        float FMeanBlueyProp { get; set; }

        int PartitionCols { get; set; }

        int PartitionRows { get; set; }

        int CurrentPartCol { get; set; }

        int CurrentPartRow { get; set; }

        int SubAreaCols { get; set; }

        int SubAreaRow { get; set; }

        bool[] UseableArea { get; set; }

        bool IsCabinetCorrect { get; set; }

        bool IsCabinetCorrectModule { get; set; }

        bool IsCabSolver { get; set; }

        bool IsDetectShade { get; set; }

        bool IsFusionArea { get; set; }

        bool IsNeedLxy { get; set; }

        bool IsUseNewSurface { get; set; }

        /// <summary>
        /// The coefficients of the zone into coef: nine per LED, 2048 standing for 1.0.
        /// </summary>
        CreatCoefResult CreateCoef(LumChomInfo redMeasure, LumChomInfo greenMeasure, LumChomInfo blueMeasure,
            LumChomInfo redTarget, LumChomInfo greenTarget, LumChomInfo blueTarget, ref LedZoneCoefficient coef);
    }
}
