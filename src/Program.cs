/*
 * Runs a text-window imitation of an operating system on the Small Basic library, in a fixed order
 * of stages: a settings wizard, a login check, a boot sequence that can randomly stop on a crash
 * screen, and a command prompt that matches each typed line against a long if/else chain of demos,
 * games and tools. Every value lives in static Primitive fields, so settings typed in the wizard
 * carry through login, boot and the prompt, and several loop counters are reused across unrelated
 * loops. The flags configscreen, login and bootsequence decide which early stages run. The prompt
 * restarts through the restartPrompt flag, and the program ends on a final screen once the prompt
 * loop exits without that flag.
 */
using Microsoft.SmallBasic.Library;

/// <summary>
/// Holds all program state as static Primitive fields rather than locals, so each stage of _Main
/// and each command branch reads and writes the same values. A setting changed in the wizard is
/// still in effect at the prompt. A counter such as i or n may also be overwritten by a different
/// loop than the one that set it.
/// </summary>
internal sealed class _SmallBasicProgram
{
    /// <summary>
    /// User name that the login stage compares against the typed name. The wizard can replace it
    /// with any text, including empty input. The login success line and Var.Info print it.
    /// </summary>
    private static Primitive corecuser;

    /// <summary>
    /// Password that the login stage compares against the typed password. A mismatch ends the
    /// program. The wizard echoes the current value back on screen, and Var.Info prints it.
    /// </summary>
    private static Primitive corecpass;

    /// <summary>
    /// Free-text label that no code branches on. It is shown in the wizard, in the login prompt, on
    /// the boot's "INITIALISING" line, at the bottom of every crash screen and in Var.Info. The
    /// wizard can replace it with anything typed.
    /// </summary>
    private static Primitive loader;

    /// <summary>
    /// Path of the sound started during the boot's modem step. The boot waits a fixed 23.5 seconds
    /// after starting it.
    /// </summary>
    private static Primitive modemnoisesuccess;

    /// <summary>
    /// Sound played at the top of every pass of the prompt's outer loop. It is heard again each
    /// time Help, TextWindow.Clear or leaving the binary converter redraws the banner.
    /// </summary>
    private static Primitive startupsound;

    /// <summary>
    /// Passed to Sound.Play by both the debug unlock and the debug lock commands.
    /// </summary>
    private static Primitive operationoise;

    /// <summary>
    /// Gate for the wizard: when it is 1, the wizard screen runs first and redraws until "confirm"
    /// is typed. Any other value skips the wizard and leaves loginRequested false.
    /// </summary>
    private static Primitive configscreen;

    /// <summary>
    /// Second way into the login stage: the login loop runs if the wizard was confirmed or if this
    /// is 1.
    /// </summary>
    private static Primitive login;

    /// <summary>
    /// Gate for the boot stage: only the value 1 runs it. Otherwise the text window is just cleared
    /// before the prompt starts.
    /// </summary>
    private static Primitive bootsequence;

    /// <summary>
    /// Records whether the modem step has run. It is set to 1 after the first run, so a later pass
    /// through that step prints a notice instead of replaying the sound and delay.
    /// </summary>
    private static Primitive dialmodem;

    /// <summary>
    /// Text written before each read in the wizard, the login, the command prompt, Sound.Compose
    /// and Uninstall. Var.Info also prints it.
    /// </summary>
    private static Primitive promptlogo;

    /// <summary>
    /// Random draw from 1 to 1000, made once at startup. Only the value 1 shows the initialisation
    /// crash screen during boot, so about one launch in a thousand crashes there when the boot
    /// stage runs.
    /// </summary>
    private static Primitive initprob;

    /// <summary>
    /// Second random draw from 1 to 1000, made independently of initprob. The value 1 shows the
    /// crash screen that follows the boot logo.
    /// </summary>
    private static Primitive esenprob;

    /// <summary>
    /// Random number from 1 to 1000000, chosen once per launch and printed on crash screens, the
    /// debug banner, debug lock/unlock messages, unknown-command errors and Var.Info. Uninstall
    /// asks for it back and compares it as a number: if it is 482913, typing 482913 passes the
    /// check.
    /// </summary>
    private static Primitive originalitycode;

    private static Primitive commandpromptcont;

    /// <summary>
    /// Debug switch: 1 means unlocked, and it starts at 1. It selects which banner is drawn and is
    /// required by RSODShutDown, BSODShutDown and Uninstall. Only the DebugModeUnlock and
    /// DebugModeLock commands change it.
    /// </summary>
    private static Primitive debugmode;

    /// <summary>
    /// Counter shared by the wizard's read loop, the prompt's read loop and the binary converter's
    /// digit output loop. The converter always leaves through a break that restarts the prompt
    /// loop, so the prompt's count starts again from 1 after it.
    /// </summary>
    private static Primitive i;

    /// <summary>
    /// Setting name typed in the wizard. A line that matches none of the four recognised words is
    /// ignored and the next one is read.
    /// </summary>
    private static Primitive configprompt;

    /// <summary>
    /// Name typed at login. It is only compared with corecuser and never stored elsewhere.
    /// </summary>
    private static Primitive user;

    /// <summary>
    /// Password typed at login. Comparing it with corecpass alone decides whether boot continues.
    /// </summary>
    private static Primitive password;

    /// <summary>
    /// Read counter for the initialisation crash console, which caps it at 1000 lines.
    /// </summary>
    private static Primitive q;

    /// <summary>
    /// Line read in any of the crash consoles. Only "Program.Directory" and "Program.End" do
    /// anything; other input is read and dropped without a message.
    /// </summary>
    private static Primitive acknowledgement;

    /// <summary>
    /// Last result of Program.Directory, written by the prompt command and the crash consoles.
    /// Var.Info prints whatever was fetched last.
    /// </summary>
    private static Primitive progdir;

    /// <summary>
    /// Read counter for the second boot crash console. The binary converter also reuses it to hold
    /// the decimal number it halves down to zero.
    /// </summary>
    private static Primitive n;

    /// <summary>
    /// Command line read at the prompt. It is matched by exact equality against each known command,
    /// in the order of the if/else chain.
    /// </summary>
    private static Primitive prompt;

    /// <summary>
    /// Shape name typed after Interaction.EZShape. Var.Info prints the last one.
    /// </summary>
    private static Primitive prompt2;

    /// <summary>
    /// Number of ellipses ConquerorSimulator draws, read with ReadNumber. The loop runs from 1 up
    /// to this value.
    /// </summary>
    private static Primitive conqsimtime;

    /// <summary>
    /// Loop counter for ConquerorSimulator's ellipses.
    /// </summary>
    private static Primitive j;

    /// <summary>
    /// Left edge of the next ellipse, a random 1–1600. The value is independent of the window size,
    /// so some ellipses can land outside the visible area.
    /// </summary>
    private static Primitive x;

    /// <summary>
    /// Top edge of the next ellipse, a random 1–1000.
    /// </summary>
    private static Primitive y;

    /// <summary>
    /// Ellipse width, a random 1–150.
    /// </summary>
    private static Primitive width;

    /// <summary>
    /// Ellipse height, a random 1–300.
    /// </summary>
    private static Primitive height;

    /// <summary>
    /// Random 1–10000 per ellipse. Only 1 to 4 change the brush colour, so most ellipses keep
    /// whatever brush colour was set last.
    /// </summary>
    private static Primitive color;

    /// <summary>
    /// Date string taken from Clock.Date by Program.Clock and printed by it and by Var.Info.
    /// </summary>
    private static Primitive date;

    /// <summary>
    /// Time string taken from Clock.Time by Program.Clock and printed by it and by Var.Info.
    /// </summary>
    private static Primitive time;

    /// <summary>
    /// Value of Clock.ElapsedMilliseconds at the moment Program.Clock runs. It is printed with a
    /// label and again by Var.Info.
    /// </summary>
    private static Primitive ems;

    private static Primitive ms;

    private static Primitive sec;

    private static Primitive min;

    private static Primitive hr;

    /// <summary>
    /// Loop condition of the PipeScreen drawing loop: the loop keeps going while it equals 1. The
    /// two Var.ScreenSaverForever commands set it, and Var.Info prints it.
    /// </summary>
    private static Primitive screensaverforeverset;

    /// <summary>
    /// Text typed once before PipeScreen starts. It is drawn at a new random point on every pass.
    /// </summary>
    private static Primitive pstext;

    /// <summary>
    /// X position for the next PipeScreen text, a random 1–13000 chosen at the end of each pass.
    /// </summary>
    private static Primitive xcoordrandom;

    /// <summary>
    /// Y position for the next PipeScreen text, a random 1–7000.
    /// </summary>
    private static Primitive ycoordrandom;

    /// <summary>
    /// Distance for the next turtle step in PipeScreen, a random 1–50.
    /// </summary>
    private static Primitive turtlemoverange;

    /// <summary>
    /// Angle for the next turtle turn in PipeScreen, a random 1–360 degrees.
    /// </summary>
    private static Primitive turtleturnrange;

    /// <summary>
    /// Copy of Timer.Interval, read on each PipeScreen pass.
    /// </summary>
    private static Primitive tickset;

    /// <summary>
    /// Path given to Sound.MusicDIRPlay. Sound.Stop passes the same path, so it stops the file
    /// started most recently by that command.
    /// </summary>
    private static Primitive musicdir;

    /// <summary>
    /// Read counter for the RSODShutDown console, capped at 1000 lines.
    /// </summary>
    private static Primitive h;

    /// <summary>
    /// Read counter for the BSODShutDown console, capped at 1000 lines.
    /// </summary>
    private static Primitive l;

    /// <summary>
    /// Text that TextWindow.Print repeats.
    /// </summary>
    private static Primitive echotype;

    /// <summary>
    /// Repeat count for TextWindow.Print, read with ReadNumber.
    /// </summary>
    private static Primitive echofor;

    /// <summary>
    /// Loop counter for TextWindow.Print.
    /// </summary>
    private static Primitive g;

    /// <summary>
    /// Path typed for Program.FileContents.
    /// </summary>
    private static Primitive filepath;

    /// <summary>
    /// Whole contents returned by File.ReadContents for that path, printed in a single WriteLine.
    /// </summary>
    private static Primitive filecont;

    /// <summary>
    /// Note string passed unchanged to Sound.PlayMusic.
    /// </summary>
    private static Primitive musicalnotes;

    /// <summary>
    /// Menu choice in the binary converter: 2 converts decimal to binary, "BtoD.End" leaves, and
    /// any other input runs binary-to-decimal.
    /// </summary>
    private static Primitive choice;

    /// <summary>
    /// Binary input read with ReadNumber. Its digits are then taken back one at a time as text.
    /// </summary>
    private static Primitive binary;

