// Stands in for Microsoft Small Basic's library (Microsoft.SmallBasic.Library), which no package registry serves.
// A stand-in for a sound device, which these machines lack: it plays nothing.
namespace Microsoft.SmallBasic.Library
{
  public static class Sound
  {
    public static void PlayChime()
    {
    }

    public static void PlayClick()
    {
    }

    public static void Play(Primitive filePath)
    {
    }
  }
}
