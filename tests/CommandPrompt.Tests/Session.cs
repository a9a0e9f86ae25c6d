using System;
using System.Diagnostics;
using System.IO;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;
using System.Threading.Tasks;
using Xunit;

namespace CommandPrompt.Tests
{
    // The built program started as its own process: lines are typed on its standard input, and
    // its standard output and error are gathered as they come.
    internal sealed class Session : IDisposable
    {
        public static readonly string Folder = Path.GetDirectoryName(AppContext.BaseDirectory);

        private readonly Process process;

        private readonly StringBuilder output = new StringBuilder();

        private readonly StringBuilder error = new StringBuilder();

        public Session()
        {
            var start = new ProcessStartInfo("dotnet", Path.Combine(Folder, "CommandPrompt.dll"))
            {
                RedirectStandardInput = true,
                RedirectStandardOutput = true,
                RedirectStandardError = true,
            };
            process = Process.Start(start);
            Gather(process.StandardOutput, output);
            Gather(process.StandardError, error);
        }

        // The originality code, read off the debug banner.
        public string Code => Regex.Match(Out("DebugModeLock'. "), @"DebugModeLock'\. (\d+)").Groups[1].Value;

        public bool HasExited => process.HasExited;

        public void Type(params string[] lines)
        {
            foreach (var line in lines)
            {
                process.StandardInput.WriteLine(line);
            }

            process.StandardInput.Flush();
        }

        // Ends the input, as the end of a piped file does, and waits for the program to end.
        public void EndInput()
        {
            process.StandardInput.Close();
            Assert.True(process.WaitForExit(20000), "the program did not end:\n" + Out(""));
        }

        // Waits until standard output holds the text that many times, and returns all of it.
        public string Out(string text, int times = 1, int seconds = 20) => Wait(output, text, times, seconds);

        public string Err(string text, int times = 1, int seconds = 20) => Wait(error, text, times, seconds);

        public static int Count(string all, string text) => Regex.Matches(all, Regex.Escape(text)).Count;

        public void Dispose()
        {
            if (!process.HasExited)
            {
                process.Kill();
            }

            process.Dispose();
        }

        private static void Gather(StreamReader reader, StringBuilder into) => Task.Run(() =>
        {
            var buffer = new char[4096];
            int read;
            while ((read = reader.Read(buffer, 0, buffer.Length)) > 0)
            {
                lock (into)
                {
                    into.Append(buffer, 0, read);
                }
            }
        });

        private static string Wait(StringBuilder from, string text, int times, int seconds)
        {
            var clock = Stopwatch.StartNew();
            while (true)
            {
                string all;
                lock (from)
                {
                    all = from.ToString();
                }

                if (Count(all, text) >= times)
                {
                    return all;
                }

                Assert.True(clock.Elapsed.TotalSeconds < seconds, $"waited for {times} x '{text}' in:\n{all}");
                Thread.Sleep(50);
            }
        }
    }
}
