/*
 * Checks the program's console output by running code with Console.Out redirected. Capture swaps
 * in a StringWriter, restores the previous writer afterwards and splits the text into lines, which
 * each test compares against expected values.
 */
using System;
using System.IO;
using System.Linq;
using Xunit;

namespace Program.Tests
{
    // Egy osztály: a tesztek a Console kimenetét fogják el
    public class ProgramTests
    {
        static string[] Capture(Action action)
        {
            var writer = new StringWriter();
            TextWriter original = Console.Out;
            Console.SetOut(writer);
            try
            {
                action();
            }
            finally
            {
                // Restoring in finally keeps a throwing action from sending later output to this
                // writer.
                Console.SetOut(original);
            }
            // When the output ends with a newline, the split yields a trailing empty element,
            // which the expected arrays include.
            return writer.ToString().Split(Environment.NewLine);
        }

        [Fact]
        public void MainPrintsTask1Task2AndTask3()
        {
            // Ahogy a dotnet run indítja: a szerelvény belépési pontján át
            var lines = Capture(() => typeof(Sorozat).Assembly.EntryPoint.Invoke(null, new object[] { new string[0] }));

            Assert.Equal("(1009,0019),", lines[0]);
            int last = Array.IndexOf(lines, "(9973,3799),");
            // The last pair sits at index 1060, so 1061 pair lines come before the answer lines
            // checked next.
            Assert.Equal(1060, last);
            Assert.All(lines.Take(last + 1), line => Assert.Matches(@"^\(\d{4},\d{4}\),$", line));
            Assert.Equal("42", lines[last + 1]);
            Assert.Equal("2. feladat megoldás: 837799|524", lines[last + 2]);
            Assert.StartsWith("Group: ", lines[last + 3]);

            Assert.Equal(34, lines.Count(line => line.StartsWith("Group: ")));
            int group = Array.IndexOf(lines, "Group: 0139");
            // A group's members run from the line after its header up to the next empty line.
            var members = lines.Skip(group + 1).TakeWhile(line => line != "").ToArray();
            Assert.Equal(18, members.Length);
            Assert.Equal("1039", members[0]);
        }

        [Fact]
        public void PrintGroupedPermutationsGroupsBySortedDigitsInOrderFound()
        {
            var generator = new PermutationGenerator();
            generator.GeneratePermutations(new[] { 0, 1, 1, 2 }, 2);

            var lines = Capture(generator.PrintGroupedPermutations);

            // Each group ends with an empty line, and groups keep the order in which their keys
            // first appear.
            Assert.Equal(new[]
            {
                "Group: 01", "10", "",
                "Group: 11", "11", "",
                "Group: 12", "12", "21", "",
                "Group: 02", "20", "",
                ""
            }, lines);
        }

        [Fact]
        public void CollatzLengthWithPrintPrintsEachStep()
        {
            var lines = Capture(() => Sorozat.CollatzLengthWithPrint(6));

            // The starting value 6 is not printed; each later term is, down to 1.
            Assert.Equal(new[] { "3", "10", "5", "16", "8", "4", "2", "1", "" }, lines);
        }
    }
}
