/*
 * A serializable payload pairing a MorseData round with its speed index, its competition type and
 * a delay in milliseconds.
 */
using System;

namespace Zenrilin.Library.Model
{
    [Serializable]
    public class PrepareSoundCommandData
    {
        #region Public Properties

        public int SpeedIndex { get; set; }

        public MorseData MorseCode { get; set; }

        public double DelayMilliseconds { get; set; }

        public CompetitionType CompetitionType { get; set; }
        #endregion Public Properties
    }
}
