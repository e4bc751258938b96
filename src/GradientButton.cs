/*
 * A WinForms button that paints itself as a rounded rectangle with a diagonal two-color gradient
 * and centered white text. Mouse enter and leave set a hover flag and invalidate, so the next
 * paint lightens both colors. When disabled, it paints a flat dark fill with dim gray text
 * instead. The static path builder makes the rounded outline for both states.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace antimalware
{
  public class GradientButton : Control
  {
    private bool isHovered;

    public Color Color1 { get; set; } = Color.Gray;

    public Color Color2 { get; set; } = Color.DarkGray;

    public GradientButton()
    {
      // Double buffering limits flicker from the repaint on every hover change.
      this.DoubleBuffered = true;
      this.Cursor = Cursors.Hand;
    }

    protected override void OnMouseEnter(EventArgs e)
    {
      this.isHovered = true;
      base.OnMouseEnter(e);
      this.Invalidate();
    }

    protected override void OnMouseLeave(EventArgs e)
    {
      this.isHovered = false;
      base.OnMouseLeave(e);
      this.Invalidate();
    }

    internal static GraphicsPath GetRoundedPath(Rectangle rect, int radius)
    {
      GraphicsPath roundedPath = new GraphicsPath();
      // A zero radius or empty rectangle has no room for arcs, so a plain rectangle path is
      // returned.
      if (radius <= 0 || rect.Width <= 0 || rect.Height <= 0)
      {
        roundedPath.AddRectangle(rect);
        return roundedPath;
      }
      // Each corner arc sits in a diameter-sized square moved clockwise; for a 99x29 rect and
      // radius 10 the squares start at (0,0), (79,0), (79,9), (0,9).
      int diameter = radius * 2;
      Rectangle arcRect = new Rectangle(rect.Location, new Size(diameter, diameter));
      roundedPath.AddArc(arcRect, 180f, 90f);
      arcRect.X = rect.Right - diameter;
      roundedPath.AddArc(arcRect, 270f, 90f);
      arcRect.Y = rect.Bottom - diameter;
      roundedPath.AddArc(arcRect, 0.0f, 90f);
      arcRect.X = rect.Left;
      roundedPath.AddArc(arcRect, 90f, 90f);
      roundedPath.CloseFigure();
      return roundedPath;
    }

    protected override void OnPaint(PaintEventArgs e)
    {
      // A zero-sized control has nothing to paint.
      if (this.Width <= 0 || this.Height <= 0)
        return;
      e.Graphics.SmoothingMode = SmoothingMode.AntiAlias;
      if (!this.Enabled)
      {
        // Width-1 and Height-1 keep the outline's right and bottom edges on visible pixels.
        using (GraphicsPath path = GetRoundedPath(new Rectangle(0, 0, this.Width - 1, this.Height - 1), 10))
        {
          using (SolidBrush brush = new SolidBrush(Color.FromArgb(40, 40, 45)))
            e.Graphics.FillPath(brush, path);
        }
        using (Font font = new Font("Segoe UI", 9f))
          TextRenderer.DrawText(e.Graphics, this.Text ?? "", font, new Rectangle(0, 0, this.Width, this.Height), Color.DimGray, TextFormatFlags.EndEllipsis | TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter);
      }
      else
      {
        // On hover, each color is lightened slightly by a 0.1 factor.
        Color color1 = this.isHovered ? ControlPaint.Light(this.Color1, 0.1f) : this.Color1;
        Color color2 = this.isHovered ? ControlPaint.Light(this.Color2, 0.1f) : this.Color2;
        using (GraphicsPath path = GetRoundedPath(new Rectangle(0, 0, this.Width - 1, this.Height - 1), 10))
        {
          using (LinearGradientBrush linearGradientBrush = new LinearGradientBrush(this.ClientRectangle, color1, color2, 45f))
            e.Graphics.FillPath(linearGradientBrush, path);
        }
        using (Font font = new Font("Segoe UI", 9f))
          TextRenderer.DrawText(e.Graphics, this.Text ?? "", font, new Rectangle(0, 0, this.Width, this.Height), Color.White, TextFormatFlags.EndEllipsis | TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter);
      }
    }
  }
}
