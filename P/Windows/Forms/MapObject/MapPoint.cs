using System;
using System.Drawing;

namespace P.Windows.Forms.MapObject
{
  /// <summary>
  /// A point of the map: Loctaion is its place in fractional map coordinates (0..1), Type names
  /// its MapPointStyle and Text is the label drawn beside it.
  /// </summary>
  public class MapPoint
  {
    private PointF FLoctaion = new PointF(0f, 0f);
    private String FType = String.Empty;
    private String FText = String.Empty;

    public MapPoint()
    {
    }

    public PointF Loctaion
    {
      get
      {
        return FLoctaion;
      }
      set
      {
        FLoctaion = value;
      }
    }

    public String Type
    {
      get
      {
        return FType;
      }
      set
      {
        FType = value;
      }
    }

    public String Text
    {
      get
      {
        return FText;
      }
      set
      {
        FText = value;
      }
    }

    /// <summary>
    /// Draws the style's image centred on the point and, when the style shows labels, the text to
    /// its right with a halo of OuterBrush. With AutoShun a label that would overlap one already
    /// drawn in this paint pass (DrawedPath) is left out. A point without a style draws nothing.
    /// </summary>
    public void Draw(PointPaintEventArgs e)
    {
      if (e.Style == null)
        return;
      float halfWidth = 0;
      if (e.Style.Image != null)
      {
        halfWidth = e.Style.Image.Width / 2f;
        e.Graphics.DrawImage(e.Style.Image, e.Location.X - halfWidth, e.Location.Y - e.Style.Image.Height / 2f);
      }
      if (!e.Style.ShowLabel || FText == String.Empty)
        return;
      SizeF size = e.Graphics.MeasureString(FText, e.Style.Font);
      RectangleF label = new RectangleF(e.Location.X + halfWidth, e.Location.Y - size.Height / 2, size.Width, size.Height);
      if (e.Style.AutoShun)
      {
        using (Region drawed = new Region(e.DrawedPath))
        {
          if (drawed.IsVisible(label))
            return;
        }
        e.DrawedPath.AddRectangle(label);
      }
      for (int x = -1; x <= 1; x++)
        for (int y = -1; y <= 1; y++)
          e.Graphics.DrawString(FText, e.Style.Font, e.Style.OuterBrush, label.X + x, label.Y + y);
      e.Graphics.DrawString(FText, e.Style.Font, e.Style.Brush, label.X, label.Y);
    }
  }
}
