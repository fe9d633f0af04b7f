/*
 * Draws outline shapes with the Small Basic turtle and keeps a list of placed shapes that can be
 * redrawn, shifted, painted over and saved to files or loaded from them. It also shows splash,
 * tutorial and error screens. _Main runs settings and then start, and each sets one of two
 * readiness flags. Most routines call checkerrors first, which ends the program while either flag
 * is still "false". Every routine shares static fields: x, y, l, z, c and @object describe the
 * current shape, and the four _g1 arrays hold one entry per saved shape, from slot 0 up to index
 * i. redraw picks a drawing routine by the name in @object, and multiredrawsprite loads each array
 * entry into those shared fields before calling redraw.
 */
using Microsoft.SmallBasic.Library;

internal sealed class _SmallBasicProgram
{
  /// <summary>
  /// Stays "false" until the last line of settings; checkerrors ends the program while this or
  /// prostarted is still "false".
  /// </summary>
  private static Primitive loadedsettings;

  /// <summary>
  /// Set to "true" only at the end of start.
  /// </summary>
  private static Primitive prostarted;

  private static Primitive buil;

  private static Primitive appversion;

  private static Primitive app;

  private static Primitive x;

  private static Primitive l;

  private static Primitive e;

  private static Primitive sounds;

  private static Primitive c;

  private static Primitive @object;

  private static Primitive y;

  private static Primitive angle;

  private static Primitive gridsnap;

  private static Primitive z;

  private static Primitive w;

  private static Primitive i;

  private static Primitive butexit;

  private static Primitive collide;

  private static Primitive gravity;

  private static Primitive gx;

  private static Primitive gy;

  private static Primitive a;

  private static Primitive b;

  private static Primitive key;

  private static Primitive sprite;

  private static Primitive sprites_g1;

  private static Primitive spritesy_g1;

  private static Primitive spritesx_g1;

  private static Primitive spritesz_g1;

  private static Primitive path;

  private static Primitive title;

  private static Primitive version;

  private static Primitive staticam;

  private static Primitive @static;

  private static Primitive static_g1;

  private static Primitive staticy_g1;

  private static Primitive staticx_g1;

  private static Primitive staticz_g1;

  private static Primitive h;

  private static Primitive cv;

  private static Primitive s;

  private static Primitive idc;

  private static Primitive px;

  private static Primitive py;

  private static Primitive mmt;

  private static Primitive id;

  private static Primitive txt;

  private static Primitive n;

  /// <summary>
  /// The order matters here. settings fills in title and version, which start reads. Together the
  /// two calls set the readiness flags that the drawing routines check.
  /// </summary>
  internal static void _Main()
  {
    Microsoft.SmallBasic.Library.Internal.SmallBasicApplication.BeginProgram();
    // Both flags start as "false", so any checked routine that runs before settings and start have
    // finished ends the program.
    loadedsettings = (Primitive)"false";
    prostarted = (Primitive)"false";
    buil = (Primitive)"1";
    appversion = (Primitive)"0.0.1";
    app = (Primitive)"My New Project";
    settings();
    start();
    // settings left gridsnap as "false", so this call turns snapping on for the shapes that
    // follow.
    grid();
    drawsquare();
    // Moves the start point one side length plus 2 pixels to the right. With x = 300 and l = 40
    // this gives 342; x was already a multiple of 10, so the first snap left it at 300.
    x = x + l + (Primitive)2;
    // The turtle moves to 342 before snapping, so this square starts there, while x is stored as
    // 340 for later calls (34.2 rounds to 34, then times 10).
    drawsquare();
    // Handlers are attached only after the startup drawing, so keys and clicks are not routed to
    // keygrabber or getbutton before this point.
    GraphicsWindow.KeyDown += new SmallBasicCallback(keygrabber);
    Controls.ButtonClicked += new SmallBasicCallback(getbutton);
    Turtle.PenUp();
    // b is "" after settings, so test matches none of its modes here and only lifts the pen.
    test();
    // Waits for a key only if the text window is showing; start hid it, and nothing later in _Main
    // shows it again.
    TextWindow.PauseIfVisible();
    Microsoft.SmallBasic.Library.Internal.SmallBasicApplication.EndProgram();
  }

  /// <summary>
  /// Sets the flag that playhurt, playgun_shoot, playexplosion, playsample_2 and system_error
  /// check; settings starts it as "false".
  /// </summary>
  internal static void importsounds()
  {
    sounds = (Primitive)"true";
  }

  /// <summary>
  /// Draws a square face of side l / z with its top-right corner at (x, y), then slanted strokes
  /// that suggest depth. With l = 40 and z = 1 the face is 40 by 40.
  /// </summary>
  internal static void drawcube()
  {
    checkerrors();
    TextWindow.WriteLine((Primitive)"New Cube Object Set");
    GraphicsWindow.PenColor = c;
    @object = (Primitive)"Cube";
    Turtle.PenUp();
    Turtle.MoveTo(x, y);
    Turtle.Hide();
    angle = Turtle.Angle;
    // Snapping runs after MoveTo, so it rounds the stored x and y to the nearest multiple of 10
    // for later calls but does not move this drawing. For example, x = 347 becomes 34.7, then 35,
    // then 350.
    if (Primitive.ConvertToBoolean(gridsnap == (Primitive)"true"))
    {
      x = x / (Primitive)10;
      y = y / (Primitive)10;
      x = Math.Round(x);
      y = Math.Round(y);
      x = x * (Primitive)10;
      y = y * (Primitive)10;
    }

    // Turning by minus the current heading always brings the turtle back to heading 0, straight
    // up, whatever it was facing before.
    Turtle.Turn((Primitive)0 - angle);
    // From heading 0, the first TurnRight points right and the second points down. The face is
    // then traced down, left, up and right.
    Turtle.TurnRight();
    Turtle.PenDown();
    Turtle.TurnRight();
    Turtle.Move(l / z);
    Turtle.Hide();
    Turtle.TurnRight();
    Turtle.Move(l / z);
    Turtle.Hide();
    Turtle.TurnRight();
    Turtle.Move(l / z);
    Turtle.Hide();
    Turtle.TurnRight();
    Turtle.Move(l / z);
    Turtle.Hide();
    TextWindow.WriteLine((Primitive)"Square Face Drawn");
    angle = Turtle.Angle;
    // After another reset to heading 0, the 45 degree turn starts the depth strokes up and to the
    // right. Each stroke is 5 or 10 pixels shorter than l before dividing by z.
    Turtle.Turn((Primitive)0 - angle);
    Turtle.Turn((Primitive)45);
    Turtle.Move((l - (Primitive)10) / z);
    Turtle.Turn(0 - (Primitive)135);
    Turtle.Move((l - (Primitive)10) / z);
    Turtle.Turn(0 - (Primitive)35);
    Turtle.Move((l - (Primitive)5) / z);
    // The pen is lifted to travel back along the face edges for the last slanted stroke. The
    // Move(3) and Move(27) lengths are fixed and do not scale with l or z.
    Turtle.PenUp();
    angle = Turtle.Angle;
    Turtle.Turn((Primitive)0 - angle);
    Turtle.TurnRight();
    Turtle.Move(l / z);
    Turtle.TurnRight();
    Turtle.Move(l / z);
    Turtle.TurnRight();
    Turtle.Move((Primitive)3);
    Turtle.TurnRight();
    Turtle.Turn((Primitive)35);
    Turtle.PenDown();
    Turtle.Move(l / z);
    angle = Turtle.Angle;
    Turtle.Turn((Primitive)0 - angle);
    Turtle.Move((Primitive)27);
    Turtle.PenUp();
    TextWindow.WriteLine((Primitive)"Cube Complete");
  }

