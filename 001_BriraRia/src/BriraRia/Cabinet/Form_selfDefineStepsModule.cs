namespace BriraRia.Cabinet
{
    /// <summary>
    /// Tab_ModuleCorrect's self-defined flow: Form_SelfDefineSteps offering the steps of a module
    /// correction, without the pre-warm and module-ID settings.
    /// </summary>
    public class Form_selfDefineStepsModule : Form_SelfDefineSteps
    {
        public Form_selfDefineStepsModule()
            : base(new CorrectStepsType[] { CorrectStepsType.InitCoef, CorrectStepsType.AnalyseRLed, CorrectStepsType.AnalyseGLed,
                CorrectStepsType.AnalyseBLed, CorrectStepsType.CreateCoefs, CorrectStepsType.UpLoadCoefs,
                CorrectStepsType.SaveToDataBase, CorrectStepsType.SaveToFlash })
        {
            groupBox_preWarm.Visible = false;
            groupBox_moduleID.Visible = false;
            Name = "Form_selfDefineStepsModule";
        }
    }
}
