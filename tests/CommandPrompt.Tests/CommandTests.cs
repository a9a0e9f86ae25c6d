using System;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using Xunit;

namespace CommandPrompt.Tests
{
    // One test a job of the command prompt, each through the program started as its own process.
    public class CommandTests
    {
        private const string StartupSound = @"Sound.Play C:\Users\jdoe\Music\Windows Sound Effects\Windows Print complete.wav";

        [Fact]
        public void StartShowsTheDebugBannerWithTheCodeAndPlaysTheStartupSound()
        {
            using var session = new Session();
            var output = session.Out(">");
            Assert.StartsWith("PELVAVEX COS.1 [version 0.1 test release]", output);
            // The pattern requires a code of one to seven digits after the lock hint, then a
            // newline and a '>' that is the last thing written. So nothing may follow the first
            // prompt before input is typed.
            Assert.Matches(@"\nDebug mode active\. to lock, type 'Program\.DebugModeLock'\. \d{1,7}\n>$", output);
            // Err returns all of standard error, so this equality also shows that, at that moment,
            // the sound report is the only line there.
            Assert.Equal(StartupSound + "\n", session.Err(StartupSound));
        }

        [Fact]
        public void EZShapeDrawsEllipseSquareAndRectangleAndNothingForTriangle()
        {
            using var session = new Session();
            foreach (var shape in new[] { "ellipse", "square", "rectangle", "triangle" })
            {
                // Each shape is typed after its own EZShape call, so the welcome line is expected
                // four times. Only the first three shapes produce a drawing.
                session.Type("Interaction.EZShape", shape);
            }

            session.EndInput();
            Assert.Equal(4, Session.Count(session.Out(""), "Welcome to EZShape. Type an ellipse, square or triangle."));
            // Every line starting with 'GraphicsWindow.' is kept, so any colour setting would
            // break the match. The shapes are expected in typed order with the same corner and
            // different sizes: 150 by 300 for the ellipse, 150 by 150 for the square, and 300 by
            // 150 for the rectangle.
            var drawn = session.Err("").Split('\n').Where(line => line.StartsWith("GraphicsWindow."));
            Assert.Equal(new[] { "GraphicsWindow.DrawEllipse 250 175 150 300", "GraphicsWindow.DrawRectangle 250 175 150 150", "GraphicsWindow.DrawRectangle 250 175 300 150" }, drawn);
        }

        [Fact]
        public void ConquerorSimulatorDrawsAndFillsEachEllipseOnOneBoxThenClears()
        {
            using var session = new Session();
            // The two runs are answered 3 and then 0. The eight kept lines fit three ellipses for
            // the first run, none for the second, and one Clear for each run.
            session.Type("Games.ConquerorSimulator", "3", "Games.ConquerorSimulator", "0");
            session.EndInput();
            var drawn = session.Err("").Split('\n').Where(line => line.Contains("Ellipse") || line.EndsWith("Clear")).ToList();
            Assert.Equal(8, drawn.Count);
            // k steps over the first six lines two at a time. Each Draw line must be followed by a
            // Fill line with the same four numbers, so the fill covers exactly the drawn box.
            for (var k = 0; k < 6; k += 2)
            {
                Assert.Matches(@"^GraphicsWindow\.DrawEllipse \d+ \d+ \d+ \d+$", drawn[k]);
                Assert.Equal(drawn[k].Replace("Draw", "Fill"), drawn[k + 1]);
            }

            Assert.Equal(new[] { "GraphicsWindow.Clear", "GraphicsWindow.Clear" }, drawn.Skip(6));
        }

        [Fact]
        public void ClockPrintsDateTimeAndMillisecondsSince1900()
        {
            using var session = new Session();
            session.Type("Program.Clock");
            // Out waits for 'since 1900', so the date line, the time line and the milliseconds
            // line are all in before matching.
            var clock = Regex.Match(session.Out("since 1900"), @"Current Clock statuses at execution:\n(.*)\n(.*)\n([\d.]+) Elapsed Milliseconds since 1900\n").Groups;
            Assert.Equal(DateTime.Now.ToShortDateString(), clock[1].Value);
            Assert.True(DateTime.TryParse(clock[2].Value, out _), clock[2].Value);
            var since1900 = (DateTime.Now - new DateTime(1900, 1, 1)).TotalMilliseconds;
            // The program takes its value before the test computes since1900, so the value must
            // lie at or below it and within a minute of it. Parsing uses the invariant culture
            // because Primitive prints numbers with a dot.
            Assert.InRange(double.Parse(clock[3].Value, System.Globalization.CultureInfo.InvariantCulture), since1900 - 60000, since1900);
        }

