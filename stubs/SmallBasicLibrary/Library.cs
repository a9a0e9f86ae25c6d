// Replacement for the plain helpers of the Small Basic library (Math, Text, Clock, File, Program
// and the console-backed TextWindow), written from the calls and comments in src/Program.cs.
using System;
using System.IO;

namespace Microsoft.SmallBasic.Library
{
    public static class Math
    {
        // A whole number from 1 to max.
        public static Primitive GetRandomNumber(Primitive max) => Random.Shared.Next(1, (int)max.Number + 1);

        public static Primitive Remainder(Primitive dividend, Primitive divisor) => new Primitive(dividend.Number % divisor.Number);

        public static Primitive Floor(Primitive number) => new Primitive(decimal.Floor(number.Number));

        public static Primitive Power(Primitive baseNumber, Primitive exponent) => System.Math.Pow((double)baseNumber.Number, (double)exponent.Number);
    }

    public static class Text
    {
        // start counts from 1.
        public static Primitive GetSubText(Primitive text, Primitive start, Primitive length) => text.ToString().Substring((int)start.Number - 1, (int)length.Number);

        public static Primitive GetLength(Primitive text) => text.ToString().Length;

        public static Primitive GetCharacter(Primitive characterCode) => ((char)(int)characterCode.Number).ToString();
    }

    public static class Clock
    {
        public static Primitive Date => DateTime.Now.ToShortDateString();

        public static Primitive Time => DateTime.Now.ToLongTimeString();

        public static Primitive Millisecond => DateTime.Now.Millisecond;

        public static Primitive Second => DateTime.Now.Second;

        public static Primitive Minute => DateTime.Now.Minute;

        public static Primitive Hour => DateTime.Now.Hour;

        // Milliseconds since 1 January 1900, as the program labels it.
        public static Primitive ElapsedMilliseconds => (DateTime.Now - new DateTime(1900, 1, 1)).TotalMilliseconds;
    }

    public static class File
    {
        // The file's whole text; a path that cannot be read gives empty text.
        public static Primitive ReadContents(Primitive filePath)
        {
            try
            {
                return System.IO.File.ReadAllText(filePath.ToString());
            }
            catch (Exception)
            {
                return "";
            }
        }
    }

    public static class Program
    {
        // The folder of the running program.
        public static Primitive Directory => Path.GetDirectoryName(AppContext.BaseDirectory);

        // Sleeps at most as long as the runtime can sleep at once.
        public static void Delay(Primitive milliSeconds) => System.Threading.Thread.Sleep((int)System.Math.Min(milliSeconds.Number, int.MaxValue));

        public static void End() => Environment.Exit(0);
    }

    public static class TextWindow
    {
        public static Primitive BackgroundColor
        {
            set => Console.BackgroundColor = Enum.Parse<ConsoleColor>(value.ToString(), true);
        }

        public static Primitive ForegroundColor
        {
            set => Console.ForegroundColor = Enum.Parse<ConsoleColor>(value.ToString(), true);
        }

        public static Primitive Title
        {
            set => Console.Title = value.ToString();
        }

        public static void Write(Primitive data) => Console.Write(data.ToString());

        public static void WriteLine(Primitive data) => Console.WriteLine(data.ToString());

        // Reads a line; at the end of the input the program ends, as Program.End does.
        public static Primitive Read()
        {
            var line = Console.ReadLine();
            if (line == null)
            {
                Program.End();
            }

            return line;
        }

        // Reads a line as a number; input that is not a number gives 0.
        public static Primitive ReadNumber() => new Primitive(Read().Number);

        public static void Clear() => Console.Clear();

        public static void PauseIfVisible() => Console.ReadLine();
    }
}
