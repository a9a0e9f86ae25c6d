/*
 * Times the two commands that hold the program in a wait of its own. Help must redraw the banner
 * after about 30 seconds. Uninstall must show its closing screen, ending in '101 - null', about 60
 * seconds after the Confirm prompt is printed.
 */
using System.Diagnostics;
using Xunit;

namespace CommandPrompt.Tests
{
    // The jobs that go through the program's own long waits, each in a class of its own so that
    // the waits run side by side.
    public class HelpTests
    {
        [Fact]
        public void HelpListsTheCommandsAndRedrawsTheBannerAfter30Seconds()
        {
            using var session = new Session();
            session.Out(">");
            // The clock starts before Help is typed, so the 29.5-second floor covers the program's
            // whole wait.
            var clock = Stopwatch.StartNew();
            session.Type("Program.Help");
            var output = session.Out("Moderation and debugging commands are not shown.\n");
            Assert.Contains("the available commands for use with SBCLI language.\nPlease note: The prompt is case-sensitive.\n", output);
            session.Out("Debug mode active", 2, 45);
            Assert.InRange(clock.Elapsed.TotalSeconds, 29.5, 45);
            session.Err("Windows Print complete.wav", 2);
        }
    }

    public class UninstallTests
    {
        [Fact]
        public void UninstallTakesOnlyTheCodeAndShowsTheClosingScreenAfter60Seconds()
        {
            using var session = new Session();
            var code = session.Code;
            // The wrong code is the code's last six digits plus one, for example 123456 gives
            // 123457. It can never equal the code. With 'abc' also refused, the code prompt
            // appears three times before the real code is accepted.
            var wrong = (long.Parse(code) % 1000000 + 1).ToString();
            session.Type("Program.Uninstall", wrong, "Program.Uninstall", "abc", "Program.Uninstall", code, "Confirm");
            var output = session.Out("UNINSTALLING (THIS MAY TAKE A WHILE).\n");
            var clock = Stopwatch.StartNew();
            Assert.Equal(3, Session.Count(output, "PLEASE TYPE 6DGT ORIGINALITY CODE.\n>"));
            Assert.Equal(1, Session.Count(output, "PLEASE TYPE 'Confirm'."));
            Assert.EndsWith("101 - null\n", session.Out("101 - null", 1, 75));
            Assert.InRange(clock.Elapsed.TotalSeconds, 58, 75);
            // The process must still be running after the closing screen.
            Assert.False(session.HasExited);
        }
    }
}
