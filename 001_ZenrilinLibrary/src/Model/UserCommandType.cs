/*
 * Enumerates the command kinds exchanged for a competition session, from login and speed selection
 * through playback, responses, scores and control commands.
 */
using System;
using Zenrilin.Library.TextGenerators;

namespace Zenrilin.Library.Model
{
    public enum UserCommandType
    {
        /// <summary>
        /// Numbering starts at Login=1, so LoginResult is 2. The obsolete PrepareSound keeps slot
        /// 5, which leaves PlaySound at 6. Zero has no name.
        /// </summary>
        Login=1, LoginResult, SelectSpeed, SelectSpeedResult, [Obsolete("Generowanie dziweku przeniesione do pauzy przed odtwarzaniem",true)] PrepareSound, PlaySound, Response, ResponseResult, ShowScores, ShowFinalyScores, ShutDownComputer, Status, StatusResult,  PauseBeforReceiving, Identyfication, Configuration, CompetitionComplete, Restart, CloseApplication, CheatGetMorseData,
    }
}
