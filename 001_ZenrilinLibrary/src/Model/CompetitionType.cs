/*
 * Names the character sets a competition can use, each with a display label.
 */
using System;
using Zenrilin.Library.Extensions;

namespace Zenrilin.Library.Model
{
    [Serializable]
    public enum CompetitionType
    {
        [Label("Letters")]
        Letters = 0,
        [Label("Digits")]
        Digits = 1,
        [Label("Mixed")]
        Mixed = 2,
        /// <summary>
        /// Unknown sits last at 3, so Letters stays the zero default.
        /// </summary>
        [Label("Unknown")]
        Unknown = 3
    }
}
