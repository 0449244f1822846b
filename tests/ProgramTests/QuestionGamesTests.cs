/*
 * Captures console output as lines to check the number printout alone and then a full run of the
 * entry point.
 */
using System;
using System.IO;
using System.Linq;
using questionGames;
using Xunit;

namespace ProgramTests
{
    public class QuestionGamesTests
    {
        /// <summary>
        /// Runs the action while console output goes to a buffer, then returns the non-empty lines
        /// it wrote.
        /// </summary>
        private static string[] Capture(Action action)
        {
            TextWriter original = Console.Out;
            StringWriter writer = new StringWriter();
            Console.SetOut(writer);
            try
            {
                action();
            }
            finally
            {
                // Restored in finally so a throwing action cannot leave later tests writing into
                // this buffer.
                Console.SetOut(original);
            }
            // RemoveEmptyEntries drops the empty piece after the last newline, so each printed
            // line counts once.
            return writer.ToString().Split(Environment.NewLine, StringSplitOptions.RemoveEmptyEntries);
        }

        [Fact]
        public void TestRam_prints_16_distinct_numbers_from_0_to_19()
        {
            string[] lines = Capture(() => new Test().TestRam());

            Assert.Equal(16, lines.Length);
            Assert.All(lines, line => Assert.StartsWith("被选中的号码", line));
            int[] numbers = lines.Select(line => int.Parse(line.Substring("被选中的号码".Length))).ToArray();
            Assert.Equal(16, numbers.Distinct().Count());
            Assert.All(numbers, n => Assert.InRange(n, 0, 19));
        }

        [Fact]
        public void Main_prints_the_numbers_then_the_quoted_string()
        {
            // Main takes a string[] parameter, so the empty array is wrapped as Invoke's single
            // argument.
            string[] lines = Capture(() => typeof(Test).Assembly.EntryPoint.Invoke(null, new object[] { new string[0] }));

            // Sixteen number lines plus the one string line.
            Assert.Equal(17, lines.Length);
            Assert.Equal("wertrewt\"sdfasdf\"sdfsadf\"sdfasdf", lines[16]);
        }
    }
}
