// Stands in for Microsoft Small Basic's library (Microsoft.SmallBasic.Library), which no package registry serves.
using System.Windows.Forms;

namespace Microsoft.SmallBasic.Library
{
  public static class Mouse
  {
    public static Primitive MouseX
    {
      get
      {
        return GraphicsWindow.Get(() => Cursor.Position.X);
      }
    }

    public static Primitive MouseY
    {
      get
      {
        return GraphicsWindow.Get(() => Cursor.Position.Y);
      }
    }

    public static void HideCursor()
    {
      GraphicsWindow.Run(Cursor.Hide);
    }

    public static void ShowCursor()
    {
      GraphicsWindow.Run(Cursor.Show);
    }
  }
}
