namespace Nova.Database
{
    /// <summary>
    /// Result of a cabinet database operation. The callers name the same outcome in several ways
    /// (Success, OK, NoError, ...); those names share one value.
    /// </summary>
    public enum CabinetDBOperateResType
    {
        /// <summary>The operation succeeded.</summary>
        Successful = 0,
        Success = Successful, Succeed = Successful, SUCCESS = Successful, OK = Successful, Ok = Successful,
        ok = Successful, NoError = Successful, OperateOK = Successful, OPERATION_SUCCESS = Successful,
        ResSuccess = Successful, CabinetDBOperateSucceed = Successful, DBOperateSuccessful = Successful,
        Nova_DBOPERATE_RESULT_SUCCESS = Successful, normal = Successful, CABINET_OK_CABINET = Successful,

        /// <summary>The coefficients are shorter than the cabinet needs.</summary>
        DataLack = 1,
        Datalack = DataLack, CABINET_PIX_NUM_WRONG = DataLack,
        /// <summary>A parameter is out of range.</summary>
        InvalidParas = 2,
        /// <summary>The password does not open the database.</summary>
        InvalidPassWord = 3,
        /// <summary>No database is open.</summary>
        NoDBCon = 4,
        /// <summary>The requested data is not in the database.</summary>
        NoData = 5,
        DATA_NOT_EXIST = NoData, NotFindData = NoData, NotFound = NoData, NullData = NoData, NonDataExist = NoData,
        NoMeasureData = NoData, NoEdge = NoData, NoCorrectParam = NoData, NoPublicCoef = NoData,
        NoConfigRecord = NoData, DataRecordNotExist = NoData, NoExist = NoData, EmptyDB = NoData, RowItemNull = NoData, DB_READ_ERROR = NoData,
        /// <summary>The cabinet has no record.</summary>
        NoKeyRecord = 6,
        ERROR_NO_RECORD = NoKeyRecord, NoResult = NoKeyRecord,
        /// <summary>The database file is in use.</summary>
        Occupy = 7,
        OpenCanotClose = Occupy,
        /// <summary>The coefficients are longer than the cabinet holds.</summary>
        OverFlow = 8,
        /// <summary>Any other failure.</summary>
        Others = 9,
        DatabaseReadFail = Others, LicenseLostDisabled = Others,
        /// <summary>The cabinet's resolution is not valid.</summary>
        InvalidCabResolution = 10,
        CABCOLCOUNT_OR_CABROWCOUNT_ILLEGAL = InvalidCabResolution,
        /// <summary>The cabinet record could not be added.</summary>
        AddCabinetFailed = 11,
        ERROR_NO_CABID = AddCabinetFailed,
        /// <summary>The cabinet name is too long.</summary>
        IdNameTooLongFailed = 12,
        CABID_TOO_LONG = IdNameTooLongFailed,
        /// <summary>The file is not a cabinet database.</summary>
        IllegalDataBase = 13,
        /// <summary>A part of the database is missing.</summary>
        DataBaseElementLoss = 14,
        /// <summary>The file does not exist (for a project, one of its databases).</summary>
        FileNotExisted = 15,
        projectError = FileNotExisted,
    }
}
