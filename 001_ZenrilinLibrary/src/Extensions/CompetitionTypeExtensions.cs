/*
 * Picks the Morse prefix template by competition type and fills in the speed. Letters get their
 * own template, while Digits, Mixed and any other value share the second one.
 */
using Zenrilin.Library.Model;

namespace Zenrilin.Library.Extensions
{
    public static class CompetitionTypeExtensions
    {
        public static string GetPrefixMorseData(this CompetitionType competitionType, int speed)
        {
            if (competitionType == CompetitionType.Letters)
            {
                return string.Format(MorseTextTemplates.PrefixLetters, speed);
            }
            else
            {
                return string.Format(MorseTextTemplates.PrefixDigitsAndMixed, speed);
            }
        }
    }
}
