/*
 * Checks the sprite list, kept in four parallel arrays with one index per sprite: sprites_g1 for
 * names, and spritesx_g1, spritesy_g1 and spritesz_g1 for positions and layers. Pgl.Reset leaves a
 * placeholder at index 0 in each, so the first sprite saved goes at 1.
 */
using System.Drawing;
using System.IO;
using Microsoft.SmallBasic.Library;
using Xunit;

public class SpriteTests
{
  public SpriteTests()
  {
    Pgl.Reset();
  }

  [Fact]
  public void SpritesAreKeptDrawnAndErased()
  {
    Pgl.NewSprite("Square", 100, 100);
    Pgl.NewSprite("Circle", 200, 100);
    Assert.Equal("0=;1=Square;2=Circle;", Pgl.Get("sprites_g1").ToString());
    Assert.Contains("Square\n100\n100\n1\nCircle\n200\n100\n1\nNew Sprite Saved", Pgl.Output());
    _SmallBasicProgram.multiredrawsprite();
    Bitmap picture = Pgl.Picture();
    // 120, 100 lies on the square's top edge; 200, 100 lies on the circle at its x, y.
    Assert.True(picture.Shows(120, 100, Color.Black) && picture.Shows(200, 100, Color.Black));
    _SmallBasicProgram.clearspritefile();
    picture = Pgl.Picture();
    Assert.True(picture.Shows(120, 100, Color.LightBlue) && picture.Shows(200, 100, Color.LightBlue));
    Assert.Equal("Black", Pgl.Get("c").ToString());
  }

  [Fact]
  public void NewspriteAfterDrawsquareKeepsTheFirstSprite()
  {
    Pgl.Set("x", 100);
    Pgl.Set("y", 100);
    _SmallBasicProgram.drawsquare();
    // No object is set here; newsprite keeps the Square that drawsquare left in object.
    _SmallBasicProgram.newsprite();
    Assert.Equal("0=;1=Square;", Pgl.Get("sprites_g1").ToString());
  }

  [Fact]
  public void SelectMovesShiftOnlySpritesNamedS()
  {
    Pgl.NewSprite("Square", 100, 100);
    Pgl.NewSprite("Circle", 100, 100);
    _SmallBasicProgram.setup();
    Pgl.Set("s", "Square");
    Pgl.Set("l", 10);
    _SmallBasicProgram.sr();
    _SmallBasicProgram.sd();
    _SmallBasicProgram.sd();
    _SmallBasicProgram.sl();
    _SmallBasicProgram.sl();
    _SmallBasicProgram.su();
    // With l at 10, only index 1, the Square, moves: x goes 110, 100, 90 and y goes 110, 120, 110.
    // The Circle and index 0 stay put.
    Assert.Equal("0=300;1=90;2=100;", Pgl.Get("spritesx_g1").ToString());
    Assert.Equal("0=300;1=110;2=100;", Pgl.Get("spritesy_g1").ToString());
    Pgl.NewSprite("Square", 300, 300);
    _SmallBasicProgram.sr();
    // sr moves every sprite named Square: the first from 90 to 100, the new one at index 3 from
    // 300 to 310.
    Assert.Equal("0=300;1=100;2=100;3=310;", Pgl.Get("spritesx_g1").ToString());
  }

  [Fact]
  public void SavedSceneLoadsBack()
  {
    Pgl.NewSprite("Square", 100, 150);
    Pgl.Set("z", 2);
    Pgl.NewSprite("Circle", 200, 250);
    _SmallBasicProgram.savesprfile();
    string[] arrays = { "sprites_g1", "spritesx_g1", "spritesy_g1", "spritesz_g1" };
    string[] saved = System.Array.ConvertAll(arrays, name => Pgl.Get(name).ToString());
    foreach (string name in arrays)
    {
      Pgl.Set(name, "");
    }

    // The arrays are blanked and idc is set to id, so loadsprfile reads back what savesprfile
    // wrote.
    Pgl.Set("idc", Pgl.Get("id"));
    _SmallBasicProgram.loadsprfile();
    Assert.Equal(saved, System.Array.ConvertAll(arrays, name => Pgl.Get(name).ToString()));
    Assert.Equal("0=300;1=150;2=250;", Pgl.Get("spritesy_g1").ToString());
  }

  [Fact]
  public void ScenesLoadSceneZeroOverOrInsteadOfTheWindow()
  {
    string[] files = { "object", "Xlevel", "Ylevel", "Zlevel" };
    string[] arrays = { "0=;1=Square;", "0=300;1=100;", "0=300;1=100;", "0=1;1=1;" };
    for (int each = 0; each < files.Length; each++)
    {
      // Scene 0 is four files in the program's folder, 0_object.data and so on, each holding one
      // array's text.
      System.IO.File.WriteAllText(Path.Combine(Program.Directory.ToString(), "0_" + files[each] + ".data"), arrays[each]);
    }

    Pgl.Set("x", 600);
    Pgl.Set("y", 600);
    _SmallBasicProgram.drawsquare();
    Pgl.Set("idc", 5);
    _SmallBasicProgram.newlayeredscene();
    Bitmap picture = Pgl.Picture();
    // newlayeredscene keeps what was drawn: the file's Square at 100, 100 and the one drawn at
    // 600, 600 both show. newscene below clears the window first.
    Assert.True(picture.Shows(120, 100, Color.Black) && picture.Shows(620, 600, Color.Black));
    Assert.Equal("0=300;1=100;", Pgl.Get("spritesy_g1").ToString());
    _SmallBasicProgram.newscene();
    picture = Pgl.Picture();
    Assert.True(picture.Shows(120, 100, Color.Black) && picture.Shows(620, 600, Color.LightBlue));
    Pgl.NewSprite("Circle", 400, 400);
    // The loaded scene fills index 1, so the next sprite goes at 2.
    Assert.Equal("0=;1=Square;2=Circle;", Pgl.Get("sprites_g1").ToString());
  }
}
