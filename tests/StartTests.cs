using System.Drawing;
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
    Assert.True(Pgl.StartPicture.Shows(320, 320, Color.LightBlue));
    Assert.True(Pgl.StartPicture.Shows(362, 320, Color.LightBlue));
    Assert.Contains("Using PGL Framework For Version 0.0.6", Pgl.StartOutput);
    Assert.Contains("Please Update The Framework To Version 0.2.0\nReporting Issue...\nUsing PGL 0.2.0\nSquare Complete\nSquare Complete\n", Pgl.StartOutput);
  }
}
