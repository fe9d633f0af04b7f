// Stands in for Microsoft Small Basic's library (Microsoft.SmallBasic.Library), which no package registry serves.
// The graphics window: one Windows Forms window, owned by the UI thread that SmallBasicApplication starts.
// What is drawn goes into a 5000 x 1000 picture behind the window, so that it stays when the window is repainted.
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Threading;
using System.Windows.Forms;

namespace Microsoft.SmallBasic.Library
{
  public static class GraphicsWindow
  {
    internal static Form form;

    internal static readonly ManualResetEvent closed = new ManualResetEvent(false);

    /// <summary>
    /// Drawing that falls outside this fixed 5000 by 1000 picture is cut off in this stub, while
    /// Small Basic's own window has no fixed drawing area.
    /// </summary>
    private static readonly Bitmap canvas = new Bitmap(5000, 1000);

    private static Primitive backgroundColor = "White";

    private static Color brushColor = Color.SlateBlue;

    private static Color penColor = Color.Black;

    private static float penWidth = 2;

    private static float fontSize = 12;

    private static Primitive lastKey = "";

    public static event SmallBasicCallback KeyDown;

    // Runs on the UI thread, before its message loop starts.
    internal static void Open()
    {
      form = new Form();
      form.StartPosition = FormStartPosition.Manual;
      form.ClientSize = new Size(640, 480);
      form.BackColor = Color.White;
      form.BackgroundImage = canvas;
      form.BackgroundImageLayout = ImageLayout.None;
      form.KeyPreview = true;
      form.KeyDown += (sender, args) =>
      {
        lastKey = args.KeyCode.ToString();
        if (KeyDown != null)
        {
          KeyDown();
        }
      };
      form.FormClosed += (sender, args) => closed.Set();
      form.Handle.ToString();
    }

    internal static void Run(Action action)
    {
      form.Invoke(action);
    }

    internal static T Get<T>(Func<T> function)
    {
      return (T)form.Invoke(function);
    }

    public static void Show()
    {
      Run(form.Show);
    }

    public static void Hide()
    {
      Run(form.Hide);
    }

    public static Primitive Title
    {
      set
      {
        Run(() => form.Text = value.ToString());
      }
    }

    public static Primitive Left
    {
      set
      {
        Run(() => form.Left = (int)value.Number);
      }
    }

    public static Primitive Top
    {
      set
      {
        Run(() => form.Top = (int)value.Number);
      }
    }

    public static Primitive Width
    {
      get
      {
        return Get(() => form.ClientSize.Width);
      }
      set
      {
        Run(() => form.ClientSize = new Size((int)value.Number, form.ClientSize.Height));
      }
    }

    public static Primitive Height
    {
      get
      {
        return Get(() => form.ClientSize.Height);
      }
      set
      {
        Run(() => form.ClientSize = new Size(form.ClientSize.Width, (int)value.Number));
      }
    }

    public static Primitive CanResize
    {
      set
      {
        Run(() =>
        {
          form.FormBorderStyle = Primitive.ConvertToBoolean(value) ? FormBorderStyle.Sizable : FormBorderStyle.FixedSingle;
          if (Primitive.ConvertToBoolean(value))
          {
            // Mono keeps a fixed border's size limits until the maximum size is set again.
            form.MaximumSize = new Size(20000, 20000);
          }
        });
      }
    }

    public static Primitive BackgroundColor
    {
      get
      {
        return backgroundColor;
      }
      set
      {
        backgroundColor = value;
        Run(() => form.BackColor = ColorOf(value));
      }
    }

    /// <summary>
    /// BrushColor, PenColor, PenWidth and FontSize can only be set in this stub, whereas Small
    /// Basic lets each of them be read as well.
    /// </summary>
    public static Primitive BrushColor
    {
      set
      {
        brushColor = ColorOf(value);
      }
    }

    public static Primitive PenColor
    {
      set
      {
        penColor = ColorOf(value);
      }
    }

    public static Primitive PenWidth
    {
      set
      {
        penWidth = (float)value.Number;
      }
    }

    public static Primitive FontSize
    {
      set
      {
        fontSize = (float)value.Number;
      }
    }

    public static Primitive LastKey
    {
      get
      {
        return lastKey;
      }
    }

    public static void DrawText(Primitive x, Primitive y, Primitive text)
    {
      Draw(graphics =>
      {
        using (Font font = new Font(FontFamily.GenericSansSerif, fontSize, GraphicsUnit.Pixel))
        using (Brush brush = new SolidBrush(brushColor))
        {
          graphics.DrawString(text.ToString(), font, brush, (float)x.Number, (float)y.Number);
        }
      });
    }

    public static void FillRectangle(Primitive x1, Primitive y1, Primitive x2, Primitive y2)
    {
      Draw(graphics =>
      {
        using (Brush brush = new SolidBrush(brushColor))
        {
          graphics.FillRectangle(brush, RectangleF.FromLTRB((float)System.Math.Min(x1.Number, x2.Number), (float)System.Math.Min(y1.Number, y2.Number), (float)System.Math.Max(x1.Number, x2.Number), (float)System.Math.Max(y1.Number, y2.Number)));
        }
      });
    }

    public static void Clear()
    {
      Draw(graphics => graphics.Clear(Color.Transparent));
    }

    public static void ShowMessage(Primitive text, Primitive title)
    {
      Run(() => MessageBox.Show(text.ToString(), title.ToString()));
    }

    // The turtle's line, in the pen's colour and width.
    internal static void DrawLine(double x1, double y1, double x2, double y2)
    {
      Draw(graphics =>
      {
        using (Pen pen = new Pen(penColor, penWidth))
        {
          pen.StartCap = LineCap.Round;
          pen.EndCap = LineCap.Round;
          graphics.DrawLine(pen, (float)x1, (float)y1, (float)x2, (float)y2);
        }
      });
    }

    private static void Draw(Action<Graphics> paint)
    {
      Run(() =>
      {
        using (Graphics graphics = Graphics.FromImage(canvas))
        {
          graphics.SmoothingMode = SmoothingMode.AntiAlias;
          paint(graphics);
        }

        form.Invalidate();
      });
    }

    /// <summary>
    /// Only colour names are understood here, since Color.FromName does not read hex strings such
    /// as #FF0000 as that colour, which Small Basic accepts.
    /// </summary>
    private static Color ColorOf(Primitive name)
    {
      return Color.FromName(name.ToString());
    }
  }
}
