// Stands in for Microsoft Small Basic's library (Microsoft.SmallBasic.Library), which no package registry serves.
// The program builds Windows paths: a backslash is taken as the folder separator.
using System.Collections.Generic;

namespace Microsoft.SmallBasic.Library
{
  public static class File
  {
    /// <summary>
    /// WriteLine and WriteContents return nothing in this stub, unlike Small Basic, where they
    /// return SUCCESS or FAILED.
    /// </summary>
    public static void WriteLine(Primitive filePath, Primitive lineNumber, Primitive contents)
    {
      List<string> lines = new List<string>(ReadContents(filePath).ToString().Split('\n'));
      while (lines.Count < (int)lineNumber.Number)
      {
        lines.Add("");
      }

      lines[(int)lineNumber.Number - 1] = contents.ToString();
      WriteContents(filePath, string.Join("\n", lines));
    }

    public static void WriteContents(Primitive filePath, Primitive contents)
    {
      System.IO.File.WriteAllText(PathOf(filePath), contents.ToString());
    }

    public static Primitive ReadLine(Primitive filePath, Primitive lineNumber)
    {
      string[] lines = ReadContents(filePath).ToString().Split('\n');
      int at = (int)lineNumber.Number - 1;
      return at >= 0 && at < lines.Length ? lines[at] : "";
    }

    public static Primitive ReadContents(Primitive filePath)
    {
      return System.IO.File.Exists(PathOf(filePath)) ? System.IO.File.ReadAllText(PathOf(filePath)) : "";
    }

    private static string PathOf(Primitive filePath)
    {
      return filePath.ToString().Replace('\\', System.IO.Path.DirectorySeparatorChar);
    }
  }
}