  /// <summary>
  /// Returns normally only when both loadedsettings and prostarted are "true"; otherwise errormenu
  /// ends the whole program.
  /// </summary>
  internal static void checkerrors()
  {
    if (Primitive.ConvertToBoolean(Primitive.op_Or(loadedsettings == (Primitive)"false", prostarted == (Primitive)"false")))
    {
      errormenu();
    }
  }

  /// <summary>
  /// Traces a closed 24-sided polygon: 24 turns of 15 degrees make 360, and 24 steps of 15 pixels
  /// give a 360 pixel outline, about 115 pixels across. It ignores l, z and gridsnap, and it starts
  /// from whatever heading the turtle already has.
  /// </summary>
  internal static void drawcircle_low()
  {
    checkerrors();
    GraphicsWindow.PenColor = c;
    @object = (Primitive)"Circle";
    Turtle.PenUp();
    Turtle.MoveTo(x, y);
    Turtle.Hide();
    angle = Turtle.Angle;
    w = (Primitive)1;
    while (true)
    {
      if (!Primitive.ConvertToBoolean(w <= (Primitive)24))
      {
        break;
      }

      Turtle.PenDown();
      angle = Turtle.Angle;
      Turtle.Turn((Primitive)15);
      Turtle.Move((Primitive)15);
      w += (Primitive)1;
    }

    // The pen is still down when this routine returns.
    TextWindow.WriteLine((Primitive)"Circle Complete");
  }

  /// <summary>
  /// Traces a square of side l / z with its top-left corner at (x, y). From heading 0 the sides run
  /// right, down, left and up. With l = 40 and z = 2 the sides are 20 pixels.
  /// </summary>
  internal static void drawsquare()
  {
    checkerrors();
    GraphicsWindow.PenColor = c;
    @object = (Primitive)"Square";
    Turtle.MoveTo(x, y);
    angle = Turtle.Angle;
    Turtle.Turn((Primitive)0 - angle);
    // As in drawcube, rounding happens after MoveTo, so only later shapes use the snapped
    // position.
    if (Primitive.ConvertToBoolean(gridsnap == (Primitive)"true"))
    {
      x = x / (Primitive)10;
      y = y / (Primitive)10;
      x = Math.Round(x);
      y = Math.Round(y);
      x = x * (Primitive)10;
      y = y * (Primitive)10;
    }

    Turtle.PenDown();
    w = (Primitive)1;
    while (true)
    {
      if (!Primitive.ConvertToBoolean(w <= (Primitive)4))
      {
        break;
      }

      Turtle.TurnRight();
      Turtle.Move(l / z);
      Turtle.Hide();
      w += (Primitive)1;
    }

    Turtle.PenUp();
    TextWindow.WriteLine((Primitive)"Square Complete");
  }

  /// <summary>
  /// Ends the program only for the Exit button that settings created; clicks on any other button do
  /// nothing.
  /// </summary>
  internal static void getbutton()
  {
    if (Primitive.ConvertToBoolean(Controls.LastClickedButton == butexit))
    {
      Program.End();
    }
  }

  /// <summary>
  /// Flips gridsnap between "true" and "false". Any other value goes to errormenu, which ends the
  /// program.
  /// </summary>
  internal static void grid()
  {
    if (Primitive.ConvertToBoolean(gridsnap == (Primitive)"false"))
    {
      gridsnap = (Primitive)"true";
    }
    else
    {
      if (Primitive.ConvertToBoolean(gridsnap == (Primitive)"true"))
      {
        gridsnap = (Primitive)"false";
      }
      else
      {
        errormenu();
      }
    }
  }

