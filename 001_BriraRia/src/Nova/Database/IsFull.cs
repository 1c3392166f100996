namespace Nova.Database
{
    /// <summary>
    /// How complete a database is, stored with its screen information. Names that mean the same
    /// state share one value.
    /// </summary>
    public enum IsFull
    {
        None = 0,
        Null = None,
        /// <summary>A complete database of a whole screen.</summary>
        Full = 1,
        IsFull = Full, true_ = Full, All = Full, 整屏 = Full,
        /// <summary>Complete, shown as Full.</summary>
        Complete = 2,
        /// <summary>Coefficients only.</summary>
        Coef = 3,
        CoefOnly = Coef,
        /// <summary>Merged from several databases.</summary>
        Merge = 4,
        /// <summary>Incomplete.</summary>
        Part = 5,
        不完整 = Part, NoPublic = Part,
        /// <summary>Corrected row by row.</summary>
        按行 = 6,
        Cross = 按行,
        /// <summary>Corrected cabinet by cabinet.</summary>
        按箱体 = 7,
        Single = 按箱体,
        /// <summary>A cabinet database whose cabinets have no height yet.</summary>
        CabinetHeight0 = 8,
        /// <summary>Base data with coefficients.</summary>
        BaseData = 9,
        CoefBase = BaseData,
        /// <summary>A full database of a factory test, merged by coefficients only.</summary>
        FullFactoryTest = 10,
        /// <summary>Taken as BaseData by the database tool's simulation, which passes Coef databases by.</summary>
        Coefs = 11,
    }
}
