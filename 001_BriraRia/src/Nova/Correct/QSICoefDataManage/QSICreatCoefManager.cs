namespace Nova.Correct.QSICoefDataManage
{
    public class QSICreatCoefManager
    {
    }
}