  /// <summary>
  /// Shows an error banner and an outdated-framework message, waits, clears the window, then sets
  /// the shared defaults. loadedsettings becomes "true" only on the last line.
  /// </summary>
  internal static void settings()
  {
    gridsnap = (Primitive)"false";
    sounds = (Primitive)"false";
    collide = (Primitive)"false";
    gravity = (Primitive)"false";
    GraphicsWindow.Hide();
    TextWindow.WriteLine((Primitive)"Click The Okay Button To Continue Or If That Doesn't Work Press Enter In The Terminal");
    TextWindow.WriteLine((Primitive)"Using PGL Framework For Version 0.0.6");
    GraphicsWindow.BrushColor = (Primitive)"DarkRed";
    GraphicsWindow.FontSize = (Primitive)200;
    GraphicsWindow.DrawText((Primitive)10, (Primitive)10, (Primitive)"Error");
    GraphicsWindow.FontSize = (Primitive)11;
    GraphicsWindow.BrushColor = (Primitive)"Black";
    butexit = Controls.AddButton((Primitive)"Exit", GraphicsWindow.Width - (Primitive)35, GraphicsWindow.Height - (Primitive)30);
    // ShowMessage waits until the message box is closed, so the rest of the setup runs only after
    // the user dismisses it.
    GraphicsWindow.ShowMessage((Primitive)"The Framework Seems To Be Out Of Date. Please Fix This Now. You Can Disable This Message In The Project Manager", (Primitive)"Outdate Framework");
    TextWindow.WriteLine((Primitive)"Please Update The Framework To Version 0.2.0");
    TextWindow.WriteLine((Primitive)"Reporting Issue...");
    // Leaves the banner visible for three seconds before Clear wipes the drawing.
    Program.Delay((Primitive)3000);
    GraphicsWindow.Clear();
    x = (Primitive)300;
    y = (Primitive)300;
    // Every shape size is divided by z, so 1 keeps shapes at l pixels and a larger z draws them
    // smaller.
    z = (Primitive)1;
    gx = (Primitive)500;
    gy = (Primitive)500;
    a = (Primitive)35;
    l = (Primitive)40;
    c = (Primitive)"Black";
    // b selects the mode that test runs; an empty value matches none of "Tutorial", "Developer" or
    // "DevMenu".
    b = (Primitive)"";
    key = (Primitive)"";
    sprite = (Primitive)0;
    // Slot 0 of each sprite array holds an empty name at (300, 300). redraw draws nothing for an
    // empty name, and newsprite appends after it at index i + 1.
    sprites_g1 = Primitive.SetArrayValue((Primitive)"", sprites_g1, (Primitive)0);
    spritesy_g1 = Primitive.SetArrayValue((Primitive)300, spritesy_g1, (Primitive)0);
    spritesx_g1 = Primitive.SetArrayValue((Primitive)300, spritesx_g1, (Primitive)0);
    spritesz_g1 = Primitive.SetArrayValue(z, spritesz_g1, (Primitive)0);
    // The sprite files and sound samples are looked up relative to the program's folder.
    path = Program.Directory + (Primitive)"\\";
    title = (Primitive)"Empty PGL Community Window";
    GraphicsWindow.Title = title + (Primitive)" | Graphics Libary Version 0.2.0| ";
    TextWindow.Title = title + (Primitive)" | Output Window |";
    @object = (Primitive)"";
    Turtle.Speed = (Primitive)10;
    Turtle.PenUp();
    version = (Primitive)"0.2.0";
    staticam = (Primitive)0;
    @static = (Primitive)0;
    // The static arrays get the same slot 0 placeholder. Slot 1 is then filled from the current
    // @object, x, y and z (here "", 300, 300 and 1), and staticam counts that one entry.
    static_g1 = Primitive.SetArrayValue((Primitive)"", static_g1, (Primitive)0);
    staticy_g1 = Primitive.SetArrayValue((Primitive)300, staticy_g1, (Primitive)0);
    staticx_g1 = Primitive.SetArrayValue((Primitive)300, staticx_g1, (Primitive)0);
    staticz_g1 = Primitive.SetArrayValue(z, staticz_g1, (Primitive)0);
    static_g1 = Primitive.SetArrayValue(@object, static_g1, staticam + (Primitive)1);
    staticx_g1 = Primitive.SetArrayValue(x, staticx_g1, staticam + (Primitive)1);
    staticy_g1 = Primitive.SetArrayValue(y, staticy_g1, staticam + (Primitive)1);
    staticz_g1 = Primitive.SetArrayValue(z, staticz_g1, staticam + (Primitive)1);
    staticam += (Primitive)1;
    loadedsettings = (Primitive)"true";
  }

  /// <summary>
  /// Decreases x by 25, which moves the redrawn shape 25 pixels toward the left edge. The whole
  /// window is cleared first, so only the current object reappears.
  /// </summary>
  internal static void moveobject_right_25()
  {
    x -= (Primitive)25;
    GraphicsWindow.Clear();
    redraw();
    TextWindow.WriteLine((Primitive)"Successfully Moved Object To It's Right");
  }

  internal static void moveobject_left_25()
  {
    x += (Primitive)25;
    GraphicsWindow.Clear();
    redraw();
    TextWindow.WriteLine((Primitive)"Successfully Moved Object To It's Left");
  }

  /// <summary>
  /// Screen y grows downward, so adding 25 moves the shape down.
  /// </summary>
  internal static void moveobject_down_25()
  {
    y += (Primitive)25;
    GraphicsWindow.Clear();
    redraw();
    TextWindow.WriteLine((Primitive)"Successfully Moved Object Down");
  }

  internal static void moveobject_up_25()
  {
    y -= (Primitive)25;
    GraphicsWindow.Clear();
    redraw();
    TextWindow.WriteLine((Primitive)"Successfully Moved Object Up");
  }

  internal static void redraw()
  {
    checkerrors();
    if (Primitive.ConvertToBoolean(@object == (Primitive)"Cube"))
    {
      drawcube();
    }
    else
    {
      if (Primitive.ConvertToBoolean(@object == (Primitive)"Circle"))
      {
        drawcircle_low();
      }
      else
      {
        if (Primitive.ConvertToBoolean(@object == (Primitive)"Square"))
        {
          drawsquare();
        }
        else
        {
          if (Primitive.ConvertToBoolean(@object == (Primitive)"Triangle"))
          {
            drawtriangle();
          }
          else
          {
            if (Primitive.ConvertToBoolean(@object == (Primitive)"Parralagram"))
            {
              parralagram();
            }
            else
            {
              if (Primitive.ConvertToBoolean(@object == (Primitive)"Dot"))
              {
                dot();
              }
            }
          }
        }
      }
    }
  }

