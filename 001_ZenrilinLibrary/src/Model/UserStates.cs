/*
 * Lists the states a user passes through during setup, login, receiving, responding and scoring.
 */
using System;

namespace Zenrilin.Library.Model
{
    /// <summary>
    /// Values are implicit from 0, so inserting a member mid-list shifts every later stored number.
    /// </summary>
    [Serializable]
    public enum UserStates { Unknown, Identyfication, Identified, LanguageSelection, AdjustingSettings, StandBy, Logging, Logged, SelectingSpeed, SelectedSpeed, Receiving, ReceivingCompleted, ResponseWriting, ResponseCompleted, PauseBeforeReceiving, PrepareSound, PrepareSoundCompleted, Scores, OfficialScores, OfficialScoresCompleted, CompetitionCompleted, Configure, ConfigureComplete }
}
