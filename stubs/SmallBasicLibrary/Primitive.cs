// Replacement for the Small Basic library's Primitive value and its Array helper, written from
// the calls and comments in src/Program.cs. A value is text; it is a number when that text reads
// as a decimal number, and it can hold an array of values by index.
using System.Collections.Generic;
using System.Globalization;

namespace Microsoft.SmallBasic.Library
{
    public struct Primitive
    {
        private readonly string text;

        private readonly Dictionary<string, Primitive> items;

        public Primitive(string text)
        {
            this.text = text;
            items = null;
        }

        public Primitive(decimal number)
        {
            // Plain digits: no exponent and no trailing zeros, so 6 / 2 prints 3.
            text = number.ToString(CultureInfo.InvariantCulture);
            if (text.Contains('.'))
            {
                text = text.TrimEnd('0').TrimEnd('.');
            }

            items = null;
        }

        private Primitive(Dictionary<string, Primitive> items)
        {
            text = null;
            this.items = items;
        }

        internal bool IsNumber => TryGetNumber(out _);

        // The value as a number; text that is not a number counts as 0.
        internal decimal Number
        {
            get
            {
                TryGetNumber(out var number);
                return number;
            }
        }

        internal int ItemCount => items == null ? 0 : items.Count;

        public static implicit operator Primitive(string text) => new Primitive(text);

        public static implicit operator Primitive(int number) => new Primitive(number);

        public static implicit operator Primitive(double number) => new Primitive((decimal)number);

        public static Primitive operator +(Primitive a, Primitive b) => a.IsNumber && b.IsNumber ? new Primitive(a.Number + b.Number) : new Primitive(a.ToString() + b.ToString());

        public static Primitive operator -(Primitive a, Primitive b) => new Primitive(a.Number - b.Number);

        public static Primitive operator *(Primitive a, Primitive b) => new Primitive(a.Number * b.Number);

        public static Primitive operator /(Primitive a, Primitive b) => new Primitive(a.Number / b.Number);

        // Two numbers compare by value; anything else compares as exact, case-sensitive text.
        public static bool operator ==(Primitive a, Primitive b) => a.IsNumber && b.IsNumber ? a.Number == b.Number : a.ToString() == b.ToString();

        public static bool operator !=(Primitive a, Primitive b) => !(a == b);

        public static bool operator <(Primitive a, Primitive b) => a.Number < b.Number;

        public static bool operator >(Primitive a, Primitive b) => a.Number > b.Number;

        public static bool operator <=(Primitive a, Primitive b) => a.Number <= b.Number;

        public static bool operator >=(Primitive a, Primitive b) => a.Number >= b.Number;

        // Returns a copy of the array with the value set at the index. Plain text is an empty array.
        public static Primitive SetArrayValue(Primitive value, Primitive array, Primitive index)
        {
            var copy = array.items == null ? new Dictionary<string, Primitive>() : new Dictionary<string, Primitive>(array.items);
            copy[index.ToString()] = value;
            return new Primitive(copy);
        }

        // The value at the index, empty where there is none.
        public static Primitive GetArrayValue(Primitive array, Primitive index) => array.items != null && array.items.TryGetValue(index.ToString(), out var value) ? value : new Primitive("");

        public override bool Equals(object obj) => obj is Primitive other && this == other;

        public override int GetHashCode() => ToString().GetHashCode();

        private bool TryGetNumber(out decimal number) => decimal.TryParse(text, NumberStyles.AllowLeadingSign | NumberStyles.AllowDecimalPoint, CultureInfo.InvariantCulture, out number);

        // A never-assigned value, and an array, print as empty text.
        public override string ToString() => text ?? "";
    }

    public static class Array
    {
        public static Primitive GetItemCount(Primitive array) => array.ItemCount;
    }
}