  /// <summary>
  /// From heading 0, it turns to face right and draws l / z, turns back by a degrees and draws half
  /// that length, then repeats facing left. With l = 40, z = 1 and a = 35, the long sides are 40
  /// pixels and the slanted ones 20.
  /// </summary>
  internal static void parralagram()
  {
    checkerrors();
    GraphicsWindow.PenColor = c;
    @object = (Primitive)"Parralagram";
    Turtle.MoveTo(x, y);
    angle = Turtle.Angle;
    Turtle.Turn((Primitive)0 - angle);
    Turtle.PenDown();
    Turtle.Turn((Primitive)90);
    Turtle.Move(l / z);
    // From heading 90, turning by 0 - a leaves heading 55 when a = 35, which slants up and to the
    // right.
    Turtle.Turn((Primitive)0 - a);
    Turtle.Move((l / (Primitive)2) / z);
    // Resetting to 0 and then turning left makes the second long side run left from where the
    // slant ended.
    Turtle.Turn((Primitive)0 - Turtle.Angle);
    Turtle.TurnLeft();
    Turtle.Move(l / z);
    Turtle.Turn((Primitive)0 - a);
    Turtle.Move((l / (Primitive)2) / z);
    TextWindow.WriteLine((Primitive)"Parralagram Complete");
    Turtle.PenUp();
  }

  /// <summary>
  /// Unlike the other shapes, this routine does not call checkerrors. It draws two sides of l / z
  /// at headings a and 180 - a, which end back at the starting y, then a base of (l + l / 8) / z
  /// running left. With l = 40, z = 1 and a = 35, the sides end about 45.9 pixels right of the
  /// start, and the 45 pixel base nearly closes the triangle.
  /// </summary>
  internal static void drawtriangle()
  {
    GraphicsWindow.PenColor = c;
    @object = (Primitive)"Triangle";
    Turtle.MoveTo(x, y);
    angle = Turtle.Angle;
    Turtle.Turn((Primitive)0 - angle);
    Turtle.PenDown();
    Turtle.Turn((Primitive)0 - Turtle.Angle);
    Turtle.Turn(a);
    Turtle.Move(l / z);
    Turtle.Turn((Primitive)0 - Turtle.Angle);
    Turtle.Turn((Primitive)180 - a);
    Turtle.Move(l / z);
    Turtle.Turn((Primitive)0 - Turtle.Angle);
    Turtle.TurnLeft();
    Turtle.Move((l + (l / (Primitive)8)) / z);
    Turtle.Hide();
    TextWindow.WriteLine((Primitive)"Triangle Complete");
    Turtle.PenUp();
  }

  /// <summary>
  /// Runs one of three modes chosen by b. "Tutorial" draws a triangle, saves it as a sprite, clears
  /// and redraws the list, then adds a square. "Developer" calls a long list of drawing, sprite,
  /// scene, mouse and movement routines in turn. "DevMenu" only shows the text window, and any
  /// other value just lifts the pen.
  /// </summary>
  internal static void test()
  {
    checkerrors();
    if (Primitive.ConvertToBoolean(b == (Primitive)"Tutorial"))
    {
      TextWindow.Show();
      TextWindow.ForegroundColor = (Primitive)"Green";
      TextWindow.WriteLine((Primitive)"The Test Program Is Being In Use You Can Disable This In The Projects Settings By Changing Test To False The Tutorial Will Be In Green Text");
      TextWindow.ForegroundColor = (Primitive)"White";
      drawtriangle();
      TextWindow.ForegroundColor = (Primitive)"Green";
      TextWindow.WriteLine((Primitive)"The Test Program Drew A Triangle");
      TextWindow.ForegroundColor = (Primitive)"White";
      // newsprite stores the triangle's name and position from @object, x and y, as drawtriangle
      // left them.
      newsprite();
      TextWindow.ForegroundColor = (Primitive)"Green";
      TextWindow.WriteLine((Primitive)"The Test Program Saved The Triangle To A Sprite Or Better Put A Group Of Shapes");
      TextWindow.WriteLine((Primitive)"Sprites Act As One Group Of Shapes & Can Be Redraw At Anytime. Unlike Normal Shapes Where You Have To Manually Redraw Them");
      TextWindow.WriteLine((Primitive)"I Will Now Clear The Screen");
      // The saved entry survives Clear because it lives in the sprite arrays, so multiredrawsprite
      // can draw it again.
      GraphicsWindow.Clear();
      TextWindow.WriteLine((Primitive)"I will Also Redraw the Sprite Sheet");
      TextWindow.ForegroundColor = (Primitive)"White";
      multiredrawsprite();
      TextWindow.ForegroundColor = (Primitive)"Green";
      TextWindow.WriteLine((Primitive)"Multipul Shapes Can Be Added To A Sprite For Example");
      TextWindow.WriteLine((Primitive)"Y = 350");
      TextWindow.WriteLine((Primitive)"X = 600");
      TextWindow.WriteLine((Primitive)"Z = 1 'This Means The Scale Will Not Be Affected");
      TextWindow.WriteLine((Primitive)"L = 40");
      TextWindow.WriteLine((Primitive)"object = square");
      TextWindow.WriteLine((Primitive)"NewSprite()");
      TextWindow.WriteLine((Primitive)"LET'S RUN THIS CODE NOW!");
      TextWindow.ForegroundColor = (Primitive)"White";
      // These assignments match the lines printed above, so the next newsprite call appends a 40
      // pixel square at (600, 350).
      y = (Primitive)350;
      x = (Primitive)600;
      z = (Primitive)1;
      l = (Primitive)40;
      @object = (Primitive)"Square";
      newsprite();
      TextWindow.ForegroundColor = (Primitive)"Green";
      TextWindow.WriteLine((Primitive)"We Can Also Load All The Shapes In Our Sprite | Do This By Typing MultiRedrawSprite() In The Code Editior");
      TextWindow.ForegroundColor = (Primitive)"White";
      multiredrawsprite();
      TextWindow.ForegroundColor = (Primitive)"Green";
      TextWindow.WriteLine((Primitive)"Just Like That You Know The Basics");
      TextWindow.WriteLine((Primitive)"Useful Commands:");
      TextWindow.WriteLine((Primitive)"DrawSquare() {Most Shapes Have Draw Infront Of Them Apart From Parralagrams & ColouredCubeP1; These Are Test Features Tho}");
      TextWindow.WriteLine((Primitive)"NewSprite() {Make A New Sprite To G1}");
      TextWindow.WriteLine((Primitive)"DOT() {Get Exact Cords Of A Possition Easily}");
      TextWindow.WriteLine((Primitive)"MultiRedrawSprite() {Draws The Sprite}");
      TextWindow.WriteLine((Primitive)"SR(), SU(), SL(), SD() {Moves Select Objects In A Sprite}");
      TextWindow.WriteLine((Primitive)"Setup() Setup SR SU SL & SD With The S Function");
      TextWindow.WriteLine((Primitive)"Z = Change Depth, X = {X pos}, Y = {Y pos}, L = {Basically Size Of The Shape}, Test = {Tutorial; Better Disable For Your Games}");
      TextWindow.WriteLine((Primitive)"Object = {Any Object You Want To Set As Your Object}");
      TextWindow.WriteLine((Primitive)"");
      TextWindow.WriteLine((Primitive)"If You Just Changed To This Scroll Up There Is A Guide On How To Use Prism Graphics Libary");
    }
    else
    {
      if (Primitive.ConvertToBoolean(b == (Primitive)"Developer"))
      {
        TextWindow.ForegroundColor = (Primitive)"Green";
        TextWindow.WriteLine((Primitive)"Displaying Developer Functions & Output");
        TextWindow.ForegroundColor = (Primitive)"DarkRed";
        TextWindow.Show();
        // These calls run in this order on the shared state. Routines that move, clear or load
        // change x, y, @object and the window for the calls after them.
        dot();
        drawcircle_low();
        drawcube();
        drawcuboid();
        drawsquare();
        drawtriangle();
        newlayeredscene();
        newscene();
        newsprite();
        multiredrawsprite();
        mousemoveq();
        moveobject_down_25();
        moveobject_right_25();
        moveobject_up_25();
        moveobject_left_25();
        sd();
        setup();
        su();
        sr();
        sl();
        rectdown();
        rectright();
        rectup();
        redraw();
        reload();
        start();
        test();
      }
      else
      {
        if (Primitive.ConvertToBoolean(b == (Primitive)"DevMenu"))
        {
          TextWindow.Show();
        }
      }
    }

    Turtle.PenUp();
  }

