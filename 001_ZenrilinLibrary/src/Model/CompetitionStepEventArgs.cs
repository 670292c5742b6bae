/*
 * Value-type payload for a competition step: the step, the users involved, competition type and
 * speed index.
 */
using System.Collections.Generic;

namespace Zenrilin.Library.Model
{
    public struct CompetitionStepEventArgs
    {
        public CompetitionSteps Step { get; set; }

        public IEnumerable<User> Users { get; set; }

        public CompetitionType CompetitionType { get; set; }

        public int SpeedIndex { get; set; }
    }
}
