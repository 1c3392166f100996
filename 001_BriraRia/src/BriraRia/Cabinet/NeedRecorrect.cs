/*
 * Holds two counters as plain settable properties with no checks. CorrectedCount starts at 0 and
 * CorrectCount at 64, and nothing ties the two values together.
 */
namespace BriraRia.Cabinet
{
  public class NeedRecorrect
  {
    /// <summary>
    /// 已经被修正的模组数
    /// </summary>
    private int correctedCount = 0;
    public int CorrectedCount
    {
      get
      {
        return this.correctedCount;
      }

      set
      {
        this.correctedCount = value;
      }
    }

    private int correctCount = 64;
    public int CorrectCount
    {
      get
      {
        return this.correctCount;
      }

      set
      {
        this.correctCount = value;
      }
    }
  }
}