  /// <summary>
  /// Shows a splash screen in a fixed 750 by 500 window for about 3.5 seconds. It then turns the
  /// graphics window into a resizable 5000 by 1000 light blue canvas and sets prostarted to "true".
  /// It reads title and version, so settings must run first.
  /// </summary>
  internal static void start()
  {
    GraphicsWindow.Hide();
    TextWindow.Top = (Primitive)0;
    TextWindow.Show();
    TextWindow.WriteLine((Primitive)"Using PGL " + version);
    Program.Delay((Primitive)2500);
    GraphicsWindow.Left = (Primitive)500;
    GraphicsWindow.Top = (Primitive)250;
    TextWindow.Hide();
    GraphicsWindow.Hide();
    GraphicsWindow.Title = (Primitive)"";
    GraphicsWindow.Width = (Primitive)750;
    GraphicsWindow.Height = (Primitive)500;
    GraphicsWindow.CanResize = (Primitive)"false";
    GraphicsWindow.FontSize = (Primitive)"35";
    GraphicsWindow.BackgroundColor = (Primitive)"Black";
    GraphicsWindow.BrushColor = (Primitive)"White";
    GraphicsWindow.PenColor = (Primitive)"White";
    GraphicsWindow.DrawText((Primitive)230, (Primitive)175, (Primitive)"Made With");
    GraphicsWindow.FontSize = (Primitive)"100";
    GraphicsWindow.DrawText((Primitive)225, (Primitive)200, (Primitive)"PGL1");
    Turtle.PenUp();
    Turtle.MoveTo((Primitive)550, (Primitive)150);
    // The 45 degree turn makes the four 75 pixel sides below form a square standing on one corner.
    Turtle.Turn((Primitive)45);
    // Nothing in this class sets PenWidth again, so later outlines are also drawn 15 pixels wide.
    GraphicsWindow.PenWidth = (Primitive)15;
    Turtle.PenDown();
    h = (Primitive)1;
    while (true)
    {
      if (!Primitive.ConvertToBoolean(h <= (Primitive)4))
      {
        break;
      }

      Turtle.TurnRight();
      Turtle.Move((Primitive)75);
      h += (Primitive)1;
    }

    Turtle.PenUp();
    Turtle.Hide();
    Sound.PlayChime();
    Sound.PlayClick();
    GraphicsWindow.Show();
    Program.Delay((Primitive)3500);
    GraphicsWindow.Left = (Primitive)0;
    GraphicsWindow.Top = (Primitive)0;
    GraphicsWindow.CanResize = (Primitive)"true";
    GraphicsWindow.BackgroundColor = (Primitive)"Lightblue";
    GraphicsWindow.BrushColor = (Primitive)"Black";
    GraphicsWindow.PenColor = (Primitive)"Black";
    GraphicsWindow.Height = (Primitive)1000;
    GraphicsWindow.Width = (Primitive)5000;
    GraphicsWindow.Show();
    TextWindow.Hide();
    GraphicsWindow.Title = title;
    GraphicsWindow.FontSize = (Primitive)10;
    // Clear removes the splash drawing before the footer text is drawn at y = 1000, the new window
    // height.
    GraphicsWindow.Clear();
    GraphicsWindow.DrawText((Primitive)0, (Primitive)1000, app + (Primitive)" Made Using PGL Version " + version);
    Turtle.PenUp();
    prostarted = (Primitive)"true";
  }

  /// <summary>
  /// Runs on each key press once _Main has registered it. It stores the key name in key, then calls
  /// keyfuncioner and keytweeker in that order so they can read it.
  /// </summary>
  internal static void keygrabber()
  {
    checkerrors();
    key = GraphicsWindow.LastKey;
    keyfuncioner();
    keytweeker();
  }

  internal static void keyfuncioner()
  {
  }

  internal static void keytweeker()
  {
  }

