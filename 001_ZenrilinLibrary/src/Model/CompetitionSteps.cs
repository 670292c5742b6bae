/*
 * Lists the stages of a competition round, from login through speed choice, pause, playback,
 * recopy and scores to completion. Most members carry a Label giving display text.
 */
using System;
using Zenrilin.Library.Extensions;

namespace Zenrilin.Library.Model
{
    // zachowac kolejnosc tak jak w wykonywanych krokach konkurencji
    public enum CompetitionSteps
    {
        [Label("")]
        Unknown = 0,
        [Label("Login")]
        Login = 1,
        [Label("Select speed for recopy")]
        SelectSpeed = 2,
        /// <summary>
        /// Obsolete with error set to true, so any use of PrepareSound fails to compile. Its value
        /// 3 still holds the slot, so later steps keep their numbers.
        /// </summary>
        [Obsolete("Przygotowanie dzwieku jest wtrakcie pauzy odtwarzania", true)]
        PrepareSound = 3,
        [Label("Pause 60 sec")]
        PauseBeforPlaying = 4,
        [Label("Playing speed")]
        PlayingSpeed = 5,
        [Label("Recopy")]
        ResponseWriting = 6,
        [Label("Showing scores")]
        ShowScores = 7,
        [Label("Showing finally scores")]
        ShowFinallyScores = 8,
        /// <summary>
        /// Complete is the only member besides PrepareSound without a Label attribute.
        /// </summary>
        Complete = 9,
    }
}
