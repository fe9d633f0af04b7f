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
  public void NewspriteAfterDrawsquareKeepsTheFirstSprite()
  {
    Pgl.Set("x", 100);
    Pgl.Set("y", 100);
    _SmallBasicProgram.drawsquare();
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
    Assert.Equal("0=300;1=90;2=100;", Pgl.Get("spritesx_g1").ToString());
    Assert.Equal("0=300;1=110;2=100;", Pgl.Get("spritesy_g1").ToString());
    Pgl.NewSprite("Square", 300, 300);
    _SmallBasicProgram.sr();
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

    Pgl.Set("idc", Pgl.Get("id"));
    _SmallBasicProgram.loadsprfile();
    Assert.Equal(saved, System.Array.ConvertAll(arrays, name => Pgl.Get(name).ToString()));
    Assert.Equal("0=300;1=150;2=250;", Pgl.Get("spritesy_g1").ToString());
  }
}
