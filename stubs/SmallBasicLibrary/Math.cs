// Stands in for Microsoft Small Basic's library (Microsoft.SmallBasic.Library), which no package registry serves.
namespace Microsoft.SmallBasic.Library
{
  public static class Math
  {
    private static readonly System.Random random = new System.Random();

    public static Primitive Round(Primitive number)
    {
      return System.Math.Round(number.Number, System.MidpointRounding.AwayFromZero);
    }

    public static Primitive GetRandomNumber(Primitive maxNumber)
    {
      return random.Next(1, (int)maxNumber.Number + 1);
    }
  }
}
