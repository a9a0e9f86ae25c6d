// Plain stand-ins for the Small Basic library's drawing window, turtle, timer and sound device,
// which are a renderer and a device and are not rebuilt here. Each method call and property
// setting writes one line on standard error: the member and its arguments.
using System;

namespace Microsoft.SmallBasic.Library
{
    internal static class StandIn
    {
        internal static void Report(string member, params Primitive[] arguments) => Console.Error.WriteLine(arguments.Length == 0 ? member : member + " " + string.Join(" ", arguments));
    }

    public static class GraphicsWindow
    {
        public static Primitive BackgroundColor
        {
            set => StandIn.Report("GraphicsWindow.BackgroundColor", value);
        }

        public static Primitive BrushColor
        {
            set => StandIn.Report("GraphicsWindow.BrushColor", value);
        }

        public static Primitive PenColor
        {
            set => StandIn.Report("GraphicsWindow.PenColor", value);
        }

        // A random colour as #RRGGBB.
        public static Primitive GetRandomColor()
        {
            StandIn.Report("GraphicsWindow.GetRandomColor");
            return "#" + Random.Shared.Next(0x1000000).ToString("X6");
        }

        public static void DrawEllipse(Primitive x, Primitive y, Primitive width, Primitive height) => StandIn.Report("GraphicsWindow.DrawEllipse", x, y, width, height);

        public static void FillEllipse(Primitive x, Primitive y, Primitive width, Primitive height) => StandIn.Report("GraphicsWindow.FillEllipse", x, y, width, height);

        public static void DrawRectangle(Primitive x, Primitive y, Primitive width, Primitive height) => StandIn.Report("GraphicsWindow.DrawRectangle", x, y, width, height);

        public static void DrawText(Primitive x, Primitive y, Primitive text) => StandIn.Report("GraphicsWindow.DrawText", x, y, text);

        public static void Clear() => StandIn.Report("GraphicsWindow.Clear");
    }

    public static class Turtle
    {
        public static Primitive Speed
        {
            set => StandIn.Report("Turtle.Speed", value);
        }

        public static void Move(Primitive distance) => StandIn.Report("Turtle.Move", distance);

        public static void Turn(Primitive angle) => StandIn.Report("Turtle.Turn", angle);

        public static void MoveTo(Primitive x, Primitive y) => StandIn.Report("Turtle.MoveTo", x, y);
    }

    public static class Timer
    {
        // Nothing starts a timer, so no interval is set.
        public static Primitive Interval { get; }
    }

    public static class Sound
    {
        public static void Play(Primitive filePath) => StandIn.Report("Sound.Play", filePath);

        public static void Stop(Primitive filePath) => StandIn.Report("Sound.Stop", filePath);

        public static void PlayMusic(Primitive notes) => StandIn.Report("Sound.PlayMusic", notes);
    }
}

namespace Microsoft.SmallBasic.Library.Internal
{
    public static class SmallBasicApplication
    {
        // There is no window host to set up or close here.
        public static void BeginProgram()
        {
        }

        public static void EndProgram()
        {
        }
    }
}