        [Fact]
        public void PipeScreenDrawsTheTextAndMovesTheTurtleOnAndOn()
        {
            using var session = new Session();
            session.Type("Interaction.PipeScreen", "hello there");
            Assert.EndsWith("Set text input: ", session.Out("Set text input: "));
            // Five reports of the typed text show that the drawing repeats. The leading space
            // comes from the report joining the member and its arguments with spaces.
            var error = session.Err(" hello there", 5);
            // One pass must write the text, move the turtle and turn it, as three adjacent lines
            // in that order.
            Assert.Matches(@"\nGraphicsWindow\.DrawText \d+ \d+ hello there\nTurtle\.Move \d+\nTurtle\.Turn \d+\n", error);
            // GetRandomColor formats with X6, so a colour is '#' followed by six upper-case hex
            // digits.
            Assert.Matches(@"\nGraphicsWindow\.PenColor #[0-9A-F]{6}\n", error);
            Assert.Matches(@"\nGraphicsWindow\.BrushColor #[0-9A-F]{6}\n", error);
            Assert.False(session.HasExited);
        }

        [Fact]
        public void VarInfoPrintsItsValuesAndScreenSaverForeverSetsTheSeventh()
        {
            using var session = new Session();
            var code = session.Code;
            // Info is shown three times: before any change, after setting ScreenSaverForever to 0,
            // and after setting it to 1.
            session.Type("Var.Info", "Var.ScreenSaverForever=0", "Var.Info", "Var.ScreenSaverForever=1", "Var.Info");
            session.EndInput();
            // Each block is the sixteen lines between the header and the closing note. Splitting a
            // block on newlines gives the values at indices 0 to 15, plus an empty tail.
            var blocks = Regex.Matches(session.Out(""), @"Getting all variable info in program\.\.\.\n((?:.*\n){16})Some variables will not be shown until they are interacted\.\n");
            Assert.Equal(3, blocks.Count);
            var values = blocks.Select(block => block.Groups[1].Value.Split('\n')).ToList();
            Assert.Equal(new[] { code, "0", "0", "0" }, values[0].Take(4));
            // Index 6 is the seventh value. It is empty before anything sets it, then holds 0 and
            // 1 as typed.
            Assert.Equal(new[] { "", "0", "1" }, values.Select(value => value[6]));
            // Indices 7 to 15 of the first block are fixed text, including the prompt sign and the
            // loader name.
            Assert.Equal(new[] { ">", "", "CHANGE_ME", "jdoe", "", "", "", "", "cos built-in loader" }, values[0].Skip(7).Take(9));
        }

        [Fact]
        public void MusicDirPlayPlaysThePathAndSoundStopStopsIt()
        {
            using var session = new Session();
            session.Type("Sound.MusicDIRPlay", "/music/song one.mp3");
            // Waiting for the Play report makes sure the path has been taken before Stop is typed.
            // Stop takes no path of its own, so the path it reports must be the one kept from the
            // play.
            session.Err("Sound.Play /music/song one.mp3");
            session.Type("Sound.Stop");
            Assert.EndsWith("Sound.Stop /music/song one.mp3\n", session.Err("Sound.Stop"));
            Assert.Contains("DIR: >Sound successfully stopped.\n", session.Out("stopped."));
        }

        [Fact]
        public void ComposePlaysTheTypedNotes()
        {
            using var session = new Session();
            session.Type("Sound.Compose", "O4 C D E F G");
            // The wait itself is the check: Err fails after 20 seconds unless a PlayMusic report
            // carries the notes exactly as typed.
            session.Err("Sound.PlayMusic O4 C D E F G\n");
        }

        [Theory]
        [InlineData("Program.RSODShutDown")]
        [InlineData("Program.BSODShutDown")]
        public void CrashScreenShowsCodeAndItsConsoleAnswersDirectoryAndEnd(string command)
        {
            using var session = new Session();
            var code = session.Code;
            session.Type(command, "Bob.Happy", "Program.Directory");
            // The lines are read in typed order, so once the folder is printed, Bob.Happy has
            // already been read, and it must have drawn no face.
            var output = session.Out(Session.Folder);
            // On the crash screen, the originality code is on the line after the loader name.
            Assert.Contains($"Info: Manual Crash. \n \n \nIf the problem persists, please contact your system administrator or computer manufacturer.\nLoader: cos built-in loader\n{code}\n", output);
            Assert.DoesNotContain("Bob is happy", output);
            session.Type("Program.End");
            // SpinUntil returns false if the process is still running after 20 seconds.
            Assert.True(System.Threading.SpinWait.SpinUntil(() => session.HasExited, 20000));
        }

        [Fact]
        public void DebugModeLockClosesTheRestrictedCommandsAndUnlockOpensThem()
        {
            using var session = new Session();
            var code = session.Code;
            session.Type("Program.DebugModeLock", "Program.RSODShutDown", "Program.BSODShutDown", "Program.Uninstall", "TextWindow.Clear");
            // Once locked, each of the three restricted commands answers with the unlock message.
            // TextWindow.Clear is still allowed and draws the banner a second time.
            var output = session.Out("Debug Mode needs to be unlocked.", 3);
            Assert.Contains($"Bricking and Overrides locked.\n{code}\n", output);
            session.Out("PELVAVEX COS.1 [version", 2);
            session.Type("Program.DebugModeUnlock", "Program.RSODShutDown");
            output = session.Out("Info: Manual Crash.");
            Assert.Contains($"Bricking and Overrides Unlocked.\n{code}\n", output);
            // The banner was drawn twice, yet 'Debug mode active' appears once. The redraw made
            // while locked must not show that line.
            Assert.Equal(1, Session.Count(output, "Debug mode active"));
        }

