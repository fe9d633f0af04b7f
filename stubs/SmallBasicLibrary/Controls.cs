// Stands in for Microsoft Small Basic's library (Microsoft.SmallBasic.Library), which no package registry serves.
using System.Drawing;
using System.Windows.Forms;

namespace Microsoft.SmallBasic.Library
{
  public static class Controls
  {
    private static int buttons;

    private static Primitive lastClickedButton = "";

    public static event SmallBasicCallback ButtonClicked;

    public static Primitive LastClickedButton
    {
      get
      {
        return lastClickedButton;
      }
    }

    public static Primitive AddButton(Primitive caption, Primitive left, Primitive top)
    {
      buttons += 1;
      Button button = new Button();
      button.Name = "Button" + buttons;
      button.Text = caption.ToString();
      button.AutoSize = true;
      button.Location = new Point((int)left.Number, (int)top.Number);
      button.Click += (sender, args) =>
      {
        lastClickedButton = button.Name;
        if (ButtonClicked != null)
        {
          ButtonClicked();
        }
      };
      GraphicsWindow.Run(() => GraphicsWindow.form.Controls.Add(button));
      return button.Name;
    }
  }
}
