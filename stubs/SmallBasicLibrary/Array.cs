// Stands in for Microsoft Small Basic's library (Microsoft.SmallBasic.Library), which no package registry serves.
namespace Microsoft.SmallBasic.Library
{
  public static class Array
  {
    public static Primitive GetItemCount(Primitive array)
    {
      return Primitive.Entries(array) == null ? 0 : Primitive.Entries(array).Count;
    }
  }
}