  internal static void drawcuboid()
  {
    checkerrors();
    TextWindow.WriteLine((Primitive)"New Cube Object Set");
    GraphicsWindow.PenColor = c;
    @object = (Primitive)"Cube";
    Turtle.PenUp();
    Turtle.MoveTo(x, y);
    Turtle.Hide();
    angle = Turtle.Angle;
    Turtle.Turn((Primitive)0 - angle);
    Turtle.TurnRight();
    Turtle.PenDown();
    Turtle.TurnRight();
    Turtle.Move(l / z);
    Turtle.Hide();
    Turtle.TurnRight();
    Turtle.Move((l / z) * (Primitive)2);
    Turtle.Hide();
    Turtle.TurnRight();
    Turtle.Move(l / z);
    Turtle.Hide();
    Turtle.TurnRight();
    Turtle.Move((l / z) * (Primitive)2);
    Turtle.Hide();
    TextWindow.WriteLine((Primitive)"Square Face Drawn");
    angle = Turtle.Angle;
    Turtle.Turn((Primitive)0 - angle);
    Turtle.Turn((Primitive)45);
    Turtle.Move((l - (Primitive)10) / z);
    Turtle.Turn(0 - (Primitive)135);
    Turtle.Move(((l - (Primitive)5) / z) * (Primitive)2);
    Turtle.Turn(0 - (Primitive)35);
    Turtle.Move((l - (Primitive)5) / z);
    Turtle.PenUp();
    angle = Turtle.Angle;
    Turtle.Turn((Primitive)0 - angle);
    Turtle.TurnRight();
    Turtle.Move((l / z) * (Primitive)2);
    Turtle.TurnRight();
    Turtle.Move(l / z);
    Turtle.TurnRight();
    Turtle.Move((Primitive)3);
    Turtle.TurnRight();
    Turtle.Turn((Primitive)35);
    Turtle.PenDown();
    Turtle.Move(l / z);
    angle = Turtle.Angle;
    Turtle.Turn((Primitive)0 - angle);
    Turtle.Move((Primitive)27);
    Turtle.PenUp();
    TextWindow.WriteLine((Primitive)"Cubiod Complete");
  }

  /// <summary>
  /// Walks entries 0 through i inclusive, copying each entry's x, y, name and z into the shared
  /// fields and calling redraw. Afterwards those fields hold the last entry's values. Nothing is
  /// cleared first, so the shapes are drawn over whatever is showing.
  /// </summary>
  internal static void multiredrawsprite()
  {
    checkerrors();
    Turtle.PenUp();
    Turtle.MoveTo(x, y);
    Turtle.Hide();
    angle = Turtle.Angle;
    Turtle.Turn((Primitive)0 - angle);
    e = (Primitive)0;
    while (true)
    {
      if (!Primitive.ConvertToBoolean(e <= i))
      {
        break;
      }

      TextWindow.WriteLine((Primitive)"Load Sprite " + Primitive.GetArrayValue(sprites_g1, e));
      Turtle.MoveTo(Primitive.GetArrayValue(spritesx_g1, e), Primitive.GetArrayValue(spritesy_g1, e));
      x = Primitive.GetArrayValue(spritesx_g1, e);
      y = Primitive.GetArrayValue(spritesy_g1, e);
      @object = Primitive.GetArrayValue(sprites_g1, e);
      z = Primitive.GetArrayValue(spritesz_g1, e);
      redraw();
      e += (Primitive)1;
    }
  }

  internal static void clearspritefile()
  {
    checkerrors();
    GraphicsWindow.PenColor = (Primitive)"White";
    cv = c;
    Turtle.PenUp();
    Turtle.MoveTo(x, y);
    Turtle.Hide();
    angle = Turtle.Angle;
    Turtle.Turn((Primitive)0 - angle);
    e = (Primitive)0;
    while (true)
    {
      if (!Primitive.ConvertToBoolean(e <= i))
      {
        break;
      }

      TextWindow.WriteLine((Primitive)"Load Sprite " + Primitive.GetArrayValue(sprites_g1, e));
      Turtle.MoveTo(Primitive.GetArrayValue(spritesx_g1, e), Primitive.GetArrayValue(spritesy_g1, e));
      x = Primitive.GetArrayValue(spritesx_g1, e);
      y = Primitive.GetArrayValue(spritesy_g1, e);
      @object = Primitive.GetArrayValue(sprites_g1, e);
      z = Primitive.GetArrayValue(spritesz_g1, e);
      // Set inside the loop because each draw routine copies c into PenColor, which replaces the
      // White set above.
      c = GraphicsWindow.BackgroundColor;
      redraw();
      e += (Primitive)1;
    }

    c = cv;
  }

  internal static void newsprite()
  {
    checkerrors();
    sprites_g1 = Primitive.SetArrayValue(@object, sprites_g1, i + (Primitive)1);
    spritesx_g1 = Primitive.SetArrayValue(x, spritesx_g1, i + (Primitive)1);
    spritesy_g1 = Primitive.SetArrayValue(y, spritesy_g1, i + (Primitive)1);
    spritesz_g1 = Primitive.SetArrayValue(z, spritesz_g1, i + (Primitive)1);
    i += (Primitive)1;
    e = (Primitive)1;
    while (true)
    {
      if (!Primitive.ConvertToBoolean(e <= i))
      {
        break;
      }

      TextWindow.WriteLine(Primitive.GetArrayValue(sprites_g1, e));
      TextWindow.WriteLine(Primitive.GetArrayValue(spritesx_g1, e));
      TextWindow.WriteLine(Primitive.GetArrayValue(spritesy_g1, e));
      TextWindow.WriteLine(Primitive.GetArrayValue(spritesz_g1, e));
      e += (Primitive)1;
    }

    TextWindow.WriteLine((Primitive)"New Sprite Saved");
  }

  /// <summary>
  /// Draws a 3 by 3 pixel square marker at (x, y); its size ignores l and z.
  /// </summary>
  internal static void dot()
  {
    checkerrors();
    @object = (Primitive)"Dot";
    GraphicsWindow.PenColor = c;
    Turtle.PenUp();
    Turtle.MoveTo(x, y);
    Turtle.Hide();
    angle = Turtle.Angle;
    Turtle.Turn((Primitive)0 - angle);
    Turtle.PenDown();
    w = (Primitive)1;
    while (true)
    {
      if (!Primitive.ConvertToBoolean(w <= (Primitive)4))
      {
        break;
      }

      Turtle.TurnRight();
      Turtle.Move((Primitive)3);
      w += (Primitive)1;
    }

    Turtle.PenUp();
  }

  /// <summary>
  /// Clears the selection name s used by sr, sl, sd and su, sets idc to 0 for loadsprfile, and
  /// records the mouse position that mousemoveq compares against.
  /// </summary>
  internal static void setup()
  {
    s = (Primitive)"";
    idc = (Primitive)0;
    px = Mouse.MouseX;
    py = Mouse.MouseY;
    mmt = (Primitive)"True";
  }

