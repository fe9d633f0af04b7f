using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Microsoft.SmallBasic.Library;

[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

// Starts the program once, as its users do (_Main, with OK pressed in its message box), and reads its variables, terminal and window.
internal static class Pgl
{
  /// <summary>
  /// Holds everything the program prints once Begin redirects the console; Output() empties it.
  /// </summary>
  private static readonly StringWriter output = new StringWriter();

  /// <summary>
  /// Lazy, so the program starts once, on the first use of Window, whichever test runs first. All
  /// tests share that one program and its static fields, so the assembly turns off parallel tests.
  /// </summary>
  private static readonly Lazy<Form> window = new Lazy<Form>(Begin);

  // What the window showed, and the terminal printed, when the start had finished.
  internal static Bitmap StartPicture;

  internal static string StartOutput;

  internal static Form Window
  {
    get
    {
      return window.Value;
    }
  }

  private static Form Begin()
  {
    // Redirected before the program starts, so its first lines land in output too.
    Console.SetOut(output);
    Thread program = new Thread(_SmallBasicProgram._Main);
    // A background thread, so a program still running does not keep the test process alive.
    program.IsBackground = true;
    program.Start();
    Form box = WaitFor(() => Application.OpenForms.Cast<Form>().FirstOrDefault(form => form.Text == "Outdate Framework"));
    // The box belongs to the program's UI thread, so the click is run there through Invoke.
    box.Invoke(new Action(() => box.Controls.OfType<Button>().First(button => button.Text == "OK").PerformClick()));
    // PauseIfVisible prints this line, which is taken as the sign that the start has finished. The
    // lambda gives "" rather than null because WaitFor treats null as "not yet".
    WaitFor(() => output.ToString().Contains("Press any key to continue...") ? "" : null);
    Form main = Application.OpenForms.Cast<Form>().First(form => form.Text == "Empty PGL Community Window");
    StartPicture = Picture(main);
    StartOutput = Output();
    return main;
  }

  // Before each test: the window cleared, the shape's variables and the sprites as settings() leaves them.
  internal static void Reset()
  {
    // Forces the start, through the lazy Window, before any variable or drawing is touched.
    Window.ToString();
    GraphicsWindow.Clear();
    Set("gridsnap", "false");
    Set("z", 1);
    Set("l", 40);
    Set("c", "Black");
    Set("sprites_g1", "0=;");
    Set("spritesx_g1", "0=300;");
    Set("spritesy_g1", "0=300;");
    Set("spritesz_g1", "0=1;");
    Set("i", 0);
    // Drops what earlier tests printed, so each test reads only its own output.
    Output();
  }

  // Keeps the object at x, y as the next sprite, as a game's author does.
  internal static void NewSprite(Primitive name, Primitive x, Primitive y)
  {
    Set("object", name);
    Set("x", x);
    Set("y", y);
    // newsprite takes the sprite from object, x and y.
    _SmallBasicProgram.newsprite();
  }

  /// <summary>
  /// Polls every 100 ms, up to 600 tries, so about 60 s, before giving up with TimeoutException.
  /// </summary>
  private static T WaitFor<T>(Func<T> found) where T : class
  {
    for (int tries = 0; tries < 600; tries++)
    {
      T value = found();
      if (value != null)
      {
        return value;
      }

      Thread.Sleep(100);
    }

    throw new TimeoutException();
  }

  // The terminal's text since the last call.
  internal static string Output()
  {
    string text = output.ToString();
    // Clearing the shared buffer makes the next call return only newer text.
    output.GetStringBuilder().Clear();
    return text;
  }

  internal static Bitmap Picture(Form form)
  {
    // DrawToBitmap runs on the form's own thread, through Invoke.
    return (Bitmap)form.Invoke(new Func<Bitmap>(() =>
    {
      Bitmap picture = new Bitmap(form.ClientSize.Width, form.ClientSize.Height);
      form.DrawToBitmap(picture, new Rectangle(Point.Empty, picture.Size));
      return picture;
    }));
  }

  internal static Bitmap Picture()
  {
    return Picture(Window);
  }

  internal static bool Shows(this Bitmap picture, int x, int y, Color color)
  {
    // Compares ARGB values because Color equality also compares how a colour was named.
    return picture.GetPixel(x, y).ToArgb() == color.ToArgb();
  }

  internal static Primitive Get(string name)
  {
    return (Primitive)Field(name).GetValue(null);
  }

  internal static void Set(string name, Primitive value)
  {
    Field(name).SetValue(null, value);
  }

  private static FieldInfo Field(string name)
  {
    // A misspelt name gives a null FieldInfo, so Get and Set then throw NullReferenceException.
    return typeof(_SmallBasicProgram).GetField(name, BindingFlags.NonPublic | BindingFlags.Static);
  }
}
