/*
 * Holds Morse timing ratios and the fixed text that frames a transmitted message.
 */
namespace Zenrilin.Library.Model
{
    /// <summary>
    /// Lengths are in dot units: a dash lasts 3 dots, and the gaps between units, characters and
    /// words last 1, 3 and 4.
    /// </summary>
    public static class MorsUnitLengths
    {
        public const int Dot = 1;
        public const int Dash = 3;
        public const int PauseBetweenEachUnit = 1;
        public const int PauseBetweenChar = 3;
        public const int PauseBetweenWord = 4;
    }

    public static class MorseTextTemplates
    {
        /// <summary>
        /// {0} is a composite-format placeholder, so string.Format fills it between the fixed
        /// leading and trailing groups.
        /// </summary>
        public const string PrefixLetters = "OOOOO {0} VVV = ";
        public const string PrefixDigitsAndMixed = "00000 {0} VVV = ";
        public const string Sufix = " +";
    }
}
