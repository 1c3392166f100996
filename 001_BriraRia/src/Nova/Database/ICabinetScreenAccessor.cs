/*
 * Declares what the project database classes implement and what FullScreenCabinetAccessor wraps.
 * Most members return a CabinetDBOperateResType and hand their data out through out parameters;
 * CloseDatabase, CheckTableIsHas, ExecuteSql and GetCabinetNum return other types. Most
 * per-cabinet members are keyed by the cabinet name. Colour data is passed either one LedColorType
 * per call or as separate red, green and blue arguments.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using Nova.Correct.Application;

namespace Nova.Database
{
    /// <summary>
    /// A project's cabinet database: its screen, its cabinets and all that a correction stores
    /// for each cabinet. CabinetSqliteHandler keeps it in a SQLite file, CabinetScreenAccessor in
    /// an Access (.mdb) file.
    /// </summary>
    public interface ICabinetScreenAccessor
    {
        /// <summary>Open or Closed.</summary>
        ConnectionState DBConnectionState { get; }
        /// <summary>True while a write is running.</summary>
        bool IsDatabaseBusy { get; }
        /// <summary>The open database's file, screen and corrections (filled by LoadDatabase and GetReportInfo).</summary>
        ReportInfo CabinetReport { get; }
        /// <summary>
        /// The property has the same name as its enum type, IsFull, which WriteScreenInfo also
        /// takes.
        /// </summary>
        IsFull isFull { get; }
        long TotalPixelCols { get; }
        long TotalPixelRows { get; }
        /// <summary>The number of cabinets the screen has.</summary>
        long CabinetNum { get; }
        /// <summary>The number of cabinets with complete coefficients.</summary>
        long CorrectedCabNum { get; }
        /// <summary>Every cabinet with its correction time.</summary>
        Dictionary<string, DateTime> CabNameTimeDictory { get; }
        /// <summary>The cabinets with complete coefficients, earliest correction first.</summary>
        List<string> CompletedCabinetNameList { get; }

        /// <summary>
        /// This is a plain EventHandler. The two write events use
        /// CabinetDBWriteCompletedEventHandler, not the WriteCoefsCompletedHandler declared beside
        /// WriteCompletedEventArgs.
        /// </summary>
        event EventHandler DBCloseEvent;
        event CabinetDBWriteCompletedEventHandler WriteCoefsCompletedEvent;
        event CabinetDBWriteCompletedEventHandler WriteMeasuresCompletedEvent;

        /// <summary>
        /// Takes the screen size as columns and then rows. LoadDatabase hands back the same fields
        /// except the cabinet count, and ModifyDatabase takes cabinetNum before the pixel sizes.
        /// </summary>
        CabinetDBOperateResType CreatDatabase(string fileName, string passWord, string description, long pixelCols, long pixelRows, long cabinetNum, AccessDatabaseType dbType);
        /// <summary>
        /// FullScreenCabinetAccessor forwards this call unchanged and reduces its result to Success
        /// or Failed.
        /// </summary>
        CabinetDBOperateResType LoadDatabase(string fileName, string passWord, out string description, out long pixelCols, out long pixelRows, out AccessDatabaseType dbType);
        void CloseDatabase();
        CabinetDBOperateResType ModifyDatabase(string description, long cabinetNum, long pixelCols, long pixelRows, AccessDatabaseType dbType);
        /// <summary>
        /// Takes pixelRows before pixelCols, the reverse of CreatDatabase and ModifyDatabase, so
        /// arguments must be passed in this order.
        /// </summary>
        CabinetDBOperateResType WriteScreenInfo(string description, long cabinetNum, long pixelRows, long pixelCols, IsFull isFull);
        CabinetDBOperateResType GetReportInfo();
        /// <summary>
        /// Returns a bool, and ExecuteSql returns an int, rather than a result code.
        /// </summary>
        bool CheckTableIsHas(string tableName);
        int ExecuteSql(string sql);

        CabinetDBOperateResType ReadConfig(out Dictionary<string, string> configDic);
        CabinetDBOperateResType InsertConfig(string name, string value);
        CabinetDBOperateResType UpdateConfig(string name, string value);
        /// <summary>
        /// The soft parameters are raw bytes stored under a name; the interface gives them no
        /// structure.
        /// </summary>
        CabinetDBOperateResType ReadCabinetSoftParasCfg(string name, out byte[] buffer);
        CabinetDBOperateResType WriteCabinetSoftParasCfg(string name, byte[] buffer);

        CabinetDBOperateResType AddNewCabinetInfo(string cabinetName, long cols, long rows, DateTime correctTime, string softwareVersion, out double completeRatio);
        CabinetDBOperateResType GetCabinetInfo(string cabinetName, out bool isComplete, out double completeRatio, out long cols, out long rows, out DateTime correctTime, out string softwareVersion);
        CabinetDBOperateResType DeleteCabinetInfo(string cabinetName);
        CabinetDBOperateResType DeleteCabinetCoef(string cabinetName);
        CabinetDBOperateResType ModifyCabinetName(string oldName, string newName);
        /// <summary>
        /// CainetCorrectInfo is spelled as declared. GetCabinetPixel takes one by ref, so the
        /// implementation may both read the caller's variable and replace it.
        /// </summary>
        CabinetDBOperateResType GetAllCabinet(out List<CainetCorrectInfo> cabinets);
        CabinetDBOperateResType GetOneCabinetResolution(string cabinetName, out int rows, out int cols);
        CabinetDBOperateResType ReadAllResolution(out List<ResolutionInfo> resolutions);
        CabinetDBOperateResType GetCabinetPixel(ref CainetCorrectInfo cabinetInfo);
        CabinetDBOperateResType GetCorrectTimeByName(string cabinetName, out DateTime correctTime);
        /// <summary>
        /// Takes isComplete as a string and returns a plain int count, not a result code.
        /// </summary>
        int GetCabinetNum(string isComplete);
        /// <summary>
        /// The state is an int. ReadAllCabinetState returns these ints by cabinet name, and
        /// GetReCorrectCabinet returns them inside CabinetReCorrectInfo.
        /// </summary>
        CabinetDBOperateResType WriteCabinetState(string cabinetName, int state);
        CabinetDBOperateResType ReadAllCabinetState(out Dictionary<string, int> states);
        CabinetDBOperateResType GetReCorrectCabinet(out List<CabinetReCorrectInfo> cabinets);

        /// <summary>
        /// Coefficients are ushort values over a rectangle given as begin and end column and row.
        /// WriteCoefficientsByPixel writes one pixel's array, and WriteCoficientEx takes the
        /// rectangle and the array bundled in a CabinetCoefsInfo.
        /// </summary>
        CabinetDBOperateResType WriteCabCoefficients(string cabinetName, long begCol, long begRow, long endCol, long endRow, ushort[] coefs);
        CabinetDBOperateResType WriteCoefficientsByPixel(string cabinetName, long col, long row, ushort[] coefs);
        CabinetDBOperateResType WriteCoficientEx(CabinetScreenAccessor.CabinetCoefsInfo coefsInfo);
        /// <summary>
        /// FullScreenCabinetAccessor uses both outputs: a null coefsInfo passes through as null,
        /// and emptyPoints becomes its caller's badPoints.
        /// </summary>
        CabinetDBOperateResType ReadCoefficients(string cabinetName, long begCol, long begRow, long endCol, long endRow, out CabinetScreenAccessor.CabinetCoefsInfo coefsInfo, out List<Point> emptyPoints);
        /// <summary>
        /// The single-cabinet read yields ushort values, but the multi-cabinet read yields double
        /// arrays keyed by name.
        /// </summary>
        CabinetDBOperateResType GetCoefByCabinetName(string cabinetName, long cols, long rows, out ushort[] coefs);
        CabinetDBOperateResType GetCoefByCabinetNames(string[] cabinetNames, long cols, long rows, out Dictionary<string, double[]> coefs);
        CabinetDBOperateResType ReadCabinetAvgCoef(string[] cabinetNames, out double[] avgCoef);

        /// <summary>
        /// Measurements are written as CIE_XYZ over a rectangle but read back as CabinetPixelLum
        /// arrays per cabinet, for a cols-by-rows size that the caller supplies.
        /// </summary>
        CabinetDBOperateResType WriteCabMeasures(string cabinetName, long begCol, long begRow, long endCol, long endRow, CIE_XYZ[] measures);
        CabinetDBOperateResType ReadCabMeasures(string[] cabinetNames, long cols, long rows, out Dictionary<string, CabinetPixelLum[]> measures);
        CabinetDBOperateResType WriteCabMeasValues(string cabinetName, CIE_XYZ red, CIE_XYZ green, CIE_XYZ blue, CorrectModeType mode);
        CabinetDBOperateResType ReadCabMeasValues(string cabinetName, out CIE_XYZ red, out CIE_XYZ green, out CIE_XYZ blue, out CorrectModeType mode);
        /// <summary>
        /// Targets carry a white point that the measured values lack; both carry a CorrectModeType.
        /// </summary>
        CabinetDBOperateResType WriteCabTargets(string cabinetName, CIE_XYZ red, CIE_XYZ green, CIE_XYZ blue, CIE_XYZ white, CorrectModeType mode);
        CabinetDBOperateResType ReadCabTargets(string cabinetName, out CIE_XYZ red, out CIE_XYZ green, out CIE_XYZ blue, out CIE_XYZ white, out CorrectModeType mode);
        CabinetDBOperateResType JudgeIsOneTarget(out bool isOneTarget);
        CabinetDBOperateResType JudgeIsByCabinet(out bool isByCabinet);
        /// <summary>
        /// Both precision reads return the same four outputs for one colour, so getting all three
        /// colours takes three calls.
        /// </summary>
        CabinetDBOperateResType ReadCabPixelPrecision(string cabinetName, LedColorType color, out double lumUniformity, out double chromaPrecision, out double lumPrecision, out CorrectModeType mode);
        CabinetDBOperateResType ReadCabCofPrecision(string cabinetName, LedColorType color, out double lumUniformity, out double chromaPrecision, out double lumPrecision, out CorrectModeType mode);

        /// <summary>
        /// Module luminance is written one colour per call as uint values for a modCols-by-modRows
        /// grid. ReadCabModLumEx returns all three colours at once.
        /// </summary>
        CabinetDBOperateResType WriteCabModLum(string cabinetName, LedColorType color, long modCols, long modRows, uint[] lums);
        CabinetDBOperateResType ReadCabModLum(string cabinetName, LedColorType color, out long modCols, out long modRows, out uint[] lums);
        CabinetDBOperateResType ReadCabModLumEx(string cabinetName, out long modCols, out long modRows, out uint[] redLums, out uint[] greenLums, out uint[] blueLums);
        /// <summary>
        /// hvs and weight are passed together, just as MeasReviseValue carries Weight beside its
        /// six values.
        /// </summary>
        CabinetDBOperateResType WriteCabModRevise(string cabinetName, LedColorType color, long modCols, long modRows, double[] hvs, int weight);
        CabinetDBOperateResType WriteCabinetModAvgLum(long modCols, long modRows, Dictionary<string, double[]> modAvgLum);
        CabinetDBOperateResType ReadCabinetModAvgLum(out Dictionary<string, double[]> modAvgLum);
        CabinetDBOperateResType WriteCabMeasReviseHV(string cabinetName, long pixelCols, long pixelRows, MeasReviseValue red, MeasReviseValue green, MeasReviseValue blue);
        CabinetDBOperateResType ReadCabMeasReviseHV(string cabinetName, out long pixelCols, out long pixelRows, out MeasReviseValue red, out MeasReviseValue green, out MeasReviseValue blue);
        CabinetDBOperateResType WriteGlobleReviseValue(long pixelCols, long pixelRows, MeasReviseValue red, MeasReviseValue green, MeasReviseValue blue);
        /// <summary>
        /// Takes the pixel size as input, whereas ReadCabMeasReviseHV hands the size back.
        /// </summary>
        CabinetDBOperateResType ReadGlobleReviseValue(long pixelCols, long pixelRows, out MeasReviseValue red, out MeasReviseValue green, out MeasReviseValue blue);
        /// <summary>
        /// Returns float values, unlike the doubles used elsewhere in this interface.
        /// </summary>
        CabinetDBOperateResType ReadFirstXYZRatio(out float[] ratio);

        /// <summary>
        /// Per-cabinet edge factors take isPublic as an input on both write and read.
        /// JudgeCabinetEdgeIsPublic returns a bool for one cabinet.
        /// </summary>
        CabinetDBOperateResType WriteCabinetCorrectEdge(string cabinetName, bool isPublic, EdgeCoeValue red, EdgeCoeValue green, EdgeCoeValue blue);
        CabinetDBOperateResType GetCabinetCorrectEdge(string cabinetName, bool isPublic, out EdgeCoeValue red, out EdgeCoeValue green, out EdgeCoeValue blue);
        CabinetDBOperateResType JudgeCabinetEdgeIsPublic(string cabinetName, out bool isPublic);
        CabinetDBOperateResType WritePreCorrectEdge(bool isPublic, LedColorType color, EdgeCoeValue edge);
        /// <summary>
        /// Pre-correction edges are written one colour per call and read back as a single
        /// dictionary keyed by colour.
        /// </summary>
        CabinetDBOperateResType ReadPreCorrectEdge(out Dictionary<LedColorType, EdgeCoeValue> edges);

        /// <summary>
        /// Curves can be written either from a CabinetCurveInfo or from three colour arrays with
        /// isPublic and a cabinet count.
        /// </summary>
        CabinetDBOperateResType WriteCabinetCurveCoef(string cabinetName, CabinetCurveInfo curveInfo);
        CabinetDBOperateResType WriteCabinetCurveCoef(string cabinetName, double[] redCurve, double[] greenCurve, double[] blueCurve, bool isPublic, int cabinetCount);
        CabinetDBOperateResType GetCurve(string cabinetName, bool isPublic, out double[] redCurve, out double[] greenCurve, out double[] blueCurve);
        /// <summary>
        /// The first GetCurve takes isPublic as an input; this overload instead returns a separate
        /// use-public flag for each colour.
        /// </summary>
        CabinetDBOperateResType GetCurve(string cabinetName, out double[] redCurve, out double[] greenCurve, out double[] blueCurve, out bool isRedUsePublic, out bool isGreenUsePublic, out bool isBlueUsePublic);

        /// <summary>
        /// lumType is a free string on every average-luminance call; GetAllCabinetAvgLum takes it
        /// last, after three per-colour dictionaries keyed by name.
        /// </summary>
        CabinetDBOperateResType WriteCabinetAvgLum(string cabinetName, Dictionary<string, double> avgLum, string lumType);
        CabinetDBOperateResType GetCabinetAvgLumByCabinetName(string cabinetName, string lumType, out Dictionary<string, double> avgLum);
        CabinetDBOperateResType GetAllCabinetAvgLum(out Dictionary<string, double> redLum, out Dictionary<string, double> greenLum, out Dictionary<string, double> blueLum, string lumType);
        CabinetDBOperateResType WriteCabinetNMSE(string cabinetName, double red, double green, double blue, bool isPublic);
        /// <summary>
        /// NMSE reads take isPublic as an input; the measure ratio has no such flag.
        /// </summary>
        CabinetDBOperateResType ReadCabinetNMSE(string cabinetName, bool isPublic, out double red, out double green, out double blue);
        CabinetDBOperateResType WriteCabinetMeasureRatio(string cabinetName, double red, double green, double blue);
        CabinetDBOperateResType ReadCabinetMeasureRatio(string cabinetName, out double red, out double green, out double blue);
        CabinetDBOperateResType WriteCabinetAreaInfo(string cabinetName, CabinetAreaInfo areaInfo);
        CabinetDBOperateResType ReadCabinetAreaInfo(string cabinetName, out CabinetAreaInfo areaInfo);
        /// <summary>
        /// Unlike ReadCabinetAskew, the write takes no cabinet name.
        /// </summary>
        CabinetDBOperateResType WriteCabinetAskew(CabinetAskewInfo askewInfo);
        CabinetDBOperateResType ReadCabinetAskew(string cabinetName, out CabinetAskewInfo askewInfo);
        CabinetDBOperateResType AddCabDeadLed(string cabinetName, DeadPixPos deadLed);
        /// <summary>
        /// Dead LEDs are added one at a time, and the read returns a count together with an array.
        /// </summary>
        CabinetDBOperateResType ReadCabDeadLed(string cabinetName, out long count, out DeadPixPos[] deadLeds);
    }
}