  /// <summary>
  /// Adds l to the stored x of each entry whose name equals s. Matching is by shape name, so every
  /// entry of that shape moves together. Nothing is drawn; multiredrawsprite must run to show the
  /// change.
  /// </summary>
  internal static void sr()
  {
    checkerrors();
    e = (Primitive)1;
    while (true)
    {
      if (!Primitive.ConvertToBoolean(e <= Array.GetItemCount(sprites_g1)))
      {
        break;
      }

      if (Primitive.ConvertToBoolean(Primitive.GetArrayValue(sprites_g1, e) == s))
      {
        spritesx_g1 = Primitive.SetArrayValue(Primitive.GetArrayValue(spritesx_g1, e) + l, spritesx_g1, e);
      }

      e += (Primitive)1;
    }
  }

  /// <summary>
  /// Subtracts l from x of the matching entries, shifting them left by one shape size, for example
  /// 40 pixels when l = 40.
  /// </summary>
  internal static void sl()
  {
    checkerrors();
    e = (Primitive)1;
    while (true)
    {
      if (!Primitive.ConvertToBoolean(e <= Array.GetItemCount(sprites_g1)))
      {
        break;
      }

      if (Primitive.ConvertToBoolean(Primitive.GetArrayValue(sprites_g1, e) == s))
      {
        spritesx_g1 = Primitive.SetArrayValue(Primitive.GetArrayValue(spritesx_g1, e) - l, spritesx_g1, e);
      }

      e += (Primitive)1;
    }
  }

  /// <summary>
  /// Adds l to y of the matching entries, moving them down because screen y grows downward;
  /// gravitysprite repeats this step.
  /// </summary>
  internal static void sd()
  {
    checkerrors();
    e = (Primitive)1;
    while (true)
    {
      if (!Primitive.ConvertToBoolean(e <= Array.GetItemCount(sprites_g1)))
      {
        break;
      }

      if (Primitive.ConvertToBoolean(Primitive.GetArrayValue(sprites_g1, e) == s))
      {
        spritesy_g1 = Primitive.SetArrayValue(Primitive.GetArrayValue(spritesy_g1, e) + l, spritesy_g1, e);
      }

      e += (Primitive)1;
    }
  }

  /// <summary>
  /// Subtracts l from y of the matching entries, moving them up.
  /// </summary>
  internal static void su()
  {
    checkerrors();
    e = (Primitive)1;
    while (true)
    {
      if (!Primitive.ConvertToBoolean(e <= Array.GetItemCount(sprites_g1)))
      {
        break;
      }

      if (Primitive.ConvertToBoolean(Primitive.GetArrayValue(sprites_g1, e) == s))
      {
        spritesy_g1 = Primitive.SetArrayValue(Primitive.GetArrayValue(spritesy_g1, e) - l, spritesy_g1, e);
      }

      e += (Primitive)1;
    }
  }

  /// <summary>
  /// Saves the current shape as a new entry and selects every entry with that shape name. It then
  /// moves them down by l with sd and draws the whole list without clearing, so each step leaves a
  /// trail. The loop continues while the y stored in slot 0 is greater than 1.
  /// </summary>
  internal static void gravitysprite()
  {
    GraphicsWindow.PenColor = c;
    newsprite();
    setup();
    // Must come after setup, because setup clears s.
    s = @object;
    while (true)
    {
      if (!Primitive.ConvertToBoolean(Primitive.GetArrayValue(spritesy_g1, (Primitive)0) > (Primitive)1))
      {
        break;
      }

      sd();
      multiredrawsprite();
    }
  }

  /// <summary>
  /// Writes the four sprite arrays to four files in the program folder. Each file name is one
  /// random number from 1 to 999999, kept in id, followed by _object, _Xlevel, _Ylevel or _Zlevel
  /// and .data. WriteContents replaces the whole file with the array's text form, so the blank line
  /// written first is overwritten.
  /// </summary>
  internal static void savesprfile()
  {
    checkerrors();
    id = Math.GetRandomNumber((Primitive)999999);
    File.WriteLine(path + id + (Primitive)"_object.data", (Primitive)1, (Primitive)"");
    File.WriteContents(path + id + (Primitive)"_object.data", sprites_g1);
    txt = File.ReadLine(path + id + (Primitive)"_object.data", (Primitive)1);
    File.WriteLine(path + id + (Primitive)"_Xlevel.data", (Primitive)1, (Primitive)"");
    File.WriteContents(path + id + (Primitive)"_Xlevel.data", spritesx_g1);
    txt = File.ReadLine(path + id + (Primitive)"_Xlevel.data", (Primitive)1);
    File.WriteLine(path + id + (Primitive)"_Ylevel.data", (Primitive)1, (Primitive)"");
    File.WriteContents(path + id + (Primitive)"_Ylevel.data", spritesy_g1);
    txt = File.ReadLine(path + id + (Primitive)"_Ylevel.data", (Primitive)1);
    File.WriteLine(path + id + (Primitive)"_Zlevel.data", (Primitive)1, (Primitive)"");
    File.WriteContents(path + id + (Primitive)"_Zlevel.data", spritesz_g1);
    txt = File.ReadLine(path + id + (Primitive)"_Zlevel.data", (Primitive)1);
  }

  /// <summary>
  /// Reads the four arrays back from files named with idc, so idc must hold the number used when
  /// saving. Setting i to the item count minus 1 keeps the slot 0 layout: entries in slots 0, 1 and
  /// 2 give i = 2, the last index multiredrawsprite visits.
  /// </summary>
  internal static void loadsprfile()
  {
    checkerrors();
    sprites_g1 = File.ReadContents(path + idc + (Primitive)"_object.data");
    TextWindow.WriteLine(sprites_g1);
    spritesx_g1 = File.ReadContents(path + idc + (Primitive)"_Xlevel.data");
    TextWindow.WriteLine(spritesx_g1);
    spritesy_g1 = File.ReadContents(path + idc + (Primitive)"_Ylevel.data");
    TextWindow.WriteLine(spritesy_g1);
    spritesz_g1 = File.ReadContents(path + idc + (Primitive)"_Zlevel.data");
    TextWindow.WriteLine(spritesz_g1);
    i = Array.GetItemCount(sprites_g1) - (Primitive)1;
  }

