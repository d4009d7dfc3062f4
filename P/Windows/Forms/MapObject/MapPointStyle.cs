/*
 * Holds the display settings for one map point: an optional image and name, the label font, two
 * brushes, and two on/off flags. The defaults are a 9-point 宋体 font, a black brush, a white outer
 * brush, and both flags on. The class only stores these values for whatever draws the point.
 */
using System;
using System.Drawing;

namespace P.Windows.Forms.MapObject
{
  public class MapPointStyle
  {
    private String FName;
    private Image FImage;
    /// <summary>
    /// Each instance creates its own Font and two SolidBrush objects. These are IDisposable GDI+
    /// objects, and the setters only swap the references.
    /// </summary>
    private Font FFont = new Font("宋体", 9);
    private Brush FBrush = new SolidBrush(Color.Black);
    private Brush FOuterBrush = new SolidBrush(Color.White);
    private Boolean FShowLabel = true;
    private Boolean FAutoShun = true;

    public MapPointStyle()
    {
    }

    public Boolean AutoShun
    {
      get
      {
        return FAutoShun;
      }
      set
      {
        FAutoShun = value;
      }
    }

    public Boolean ShowLabel
    {
      get
      {
        return FShowLabel;
      }
      set
      {
        FShowLabel = value;
      }
    }

    public Brush OuterBrush
    {
      get
      {
        return FOuterBrush;
      }
      set
      {
        FOuterBrush = value;
      }
    }

    public Brush Brush
    {
      get
      {
        return FBrush;
      }
      set
      {
        FBrush = value;
      }
    }

    public Font Font
    {
      get
      {
        return FFont;
      }
      set
      {
        FFont = value;
      }
    }

    public Image Image
    {
      get
      {
        return FImage;
      }
      set
      {
        FImage = value;
      }
    }

    public String Name
    {
      get
      {
        return FName;
      }
      set
      {
        FName = value;
      }
    }
  }
}
