/*
 * Builds the practice texts for the three competition types: for each speed from a type's minimum
 * to its maximum, a CodeGenerator makes the text, which is split into groups for one MorseData.
 */
using System.Collections.Generic;
using Zenrilin.Library.Model;

namespace Zenrilin.Library.TextGenerators
{
    public static class Generator
    {
        /// <summary>
        /// One MorseData per speed from 20 to 400 in steps of 10, for Letters, Digits and Mixed.
        /// </summary>
        public static Dictionary<CompetitionType, List<MorseData>> GenerateMorseData(int lettersMinSpeed, int lettersMaxSpeed, int digitsMinSpeed, int digitsMaxSpeed, int mixedMinSpeed, int mixedMaxSpeed)
        {
            return new Dictionary<CompetitionType, List<MorseData>>
            {
                { CompetitionType.Letters, Generate(CompetitionType.Letters, lettersMinSpeed, lettersMaxSpeed) },
                { CompetitionType.Digits, Generate(CompetitionType.Digits, digitsMinSpeed, digitsMaxSpeed) },
                { CompetitionType.Mixed, Generate(CompetitionType.Mixed, mixedMinSpeed, mixedMaxSpeed) }
            };
        }

        private static List<MorseData> Generate(CompetitionType type, int minSpeed, int maxSpeed)
        {
            var result = new List<MorseData>();
            // Speeds step by 10 up to and including the maximum: 20 to 45 gives 20, 30 and 40, and
            // a maximum below the minimum gives an empty list.
            for (int speed = minSpeed; speed <= maxSpeed; speed += 10)
            {
                var generator = new CodeGenerator(speed, type);
                generator.Generate();
                // Splitting on single spaces makes each space-separated group one entry.
                result.Add(new MorseData(speed, generator.Text.Split(' '), type));
            }
            return result;
        }
    }
}
