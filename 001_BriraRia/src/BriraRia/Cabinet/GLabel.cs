/*
 * Paints the label's surface with a horizontal color gradient, then draws its text centered across
 * the width. With IsHemi set, one gradient runs from BeginColor at the left edge to EndColor at
 * the right. When IsHemi is cleared, the surface splits at Width/2 into two mirrored gradients
 * that meet in EndColor at the middle. Each color and mode setter calls Invalidate, so any change
 * is repainted through OnPaint. AutoSize is turned off in the constructor and again whenever the
 * parent changes, so the control keeps the size it was given.
 */
namespace BriraRia.Cabinet
{
  using System;
  using System.ComponentModel;
  using System.Drawing;
  using System.Drawing.Drawing2D;
  using System.Windows.Forms;

  public class GLabel : Label
  {
    public System.Drawing.Color BeginColor
    {
      get
      {
        return this.cLeft;
      }

      set
      {
        this.cLeft = value;
        this.Invalidate();
      }
    }

    public System.Drawing.Color EndColor
    {
      get
      {
        return this.cRight;
      }

      set
      {
        this.cRight = value;
        this.Invalidate();
      }
    }

    public bool IsHemi
    {
      get
      {
        return this.bHemi;
      }

      set
      {
        this.bHemi = value;
        this.Invalidate();
      }
    }

    private System.Drawing.Color cLeft = System.Drawing.Color.FromArgb(150, 190, 255);
    private System.Drawing.Color cRight = System.Drawing.Color.White;
    private bool bHemi = true;
    private IContainer components;

    public GLabel() : base()
    {
      this.AutoSize = false;
      this.Width = 100;
      // The 100 by 2 default makes the control a thin gradient bar until it is resized.
      this.Height = 2;
      this.Text = "";
    }

    protected override void OnPaint(PaintEventArgs e)
    {
      LinearGradientBrush linBrush;
      Rectangle rect;

      if (this.bHemi)
      {
        linBrush = new LinearGradientBrush(new Point(0, 0), new Point(this.Width, 0), this.cLeft, this.cRight);
        rect = new Rectangle(0, 0, this.Width, this.Height);

        e.Graphics.FillRectangle(linBrush, rect);
      }
      else
      {
        // Halving uses integer division, so for a Width of 101 both bands split at x = 50.
        linBrush = new LinearGradientBrush(new Point(0, 0), new Point(this.Width / 2, 0), this.cLeft, this.cRight);
        rect = new Rectangle(0, 0, this.Width / 2, this.Height);

        e.Graphics.FillRectangle(linBrush, rect);

        linBrush = new LinearGradientBrush(new Point(this.Width / 2, 0), new Point(this.Width, 0), this.cRight, this.cLeft);
        rect = new Rectangle(this.Width / 2, 0, this.Width, this.Height);

        e.Graphics.FillRectangle(linBrush, rect);
      }

      SolidBrush brush = new SolidBrush(this.ForeColor);
      StringFormat format = new StringFormat();
      format.Alignment = StringAlignment.Center;
      // The vertical position uses integer math: with Height 2 and a 13-pixel font, Y is 1 - 6 =
      // -5, so the text box starts above the top edge.
      RectangleF rectf = new RectangleF(0, this.Height / 2 - this.Font.Height / 2, this.Width, this.Height);

      e.Graphics.DrawString
          (
              this.Text,
              this.Font,
              brush,
              rectf,
              format
          );
    }

    protected override void OnParentChanged(EventArgs e)
    {
      this.AutoSize = false;

      base.OnParentChanged(e);
    }

    protected override void Dispose(bool disposing)
    {
      if (disposing && this.components != null)
      {
        this.components.Dispose();
      }

      base.Dispose(disposing);
    }

    private void InitializeComponent()
    {
      this.components = new Container();
    }
  }
}