        [Fact]
        public void PrintRepeatsTheTextTheGivenNumberOfTimes()
        {
            using var session = new Session();
            // Print takes the text and then the count. A count of 0 must print nothing, and typed
            // input never reaches standard output, so any 'bye' would have to come from printing.
            session.Type("TextWindow.Print", "hello", "3", "TextWindow.Print", "bye", "0");
            session.EndInput();
            var output = session.Out("");
            Assert.Contains("repeat it for.\nhello\nhello\nhello\n>", output);
            Assert.DoesNotContain("bye", output);
        }

        [Fact]
        public void DirectoryPrintsTheProgramsFolder()
        {
            using var session = new Session();
            session.Type("Program.Directory");
            // Session.Folder and Program.Directory both take the directory name of
            // AppContext.BaseDirectory, which is the same folder for the test and the program.
            // Waiting for the folder between two prompts checks that it stands alone on its line.
            session.Out(">" + Session.Folder + "\n>");
        }

        [Fact]
        public void FileContentsPrintsTheFileAndAMissingFileAsAnEmptyLine()
        {
            var path = Path.GetTempFileName();
            File.WriteAllText(path, "first line\nsecond line");
            using var session = new Session();
            session.Type("Program.FileContents", path, "Program.FileContents", path + ".missing");
            session.EndInput();
            // The file is deleted only after EndInput, once the program has finished reading it.
            File.Delete(path);
            // The missing path prints as an empty line after 'file path: ', because
            // File.ReadContents turns any read failure into empty text.
            Assert.EndsWith("file path: first line\nsecond line\n>Type the filepath to get the contents of the file.\nfile path: \n>", session.Out(""));
        }

        [Fact]
        public void ClearDrawsTheBannerAgain()
        {
            using var session = new Session();
            session.Type("TextWindow.Clear");
            // TextWindow.Clear redraws the whole banner, so both the debug line and the startup
            // sound appear twice.
            session.Out("Debug mode active", 2);
            session.Err(StartupSound, 2);
        }

        [Fact]
        public void BobShowsEachFaceAndAPipedSessionEndsByItself()
        {
            using var session = new Session();
            session.Type("Bob.Happy", "Bob.Dead", "Bob.Sad", "Bob.Focused", "Bob.Angry", "Bob.Suprised");
            // Closing the input after the last command must end the program by itself, and
            // EndInput asserts this within 20 seconds.
            session.EndInput();
            var output = session.Out("");
            Assert.Contains(" |------------------|\n |        \\         |\n |     -  |         |\n |     -  |         |\n |        /         |\n |------------------|\n  // Bob is happy.\n", output);
            Assert.Contains(" |    )-  |         |\n |    )-  |         |\n |        \\         |\n |------------------|\n  // Bob is sad.\n", output);
            // For the remaining faces, only the bottom edge and the caption are checked.
            foreach (var caption in new[] { "has died", "is focused", "is angry", "is suprised" })
            {
                Assert.Contains(" |------------------|\n  // Bob " + caption + ".\n", output);
            }
        }

        [Fact]
        public void BtoDConvertsBothWaysStartsEachSumAgainAndEndsToTheBanner()
        {
            using var session = new Session();
            // Mode 2 turns decimal 6 into binary 110. Mode 1 turns 101 into 5 and then 11 into 3,
            // not 8, which shows each sum starts again from zero. BtoD.End returns to the prompt,
            // which draws the banner again.
            session.Type("Math.BtoD", "2", "6", "1", "101", "1", "11", "BtoD.End");
            var output = session.Out("Debug mode active", 2);
            Assert.Contains("Enter Decimal Value : Binary Form 110\n", output);
            Assert.Contains("Enter Binary Value : Decimal form : 5\n", output);
            Assert.Contains("Enter Binary Value : Decimal form : 3\n", output);
        }

        [Fact]
        public void AnyOtherLineIsAParsingError()
        {
            using var session = new Session();
            var code = session.Code;
            // The empty line and the lower-case 'bob.happy' are errors too, since commands match
            // exactly. Each error line ends with the code.
            session.Type("hello", "", "bob.happy");
            var output = session.Out("Is not a command call.", 3);
            Assert.Contains($">PARSING LINE ERROR: 'hello' Is not a command call. {code}\n>PARSING LINE ERROR: '' Is not a command call. {code}\n>PARSING LINE ERROR: 'bob.happy' Is not a command call. {code}\n", output);
        }
    }
}
