/*
 * Checks the program's start and a few of its routines on the one running program that Pgl starts.
 * The first use of Pgl.Window starts it, presses OK in its message box, and keeps the picture and
 * terminal text at that point. With no constructor here, each later test calls Pgl.Reset itself.
 */
using System;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

public class StartTests
{
  [Fact]
  public void StartShowsTheSplashThenTwoSquaresInTheMainWindow()
  {
    Assert.Equal("Empty PGL Community Window", Pgl.Window.Text);
    Assert.Equal(new Size(5000, 1000), Pgl.Window.ClientSize);
    Assert.Equal(Color.LightBlue.ToArgb(), Pgl.Window.BackColor.ToArgb());
    Assert.True(Pgl.StartPicture.Shows(320, 300, Color.Black));
    Assert.True(Pgl.StartPicture.Shows(362, 300, Color.Black));
    // Below each square's top edge the background shows, so the squares are outlines, not filled.
    Assert.True(Pgl.StartPicture.Shows(320, 320, Color.LightBlue));
    Assert.True(Pgl.StartPicture.Shows(362, 320, Color.LightBlue));
    Assert.Contains("Using PGL Framework For Version 0.0.6", Pgl.StartOutput);
    Assert.Contains("Please Update The Framework To Version 0.2.0\nReporting Issue...\nUsing PGL 0.2.0\nSquare Complete\nSquare Complete\n", Pgl.StartOutput);
  }

  [Fact]
  public void KeyPressedInTheWindowIsKeptInKey()
  {
    Pgl.Reset();
    MethodInfo onKeyDown = typeof(Control).GetMethod("OnKeyDown", BindingFlags.NonPublic | BindingFlags.Instance);
    // OnKeyDown is protected, so it is called by reflection, on the window's own thread.
    Pgl.Window.Invoke(new Action(() => onKeyDown.Invoke(Pgl.Window, new object[] { new KeyEventArgs(Keys.Space) })));
    Assert.Equal("Space", Pgl.Get("key").ToString());
  }

  [Fact]
  public void MousemoveqPrintsHowFarTheMouseMoved()
  {
    Pgl.Reset();
    Pgl.Window.Invoke(new Action(() => Cursor.Position = new Point(100, 100)));
    _SmallBasicProgram.setup();
    Pgl.Window.Invoke(new Action(() => Cursor.Position = new Point(90, 80)));
    // setup keeps the cursor at 100, 100; moving it to 90, 80 is 10 left and 20 up.
    _SmallBasicProgram.mousemoveq();
    string output = Pgl.Output();
    Assert.Contains("The Mouse Moved 10 Left", output);
    Assert.Contains("The Mouse Moved 20 Upwards", output);
  }

  [Fact]
  public void ReloadRedrawsSpritesReplaysTheSplashAndRunsSetup()
  {
    Pgl.Reset();
    Pgl.NewSprite("Square", 100, 100);
    Pgl.Set("idc", 5);
    _SmallBasicProgram.reload();
    Assert.Contains("Load Sprite Square\nSquare Complete\nUsing PGL 0.2.0", Pgl.Output());
    Assert.Equal("0", Pgl.Get("idc").ToString());
    Assert.Equal(Color.LightBlue.ToArgb(), Pgl.Window.BackColor.ToArgb());
  }

  [Fact]
  public void TutorialDrawsATriangleAndASquareSprite()
  {
    Pgl.Reset();
    Pgl.Set("b", "Tutorial");
    _SmallBasicProgram.test();
    // b is cleared so that later tests on the same program don't see Tutorial.
    Pgl.Set("b", "");
    Assert.Equal("0=;1=Triangle;2=Square;", Pgl.Get("sprites_g1").ToString());
    Assert.Contains("LET'S RUN THIS CODE NOW!", Pgl.Output());
    Assert.True(Pgl.Picture().Shows(620, 350, Color.Black));
  }
}
