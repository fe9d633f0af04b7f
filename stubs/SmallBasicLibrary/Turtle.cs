// Stands in for Microsoft Small Basic's library (Microsoft.SmallBasic.Library), which no package registry serves.
// The turtle: starts in the middle of the window facing up; angles are degrees, clockwise.
namespace Microsoft.SmallBasic.Library
{
  public static class Turtle
  {
    private static double x = 320;

    private static double y = 240;

    private static double angle;

    private static bool penDown = true;

    public static Primitive Angle
    {
      get
      {
        return angle;
      }
    }

    // Lines are drawn at once, whatever the speed.
    public static Primitive Speed
    {
      set
      {
      }
    }

    public static void Turn(Primitive degrees)
    {
      angle += (double)degrees.Number;
    }

    public static void TurnRight()
    {
      Turn(90);
    }

    public static void TurnLeft()
    {
      Turn(-90);
    }

    public static void Move(Primitive distance)
    {
      double radians = angle * System.Math.PI / 180;
      double toX = x + (double)distance.Number * System.Math.Sin(radians);
      double toY = y - (double)distance.Number * System.Math.Cos(radians);
      if (penDown)
      {
        GraphicsWindow.DrawLine(x, y, toX, toY);
      }

      x = toX;
      y = toY;
    }

    public static void MoveTo(Primitive toX, Primitive toY)
    {
      double dx = (double)toX.Number - x;
      double dy = (double)toY.Number - y;
      if (dx == 0 && dy == 0)
      {
        return;
      }

      angle = System.Math.Atan2(dx, -dy) * 180 / System.Math.PI;
      Move(System.Math.Sqrt(dx * dx + dy * dy));
    }

    public static void PenUp()
    {
      penDown = false;
    }

    public static void PenDown()
    {
      penDown = true;
    }

    // This replacement draws no turtle, so there is nothing to hide.
    public static void Hide()
    {
    }
  }
}
