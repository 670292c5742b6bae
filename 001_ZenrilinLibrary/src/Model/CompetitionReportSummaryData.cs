/*
 * One summary row per user, filled by CompetitionReport.ConvertToReportSummaryDataSet; every score
 * is a preformatted string, with points to one decimal and "-" where the user has no best item of
 * that type.
 */
using System;

namespace Zenrilin.Library.Model
{
    public class CompetitionReportSummaryData
    {
        public int UserId { get; set; }

        public string Name { get; set; }

        public Language Language { get; set; }

        public String CountryImage { get; set; }

        public String Country { get; set; }

        /// <summary>
        /// Holds the country Code, unlike CompetitionReportData, which holds RegionId.
        /// </summary>
        public String CountryId { get; set; }

        public String Category { get; set; }

        public String TotalPoints { get; set; }

        public String LetterSpeed { get; set; }

        public String LetterErrors { get; set; }

        public String LetterPoints { get; set; }

        public String DigitsSpeed { get; set; }

        public String DigitsErrors { get; set; }

        public String DigitsPoints { get; set; }

        public String MixedSpeed { get; set; }

        public String MixedErrors { get; set; }

        public String MixedPoints { get; set; }
    }
}
