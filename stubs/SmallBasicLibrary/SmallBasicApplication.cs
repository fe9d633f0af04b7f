// Stands in for Microsoft Small Basic's library (Microsoft.SmallBasic.Library), which no package registry serves.
using System.Threading;
using System.Windows.Forms;

namespace Microsoft.SmallBasic.Library.Internal
{
  public static class SmallBasicApplication
  {
    // Starts the UI thread that owns the graphics window.
    public static void BeginProgram()
    {
      ManualResetEvent ready = new ManualResetEvent(false);
      Thread thread = new Thread(() =>
      {
        GraphicsWindow.Open();
        ready.Set();
        Application.Run();
      });
      thread.IsBackground = true;
      thread.SetApartmentState(ApartmentState.STA);
      thread.Start();
      ready.WaitOne();
    }

    // While the graphics window is showing, waits until the person closes it.
    public static void EndProgram()
    {
      if (GraphicsWindow.Get(() => GraphicsWindow.form.Visible))
      {
        GraphicsWindow.closed.WaitOne();
      }
    }
  }
}
