// Stands in for Microsoft Small Basic's library (Microsoft.SmallBasic.Library), which no package registry serves.
namespace Microsoft.SmallBasic.Library
{
  public delegate void SmallBasicCallback();
}
