// Stands in for Microsoft Small Basic's library (Microsoft.SmallBasic.Library), which no package registry serves.
// The text window is the terminal that started the program.
using System;

namespace Microsoft.SmallBasic.Library
{
  public static class TextWindow
  {
    private static bool visible;

    public static Primitive ForegroundColor
    {
      set
      {
        Console.ForegroundColor = (ConsoleColor)Enum.Parse(typeof(ConsoleColor), value.ToString(), true);
      }
    }

    public static Primitive Title
    {
      set
      {
        Console.Title = value.ToString();
      }
    }

    // A terminal cannot be moved.
    public static Primitive Top
    {
      set
      {
      }
    }

    public static void WriteLine(Primitive data)
    {
      visible = true;
      Console.WriteLine(data.ToString());
    }

    public static void Show()
    {
      visible = true;
    }

    public static void Hide()
    {
      visible = false;
    }

    public static void PauseIfVisible()
    {
      if (visible)
      {
        Console.WriteLine("Press any key to continue...");
        if (Console.IsInputRedirected)
        {
          Console.In.Read();
        }
        else
        {
          Console.ReadKey(true);
        }
      }
    }
  }
}
