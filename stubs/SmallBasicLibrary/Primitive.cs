// Stands in for Microsoft Small Basic's library (Microsoft.SmallBasic.Library), which no package registry serves.
// Small Basic's value: text, a number or an array written as text ("0=;1=Square;").
using System.Collections.Generic;
using System.Globalization;

namespace Microsoft.SmallBasic.Library
{
  public struct Primitive
  {
    private readonly string text;

    public Primitive(string text)
    {
      this.text = text;
    }

    public static implicit operator Primitive(string value)
    {
      return new Primitive(value);
    }

    public static implicit operator Primitive(int value)
    {
      return (decimal)value;
    }

    public static implicit operator Primitive(decimal value)
    {
      return new Primitive(value.ToString("0.############################", CultureInfo.InvariantCulture));
    }

    public static implicit operator Primitive(double value)
    {
      return (decimal)value;
    }

    public static Primitive operator +(Primitive left, Primitive right)
    {
      if ((left.IsNumber || left.IsEmpty) && (right.IsNumber || right.IsEmpty))
      {
        return left.Number + right.Number;
      }

      return left.ToString() + right.ToString();
    }

    public static Primitive operator -(Primitive left, Primitive right)
    {
      return left.Number - right.Number;
    }

    public static Primitive operator *(Primitive left, Primitive right)
    {
      return left.Number * right.Number;
    }

    public static Primitive operator /(Primitive left, Primitive right)
    {
      return right.Number == 0 ? 0 : left.Number / right.Number;
    }

    public static Primitive operator ==(Primitive left, Primitive right)
    {
      return Truth(left.Equals(right));
    }

    public static Primitive operator !=(Primitive left, Primitive right)
    {
      return Truth(!left.Equals(right));
    }

    public static Primitive operator <(Primitive left, Primitive right)
    {
      return Truth(left.Number < right.Number);
    }

    public static Primitive operator >(Primitive left, Primitive right)
    {
      return Truth(left.Number > right.Number);
    }

    public static Primitive operator <=(Primitive left, Primitive right)
    {
      return Truth(left.Number <= right.Number);
    }

    public static Primitive operator >=(Primitive left, Primitive right)
    {
      return Truth(left.Number >= right.Number);
    }

    public static Primitive op_Or(Primitive left, Primitive right)
    {
      return Truth(ConvertToBoolean(left) || ConvertToBoolean(right));
    }

    public static bool ConvertToBoolean(Primitive value)
    {
      return string.Equals(value.ToString(), "true", System.StringComparison.OrdinalIgnoreCase);
    }

    public static Primitive GetArrayValue(Primitive array, Primitive index)
    {
      List<KeyValuePair<string, string>> entries = Entries(array);
      int at = entries == null ? -1 : entries.FindIndex(entry => entry.Key == index.ToString());
      return at < 0 ? "" : entries[at].Value;
    }

    /// <summary>
    /// This stub keeps an entry whose value is empty and matches keys with their case. Small
    /// Basic's own SetArrayValue removes the entry when the value is empty, and ignores the case of
    /// keys.
    /// </summary>
    public static Primitive SetArrayValue(Primitive value, Primitive array, Primitive index)
    {
      List<KeyValuePair<string, string>> entries = Entries(array) ?? new List<KeyValuePair<string, string>>();
      KeyValuePair<string, string> entry = new KeyValuePair<string, string>(index.ToString(), value.ToString());
      int at = entries.FindIndex(old => old.Key == entry.Key);
      if (at < 0)
      {
        entries.Add(entry);
      }
      else
      {
        entries[at] = entry;
      }

      string text = "";
      foreach (KeyValuePair<string, string> each in entries)
      {
        text += each.Key + "=" + each.Value + ";";
      }

      return text;
    }

    // The entries of an array, or null where the text is no array.
    internal static List<KeyValuePair<string, string>> Entries(Primitive array)
    {
      List<KeyValuePair<string, string>> entries = new List<KeyValuePair<string, string>>();
      foreach (string part in array.ToString().Split(';'))
      {
        int equals = part.IndexOf('=');
        if (part.Length > 0 && equals < 0)
        {
          return null;
        }

        if (part.Length > 0)
        {
          entries.Add(new KeyValuePair<string, string>(part.Substring(0, equals), part.Substring(equals + 1)));
        }
      }

      return entries;
    }

    internal bool IsEmpty
    {
      get
      {
        return ToString().Length == 0;
      }
    }

    internal bool IsNumber
    {
      get
      {
        decimal number;
        return TryNumber(out number);
      }
    }

    internal decimal Number
    {
      get
      {
        decimal number;
        return TryNumber(out number) ? number : 0;
      }
    }

    private bool TryNumber(out decimal number)
    {
      return decimal.TryParse(ToString(), NumberStyles.Float, CultureInfo.InvariantCulture, out number);
    }

    public override bool Equals(object other)
    {
      Primitive right = (Primitive)other;
      return IsNumber && right.IsNumber ? Number == right.Number : ToString() == right.ToString();
    }

    public override int GetHashCode()
    {
      return ToString().GetHashCode();
    }

    public override string ToString()
    {
      return text ?? "";
    }

    private static Primitive Truth(bool value)
    {
      return value ? "True" : "False";
    }
  }
}
