/*
 * Subclasses NumericUpDown within the System.Windows.Forms namespace and overrides Text only to
 * pass reads and writes to the base.
 */
namespace System.Windows.Forms
{
  using System.Windows.Forms;

  public class NumericUpDownEx : NumericUpDown
  {
    /// <summary>
    /// 输入文本
    /// </summary>
    public override System.String Text
    {
      get
      {
        return base.Text;
      }

      set
      {
        base.Text = value;
      }
    }
  }
}
