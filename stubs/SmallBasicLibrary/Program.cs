// Stands in for Microsoft Small Basic's library (Microsoft.SmallBasic.Library), which no package registry serves.
namespace Microsoft.SmallBasic.Library
{
  public static class Program
  {
    public static Primitive Directory
    {
      get
      {
        return System.AppDomain.CurrentDomain.BaseDirectory.TrimEnd(System.IO.Path.DirectorySeparatorChar);
      }
    }

    public static void Delay(Primitive milliseconds)
    {
      System.Threading.Thread.Sleep((int)milliseconds.Number);
    }

    public static void End()
    {
      System.Environment.Exit(0);
    }
  }
}