    /// <summary>
    /// One-based digit position counted from the right end of the binary input. It is also the
    /// power of two plus one.
    /// </summary>
    private static Primitive bit_count;

    /// <summary>
    /// Running decimal total for one binary-to-decimal conversion. It is set back to empty after
    /// each result.
    /// </summary>
    private static Primitive binarynum;

    /// <summary>
    /// Next index to write in bits. After conversion it equals the number of binary digits
    /// produced.
    /// </summary>
    private static Primitive count;

    /// <summary>
    /// Array of remainders from repeated halving, with the least significant bit at index 0.
    /// </summary>
    private static Primitive bits;

    private static Primitive temp;

    /// <summary>
    /// Number typed for the Uninstall code check.
    /// </summary>
    private static Primitive uninstallcode;

    /// <summary>
    /// Word typed for the final Uninstall confirmation; only the exact text "Confirm" proceeds.
    /// </summary>
    private static Primitive confirmuninstall;

    /// <summary>
    /// Entry point that runs every stage in order — wizard, login, boot, command prompt, final
    /// screen — inside one method. Control moves between stages only through the flags and loops it
    /// sets up.
    /// </summary>
    internal static void _Main()
    {
        // Starts the Small Basic runtime before any window, sound or graphics call below. It is
        // paired with EndProgram on the method's last line.
        Microsoft.SmallBasic.Library.Internal.SmallBasicApplication.BeginProgram();
        // Starting credentials and loader label. The wizard can overwrite all three before login
        // uses them.
        corecuser = "jdoe";
        corecpass = "CHANGE_ME";
        loader = "cos built-in loader";
        // Dark blue is the wizard's background colour. The login stage switches to dark green and
        // the boot stage to black.
        Microsoft.SmallBasic.Library.TextWindow.BackgroundColor = "darkblue";
        modemnoisesuccess = "C:\\Users\\jdoe\\Downloads\\dial-up-modem-01.mp3";
        startupsound = "C:\\Users\\jdoe\\Music\\Windows Sound Effects\\Windows Print complete.wav";
        operationoise = "";
        // These three gates decide which early stages run. With the values set here, the wizard,
        // the login and the boot are all skipped, and control goes straight to the prompt after a
        // window clear.
        configscreen = 0;
        login = 0;
        bootsequence = 0;
        dialmodem = 0;
        promptlogo = ">";
        // GetRandomNumber(1000) returns 1 to 1000, and each boot crash fires only on 1. The two
        // draws are independent, so one launch can crash at both points.
        initprob = Microsoft.SmallBasic.Library.Math.GetRandomNumber(1000);
        esenprob = Microsoft.SmallBasic.Library.Math.GetRandomNumber(1000);
        originalitycode = Microsoft.SmallBasic.Library.Math.GetRandomNumber(1000000);
        commandpromptcont = 1;
        // Starting at 1 means the debug banner shows and the restricted commands work from the
        // first prompt, with no unlock needed.
        debugmode = 1;
        // Carries the wizard's "confirm" into the login stage. Nothing else sets it, so without
        // the wizard the login runs only when login is 1.
        bool loginRequested = false;
        // Each pass redraws the logo and current settings, then reads setting names. The pass ends
        // by leaving for login on "confirm", or by redrawing after 10000 reads without a confirm.
        while (configscreen == 1)
        {
            Microsoft.SmallBasic.Library.TextWindow.Clear();
            Microsoft.SmallBasic.Library.TextWindow.WriteLine("");
            // A 100 ms pause before each of the nine logo lines draws the banner over roughly 0.9
            // seconds.
            Microsoft.SmallBasic.Library.Program.Delay(100);
            Microsoft.SmallBasic.Library.TextWindow.WriteLine("            CCCCCCCCCCCCCCCC         OOOOOOOOOOOOOOOOOOO          SSSSSSSSSSSSSSSSSS          1111");
            Microsoft.SmallBasic.Library.Program.Delay(100);
            Microsoft.SmallBasic.Library.TextWindow.WriteLine("            CCCCCCCCCCCCCCCC         OOOOOOOOOOOOOOOOOOO          SSSSSSSSSSSSSSSSSS          1111");
            Microsoft.SmallBasic.Library.Program.Delay(100);
            Microsoft.SmallBasic.Library.TextWindow.WriteLine("            CCCC                     OOOO           OOOO          SSSS                        1111");
            Microsoft.SmallBasic.Library.Program.Delay(100);
            Microsoft.SmallBasic.Library.TextWindow.WriteLine("            CCCC                     OOOO           OOOO          SSSS                        1111");
            Microsoft.SmallBasic.Library.Program.Delay(100);
            Microsoft.SmallBasic.Library.TextWindow.WriteLine("            CCCC                     OOOO           OOOO          SSSSSSSSSSSSSSSSSS          1111");
            Microsoft.SmallBasic.Library.Program.Delay(100);
            Microsoft.SmallBasic.Library.TextWindow.WriteLine("            CCCC                     OOOO           OOOO                        SSSS          1111");
            Microsoft.SmallBasic.Library.Program.Delay(100);
            Microsoft.SmallBasic.Library.TextWindow.WriteLine("            CCCC                     OOOO           OOOO                        SSSS   ....   1111");
            Microsoft.SmallBasic.Library.Program.Delay(100);
            Microsoft.SmallBasic.Library.TextWindow.WriteLine("            CCCCCCCCCCCCCCCC         OOOOOOOOOOOOOOOOOOO          SSSSSSSSSSSSSSSSSS   ....   1111");
            Microsoft.SmallBasic.Library.Program.Delay(100);
            Microsoft.SmallBasic.Library.TextWindow.WriteLine("            CCCCCCCCCCCCCCCC         OOOOOOOOOOOOOOOOOOO          SSSSSSSSSSSSSSSSSS   ....   1111");
            Microsoft.SmallBasic.Library.Program.Delay(100);
            Microsoft.SmallBasic.Library.TextWindow.WriteLine("                                                          Pelvavex       Emulator       Small Basic");
            Microsoft.SmallBasic.Library.TextWindow.WriteLine("            COS.1 Configuration Wizard");
            Microsoft.SmallBasic.Library.TextWindow.WriteLine("");
            // The current values are shown before the read loop starts, and they are not redrawn
            // after an edit until the screen is redrawn.
            Microsoft.SmallBasic.Library.TextWindow.WriteLine("            corecuser=" + corecuser);
            Microsoft.SmallBasic.Library.TextWindow.WriteLine("            corecpass=" + corecpass);
            Microsoft.SmallBasic.Library.TextWindow.WriteLine("            loader=" + loader);
            Microsoft.SmallBasic.Library.TextWindow.WriteLine("");
            Microsoft.SmallBasic.Library.TextWindow.WriteLine("Please type the setting you want to change, otherwise type in 'confirm' to confirm the setting.");
            {
                // Caps one screen at 10000 reads. If the cap runs out, loginRequested is still
                // false, so the check below does not break and the while loop redraws the screen.
                for (i = 1; i <= 10000; i += 1)
                {
                    Microsoft.SmallBasic.Library.TextWindow.Write(promptlogo);
                    configprompt = Microsoft.SmallBasic.Library.TextWindow.Read();
                    // Matching is by exact equality, so only the three setting names and "confirm"
                    // act; any other line just prompts again.
                    if (configprompt == "corecuser")
                    {
                        Microsoft.SmallBasic.Library.TextWindow.WriteLine("Current setting: " + corecuser);
                        Microsoft.SmallBasic.Library.TextWindow.WriteLine("Type in the desired value. To cancel, type the original input.");
                        Microsoft.SmallBasic.Library.TextWindow.Write(promptlogo);
                        // Whatever is typed is stored as is, including an empty line. Typing the
                        // old value again is the only way to keep it, as the prompt says.
                        corecuser = Microsoft.SmallBasic.Library.TextWindow.Read();
                        Microsoft.SmallBasic.Library.TextWindow.WriteLine(corecuser + " Saved.");
                    }
                    else
                    {
                        if (configprompt == "corecpass")
                        {
                            Microsoft.SmallBasic.Library.TextWindow.WriteLine("Current setting: " + corecpass);
                            Microsoft.SmallBasic.Library.TextWindow.WriteLine("Type in the desired value. To cancel, type the original input.");
                            Microsoft.SmallBasic.Library.TextWindow.Write(promptlogo);
                            corecpass = Microsoft.SmallBasic.Library.TextWindow.Read();
                            Microsoft.SmallBasic.Library.TextWindow.WriteLine(corecpass + " Saved.");
                        }
                        else
                        {
                            if (configprompt == "loader")
                            {
                                Microsoft.SmallBasic.Library.TextWindow.WriteLine("Current setting: " + loader);
                                Microsoft.SmallBasic.Library.TextWindow.WriteLine("Type in the desired value. To cancel, type the original input.");
                                Microsoft.SmallBasic.Library.TextWindow.Write(promptlogo);
                                loader = Microsoft.SmallBasic.Library.TextWindow.Read();
                                Microsoft.SmallBasic.Library.TextWindow.WriteLine(loader + " Saved.");
                            }
                            else
                            {
                                // "confirm" sets loginRequested before breaking. The break leaves
                                // only the for loop, so the flag is what lets the check below
                                // leave the while loop too.
                                if (configprompt == "confirm")
                                {
                                    loginRequested = true;
                                    break;
                                }
                            }
                        }
                    }
                }
            }
            
            // Needed because the break above exits the for loop only; without this check the
            // wizard screen would redraw after "confirm".
            if (loginRequested)
            {
                break;
            }
        }
        
        // Runs if the wizard was confirmed or login is 1. Every path through the body either
        // breaks or ends the program, so it runs at most once.
        while (loginRequested || (login == 1))
        {
            // Cleared at once so that a repeat could only come from login being 1.
            loginRequested = false;
            Microsoft.SmallBasic.Library.TextWindow.BackgroundColor = "darkgreen";
            Microsoft.SmallBasic.Library.TextWindow.Clear();
            Microsoft.SmallBasic.Library.TextWindow.WriteLine("-LOGIN-");
            Microsoft.SmallBasic.Library.TextWindow.WriteLine("Enter Username.");
            Microsoft.SmallBasic.Library.TextWindow.Write(promptlogo);
            user = Microsoft.SmallBasic.Library.TextWindow.Read();
            // A wrong user name only prints a message and does not stop the flow. The password
            // check below alone decides whether boot continues.
            if (user == corecuser)
            {
                Microsoft.SmallBasic.Library.TextWindow.WriteLine("User chosen. ");
            }
            else
            {
                Microsoft.SmallBasic.Library.TextWindow.WriteLine("Incorrect user.");
            }
            
            Microsoft.SmallBasic.Library.TextWindow.WriteLine("Enter Password to begin boot process (loader: " + loader + ")");
            Microsoft.SmallBasic.Library.TextWindow.Write(promptlogo);
            password = Microsoft.SmallBasic.Library.TextWindow.Read();
            // The typed password must equal corecpass exactly as stored. If the wizard saved an
            // empty password, an empty line passes.
            if (password == corecpass)
            {
                Microsoft.SmallBasic.Library.TextWindow.WriteLine("Correct password for user: " + corecuser + ". Preparing for boot..");
                // Holds the success message for 10 seconds before leaving the loop for the boot
                // stage.
                Microsoft.SmallBasic.Library.Program.Delay(10000);
                break;
            }
            else
            {
                Microsoft.SmallBasic.Library.TextWindow.WriteLine("Incorrect. Terminating Programs...");
                Microsoft.SmallBasic.Library.Program.Delay(10000);
                // A wrong password shows its message for 10 seconds and then ends the whole
                // program, with no retry.
                Microsoft.SmallBasic.Library.Program.End();
            }
        }
        
        // Boot stage: shows the initialisation line, then possibly a crash screen, the modem step,
        // a random network list, a slow logo, possibly a second crash, and the language-load line.
        if (bootsequence == 1)
        {
            Microsoft.SmallBasic.Library.TextWindow.BackgroundColor = "black";
            Microsoft.SmallBasic.Library.TextWindow.Clear();
            // Switching the background to green only for the next WriteLine gives that title line
            // its own highlight; the colour goes back to black right after.
            Microsoft.SmallBasic.Library.TextWindow.BackgroundColor = "green";
            Microsoft.SmallBasic.Library.TextWindow.WriteLine("COS.1 BPaD (Boot Process and Diagnostic)");
            Microsoft.SmallBasic.Library.TextWindow.BackgroundColor = "black";
            Microsoft.SmallBasic.Library.TextWindow.WriteLine("INITIALISING " + loader + "...");
            // initprob is 1 in roughly one launch of a thousand. That case shows the crash screen
            // and a limited console; every other value pauses 5 seconds instead.
            if (initprob == 1)
            {
                Microsoft.SmallBasic.Library.Program.Delay(1000);
                Microsoft.SmallBasic.Library.TextWindow.BackgroundColor = "darkred";
                Microsoft.SmallBasic.Library.TextWindow.Clear();
                Microsoft.SmallBasic.Library.Sound.Play("C:\\Users\\jdoe\\Downloads\\censor-beep-1sec-8112 (1).mp3");
                Microsoft.SmallBasic.Library.TextWindow.WriteLine("COS BPaD Manager has experienced a problem.");
                Microsoft.SmallBasic.Library.TextWindow.WriteLine("");
                Microsoft.SmallBasic.Library.TextWindow.WriteLine(" |------------------|");
                Microsoft.SmallBasic.Library.TextWindow.WriteLine(" |        /      B  |");
                Microsoft.SmallBasic.Library.TextWindow.WriteLine(" |    X   |  M   A  |");
                Microsoft.SmallBasic.Library.TextWindow.WriteLine(" |    X   |  Y   D  |");
                Microsoft.SmallBasic.Library.TextWindow.WriteLine(" |        \\      !  |");
                Microsoft.SmallBasic.Library.TextWindow.WriteLine(" |------------------|");
                Microsoft.SmallBasic.Library.TextWindow.WriteLine("  // Bob has died.");
                Microsoft.SmallBasic.Library.TextWindow.WriteLine("");
                // The status text is a fixed string printed as is; nothing computes or checks it.
                Microsoft.SmallBasic.Library.TextWindow.WriteLine("Status:0xc000000f");
                Microsoft.SmallBasic.Library.TextWindow.WriteLine(" ");
                Microsoft.SmallBasic.Library.TextWindow.WriteLine(" ");
                Microsoft.SmallBasic.Library.TextWindow.WriteLine("Info: An error occured during initialisation. ");
                Microsoft.SmallBasic.Library.TextWindow.WriteLine(" ");
                Microsoft.SmallBasic.Library.TextWindow.WriteLine(" ");
                Microsoft.SmallBasic.Library.TextWindow.WriteLine("If the problem persists, please contact your system administrator or computer manufacturer.");
                Microsoft.SmallBasic.Library.TextWindow.WriteLine("Loader: " + loader);
                // Prints this launch's random code on the crash screen, the same value Uninstall
                // later asks for.
                Microsoft.SmallBasic.Library.TextWindow.WriteLine(originalitycode);
                Microsoft.SmallBasic.Library.TextWindow.WriteLine("");
                Microsoft.SmallBasic.Library.TextWindow.WriteLine("PELVAVEX TECHNOLOGIES LTD.");
                Microsoft.SmallBasic.Library.TextWindow.WriteLine("You can use the console below, although most commands will not be functional in this state.");
                {
                    // Limited console: reads up to 1000 lines without a prompt symbol. Only
                    // Program.Directory and Program.End act; once all 1000 reads are used, boot
                    // goes on to the modem step.
                    for (q = 1; q <= 1000; q += 1)
                    {
                        acknowledgement = Microsoft.SmallBasic.Library.TextWindow.Read();
                        if (acknowledgement == "Program.Directory")
                        {
                            progdir = Microsoft.SmallBasic.Library.Program.Directory;
                            Microsoft.SmallBasic.Library.TextWindow.WriteLine(progdir);
                        }
                        else
                        {
                            if (acknowledgement == "Program.End")
                            {
                                // Ends the whole program from inside the crash console; no later
                                // stage runs.
                                Microsoft.SmallBasic.Library.Program.End();
                            }
                        }
                    }
                }
            }
            else
            {
                // Normal path with no initialisation crash: a flat 5-second pause before the modem
                // step.
                Microsoft.SmallBasic.Library.Program.Delay(5000);
            }
            
            // dialmodem is 0 on the first pass, so the modem sound plays and the flag is set. The
            // else branch only prints a notice.
            if (dialmodem == 0)
            {
                Microsoft.SmallBasic.Library.TextWindow.WriteLine("DIALING MODEM ON port 4576...");
                Microsoft.SmallBasic.Library.Sound.Play(modemnoisesuccess);
                // Sound.Play starts playback and returns without waiting, so this 23.5-second
                // delay is what holds the boot text while the sound plays.
                Microsoft.SmallBasic.Library.Program.Delay(23500);
                dialmodem = 1;
            }
            else
            {
                Microsoft.SmallBasic.Library.TextWindow.WriteLine("Dial Modem has already occured.");
            }
            
            // The first three percentages are fresh random 1–100 values on every boot. The fourth
            // entry always prints the same red warning.
            Microsoft.SmallBasic.Library.TextWindow.WriteLine("RUNNING NETWORK SAFE SEARCH:");
            Microsoft.SmallBasic.Library.Program.Delay(100);
            Microsoft.SmallBasic.Library.TextWindow.WriteLine("home.int.........." + Microsoft.SmallBasic.Library.Math.GetRandomNumber(100) + "%");
            Microsoft.SmallBasic.Library.Program.Delay(100);
            Microsoft.SmallBasic.Library.TextWindow.WriteLine("familyfun........." + Microsoft.SmallBasic.Library.Math.GetRandomNumber(100) + "%");
            Microsoft.SmallBasic.Library.Program.Delay(100);
            Microsoft.SmallBasic.Library.TextWindow.WriteLine("shenanigans......." + Microsoft.SmallBasic.Library.Math.GetRandomNumber(100) + "%");
            Microsoft.SmallBasic.Library.Program.Delay(100);
            // Write, not WriteLine, keeps the warning on the same line as the entry name. The
            // background switches to dark red just for that text.
            Microsoft.SmallBasic.Library.TextWindow.Write("trtbl.int.........");
            Microsoft.SmallBasic.Library.Program.Delay(100);
            Microsoft.SmallBasic.Library.TextWindow.BackgroundColor = "darkred";
            Microsoft.SmallBasic.Library.TextWindow.WriteLine("NOT VIABLE - POSSIBLE FRAUDULENT");
            Microsoft.SmallBasic.Library.TextWindow.BackgroundColor = "black";
            Microsoft.SmallBasic.Library.Program.Delay(1000);
            Microsoft.SmallBasic.Library.TextWindow.WriteLine("BEGINNING ESSENTIAL PROCESSES...");
            Microsoft.SmallBasic.Library.TextWindow.WriteLine("");
            Microsoft.SmallBasic.Library.Program.Delay(1000);
            // Logo is redrawn with uneven pauses after each line (0.1, 0.1, 0.5, 0.1, 1, 5, 1, 1,
            // 0.1 seconds). That adds 8.9 seconds, plus the 1 second before the first line.
            Microsoft.SmallBasic.Library.TextWindow.WriteLine("            CCCCCCCCCCCCCCCC         OOOOOOOOOOOOOOOOOOO          SSSSSSSSSSSSSSSSSS          1111");
            Microsoft.SmallBasic.Library.Program.Delay(100);
            Microsoft.SmallBasic.Library.TextWindow.WriteLine("            CCCCCCCCCCCCCCCC         OOOOOOOOOOOOOOOOOOO          SSSSSSSSSSSSSSSSSS          1111");
            Microsoft.SmallBasic.Library.Program.Delay(100);
            Microsoft.SmallBasic.Library.TextWindow.WriteLine("            CCCC                     OOOO           OOOO          SSSS                        1111");
            Microsoft.SmallBasic.Library.Program.Delay(500);
            Microsoft.SmallBasic.Library.TextWindow.WriteLine("            CCCC                     OOOO           OOOO          SSSS                        1111");
            Microsoft.SmallBasic.Library.Program.Delay(100);
            Microsoft.SmallBasic.Library.TextWindow.WriteLine("            CCCC                     OOOO           OOOO          SSSSSSSSSSSSSSSSSS          1111");
            Microsoft.SmallBasic.Library.Program.Delay(1000);
            Microsoft.SmallBasic.Library.TextWindow.WriteLine("            CCCC                     OOOO           OOOO                        SSSS          1111");
            Microsoft.SmallBasic.Library.Program.Delay(5000);
            Microsoft.SmallBasic.Library.TextWindow.WriteLine("            CCCC                     OOOO           OOOO                        SSSS   ....   1111");
            Microsoft.SmallBasic.Library.Program.Delay(1000);
            Microsoft.SmallBasic.Library.TextWindow.WriteLine("            CCCCCCCCCCCCCCCC         OOOOOOOOOOOOOOOOOOO          SSSSSSSSSSSSSSSSSS   ....   1111");
            Microsoft.SmallBasic.Library.Program.Delay(1000);
            Microsoft.SmallBasic.Library.TextWindow.WriteLine("            CCCCCCCCCCCCCCCC         OOOOOOOOOOOOOOOOOOO          SSSSSSSSSSSSSSSSSS   ....   1111");
            Microsoft.SmallBasic.Library.Program.Delay(100);
            // Second independent 1-in-1000 crash check. Unlike the first one, there is no else
            // pause, and once its 1000 console reads are used, boot carries on to the loading
            // lines.
            if (esenprob == 1)
            {
                Microsoft.SmallBasic.Library.TextWindow.BackgroundColor = "darkred";
                Microsoft.SmallBasic.Library.TextWindow.Clear();
                Microsoft.SmallBasic.Library.Sound.Play("C:\\Users\\jdoe\\Downloads\\censor-beep-1sec-8112 (1).mp3");
                Microsoft.SmallBasic.Library.TextWindow.WriteLine("COS BPaD Manager has experienced a problem.");
                Microsoft.SmallBasic.Library.TextWindow.WriteLine("");
                Microsoft.SmallBasic.Library.TextWindow.WriteLine(" |------------------|");
                Microsoft.SmallBasic.Library.TextWindow.WriteLine(" |        /      B  |");
                Microsoft.SmallBasic.Library.TextWindow.WriteLine(" |    X   |  M   A  |");
                Microsoft.SmallBasic.Library.TextWindow.WriteLine(" |    X   |  Y   D  |");
                Microsoft.SmallBasic.Library.TextWindow.WriteLine(" |        \\      !  |");
                Microsoft.SmallBasic.Library.TextWindow.WriteLine(" |------------------|");
                Microsoft.SmallBasic.Library.TextWindow.WriteLine("  // Bob has died.");
                Microsoft.SmallBasic.Library.TextWindow.WriteLine("");
                Microsoft.SmallBasic.Library.TextWindow.WriteLine("Status:0xc000000f");
                Microsoft.SmallBasic.Library.TextWindow.WriteLine(" ");
                Microsoft.SmallBasic.Library.TextWindow.WriteLine(" ");
                Microsoft.SmallBasic.Library.TextWindow.WriteLine("Info: An error occured Essential Program Download. ");
                Microsoft.SmallBasic.Library.TextWindow.WriteLine(" ");
                Microsoft.SmallBasic.Library.TextWindow.WriteLine(" ");
                Microsoft.SmallBasic.Library.TextWindow.WriteLine("If the problem persists, please contact your system administrator or computer manufacturer.");
                Microsoft.SmallBasic.Library.TextWindow.WriteLine("Loader: " + loader);
                Microsoft.SmallBasic.Library.TextWindow.WriteLine(originalitycode);
                Microsoft.SmallBasic.Library.TextWindow.WriteLine("");
                Microsoft.SmallBasic.Library.TextWindow.WriteLine("PELVAVEX TECHNOLOGIES LTD.");
                Microsoft.SmallBasic.Library.TextWindow.WriteLine("You can use the console below, although most commands will not be functional in this state.");
                {
                    // Uses n as its counter, the same field the binary converter later uses for
                    // its decimal value; they never run at the same time.
                    for (n = 1; n <= 1000; n += 1)
                    {
                        acknowledgement = Microsoft.SmallBasic.Library.TextWindow.Read();
                        if (acknowledgement == "Program.Directory")
                        {
                            progdir = Microsoft.SmallBasic.Library.Program.Directory;
                            Microsoft.SmallBasic.Library.TextWindow.WriteLine(progdir);
                        }
                        else
                        {
                            if (acknowledgement == "Program.End")
                            {
                                Microsoft.SmallBasic.Library.Program.End();
                            }
                        }
                    }
                }
            }
            
            Microsoft.SmallBasic.Library.TextWindow.WriteLine("                                                          Pelvavex       Emulator       Small Basic");
            // The green "COMPLETE" line and 1-second pause end the boot stage before the prompt
            // starts.
            Microsoft.SmallBasic.Library.TextWindow.WriteLine("LOADING Small Basic CLI language...");
            Microsoft.SmallBasic.Library.Program.Delay(1000);
            Microsoft.SmallBasic.Library.TextWindow.BackgroundColor = "green";
            Microsoft.SmallBasic.Library.TextWindow.WriteLine("COMPLETE");
            Microsoft.SmallBasic.Library.TextWindow.BackgroundColor = "black";
            Microsoft.SmallBasic.Library.Program.Delay(1000);
        }
        else
        {
            // Without the boot stage, only the window is cleared. The wizard or login colour stays
            // until the prompt banner sets black.
            Microsoft.SmallBasic.Library.TextWindow.Clear();
        }
        
        // Outer prompt loop. Each pass plays the startup sound and redraws the banner, then the
        // inner loop reads commands. A pass repeats only when restartPrompt is set; otherwise
        // control drops to the final screen.
        while (true)
        {
            // Declared inside the loop, so every new pass starts with it false. Only Help,
            // TextWindow.Clear and leaving the binary converter set it.
            bool restartPrompt = false;
            Microsoft.SmallBasic.Library.Sound.Play(startupsound);
            Microsoft.SmallBasic.Library.TextWindow.Title = "PELVAVEX COS.1 Command Prompt";
            // debugmode 0 draws the happy-face banner; 1 draws the surprised face plus a red debug
            // notice with the code. Any other value would draw no banner and leave the window
            // uncleared.
            if (debugmode == 0)
            {
                Microsoft.SmallBasic.Library.TextWindow.BackgroundColor = "black";
                Microsoft.SmallBasic.Library.TextWindow.Clear();
                Microsoft.SmallBasic.Library.TextWindow.WriteLine("PELVAVEX COS.1 [version 0.1 test release]            |------------------|");
                Microsoft.SmallBasic.Library.TextWindow.WriteLine("Microsoft Small Basic v1.3                          |        \\         |");
                Microsoft.SmallBasic.Library.TextWindow.WriteLine("© PELVAVEX TECHNLOGIES LTD                           |     -  |         |");
                Microsoft.SmallBasic.Library.TextWindow.WriteLine("© Microsoft Corporation. All rights Reserved.       |     -  |         |");
                Microsoft.SmallBasic.Library.TextWindow.WriteLine("Type 'Program.Help' to view a list of commands.     |        /         |");
                Microsoft.SmallBasic.Library.TextWindow.WriteLine("                                                    |------------------|");
            }
            else
            {
                if (debugmode == 1)
                {
                    Microsoft.SmallBasic.Library.TextWindow.BackgroundColor = "black";
                    Microsoft.SmallBasic.Library.TextWindow.Clear();
                    Microsoft.SmallBasic.Library.TextWindow.WriteLine("PELVAVEX COS.1 [version 0.1 test release]            |------------------|");
                    Microsoft.SmallBasic.Library.TextWindow.WriteLine("Microsoft Small Basic v1.3                          |         ____     |");
                    Microsoft.SmallBasic.Library.TextWindow.WriteLine("© PELVAVEX TECHNLOGIES LTD                           |     -  |    |    |");
                    Microsoft.SmallBasic.Library.TextWindow.WriteLine("© Microsoft Corporation. All rights Reserved.       |     -  |____|    |");
                    Microsoft.SmallBasic.Library.TextWindow.WriteLine("Type 'Program.Help' to view a list of commands.     |                  |");
                    Microsoft.SmallBasic.Library.TextWindow.WriteLine("                                                    |------------------|");
                    Microsoft.SmallBasic.Library.TextWindow.BackgroundColor = "darkred";
                    // The notice shows the random code, so anyone at the prompt in debug mode can
                    // read the number Uninstall asks for.
                    Microsoft.SmallBasic.Library.TextWindow.WriteLine("Debug mode active. to lock, type 'Program.DebugModeLock'. " + originalitycode);
                    Microsoft.SmallBasic.Library.TextWindow.BackgroundColor = "black";
                }
            }
            
            {
                // Reads up to 100000000 commands per pass. Commands that do not break out return
                // here for the next read. Running out of reads ends the pass with restartPrompt
                // false, which leads to the final screen.
                for (i = 1; i <= 100000000; i += 1)
                {
                    Microsoft.SmallBasic.Library.TextWindow.Write(promptlogo);
                    prompt = Microsoft.SmallBasic.Library.TextWindow.Read();
                    // Help clears the window, lists commands, waits 30 seconds, then breaks with
                    // restartPrompt set so the banner is redrawn in place of the list.
                    if (prompt == "Program.Help")
                    {
                        Microsoft.SmallBasic.Library.TextWindow.Clear();
                        Microsoft.SmallBasic.Library.TextWindow.WriteLine("the available commands for use with SBCLI language.");
                        Microsoft.SmallBasic.Library.TextWindow.WriteLine("Please note: The prompt is case-sensitive.");
                        Microsoft.SmallBasic.Library.TextWindow.WriteLine("This screen will revert to the prompt in 30 seconds.");
                        Microsoft.SmallBasic.Library.TextWindow.WriteLine("Red highlighting is meant to represent 'Not Recommended for Use'.");
                        Microsoft.SmallBasic.Library.TextWindow.WriteLine("-----------------------------------------------------------------");
                        Microsoft.SmallBasic.Library.TextWindow.WriteLine("Program (general tools)");
                        Microsoft.SmallBasic.Library.TextWindow.WriteLine("  .Help (shows this screen)");
                        Microsoft.SmallBasic.Library.TextWindow.WriteLine("  .Directory (gets the executing file)");
                        Microsoft.SmallBasic.Library.TextWindow.WriteLine("  .FileContents (gets items withing a directory)");
                        Microsoft.SmallBasic.Library.TextWindow.WriteLine("  .Clock (gets info about time at moment of program beginning)");
                        Microsoft.SmallBasic.Library.TextWindow.WriteLine("-----------------------------------------------------------------");
                        Microsoft.SmallBasic.Library.TextWindow.WriteLine("Textwindow (prompt return tool and text)");
                        Microsoft.SmallBasic.Library.TextWindow.WriteLine("  .Clear (clears the recent prompt history)");
                        Microsoft.SmallBasic.Library.TextWindow.WriteLine("  .Print (print text a specified amount of times)");
                        Microsoft.SmallBasic.Library.TextWindow.WriteLine("-----------------------------------------------------------------");
                        Microsoft.SmallBasic.Library.TextWindow.WriteLine("Bob (computer avatar)");
                        Microsoft.SmallBasic.Library.TextWindow.WriteLine("  .Happy (print bob being happy)");
                        Microsoft.SmallBasic.Library.TextWindow.WriteLine("  .Dead (print bob being dead)");
                        Microsoft.SmallBasic.Library.TextWindow.WriteLine("  .Sad (print bob being sad)");
                        Microsoft.SmallBasic.Library.TextWindow.WriteLine("  .Focused (print bob being focused)");
                        Microsoft.SmallBasic.Library.TextWindow.WriteLine("  .Angry (print bob being angry)");
                        Microsoft.SmallBasic.Library.TextWindow.WriteLine("  .Suprised (print bob being suprised)");
                        Microsoft.SmallBasic.Library.TextWindow.WriteLine("-----------------------------------------------------------------");
                        Microsoft.SmallBasic.Library.TextWindow.WriteLine("Sound (produce sound)");
                        Microsoft.SmallBasic.Library.TextWindow.WriteLine("  .MusicDIRPlay (plays music from a directory, wma/mp3 only)");
                        Microsoft.SmallBasic.Library.TextWindow.WriteLine("  .Stop (stops MusicDIRPlay");
                        Microsoft.SmallBasic.Library.TextWindow.WriteLine("  .Compose (plays music from a set of notes formatted in QBasic");
                        Microsoft.SmallBasic.Library.TextWindow.WriteLine("-----------------------------------------------------------------");
                        Microsoft.SmallBasic.Library.TextWindow.WriteLine("Games (Play games)");
                        Microsoft.SmallBasic.Library.TextWindow.WriteLine("  .ConquerorSimulator (ellipsoids fighting eachother)");
                        Microsoft.SmallBasic.Library.TextWindow.WriteLine("-----------------------------------------------------------------");
                        Microsoft.SmallBasic.Library.TextWindow.WriteLine("Interaction (art)");
                        Microsoft.SmallBasic.Library.TextWindow.WriteLine("  .EZShape (draw shapes on graphicswindow)");
                        Microsoft.SmallBasic.Library.TextWindow.WriteLine("  .PipeScreen (screensaver)");
                        Microsoft.SmallBasic.Library.TextWindow.WriteLine("-----------------------------------------------------------------");
                        Microsoft.SmallBasic.Library.TextWindow.WriteLine("Math (mathematics)");
                        Microsoft.SmallBasic.Library.TextWindow.WriteLine("  .BtoD (binary to decimal converter)");
                        Microsoft.SmallBasic.Library.TextWindow.WriteLine("-----------------------------------------------------------------");
                        Microsoft.SmallBasic.Library.TextWindow.WriteLine("Moderation and debugging commands are not shown.");
                        // The prompt accepts no input during this fixed 30-second wait.
                        Microsoft.SmallBasic.Library.Program.Delay(30000);
                        restartPrompt = true;
                        break;
                    }
                    else
                    {
                        // Reads one shape name. Only "ellipse", "square" and "rectangle" draw; any
                        // other reply draws nothing and returns to the prompt.
                        if (prompt == "Interaction.EZShape")
                        {
                            Microsoft.SmallBasic.Library.TextWindow.WriteLine("Welcome to EZShape. Type an ellipse, square or triangle.");
                            prompt2 = Microsoft.SmallBasic.Library.TextWindow.Read();
                            if (prompt2 == "ellipse")
                            {
                                // All three shapes use the same top-left point (250, 175). The
                                // ellipse is 150 wide by 300 tall, the square 150 by 150 and the
                                // rectangle 300 by 150.
                                Microsoft.SmallBasic.Library.GraphicsWindow.DrawEllipse(250, 175, 150, 300);
                            }
                            else
                            {
                                if (prompt2 == "square")
                                {
                                    Microsoft.SmallBasic.Library.GraphicsWindow.DrawRectangle(250, 175, 150, 150);
                                }
                                else
                                {
                                    if (prompt2 == "rectangle")
                                    {
                                        Microsoft.SmallBasic.Library.GraphicsWindow.DrawRectangle(250, 175, 300, 150);
                                    }
                                }
                            }
                        }
                        else
                        {
                            if (prompt == "Games.ConquerorSimulator")
                            {
                                Microsoft.SmallBasic.Library.TextWindow.WriteLine("Welcome to Conqueror Simulator. to set the amount of invasion, type in a large integer. (default: 1000000000)");
                                // ReadNumber accepts only a number. Zero or a negative value skips
                                // the drawing loop and goes straight to clearing the graphics
                                // window.
                                conqsimtime = Microsoft.SmallBasic.Library.TextWindow.ReadNumber();
                                {
                                    // Each pass draws one ellipse with random position and size.
                                    // The loop runs the full count with no pause and no way to
                                    // stop early from the prompt.
                                    for (j = 1; j <= conqsimtime; j += 1)
                                    {
                                        x = Microsoft.SmallBasic.Library.Math.GetRandomNumber(1600);
                                        y = Microsoft.SmallBasic.Library.Math.GetRandomNumber(1000);
                                        width = Microsoft.SmallBasic.Library.Math.GetRandomNumber(150);
                                        height = Microsoft.SmallBasic.Library.Math.GetRandomNumber(300);
                                        color = Microsoft.SmallBasic.Library.Math.GetRandomNumber(10000);
                                        // Only colour values 1 to 4 set a brush, about 4 chances
                                        // in 10000 per ellipse. So long runs share one colour,
                                        // which is the default brush until one of these hits.
                                        if (color == 1)
                                        {
                                            Microsoft.SmallBasic.Library.GraphicsWindow.BrushColor = "red";
                                        }
                                        else
                                        {
                                            if (color == 2)
                                            {
                                                Microsoft.SmallBasic.Library.GraphicsWindow.BrushColor = "yellow";
                                            }
                                            else
                                            {
                                                if (color == 3)
                                                {
                                                    Microsoft.SmallBasic.Library.GraphicsWindow.BrushColor = "blue";
                                                }
                                                else
                                                {
                                                    if (color == 4)
                                                    {
                                                        Microsoft.SmallBasic.Library.GraphicsWindow.BrushColor = "green";
                                                    }
                                                }
                                            }
                                        }
                                        
                                        // The outline is drawn first and then filled over the same
                                        // rectangle, so the fill covers most of the outline.
                                        Microsoft.SmallBasic.Library.GraphicsWindow.DrawEllipse(x, y, width, height);
                                        Microsoft.SmallBasic.Library.GraphicsWindow.FillEllipse(x, y, width, height);
                                    }
                                }
                                
                                // The graphics window is cleared as soon as the loop ends, so the
                                // drawing stays visible only while the loop is running.
                                Microsoft.SmallBasic.Library.GraphicsWindow.Clear();
                            }
                            else
                            {
                                // Reads all the clock values at once into fields, then prints the
                                // date, the time and the elapsed-millisecond count.
                                if (prompt == "Program.Clock")
                                {
                                    date = Microsoft.SmallBasic.Library.Clock.Date;
                                    time = Microsoft.SmallBasic.Library.Clock.Time;
                                    ems = Microsoft.SmallBasic.Library.Clock.ElapsedMilliseconds;
                                    ms = Microsoft.SmallBasic.Library.Clock.Millisecond;
                                    sec = Microsoft.SmallBasic.Library.Clock.Second;
                                    min = Microsoft.SmallBasic.Library.Clock.Minute;
                                    hr = Microsoft.SmallBasic.Library.Clock.Hour;
                                    Microsoft.SmallBasic.Library.TextWindow.WriteLine("Current Clock statuses at execution:");
                                    Microsoft.SmallBasic.Library.TextWindow.WriteLine(date);
                                    Microsoft.SmallBasic.Library.TextWindow.WriteLine(time);
                                    Microsoft.SmallBasic.Library.TextWindow.WriteLine(ems + " Elapsed Milliseconds since 1900");
                                }
                                else
                                {
                                    // PipeScreen sets its loop flag to 1, reads one line of text,
                                    // then loops drawing that text and moving the turtle. Nothing
                                    // inside the loop changes the flag or reads the prompt, so
                                    // once it starts, the prompt does not get control again.
                                    if (prompt == "Interaction.PipeScreen")
                                    {
                                        screensaverforeverset = 1;
                                        // Speed 10 is the turtle's fastest setting in Small Basic,
                                        // so each move animates quickly.
                                        Microsoft.SmallBasic.Library.Turtle.Speed = 10;
                                        Microsoft.SmallBasic.Library.TextWindow.Write("Set text input: ");
                                        pstext = Microsoft.SmallBasic.Library.TextWindow.Read();
                                        while (screensaverforeverset == 1)
                                        {
                                            Microsoft.SmallBasic.Library.GraphicsWindow.BackgroundColor = "black";
                                            Microsoft.SmallBasic.Library.GraphicsWindow.PenColor = Microsoft.SmallBasic.Library.GraphicsWindow.GetRandomColor();
                                            Microsoft.SmallBasic.Library.GraphicsWindow.BrushColor = Microsoft.SmallBasic.Library.GraphicsWindow.GetRandomColor();
                                            // The position and step values are drawn at the end of
                                            // each pass, so each pass uses the previous pass's
                                            // random numbers. The very first pass uses whatever
                                            // those fields held before.
                                            Microsoft.SmallBasic.Library.GraphicsWindow.DrawText(xcoordrandom, ycoordrandom, pstext);
                                            Microsoft.SmallBasic.Library.Turtle.Move(turtlemoverange);
                                            Microsoft.SmallBasic.Library.Turtle.Turn(turtleturnrange);
                                            tickset = Microsoft.SmallBasic.Library.Timer.Interval;
                                            // When the timer interval reads 1000, the turtle jumps
                                            // to (1000, 1000) before the new random values are
                                            // drawn.
                                            if (tickset == 1000)
                                            {
                                                Microsoft.SmallBasic.Library.Turtle.MoveTo(1000, 1000);
                                            }
                                            
                                            // The x range 1–13000 and y range 1–7000 are much
                                            // larger than typical window sizes, so most text is
                                            // placed outside the visible area.
                                            xcoordrandom = Microsoft.SmallBasic.Library.Math.GetRandomNumber(13000);
                                            ycoordrandom = Microsoft.SmallBasic.Library.Math.GetRandomNumber(7000);
                                            turtlemoverange = Microsoft.SmallBasic.Library.Math.GetRandomNumber(50);
                                            turtleturnrange = Microsoft.SmallBasic.Library.Math.GetRandomNumber(360);
                                        }
                                    }
                                    else
                                    {
                                        // These two commands only set the shared flag and print
                                        // nothing.
                                        if (prompt == "Var.ScreenSaverForever=1")
                                        {
                                            screensaverforeverset = 1;
                                        }
                                        else
                                        {
                                            if (prompt == "Var.ScreenSaverForever=0")
                                            {
                                                screensaverforeverset = 0;
                                            }
                                            else
                                            {
                                                if (prompt == "Sound.MusicDIRPlay")
                                                {
                                                    Microsoft.SmallBasic.Library.TextWindow.WriteLine("Please type the DIR path for the sound, MP3, WAV or WMA.");
                                                    Microsoft.SmallBasic.Library.TextWindow.Write("DIR: ");
                                                    musicdir = Microsoft.SmallBasic.Library.TextWindow.Read();
                                                    // Plays the typed path directly. Sound.Stop later
                                                    // uses the same stored path.
                                                    Microsoft.SmallBasic.Library.Sound.Play(musicdir);
                                                }
                                                else
                                                {
                                                    if (prompt == "Program.RSODShutDown")
                                                    {
                                                        // Both shutdown screens work only in debug mode;
                                                        // otherwise a one-line notice is printed and the
                                                        // prompt continues.
                                                        if (debugmode == 1)
                                                        {
                                                            Microsoft.SmallBasic.Library.TextWindow.BackgroundColor = "darkred";
                                                            Microsoft.SmallBasic.Library.TextWindow.Clear();
                                                            Microsoft.SmallBasic.Library.Sound.Play("C:\\Users\\jdoe\\Downloads\\censor-beep-1sec-8112 (1).mp3");
                                                            Microsoft.SmallBasic.Library.TextWindow.WriteLine("COS BPaD Manager has experienced a problem.");
                                                            Microsoft.SmallBasic.Library.TextWindow.WriteLine("");
                                                            Microsoft.SmallBasic.Library.TextWindow.WriteLine(" |------------------|");
                                                            Microsoft.SmallBasic.Library.TextWindow.WriteLine(" |        /      B  |");
                                                            Microsoft.SmallBasic.Library.TextWindow.WriteLine(" |    X   |  M   A  |");
                                                            Microsoft.SmallBasic.Library.TextWindow.WriteLine(" |    X   |  Y   D  |");
                                                            Microsoft.SmallBasic.Library.TextWindow.WriteLine(" |        \\      !  |");
                                                            Microsoft.SmallBasic.Library.TextWindow.WriteLine(" |------------------|");
                                                            Microsoft.SmallBasic.Library.TextWindow.WriteLine("  // Bob has died.");
                                                            Microsoft.SmallBasic.Library.TextWindow.WriteLine("");
                                                            Microsoft.SmallBasic.Library.TextWindow.WriteLine("Status: 0xc000000f");
                                                            Microsoft.SmallBasic.Library.TextWindow.WriteLine(" ");
                                                            Microsoft.SmallBasic.Library.TextWindow.WriteLine(" ");
                                                            Microsoft.SmallBasic.Library.TextWindow.WriteLine("Info: Manual Crash. ");
                                                            Microsoft.SmallBasic.Library.TextWindow.WriteLine(" ");
                                                            Microsoft.SmallBasic.Library.TextWindow.WriteLine(" ");
                                                            Microsoft.SmallBasic.Library.TextWindow.WriteLine("If the problem persists, please contact your system administrator or computer manufacturer.");
                                                            Microsoft.SmallBasic.Library.TextWindow.WriteLine("Loader: " + loader);
                                                            Microsoft.SmallBasic.Library.TextWindow.WriteLine(originalitycode);
                                                            Microsoft.SmallBasic.Library.TextWindow.WriteLine("");
                                                            Microsoft.SmallBasic.Library.TextWindow.WriteLine("PELVAVEX TECHNOLOGIES LTD.");
                                                            Microsoft.SmallBasic.Library.TextWindow.WriteLine("You can use the console below, although most commands will not be functional in this state.");
                                                            {
                                                                // Same limited console as the boot crash screens,
                                                                // counted with h. After 1000 reads, control returns
                                                                // to the prompt's read loop without redrawing, and
                                                                // the red background stays set.
                                                                for (h = 1; h <= 1000; h += 1)
                                                                {
                                                                    acknowledgement = Microsoft.SmallBasic.Library.TextWindow.Read();
                                                                    if (acknowledgement == "Program.Directory")
                                                                    {
                                                                        progdir = Microsoft.SmallBasic.Library.Program.Directory;
                                                                        Microsoft.SmallBasic.Library.TextWindow.WriteLine(progdir);
                                                                    }
                                                                    else
                                                                    {
                                                                        if (acknowledgement == "Program.End")
                                                                        {
                                                                            Microsoft.SmallBasic.Library.Program.End();
                                                                        }
                                                                    }
                                                                }
                                                            }
                                                        }
                                                        else
                                                        {
                                                            Microsoft.SmallBasic.Library.TextWindow.WriteLine("Debug Mode needs to be unlocked.");
                                                        }
                                                    }
                                                    else
                                                    {
                                                        // Same crash screen and console as RSODShutDown, but
                                                        // with a dark blue background and l as the counter.
                                                        if (prompt == "Program.BSODShutDown")
                                                        {
                                                            if (debugmode == 1)
                                                            {
                                                                Microsoft.SmallBasic.Library.TextWindow.BackgroundColor = "darkblue";
                                                                Microsoft.SmallBasic.Library.TextWindow.Clear();
                                                                Microsoft.SmallBasic.Library.Sound.Play("C:\\Users\\jdoe\\Downloads\\censor-beep-1sec-8112 (1).mp3");
                                                                Microsoft.SmallBasic.Library.TextWindow.WriteLine("COS BPaD Manager has experienced a problem.");
                                                                Microsoft.SmallBasic.Library.TextWindow.WriteLine("");
                                                                Microsoft.SmallBasic.Library.TextWindow.WriteLine(" |------------------|");
                                                                Microsoft.SmallBasic.Library.TextWindow.WriteLine(" |        /      B  |");
                                                                Microsoft.SmallBasic.Library.TextWindow.WriteLine(" |    X   |  M   A  |");
                                                                Microsoft.SmallBasic.Library.TextWindow.WriteLine(" |    X   |  Y   D  |");
                                                                Microsoft.SmallBasic.Library.TextWindow.WriteLine(" |        \\      !  |");
                                                                Microsoft.SmallBasic.Library.TextWindow.WriteLine(" |------------------|");
                                                                Microsoft.SmallBasic.Library.TextWindow.WriteLine("  // Bob has died.");
                                                                Microsoft.SmallBasic.Library.TextWindow.WriteLine("");
                                                                Microsoft.SmallBasic.Library.TextWindow.WriteLine("Status: 0xc000000f");
                                                                Microsoft.SmallBasic.Library.TextWindow.WriteLine(" ");
                                                                Microsoft.SmallBasic.Library.TextWindow.WriteLine(" ");
                                                                Microsoft.SmallBasic.Library.TextWindow.WriteLine("Info: Manual Crash. ");
                                                                Microsoft.SmallBasic.Library.TextWindow.WriteLine(" ");
                                                                Microsoft.SmallBasic.Library.TextWindow.WriteLine(" ");
                                                                Microsoft.SmallBasic.Library.TextWindow.WriteLine("If the problem persists, please contact your system administrator or computer manufacturer.");
                                                                Microsoft.SmallBasic.Library.TextWindow.WriteLine("Loader: " + loader);
                                                                Microsoft.SmallBasic.Library.TextWindow.WriteLine(originalitycode);
                                                                Microsoft.SmallBasic.Library.TextWindow.WriteLine("");
                                                                Microsoft.SmallBasic.Library.TextWindow.WriteLine("PELVAVEX TECHNOLOGIES LTD.");
                                                                Microsoft.SmallBasic.Library.TextWindow.WriteLine("You can use the console below, although most commands will not be functional in this state.");
                                                                {
                                                                    for (l = 1; l <= 1000; l += 1)
                                                                    {
                                                                        acknowledgement = Microsoft.SmallBasic.Library.TextWindow.Read();
                                                                        if (acknowledgement == "Program.Directory")
                                                                        {
                                                                            progdir = Microsoft.SmallBasic.Library.Program.Directory;
                                                                            Microsoft.SmallBasic.Library.TextWindow.WriteLine(progdir);
                                                                        }
                                                                        else
                                                                        {
                                                                            if (acknowledgement == "Program.End")
                                                                            {
                                                                                Microsoft.SmallBasic.Library.Program.End();
                                                                            }
                                                                        }
                                                                    }
                                                                }
                                                            }
                                                            else
                                                            {
                                                                Microsoft.SmallBasic.Library.TextWindow.WriteLine("Debug Mode needs to be unlocked.");
                                                            }
                                                        }
                                                        else
                                                        {
                                                            if (prompt == "TextWindow.Print")
                                                            {
                                                                Microsoft.SmallBasic.Library.TextWindow.WriteLine("Type in the echo, then the times you want to repeat it for.");
                                                                echotype = Microsoft.SmallBasic.Library.TextWindow.Read();
                                                                // A count of 3 prints the text three times; 0 or a
                                                                // negative count prints nothing, because the loop
                                                                // condition fails at once.
                                                                echofor = Microsoft.SmallBasic.Library.TextWindow.ReadNumber();
                                                                {
                                                                    for (g = 1; g <= echofor; g += 1)
                                                                    {
                                                                        Microsoft.SmallBasic.Library.TextWindow.WriteLine(echotype);
                                                                    }
                                                                }
                                                            }
                                                            else
                                                            {
                                                                if (prompt == "Program.Directory")
                                                                {
                                                                    progdir = Microsoft.SmallBasic.Library.Program.Directory;
                                                                    Microsoft.SmallBasic.Library.TextWindow.WriteLine(progdir);
                                                                }
                                                                else
                                                                {
                                                                    // Reads the whole file named by the typed path and
                                                                    // prints it as one block.
                                                                    if (prompt == "Program.FileContents")
                                                                    {
                                                                        Microsoft.SmallBasic.Library.TextWindow.WriteLine("Type the filepath to get the contents of the file.");
                                                                        Microsoft.SmallBasic.Library.TextWindow.Write("file path: ");
                                                                        filepath = Microsoft.SmallBasic.Library.TextWindow.Read();
                                                                        filecont = Microsoft.SmallBasic.Library.File.ReadContents(filepath);
                                                                        Microsoft.SmallBasic.Library.TextWindow.WriteLine(filecont);
                                                                    }
                                                                    else
                                                                    {
                                                                        // Clears the window, then breaks with restartPrompt
                                                                        // set so the banner is drawn again on the empty
                                                                        // window.
                                                                        if (prompt == "TextWindow.Clear")
                                                                        {
                                                                            Microsoft.SmallBasic.Library.TextWindow.Clear();
                                                                            restartPrompt = true;
                                                                            break;
                                                                        }
                                                                        else
                                                                        {
                                                                            // Only reads fields and prints them; it changes no
                                                                            // state.
                                                                            if (prompt == "Var.Info")
                                                                            {
                                                                                Microsoft.SmallBasic.Library.TextWindow.WriteLine("Getting all variable info in program...");
                                                                                Microsoft.SmallBasic.Library.Program.Delay(1000);
                                                                                // Prints values with no labels, in this fixed order.
                                                                                // Fields never assigned yet are printed as empty
                                                                                // lines, as the last line printed says.
                                                                                Microsoft.SmallBasic.Library.TextWindow.WriteLine(originalitycode);
                                                                                Microsoft.SmallBasic.Library.TextWindow.WriteLine(bootsequence);
                                                                                Microsoft.SmallBasic.Library.TextWindow.WriteLine(configscreen);
                                                                                Microsoft.SmallBasic.Library.TextWindow.WriteLine(login);
                                                                                Microsoft.SmallBasic.Library.TextWindow.WriteLine(esenprob);
                                                                                Microsoft.SmallBasic.Library.TextWindow.WriteLine(initprob);
                                                                                Microsoft.SmallBasic.Library.TextWindow.WriteLine(screensaverforeverset);
                                                                                Microsoft.SmallBasic.Library.TextWindow.WriteLine(promptlogo);
                                                                                Microsoft.SmallBasic.Library.TextWindow.WriteLine(progdir);
                                                                                Microsoft.SmallBasic.Library.TextWindow.WriteLine(corecpass);
                                                                                Microsoft.SmallBasic.Library.TextWindow.WriteLine(corecuser);
                                                                                Microsoft.SmallBasic.Library.TextWindow.WriteLine(date);
                                                                                Microsoft.SmallBasic.Library.TextWindow.WriteLine(ems);
                                                                                Microsoft.SmallBasic.Library.TextWindow.WriteLine(time);
                                                                                Microsoft.SmallBasic.Library.TextWindow.WriteLine(prompt2);
                                                                                Microsoft.SmallBasic.Library.TextWindow.WriteLine(loader);
                                                                                Microsoft.SmallBasic.Library.TextWindow.WriteLine("Some variables will not be shown until they are interacted.");
                                                                            }
                                                                            else
                                                                            {
                                                                                // Each face command prints fixed art and a caption.
                                                                                // The happy face matches the locked banner, and the
                                                                                // surprised face matches the debug banner.
                                                                                if (prompt == "Bob.Happy")
                                                                                {
                                                                                    Microsoft.SmallBasic.Library.TextWindow.WriteLine(" |------------------|");
                                                                                    Microsoft.SmallBasic.Library.TextWindow.WriteLine(" |        \\         |");
                                                                                    Microsoft.SmallBasic.Library.TextWindow.WriteLine(" |     -  |         |");
                                                                                    Microsoft.SmallBasic.Library.TextWindow.WriteLine(" |     -  |         |");
                                                                                    Microsoft.SmallBasic.Library.TextWindow.WriteLine(" |        /         |");
                                                                                    Microsoft.SmallBasic.Library.TextWindow.WriteLine(" |------------------|");
                                                                                    Microsoft.SmallBasic.Library.TextWindow.WriteLine("  // Bob is happy.");
                                                                                }
                                                                                else
                                                                                {
                                                                                    if (prompt == "Bob.Dead")
                                                                                    {
                                                                                        Microsoft.SmallBasic.Library.TextWindow.WriteLine(" |------------------|");
                                                                                        Microsoft.SmallBasic.Library.TextWindow.WriteLine(" |        /         |");
                                                                                        Microsoft.SmallBasic.Library.TextWindow.WriteLine(" |    X   |         |");
                                                                                        Microsoft.SmallBasic.Library.TextWindow.WriteLine(" |    X   |         |");
                                                                                        Microsoft.SmallBasic.Library.TextWindow.WriteLine(" |        \\         |");
                                                                                        Microsoft.SmallBasic.Library.TextWindow.WriteLine(" |------------------|");
                                                                                        Microsoft.SmallBasic.Library.TextWindow.WriteLine("  // Bob has died.");
                                                                                    }
                                                                                    else
                                                                                    {
                                                                                        if (prompt == "Bob.Sad")
                                                                                        {
                                                                                            Microsoft.SmallBasic.Library.TextWindow.WriteLine(" |------------------|");
                                                                                            Microsoft.SmallBasic.Library.TextWindow.WriteLine(" |        /         |");
                                                                                            Microsoft.SmallBasic.Library.TextWindow.WriteLine(" |    )-  |         |");
                                                                                            Microsoft.SmallBasic.Library.TextWindow.WriteLine(" |    )-  |         |");
                                                                                            Microsoft.SmallBasic.Library.TextWindow.WriteLine(" |        \\         |");
                                                                                            Microsoft.SmallBasic.Library.TextWindow.WriteLine(" |------------------|");
                                                                                            Microsoft.SmallBasic.Library.TextWindow.WriteLine("  // Bob is sad.");
                                                                                        }
                                                                                        else
                                                                                        {
                                                                                            if (prompt == "Bob.Focused")
                                                                                            {
                                                                                                Microsoft.SmallBasic.Library.TextWindow.WriteLine(" |------------------|");
                                                                                                Microsoft.SmallBasic.Library.TextWindow.WriteLine(" |        |         |");
                                                                                                Microsoft.SmallBasic.Library.TextWindow.WriteLine(" |     -  |         |");
                                                                                                Microsoft.SmallBasic.Library.TextWindow.WriteLine(" |     -  |         |");
                                                                                                Microsoft.SmallBasic.Library.TextWindow.WriteLine(" |        |         |");
                                                                                                Microsoft.SmallBasic.Library.TextWindow.WriteLine(" |------------------|");
                                                                                                Microsoft.SmallBasic.Library.TextWindow.WriteLine("  // Bob is focused.");
                                                                                            }
                                                                                            else
                                                                                            {
                                                                                                if (prompt == "Bob.Angry")
                                                                                                {
                                                                                                    Microsoft.SmallBasic.Library.TextWindow.WriteLine(" |------------------|");
                                                                                                    Microsoft.SmallBasic.Library.TextWindow.WriteLine(" |        /         |");
                                                                                                    Microsoft.SmallBasic.Library.TextWindow.WriteLine(" |  \\  -  |         |");
                                                                                                    Microsoft.SmallBasic.Library.TextWindow.WriteLine(" |  /  -  |         |");
                                                                                                    Microsoft.SmallBasic.Library.TextWindow.WriteLine(" |        \\         |");
                                                                                                    Microsoft.SmallBasic.Library.TextWindow.WriteLine(" |------------------|");
                                                                                                    Microsoft.SmallBasic.Library.TextWindow.WriteLine("  // Bob is angry.");
                                                                                                }
                                                                                                else
                                                                                                {
                                                                                                    if (prompt == "Bob.Suprised")
                                                                                                    {
                                                                                                        Microsoft.SmallBasic.Library.TextWindow.WriteLine(" |------------------|");
                                                                                                        Microsoft.SmallBasic.Library.TextWindow.WriteLine(" |         ____     |");
                                                                                                        Microsoft.SmallBasic.Library.TextWindow.WriteLine(" |     -  |    |    |");
                                                                                                        Microsoft.SmallBasic.Library.TextWindow.WriteLine(" |     -  |____|    |");
                                                                                                        Microsoft.SmallBasic.Library.TextWindow.WriteLine(" |                  |");
                                                                                                        Microsoft.SmallBasic.Library.TextWindow.WriteLine(" |------------------|");
                                                                                                        Microsoft.SmallBasic.Library.TextWindow.WriteLine("  // Bob is suprised.");
                                                                                                    }
                                                                                                    else
                                                                                                    {
                                                                                                        if (prompt == "Sound.Stop")
                                                                                                        {
                                                                                                            // Stops the path stored by the last
                                                                                                            // Sound.MusicDIRPlay; before any such command, that
                                                                                                            // field has never been set.
                                                                                                            Microsoft.SmallBasic.Library.Sound.Stop(musicdir);
                                                                                                            Microsoft.SmallBasic.Library.TextWindow.WriteLine("Sound successfully stopped.");
                                                                                                        }
                                                                                                        else
                                                                                                        {
                                                                                                            if (prompt == "Sound.Compose")
                                                                                                            {
                                                                                                                Microsoft.SmallBasic.Library.TextWindow.WriteLine("Type in music notes from format");
                                                                                                                Microsoft.SmallBasic.Library.TextWindow.Write(promptlogo);
                                                                                                                musicalnotes = Microsoft.SmallBasic.Library.TextWindow.Read();
                                                                                                                // The typed string goes unchanged to
                                                                                                                // Sound.PlayMusic, which interprets it as Small
                                                                                                                // Basic note notation.
                                                                                                                Microsoft.SmallBasic.Library.Sound.PlayMusic(musicalnotes);
                                                                                                            }
                                                                                                            else
                                                                                                            {
                                                                                                                // Unlocking needs no code or check. The banner does
                                                                                                                // not change until the next redraw, but the
                                                                                                                // restricted commands work immediately.
                                                                                                                if (prompt == "Program.DebugModeUnlock")
                                                                                                                {
                                                                                                                    Microsoft.SmallBasic.Library.TextWindow.BackgroundColor = "darkred";
                                                                                                                    Microsoft.SmallBasic.Library.Sound.Play(operationoise);
                                                                                                                    Microsoft.SmallBasic.Library.TextWindow.WriteLine("Bricking and Overrides Unlocked.");
                                                                                                                    Microsoft.SmallBasic.Library.TextWindow.WriteLine(originalitycode);
                                                                                                                    Microsoft.SmallBasic.Library.TextWindow.BackgroundColor = "black";
                                                                                                                    debugmode = 1;
                                                                                                                }
                                                                                                                else
                                                                                                                {
                                                                                                                    if (prompt == "Program.DebugModeLock")
                                                                                                                    {
                                                                                                                        Microsoft.SmallBasic.Library.TextWindow.BackgroundColor = "darkgreen";
                                                                                                                        Microsoft.SmallBasic.Library.Sound.Play(operationoise);
                                                                                                                        Microsoft.SmallBasic.Library.TextWindow.WriteLine("Bricking and Overrides locked.");
                                                                                                                        Microsoft.SmallBasic.Library.TextWindow.WriteLine(originalitycode);
                                                                                                                        Microsoft.SmallBasic.Library.TextWindow.BackgroundColor = "black";
                                                                                                                        // Locking takes effect for RSODShutDown,
                                                                                                                        // BSODShutDown and Uninstall right away; the banner
                                                                                                                        // changes at the next redraw.
                                                                                                                        debugmode = 0;
                                                                                                                    }
                                                                                                                    else
                                                                                                                    {
                                                                                                                        // The converter loops on its own menu until
                                                                                                                        // "BtoD.End", then breaks out of the prompt's read
                                                                                                                        // loop with restartPrompt set, so the banner is
                                                                                                                        // redrawn afterwards.
                                                                                                                        if (prompt == "Math.BtoD")
                                                                                                                        {
                                                                                                                            while (true)
                                                                                                                            {
                                                                                                                                Microsoft.SmallBasic.Library.TextWindow.Title = "Binary to Decimal To Binary Converter [Jane Roe]";
                                                                                                                                Microsoft.SmallBasic.Library.TextWindow.Write("Enter Your Choice: [1 for binary to decimal] Or [2 for decimal to binary] Or [BtoD.End to exit] ");
                                                                                                                                choice = Microsoft.SmallBasic.Library.TextWindow.Read();
                                                                                                                                // Choice 2 converts decimal to binary and then skips
                                                                                                                                // the binary section with continue. Any choice other
                                                                                                                                // than 2 or "BtoD.End", including 1, falls through
                                                                                                                                // to binary-to-decimal.
                                                                                                                                if (choice == 2)
                                                                                                                                {
                                                                                                                                    // count and bits are reset on each conversion so
                                                                                                                                    // digits from an earlier run do not mix in.
                                                                                                                                    count = 0;
                                                                                                                                    bits = "";
                                                                                                                                    // Character 10 is a line feed, used here to put the
                                                                                                                                    // heading and the input label on their own lines.
                                                                                                                                    Microsoft.SmallBasic.Library.TextWindow.Write(Microsoft.SmallBasic.Library.Text.GetCharacter(10) + "Convert Decimal To Binary..." + Microsoft.SmallBasic.Library.Text.GetCharacter(10) + "Enter Decimal Value : ");
                                                                                                                                    n = Microsoft.SmallBasic.Library.TextWindow.ReadNumber();
                                                                                                                                    temp = n;
                                                                                                                                    // Repeated halving stores each remainder at the next
                                                                                                                                    // index, lowest bit first. For 6: remainder 0 at
                                                                                                                                    // index 0 and n becomes 3; 1 at index 1 and n
                                                                                                                                    // becomes 1; 1 at index 2 and n becomes 0; count
                                                                                                                                    // ends at 3. An input of 0 or less skips the loop
                                                                                                                                    // and prints no digits.
                                                                                                                                    while (n > 0)
                                                                                                                                    {
                                                                                                                                        bits = Microsoft.SmallBasic.Library.Primitive.SetArrayValue(Microsoft.SmallBasic.Library.Math.Remainder(n, 2), bits, count);
                                                                                                                                        n = Microsoft.SmallBasic.Library.Math.Floor(n / 2);
                                                                                                                                        count += 1;
                                                                                                                                    }
                                                                                                                                    Microsoft.SmallBasic.Library.TextWindow.ForegroundColor = "Green";
                                                                                                                                    Microsoft.SmallBasic.Library.TextWindow.Write("Binary Form ");
                                                                                                                                    // Walks the indexes from high to low so the highest
                                                                                                                                    // bit prints first. For 6, indexes 2, 1, 0 hold 1,
                                                                                                                                    // 1, 0, and the output is 110. The loop reuses i,
                                                                                                                                    // the prompt loop's counter.
                                                                                                                                    for (i = Microsoft.SmallBasic.Library.Array.GetItemCount(bits); i >= 0; i -= 1)
                                                                                                                                    {
                                                                                                                                        Microsoft.SmallBasic.Library.TextWindow.Write(Microsoft.SmallBasic.Library.Primitive.GetArrayValue(bits, i));
                                                                                                                                    }
                                                                                                                                    Microsoft.SmallBasic.Library.TextWindow.Write(Microsoft.SmallBasic.Library.Text.GetCharacter(10));
                                                                                                                                    Microsoft.SmallBasic.Library.TextWindow.ForegroundColor = "White";
                                                                                                                                    // Goes back to the menu so the binary-to-decimal
                                                                                                                                    // section below runs only for the other choices.
                                                                                                                                    continue;
                                                                                                                                }
                                                                                                                                else
                                                                                                                                {
                                                                                                                                    if (choice == "BtoD.End")
                                                                                                                                    {
                                                                                                                                        // Sets the flag before breaking so the check after
                                                                                                                                        // the loop can also leave the prompt's read loop.
                                                                                                                                        restartPrompt = true;
                                                                                                                                        break;
                                                                                                                                    }
                                                                                                                                }
                                                                                                                                
                                                                                                                                Microsoft.SmallBasic.Library.TextWindow.Write("Convert Binary To Decimal..." + Microsoft.SmallBasic.Library.Text.GetCharacter(10) + "Enter Binary Value : ");
                                                                                                                                binary = Microsoft.SmallBasic.Library.TextWindow.ReadNumber();
                                                                                                                                bit_count = 1;
                                                                                                                                // Adds each digit times 2 raised to its position
                                                                                                                                // from the right. For 101: the rightmost 1 × 1, then
                                                                                                                                // 0 × 2, then 1 × 4, giving 5. Digits other than 0
                                                                                                                                // and 1 are multiplied the same way without any
                                                                                                                                // check.
                                                                                                                                while (bit_count <= Microsoft.SmallBasic.Library.Text.GetLength(binary))
                                                                                                                                {
                                                                                                                                    // GetSubText takes one character at position length
                                                                                                                                    // − bit_count + 1, so bit_count 1 picks the last
                                                                                                                                    // character and each later step moves one place to
                                                                                                                                    // the left.
                                                                                                                                    binarynum += Microsoft.SmallBasic.Library.Text.GetSubText(binary, Microsoft.SmallBasic.Library.Text.GetLength(binary) - bit_count + 1, 1) * Microsoft.SmallBasic.Library.Math.Power(2, bit_count - 1);
                                                                                                                                    bit_count += 1;
                                                                                                                                }
                                                                                                                                Microsoft.SmallBasic.Library.TextWindow.ForegroundColor = "red";
                                                                                                                                Microsoft.SmallBasic.Library.TextWindow.Write("Decimal form : " + binarynum + Microsoft.SmallBasic.Library.Text.GetCharacter(10));
                                                                                                                                Microsoft.SmallBasic.Library.TextWindow.ForegroundColor = "white";
                                                                                                                                // Clearing the total after printing means the next
                                                                                                                                // conversion starts from empty, which Small Basic
                                                                                                                                // arithmetic treats as 0.
                                                                                                                                binarynum = "";
                                                                                                                            }
                                                                                                                            
                                                                                                                            // The inner break left only the converter's while
                                                                                                                            // loop. This break leaves the prompt's read loop,
                                                                                                                            // and restartPrompt makes the outer loop redraw.
                                                                                                                            if (restartPrompt)
                                                                                                                            {
                                                                                                                                break;
                                                                                                                            }
                                                                                                                        }
                                                                                                                        else
                                                                                                                        {
                                                                                                                            if (prompt == "Program.Uninstall")
                                                                                                                            {
                                                                                                                                // Uninstall works only in debug mode. It asks for
                                                                                                                                // the random code, then for the word Confirm. A
                                                                                                                                // wrong code, or any reply other than Confirm,
                                                                                                                                // returns to the prompt with no message.
                                                                                                                                if (debugmode == 1)
                                                                                                                                {
                                                                                                                                    Microsoft.SmallBasic.Library.TextWindow.BackgroundColor = "red";
                                                                                                                                    Microsoft.SmallBasic.Library.TextWindow.WriteLine("You have typed in the option to uninstall. To exit this screen, type 'Uninstall.Exit'.");
                                                                                                                                    Microsoft.SmallBasic.Library.TextWindow.WriteLine("PLEASE TYPE 6DGT ORIGINALITY CODE.");
                                                                                                                                    Microsoft.SmallBasic.Library.TextWindow.Write(promptlogo);
                                                                                                                                    // ReadNumber takes only a number, and the comparison
                                                                                                                                    // is numeric against the launch's random code.
                                                                                                                                    uninstallcode = Microsoft.SmallBasic.Library.TextWindow.ReadNumber();
                                                                                                                                    if (uninstallcode == originalitycode)
                                                                                                                                    {
                                                                                                                                        Microsoft.SmallBasic.Library.TextWindow.WriteLine("PLEASE TYPE 'Confirm'. THE OPTION TO EXIT HAS EXPIRED. THIS IS FINAL.");
                                                                                                                                        Microsoft.SmallBasic.Library.TextWindow.Write(promptlogo);
                                                                                                                                        confirmuninstall = Microsoft.SmallBasic.Library.TextWindow.Read();
                                                                                                                                        if (confirmuninstall == "Confirm")
                                                                                                                                        {
                                                                                                                                            Microsoft.SmallBasic.Library.TextWindow.WriteLine("UNINSTALLING (THIS MAY TAKE A WHILE).");
                                                                                                                                            // After a 60-second wait, this break leaves the read
                                                                                                                                            // loop with restartPrompt still false. The outer
                                                                                                                                            // loop then exits and the program moves to its final
                                                                                                                                            // screen.
                                                                                                                                            Microsoft.SmallBasic.Library.Program.Delay(60000);
                                                                                                                                            break;
                                                                                                                                        }
                                                                                                                                    }
                                                                                                                                }
                                                                                                                                else
                                                                                                                                {
                                                                                                                                    Microsoft.SmallBasic.Library.TextWindow.WriteLine("Debug Mode needs to be unlocked.");
                                                                                                                                }
                                                                                                                            }
                                                                                                                            else
                                                                                                                            {
                                                                                                                                // Any line that matched no command lands here. It
                                                                                                                                // shows the line quoted, plus the random code, on a
                                                                                                                                // dark red background, then reads the next command.
                                                                                                                                Microsoft.SmallBasic.Library.TextWindow.BackgroundColor = "darkred";
                                                                                                                                Microsoft.SmallBasic.Library.TextWindow.WriteLine("PARSING LINE ERROR: " + "'" + prompt + "'" + " Is not a command call. " + originalitycode);
                                                                                                                                Microsoft.SmallBasic.Library.TextWindow.BackgroundColor = "black";
                                                                                                                            }
                                                                                                                        }
                                                                                                                    }
                                                                                                                }
                                                                                                            }
                                                                                                        }
                                                                                                    }
                                                                                                }
                                                                                            }
                                                                                        }
                                                                                    }
                                                                                }
                                                                            }
                                                                        }
                                                                    }
                                                                }
                                                            }
                                                        }
                                                    }
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
            
            // Help, Clear and leaving the converter set the flag, and the outer loop replays the
            // sound and banner. Uninstall, or running out of reads, does not set it, so the break
            // below runs.
            if (restartPrompt)
            {
                continue;
            }
            
            break;
        }
        
        // Final screen: black background, a cleared window and one fixed line.
        Microsoft.SmallBasic.Library.TextWindow.BackgroundColor = "black";
        Microsoft.SmallBasic.Library.TextWindow.Clear();
        Microsoft.SmallBasic.Library.TextWindow.WriteLine("101 - null");
        // Waits 1E+23 milliseconds, so this line stays on screen. PauseIfVisible and EndProgram
        // run only after the delay returns.
        Microsoft.SmallBasic.Library.Program.Delay(1E+23);
        Microsoft.SmallBasic.Library.TextWindow.PauseIfVisible();
        Microsoft.SmallBasic.Library.Internal.SmallBasicApplication.EndProgram();
    }
}
