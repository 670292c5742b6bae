using Zenrilin.Library.Model;

namespace Zenrilin.Library.Extensions
{
    public static class CompetitionTypeExtensions
    {
        public static string GetPrefixMorseData(this CompetitionType competitionType, int speed)
        {
            if (competitionType == CompetitionType.Letters)
            {
                return string.Format("OOOOO {0} VVV = ", speed);
            }
            else
            {
                return string.Format("00000 {0} VVV = ", speed);
            }
        }
    }
}
