/*
 * A serializable choice of one competition type together with the speeds selected for it.
 */
using System;
using System.Collections.Generic;

namespace Zenrilin.Library.Model
{
    [Serializable]
    public class SelectSpeedResult
    {
        #region Public Properties

        public CompetitionType CompetitionType { get; set; }

        public List<int> SelectedSpeeds { get; set; }
        #endregion Public Properties
    }
}