  /// <summary>
  /// Clears the window and draws only the loaded list. setup runs first and sets idc to 0, so the
  /// files read are the ones whose names start with 0.
  /// </summary>
  internal static void newscene()
  {
    checkerrors();
    GraphicsWindow.Clear();
    setup();
    loadsprfile();
    multiredrawsprite();
  }

  /// <summary>
  /// Works like newscene without Clear, so the loaded shapes are drawn over what is already shown.
  /// </summary>
  internal static void newlayeredscene()
  {
    checkerrors();
    setup();
    loadsprfile();
    multiredrawsprite();
  }

  internal static void hidemouse()
  {
    checkerrors();
    Mouse.HideCursor();
  }

  internal static void showmouse()
  {
    checkerrors();
    Mouse.ShowCursor();
  }

  /// <summary>
  /// Compares the mouse position with px and py from setup or the previous call, prints how far it
  /// moved, counts moves in n, then stores the new position. For px = 100 and MouseX = 80 it prints
  /// 20 Left; a move to the right prints a negative number. mmt ends up reflecting only the
  /// vertical check, because the second if sets it last.
  /// </summary>
  internal static void mousemoveq()
  {
    checkerrors();
    if (Primitive.ConvertToBoolean(px == Mouse.MouseX))
    {
      mmt = (Primitive)"False";
    }
    else
    {
      mmt = (Primitive)"True";
      TextWindow.WriteLine((Primitive)"Mouse Moved N=" + n + (Primitive)"The Mouse Moved " + (px - Mouse.MouseX) + (Primitive)" Left");
      n += (Primitive)1;
    }

    if (Primitive.ConvertToBoolean(py == Mouse.MouseY))
    {
      mmt = (Primitive)"False";
    }
    else
    {
      mmt = (Primitive)"True";
      TextWindow.WriteLine((Primitive)"Mouse Moved N=" + n + (Primitive)"The Mouse Moved " + (py - Mouse.MouseY) + (Primitive)" Upwards");
      n += (Primitive)1;
    }

    px = Mouse.MouseX;
    py = Mouse.MouseY;
  }

  /// <summary>
  /// Redraws the sprite list, runs the splash screen again through start, then resets the selection
  /// and mouse baseline with setup.
  /// </summary>
  internal static void reload()
  {
    checkerrors();
    multiredrawsprite();
    start();
    setup();
  }

  /// <summary>
  /// FillRectangle takes x, y, width and height, so this fills a rectangle from (x, y) that is x +
  /// l wide and as tall as the window, in the current brush color. With x = 300 and l = 40 it is
  /// 340 wide.
  /// </summary>
  internal static void rectdown()
  {
    checkerrors();
    Turtle.PenUp();
    Turtle.MoveTo(x, y);
    Turtle.Hide();
    angle = Turtle.Angle;
    Turtle.Turn((Primitive)0 - angle);
    GraphicsWindow.FillRectangle(x, y, x + l, GraphicsWindow.Height);
  }

  internal static void rectup()
  {
    checkerrors();
    Turtle.PenUp();
    Turtle.MoveTo(x, y);
    Turtle.Hide();
    angle = Turtle.Angle;
    Turtle.Turn((Primitive)0 - angle);
    // Makes the same call as rectdown, but with a height of 0.
    GraphicsWindow.FillRectangle(x, y, x + l, (Primitive)0);
  }

  internal static void rectright()
  {
    checkerrors();
    Turtle.PenUp();
    Turtle.MoveTo(x, y);
    Turtle.Hide();
    angle = Turtle.Angle;
    Turtle.Turn((Primitive)0 - angle);
    // The width is the full window width and the height is y + l, starting at (x, y).
    GraphicsWindow.FillRectangle(x, y, GraphicsWindow.Width, y + l);
  }

  /// <summary>
  /// Plays the select sample from the Sample folder under path, whether or not sounds is "true".
  /// </summary>
  internal static void playselect()
  {
    checkerrors();
    Sound.Play(path + (Primitive)"Sample\\Select.sfx\\blipSelect.wav");
  }

  internal static void playhurt()
  {
    // Plays only after importsounds has set sounds to "true"; the two routines after this one use
    // the same check.
    if (Primitive.ConvertToBoolean(sounds == (Primitive)"true"))
    {
      checkerrors();
      Sound.Play(path + (Primitive)"Sample\\Hurt.sfx\\hitHurt.wav");
    }
  }

  internal static void playgun_shoot()
  {
    if (Primitive.ConvertToBoolean(sounds == (Primitive)"true"))
    {
      checkerrors();
      Sound.Play(path + (Primitive)"Sample\\Gun.sfx\\laserShoot.wav");
    }
  }

  internal static void playexplosion()
  {
    if (Primitive.ConvertToBoolean(sounds == (Primitive)"true"))
    {
      checkerrors();
      Sound.Play(path + (Primitive)"Sample\\Boom.sfx\\explosion.wav");
    }
  }

  /// <summary>
  /// Plays without calling checkerrors.
  /// </summary>
  internal static void playsample_2()
  {
    if (Primitive.ConvertToBoolean(sounds == (Primitive)"true"))
    {
      Sound.Play(path + (Primitive)"Sample\\sample\\synth.wav");
    }
  }

  internal static void system_error()
  {
    if (Primitive.ConvertToBoolean(sounds == (Primitive)"true"))
    {
      // Builds the path from Program.Directory directly, because errormenu can reach this before
      // settings has set path.
      Sound.Play(Program.Directory + (Primitive)"Small Basic 3D Engine\\Sounds\\Error\\error.mp3");
    }
  }

  /// <summary>
  /// Hides the graphics window, plays the error sound if sounds are on, shows a message and ends
  /// the program, so no caller continues after this returns.
  /// </summary>
  internal static void errormenu()
  {
    GraphicsWindow.Hide();
    system_error();
    GraphicsWindow.ShowMessage((Primitive)"An Error Has Occured Exitting Program", (Primitive)"Error In PGL App");
    Program.End();
  }
}
