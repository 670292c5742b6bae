/*
 * Flat row of a detailed report, filled by CompetitionReport.ConvertToReportDataSet with the
 * user's header fields repeated next to one scored item or one page of it.
 */
using System;

namespace Zenrilin.Library.Model
{
    public class CompetitionReportData
    {
        public int UserId { get; set; }

        public string Name { get; set; }

        public Language Language { get; set; }

        public String CountryImage { get; set; }

        public String Country { get; set; }

        public String CountryId { get; set; }

        public String Category { get; set; }

        public Decimal TotalPoints { get; set; }

        public CompetitionType CompetitionType { get; set; }

        public String CompetitionTypeLabel { get; set; }

        public Int32 Speed { get; set; }

        public String ReceivedData { get; set; }

        public String ResponseData { get; set; }

        public String MapDifferences { get; set; }

        /// <summary>
        /// Neither this nor Language is set by ConvertToReportDataSet.
        /// </summary>
        public String ReceivedBlockData { get; set; }

        public Int32 ErrorCount { get; set; }

        public decimal Points { get; set; }

        public int PagesOnUser { get; set; }

        /// <summary>
        /// Page number from 0 in split reports, -1 in unsplit ones.
        /// </summary>
        public int PartialId { get; set; }
    }
}
