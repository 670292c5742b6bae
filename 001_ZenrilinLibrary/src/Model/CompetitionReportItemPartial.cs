/*
 * One page of a split report item: sent, answered and map blocks, each padded to seven characters
 * and joined by spaces.
 */
namespace Zenrilin.Library.Model
{
    public class CompetitionReportItemPartial
    {
        public string ReceivedData
        {
            get;
            set;
        }

        public string ResponseData
        {
            get;
            set;
        }

        public string MapDifferences
        {
            get;
            set;
        }
    }
}
