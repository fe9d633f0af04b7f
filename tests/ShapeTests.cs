/*
 * Drives the program's shape routines directly. Each test sets private static variables through
 * Pgl, calls a routine, then checks object, the terminal text and pixels of the one shared window.
 * The constructor's Pgl.Reset first puts x, y, l, c, gridsnap and the sprite arrays back, since
 * every test works on the same running program.
 */
using System.Drawing;
using System.Reflection;
using Microsoft.SmallBasic.Library;
using Xunit;

public class ShapeTests
{
  public ShapeTests()
  {
    Pgl.Reset();
  }

  [Theory]
  [InlineData("drawsquare", "Square", "Square Complete")]
  [InlineData("drawtriangle", "Triangle", "Triangle Complete")]
  [InlineData("drawcircle_low", "Circle", "Circle Complete")]
  [InlineData("drawcube", "Cube", "Cube Complete")]
  [InlineData("drawcuboid", "Cube", "Cubiod Complete")]
  [InlineData("parralagram", "Parralagram", "Parralagram Complete")]
  [InlineData("dot", "Dot", "")]
  public void ShapeDrawsItsOutlineInColourC(string routine, string name, string message)
  {
    Pgl.Set("x", 200);
    Pgl.Set("y", 200);
    Pgl.Set("c", "Red");
    // The routines are private static and take no arguments; they read the x, y and c set just
    // above.
    typeof(_SmallBasicProgram).GetMethod(routine, BindingFlags.NonPublic | BindingFlags.Static).Invoke(null, null);
    Assert.Equal(name, Pgl.Get("object").ToString());
    Assert.Contains(message, Pgl.Output());
    // Each of the seven routines has to leave a red pixel at 200, 200, so its outline runs through
    // its starting point.
    Assert.True(Pgl.Picture().Shows(200, 200, Color.Red));
  }

  [Fact]
  public void GridSnapRoundsXAndYToTensWhileOn()
  {
    _SmallBasicProgram.grid();
    Assert.Equal("true", Pgl.Get("gridsnap").ToString());
    Pgl.Set("x", 345);
    Pgl.Set("y", 294);
    _SmallBasicProgram.drawsquare();
    // With gridsnap on, 345 goes to 350, 294 to 290 and 344 to 340: the nearest ten, with a 5
    // going up.
    Assert.Equal("350 290", $"{Pgl.Get("x")} {Pgl.Get("y")}");
    Pgl.Set("x", 344);
    _SmallBasicProgram.drawcube();
    Assert.Equal("340", Pgl.Get("x").ToString());
    _SmallBasicProgram.grid();
    Assert.Equal("false", Pgl.Get("gridsnap").ToString());
    Pgl.Set("x", 345);
    _SmallBasicProgram.drawsquare();
    Assert.Equal("345", Pgl.Get("x").ToString());
  }

  [Fact]
  public void BarsFillToTheEdges()
  {
    GraphicsWindow.BrushColor = "Red";
    Pgl.Set("l", 20);
    Pgl.Set("y", 400);
    Pgl.Set("x", 100);
    _SmallBasicProgram.rectdown();
    Pgl.Set("x", 200);
    _SmallBasicProgram.rectup();
    Pgl.Set("x", 300);
    Pgl.Set("y", 100);
    _SmallBasicProgram.rectright();
    Bitmap picture = Pgl.Picture();
    // The client area is 5000 by 1000. From y 400, rectdown fills to the bottom and rectup to the
    // top. From x 300, rectright fills to the right edge. Each bar is l wide.
    Assert.True(picture.Shows(110, 990, Color.Red) && !picture.Shows(110, 390, Color.Red));
    Assert.True(picture.Shows(210, 10, Color.Red) && !picture.Shows(210, 410, Color.Red));
    Assert.True(picture.Shows(4990, 110, Color.Red) && !picture.Shows(290, 110, Color.Red));
  }

  [Fact]
  public void MoveObjectRedrawsItMoved()
  {
    Pgl.Set("x", 200);
    Pgl.Set("y", 200);
    _SmallBasicProgram.drawsquare();
    _SmallBasicProgram.moveobject_down_25();
    Bitmap picture = Pgl.Picture();
    // The 40-wide square's top edge leaves y 200, now background, and shows at y 225.
    Assert.True(picture.Shows(220, 200, Color.LightBlue) && picture.Shows(220, 225, Color.Black));
    Assert.Contains("Square Complete\nSuccessfully Moved Object Down", Pgl.Output());
    _SmallBasicProgram.moveobject_up_25();
    _SmallBasicProgram.moveobject_left_25();
    // Up brings y back to 200; left takes x from 200 to 225, and right below takes it back to 200.
    Assert.Equal("225 200", $"{Pgl.Get("x")} {Pgl.Get("y")}");
    _SmallBasicProgram.moveobject_right_25();
    Assert.Equal("200", Pgl.Get("x").ToString());
  }

  [Theory]
  [InlineData("Cube", "Cube Complete")]
  [InlineData("Circle", "Circle Complete")]
  [InlineData("Triangle", "Triangle Complete")]
  [InlineData("Parralagram", "Parralagram Complete")]
  public void RedrawDrawsTheShapeNamedByObject(string name, string message)
  {
    Pgl.Set("object", name);
    _SmallBasicProgram.redraw();
    Assert.Contains(message, Pgl.Output());
  }
}
