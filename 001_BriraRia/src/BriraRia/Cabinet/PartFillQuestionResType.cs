namespace BriraRia.Cabinet
{
    /// <summary>
    /// The answer to Form_QuestionBox, asked when a cabinet name has a partly filled record: replace
    /// the record with a new one (Tab_ModuleCorrect reads it as CreateNew, Tab_Correct as Modify; both
    /// delete the record and add it again), or input the name again.
    /// </summary>
    public enum PartFillQuestionResType
    {
        CreateNew,
        Modify = CreateNew,
        ReInput
    }
}
