/*
 * Tests the console program end to end by starting it as a separate dotnet process, feeding it
 * standard input and checking the printed text and exit code. Each test goes through Run. Expected
 * text is built from Banner, Prompt and literal replies, and an answered question is checked
 * against the Answers list.
 */
using System;
using System.Diagnostics;
using Xunit;

namespace _8ballapp.Tests
{
    // Runs the built program as a user does, with `dotnet 8ballapp.dll`. Every question waits 6 to 8
    // seconds in the program, and nothing else waits, so the other tests keep the helper's 5 second bound.
    public class ProgramTests
    {
        const string Banner = "Magic 8 Ball (By: Jordan Sample)\n";
        const string Prompt = "Ask a question, ";

        static readonly string[] Answers =
        {
            "YES!!!!!!!!", "NO!", "MAYBE?!?", "Ask Again Later....", "Things look in your favor.",
            "Meh.. Why not.", "Not in a million years!", "You would think so, but NO!",
            "I'm not sure you really wan't to know the answer", "YES a million times!",
        };

        // Writes the input, closes standard input and returns what the program printed and its exit code.
        static (string Output, int ExitCode) Run(string input, int timeoutMs = 5000)
        {
            var info = new ProcessStartInfo("dotnet", "8ballapp.dll")
            {
                WorkingDirectory = AppContext.BaseDirectory,
                RedirectStandardInput = true,
                RedirectStandardOutput = true,
            };
            using var process = Process.Start(info);
            // Reading starts before any input is written, so the program cannot block on a full
            // output pipe while the test waits.
            var output = process.StandardOutput.ReadToEndAsync();
            process.StandardInput.Write(input);
            // Closing input gives the program end of input once the written lines are used up.
            process.StandardInput.Close();
            if (!process.WaitForExit(timeoutMs))
            {
                process.Kill();
                // Assert.Fail throws, so nothing after the kill reads the output.
                Assert.Fail($"the program did not end within {timeoutMs} ms");
            }
            // Line endings become "\n" so the expected strings hold on every platform.
            return (output.Result.ReplaceLineEndings("\n"), process.ExitCode);
        }

        [Fact]
        public void QuestionGetsOneAnswerAndThePromptAgain()
        {
            // This test alone raises the bound, since an answer takes seconds.
            var lines = Run("Will it rain?\n", timeoutMs: 30000).Output.Split('\n');

            // Banner ends in "\n" and Prompt does not, so the output splits into banner, prompt
            // followed by its answer, and a final prompt with nothing after it.
            Assert.Equal(3, lines.Length);
            Assert.StartsWith(Prompt, lines[1]);
            Assert.Contains(lines[1].Substring(Prompt.Length), Answers);
            Assert.Equal(Prompt, lines[2]);
        }

        [Fact]
        public void EmptyLineGetsReminderAndTheProgramGoesOnAsking()
        {
            Assert.Equal(Banner + Prompt + "You need to type your question....\n" + Prompt, Run("\n").Output);
        }

        [Fact]
        public void YouSuckInAnyCaseGetsRetortAndEnds()
        {
            var (output, exitCode) = Run("You SUCK\nWill it rain?\n");

            Assert.Equal(Banner + Prompt + "You suck even more! BYE, SUCKA!\n", output);
            Assert.Equal(0, exitCode);
        }

        [Theory]
        [InlineData("QUIT")]
        [InlineData("Exit")]
        public void QuitAndExitInAnyCaseEndWithNoAnswer(string command)
        {
            // The second question must stay unanswered, which shows the command stops all further
            // reading.
            var (output, exitCode) = Run(command + "\nWill it rain?\n");

            Assert.Equal(Banner + Prompt, output);
            Assert.Equal(0, exitCode);
        }

        [Fact]
        public void EndOfInputEndsAtOnce()
        {
            var (output, exitCode) = Run("");

            Assert.Equal(Banner + Prompt, output);
            Assert.Equal(0, exitCode);
        }
    }
}
