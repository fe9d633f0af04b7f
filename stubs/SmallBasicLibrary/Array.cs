// Stands in for Microsoft Small Basic's library (Microsoft.SmallBasic.Library), which no package registry serves.
using System.Collections.Generic;

namespace Microsoft.SmallBasic.Library
{
  public static class Array
  {
    public static Primitive GetItemCount(Primitive array)
    {
      List<KeyValuePair<string, string>> entries = Primitive.Entries(array);
      return entries == null ? 0 : entries.Count;
    }
  }
}
