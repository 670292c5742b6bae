/*
 * Tests the Morse text generators. The first test takes Generator.GenerateMorseData over the full
 * speed range for all three types and checks the shape of the result: one entry per speed, five
 * distinct characters per group from the type's alphabet, and a Tempo equal to the unit count of
 * the joined groups. The other two tests drive a single CodeGenerator into cases where a group
 * cannot reach its unit target. They check that a restarted group gives back the characters it
 * discarded, and that it still ends when few characters are unlocked. Private state is reached by
 * reflection.
 */
using System.Collections;
using System.Linq;
using System.Reflection;
using System.Threading.Tasks;
using Xunit;
using Zenrilin.Library.Extensions;
using Zenrilin.Library.Model;
using Zenrilin.Library.TextGenerators;

namespace Zenrilin.Tests
{
    public class GeneratorTests
    {
        [Fact]
        public void GeneratesOneMorseDataPerSpeedForEveryType()
        {
            // As Competition.GenerateMorseData calls it.
            var data = Generator.GenerateMorseData(lettersMinSpeed: 20, lettersMaxSpeed: 400, digitsMinSpeed: 20, digitsMaxSpeed: 400, mixedMinSpeed: 20, mixedMaxSpeed: 400);
            // One list for each CompetitionType: Letters, Digits and Mixed.
            Assert.Equal(3, data.Count);
            foreach (var pair in data)
            {
                // Speeds 20 to 400 in steps of 10 give (400 - 20) / 10 + 1 = 39 entries, so index
                // 8 is speed 100.
                Assert.Equal(39, pair.Value.Count);
                Assert.Equal(Enumerable.Range(0, 39).Select(o => 20 + o * 10), pair.Value.Select(o => o.Speed));
                var alphabet = pair.Key == CompetitionType.Letters ? "ABCDEFGHIJKLMNOPQRSTUVWXYZ"
                    : pair.Key == CompetitionType.Digits ? "0123456789" : "ABCDEFGHIJKLMNOPQRSTUVWXYZ0123456789.,?/=";
                foreach (var morse in pair.Value)
                {
                    Assert.Equal(pair.Key, morse.CompetitionType);
                    // The number of groups follows the speed: 20 gives 4 groups and 400 gives 80.
                    Assert.Equal(morse.Speed / 5, morse.Data.Length);
                    Assert.Equal(string.Join(" ", morse.Data).CalculateUnitCount(), morse.Tempo);
                    foreach (var group in morse.Data)
                    {
                        // Distinct counting 5 means no character repeats inside a group.
                        Assert.Equal(5, group.Distinct().Count());
                        Assert.True(group.All(o => alphabet.Contains(o)), group);
                        if (pair.Key == CompetitionType.Letters)
                        {
                            // MarginUnits 56 with a tolerance of 15 %.
                            var units = group.Sum(o => StringExtensions.Alphabet[o].Item2);
                            // With the tolerance, the range runs from about 48.7 to 64.4 units.
                            Assert.InRange(units, 56 / 1.15, 56 * 1.15);
                        }
                    }
                }
            }
        }

        [Fact]
        public void GroupStartedAgainGivesItsCharactersBack()
        {
            // Only 3, 4, 5, 6 and 7 make 72 units, so the first group starts again many times; the
            // characters it threw away must not lock: every digit stays within 40 / 10 + 1.
            for (int i = 0; i < 5; i++)
            {
                var generator = new CodeGenerator(40, CompetitionType.Digits);
                generator.Groups[0] = new GroupItem(72, 0);
                generator.Generate();
                // The sorted characters of group 0 must be exactly 3 to 7.
                Assert.Equal("34567", string.Concat(generator.Groups[0].Chars.OrderBy(o => o)));
                // The highest count in Stats must stay at 4 or 5, the 40 / 10 + 1 bound. A digit
                // counted again for every discarded attempt would go past it.
                Assert.InRange(generator.Stats.Values.Max(), 4, 5);
            }
        }

        [Fact]
        public void GroupStartedAgainMayTakeLockedCharacters()
        {
            // Only E, T and I are left unlocked (16 units): with any fourth letter no fifth brings
            // the group up to 56 / 1.15 units, so it must take locked letters once started again.
            var generator = new CodeGenerator(5, CompetitionType.Letters);
            // Walks the private _randEntities field and calls Increase on every entity whose Char
            // is not E, T or I. Renaming that field, the Char property or the Increase method
            // breaks this test only at run time.
            foreach (var entity in (IEnumerable)typeof(CodeGenerator).GetField("_randEntities", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(generator))
                if ("ETI".IndexOf((char)entity.GetType().GetProperty("Char").GetValue(entity)) < 0)
                    entity.GetType().GetMethod("Increase").Invoke(entity, null);

            // Generate runs on a task, so an endless restart loop fails the test after 10 seconds
            // instead of hanging the run.
            Assert.True(Task.Run(() => generator.Generate()).Wait(10000), "Generate did not end");
            Assert.InRange(generator.Groups[0].Units, 56 / 1.15, 56 * 1.15);
        }
    }
}
