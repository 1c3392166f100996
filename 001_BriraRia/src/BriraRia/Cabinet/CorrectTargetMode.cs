/*
 * Names the three target modes that a correction can aim at.
 */
namespace BriraRia.Cabinet
{
    public enum CorrectTargetMode
    {
        Lum,
        NormalChroma,
        BinChroma
    }
}
