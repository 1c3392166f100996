/*
 * Names three LCT versions, with values fixed explicitly at 0, 1 and 2.
 */
namespace BriraRia.Cabinet
{
    public enum LCTVerType
    {
        Mars = 0,
        Nepture = 1,
        Sirus = 2
    }
}
