/*
 * Runs two console programs end to end, feeding each a scripted keystroke sequence through a
 * terminal and checking the text they print. Run starts the built program and waits for it to end,
 * and Count tallies literal occurrences of a message. Each test checks the computed results and
 * how often the invalid-value and repeat prompts appeared.
 */
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using Xunit;

namespace Tests
{
    public class ProgramTests
    {
        const string Invalid = "Leider haben Sie einen ungültigen Wert eingegeben";
        const string Again = "noch eine Berechnung (j/n)";

        // Runs the built program in a terminal, as its users do (Console.ReadKey needs one),
        // types the given input and returns what it printed once it has ended by itself.
        static string Run(string program, string input)
        {
            var dll = Path.Combine(System.AppContext.BaseDirectory, program + ".dll");
            // script -qec runs dotnet inside a pseudo-terminal and writes its transcript to
            // /dev/null, so the program's output still reaches the redirected standard output.
            var start = new ProcessStartInfo("script", new[] { "-qec", $"dotnet \"{dll}\"", "/dev/null" })
            {
                RedirectStandardInput = true,
                RedirectStandardOutput = true,
            };
            using var process = Process.Start(start)!;
            // Reading starts before any input is written, so a full output pipe cannot stall the
            // child while the test waits for it to end.
            var output = process.StandardOutput.ReadToEndAsync();
            process.StandardInput.Write(input);
            process.StandardInput.Flush();
            // After 30 seconds the whole process tree is killed, so a program still waiting for a
            // key fails the test instead of hanging it.
            var ended = process.WaitForExit(30000);
            if (!ended) process.Kill(true);
            Assert.True(ended, "the program did not end: " + output.Result);
            // Terminal output ends lines with CRLF; dropping "\r" lets the assertions match on
            // "\n".
            return output.Result.Replace("\r", "");
        }

        /// <summary>
        /// Escaping keeps "(j/n)" literal instead of letting it act as a regex group.
        /// </summary>
        static int Count(string output, string text) => Regex.Matches(output, Regex.Escape(text)).Count;

        [Fact]
        public void GeldzumFensterraus_computes_the_tax_share_and_asks_until_j_or_n()
        {
            // 119 with 19 leaves 19 (119 - 119/1.19), and 214 with 7 leaves 14; the rejected "q"
            // re-asks, giving three repeat prompts.
            var output = Run("GeldzumFensterraus", "119\n19\nqj214\n7\nn");

            Assert.Contains("Fenster hinauszuwerfende: 19 Euro.\n", output);
            Assert.Contains("Fenster hinauszuwerfende: 14 Euro.\n", output);
            Assert.Equal(3, Count(output, Again));
        }

        [Fact]
        public void GeldzumFensterraus_reports_an_empty_or_non_numeric_entry()
        {
            var output = Run("GeldzumFensterraus", "\njabc\nn");

            Assert.Equal(2, Count(output, Invalid));
            Assert.Equal(2, Count(output, Again));
            Assert.DoesNotContain("Euro.", output);
        }

        [Fact]
        public void WunschCalc_computes_each_operation()
        {
            // Each calculation is typed as two numbers and an operator: 2 and 10 with "^" give
            // 1024, and both "x" and "X" multiply (6·4 = 24, 6·3 = 18).
            var output = Run("WunschCalc", "2\n10\n^\nj7\n5\n+\nj7\n5\n-\nj6\n5\n*\nj6\n4\nx\nj6\n3\nX\nj8\n2\n/\nN");

            var results = Regex.Matches(output, "Operation lautet: (.*)\n").Select(m => m.Groups[1].Value);
            Assert.Equal(new[] { "1024", "12", "2", "30", "24", "18", "4" }, results);
        }

        [Fact]
        public void WunschCalc_reports_division_by_0_an_unknown_operation_and_an_invalid_value()
        {
            var output = Run("WunschCalc", "1\n0\n/\nj1\n2\n%\njeins\nj1\n2\n++\nn");

            Assert.Contains("Division durch 0 entdeckt", output);
            Assert.Contains("Ihre Operation habe ich nicht implementiert", output);
            Assert.Contains("\"http://www.calc-author.example\" - Vielen Dank!", output);
            Assert.Equal(2, Count(output, Invalid));
            Assert.DoesNotContain("lautet", output);
            Assert.Equal(4, Count(output, Again));
        }
    }
}
