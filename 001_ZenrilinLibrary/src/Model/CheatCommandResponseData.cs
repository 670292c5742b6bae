/*
 * A serializable reply that pairs a speed with its Morse data, held as one string.
 */
using System;
using Zenrilin.Library.Extensions;

namespace Zenrilin.Library.Model
{
    [Serializable]
    public class CheatCommandResponseData
    {
        #region Public Properties

        public int Speed { get; set; }

        public string MorseData { get; set; }

        #endregion Public Properties
    }
}
