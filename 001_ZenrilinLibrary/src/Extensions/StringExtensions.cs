/*
 * Helpers for Morse timing and for display text. The static patterns table feeds Alphabet, which
 * holds each character's length in units, and CalculateUnitCount sums those lengths over a text.
 * The other methods build labels and version strings through reflection, falling back to plain
 * names.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using Zenrilin.Library.Model;

namespace Zenrilin.Library.Extensions
{
    public static class StringExtensions
    {
        /// <summary>
        /// This table must stay above Alphabet, because static fields are initialized in textual
        /// order; if it were moved below, Alphabet would read null.
        /// </summary>
        static readonly Dictionary<char, string> patterns = new Dictionary<char, string>
        {
            {'A', ".-"}, {'B', "-..."}, {'C', "-.-."}, {'D', "-.."}, {'E', "."}, {'F', "..-."}, {'G', "--."},
            {'H', "...."}, {'I', ".."}, {'J', ".---"}, {'K', "-.-"}, {'L', ".-.."}, {'M', "--"}, {'N', "-."},
            {'O', "---"}, {'P', ".--."}, {'Q', "--.-"}, {'R', ".-."}, {'S', "..."}, {'T', "-"}, {'U', "..-"},
            {'V', "...-"}, {'W', ".--"}, {'X', "-..-"}, {'Y', "-.--"}, {'Z', "--.."},
            {'0', "-----"}, {'1', ".----"}, {'2', "..---"}, {'3', "...--"}, {'4', "....-"}, {'5', "....."},
            {'6', "-...."}, {'7', "--..."}, {'8', "---.."}, {'9', "----."},
            {'.', ".-.-.-"}, {',', "--..--"}, {'?', "..--.."}, {'/', "-..-."}, {'=', "-...-"}, {'+', ".-.-."}
        };

        /// <summary>
        /// Each character's Morse pattern and its length in units (MorsUnitLengths), with the
        /// pause after it: a dot then dash character counts 1 + 1 + 3 + 3 = 8.
        /// </summary>
        public static readonly Dictionary<char, Tuple<string, int>> Alphabet = patterns.ToDictionary(o => o.Key,
            o => Tuple.Create(o.Value, o.Value.Sum(c => c == '.' ? MorsUnitLengths.Dot : MorsUnitLengths.Dash)
                + (o.Value.Length - 1) * MorsUnitLengths.PauseBetweenEachUnit + MorsUnitLengths.PauseBetweenChar));

        public static bool IsNullOrEmpty(this string value)
        {
            return string.IsNullOrEmpty(value);
        }

        /// <summary>
        /// Length of the text in units: the characters, the pause between characters and the
        /// pause between words; a trailing space counts as the word pause the generator plays
        /// after it (the prefix's, before the text).
        /// </summary>
        public static int CalculateUnitCount(this string text)
        {
            // Runs of spaces and leading spaces give no empty words, so each gap counts as a
            // single word pause. A null text throws here.
            var words = text.Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
            // Characters missing from the table, such as '!', add nothing.
            var units = words.Sum(o => o.ToUpperInvariant().Where(c => Alphabet.ContainsKey(c)).Sum(c => Alphabet[c].Item2));
            // Each character's length ends with a character pause, so the last one is taken off.
            // For an empty text, minus one word pause and minus that pause go negative, and Max
            // returns 0.
            return Math.Max(0, units + (words.Length - 1) * MorsUnitLengths.PauseBetweenWord - MorsUnitLengths.PauseBetweenChar)
                + (text.EndsWith(" ") ? MorsUnitLengths.PauseBetweenChar + MorsUnitLengths.PauseBetweenWord : 0);
        }

        public static string GetLabel(this Enum value)
        {
            // A value with no single named field (an undefined number or a flag combination) finds
            // no field, so its ToString is returned.
            var field = value.GetType().GetField(value.ToString());
            var label = field == null ? null : field.GetCustomAttribute<LabelAttribute>();
            return label == null ? value.ToString() : label.Label;
        }

        public static string GetApplicationTitle()
        {
            // GetEntryAssembly can return null when there is no managed entry point, so the fixed
            // title is used.
            var title = Assembly.GetEntryAssembly() == null ? null : Assembly.GetEntryAssembly().GetCustomAttribute<AssemblyTitleAttribute>();
            return title == null ? "Zenrilin" : title.Title;
        }

        public static string GetVersion(this ApplicationType applicationType)
        {
            // The version comes from this library's assembly, not from the running program's.
            return string.Format("{0} {1}", applicationType, typeof(StringExtensions).Assembly.GetName().Version);
        }
    }
}
