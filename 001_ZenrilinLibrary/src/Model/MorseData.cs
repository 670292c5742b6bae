/*
 * Bundles one round of generated Morse groups with its speed, its competition type and the prefix
 * phrase played before it. The constructor works out how long the prefix plays from the data's own
 * unit count. XmlIgnore keeps PrefixMilliseconds out of XML, and SufixData has no setter, so it
 * always returns the template text.
 */
using System;
using System.Linq;
using System.Xml.Serialization;
using Zenrilin.Library.Extensions;

namespace Zenrilin.Library.Model
{
    [Serializable]
    public class MorseData
    {
        #region Private Constructors

        // ctor. used for serialization
        private MorseData() { }

        public MorseData(int speed, string[] data, CompetitionType competitionType)
        {
            Speed = speed;
            Data = data;

            // Tempo is the unit count of all groups joined by single spaces, and the next line
            // treats it as units per minute.
            var cpm = string.Join(" ", data).CalculateUnitCount();
            var prefix = competitionType.GetPrefixMorseData(speed);
            // The prefix time in seconds is its unit count divided by units per second. For
            // example, a tempo of 120 and a 30-unit prefix give 30 / 2 = 15 s, which is stored as
            // 15000 ms.
            var prefixSeconds = prefix.CalculateUnitCount() / (cpm / 60.0);

            // A zero result, from a prefix with no units, becomes 0.01 s, so PrefixMilliseconds
            // comes out as 10 rather than 0.
            if (prefixSeconds == 0)
                prefixSeconds = 0.01;

            Tempo = cpm;
            PrefixMilliseconds = prefixSeconds * 1000;
            PrefixData = prefix;
            CompetitionType = competitionType;
        }
        #endregion

        #region Public Properties

        /// <summary>
        /// Morse code playing speed
        /// </summary>
        public int Speed { get; set; }

        /// <summary>
        /// Generated Morse code data
        /// </summary>
        public string[] Data { get; set; }

        /// <summary>
        /// Unit count of the generated Morse code data
        /// </summary>
        public int Tempo { get; set; }

        /// <summary>
        /// Gets or sets time for the prefix phrase
        /// in miliseconds
        /// </summary>
        [XmlIgnore]
        public double PrefixMilliseconds { get; set; }

        /// <summary>
        /// Gets " +"
        /// </summary>
        public string SufixData { get{  return MorseTextTemplates.Sufix; } }

        /// <summary>
        /// Gets the prefix phrase played before the data
        /// </summary>
        public string PrefixData { get; set; }

        public CompetitionType CompetitionType { get; set; }
        #endregion Public Properties
    }
}
