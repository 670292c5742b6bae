/*
 * Builds and reshapes a user's competition results. Create walks each competition type in the
 * user's answers, pairs every answer with the sent Morse data of the same type and speed, has each
 * pair scored, and stores per-type lists, a flat list and the error total on a new report that it
 * also attaches to the user. ConvertToReportDataSet and ConvertToReportSummaryDataSet then flatten
 * the report into row objects, either one per item or page of an item, or one summary row per
 * user. Create sets neither Points nor BestItems.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Zenrilin.Library.Extensions;
using Zenrilin.Library.Xml;

namespace Zenrilin.Library.Model
{
    [Serializable]
    public class CompetitionReport
    {
        public int UserId { get; set; }

        public string Name { get; set; }

        public Language Language { get; set; }

        public Country Country { get; set; }

        public UserCategories Category { get; set; }

        /// <summary>
        /// Create leaves this at its default of 0.
        /// </summary>
        public Decimal Points { get; set; }

        public Int32 Errors { get; set; }

        public List<CompetitionReportItem> Items { get; set; }

        /// <summary>
        /// Read by ConvertToReportSummaryDataSet, which expects at most one item per competition
        /// type; SingleOrDefault throws if a type appears twice.
        /// </summary>
        public List<CompetitionReportItem> BestItems { get; set; }

        /// <summary>
        /// Keyed by competition type; each list keeps answer order, and item Ids within a type run
        /// 0, 1, 2 and so on.
        /// </summary>
        public SerializableDictionary<CompetitionType, List<CompetitionReportItem>> GroupItems { get; set; }

        public static CompetitionReport Create(User user, Dictionary<CompetitionType, List<MorseData>> userData, Dictionary<CompetitionType, List<MorseData>> morseData)
        {
            List<CompetitionReportItem> items = new List<CompetitionReportItem>();

            SerializableDictionary<CompetitionType, List<CompetitionReportItem>> groupItems = new SerializableDictionary<CompetitionType, List<CompetitionReportItem>>();

            Int32 errors = 0;

            // Per-type counter for item Ids, so the first answer of each type gets 0 regardless of
            // how many items other types already produced.
            Dictionary<CompetitionType, int> itemId = new Dictionary<CompetitionType, int>();

            foreach (CompetitionType actualType in userData.Keys)
            {
                // Dictionary keys are unique, so each type is added to both maps exactly once.
                groupItems.Add(actualType, new List<CompetitionReportItem>());
                itemId.Add(actualType, 0);

                foreach (MorseData responseData in userData[actualType])
                {
                    // Pairs the answer with the sent data of the same type and speed; Single
                    // throws when no sent entry or more than one has that speed, and the indexer
                    // throws when morseData lacks the type.
                    MorseData receivedData = morseData[actualType].Where(o => o.Speed == responseData.Speed).Single();

                    CompetitionReportItem reportItem = new CompetitionReportItem(actualType, receivedData, responseData, itemId[actualType]);
                    // Fills ErrorCount, Blocks and MapDifferences, which the error sum below and
                    // the conversion methods read.
                    reportItem.GenerateRaport();

                    groupItems[actualType].Add(reportItem);
                    items.Add(reportItem);
                    itemId[actualType]++;
                }

                // Adds this type's item errors to the total, e.g. items with 2 and 5 errors add 7.
                errors += groupItems[actualType].Select(o => o.ErrorCount).Sum();
            }

            CompetitionReport competitionReport = new CompetitionReport
            {
                UserId = user.UserId,
                Name = user.Name,
                Country = user.Country,
                Category = user.Category,
                Items = items,
                GroupItems = groupItems,
                Errors = errors,
            };

            // The caller's User object is changed as a side effect.
            user.Report = competitionReport;

            return competitionReport;
        }

        /// <summary>
        /// Emits rows only for the three items with the fewest errors in each competition type.
        /// </summary>
        public List<CompetitionReportData> ConvertToReportDataSet(ReportTypes reportType)
        {
            List<CompetitionReportData> reportDataSet = new List<CompetitionReportData>();

            foreach (var competitionDataItem in GroupItems)
            {
                // OrderBy is stable, so equal error counts keep answer order, e.g. counts 4, 1, 1,
                // 7 give the items with 1, 1 and 4.
                foreach (var item in competitionDataItem.Value.OrderBy(o => o.ErrorCount).Take(3))
                {
                    // Split report: one row per 14-block page of the item, numbered by PartialId
                    // from 0.
                    if (reportType == ReportTypes.IndividualSplitedReport)
                    {
                        int partialId = 0;

                        foreach (var partial in item.ConvertToReportItemPartial())
                        {
                            // PagesOnUser is the number of competition types in the report, not
                            // the number of rows produced.
                            reportDataSet.Add(new CompetitionReportData
                            {
                                Name = this.Name,
                                UserId = this.UserId,
                                Country = this.Country.Title,
                                CountryId = this.Country.RegionId,
                                Category = this.Category.GetLabel(),
                                CountryImage = Convert.ToBase64String(ObjectExtensions.ConvertToArray(ImageResources.Flags[this.Country.RegionId, 16])),
                                TotalPoints = this.Points,
                                CompetitionType = competitionDataItem.Key,
                                CompetitionTypeLabel = competitionDataItem.Key.GetLabel(),
                                ErrorCount = item.ErrorCount,
                                Points = item.Points,
                                Speed = item.Speed,
                                ReceivedData = partial.ReceivedData,
                                ResponseData = partial.ResponseData,
                                MapDifferences = partial.MapDifferences,
                                PagesOnUser = this.GroupItems.Keys.Count,
                                PartialId = partialId
                            });

                            partialId++;
                        }
                    }
                    else
                    {
                        // Unsplit report: one row per item with all blocks joined by single spaces
                        // and PartialId set to -1.
                        if (reportType == ReportTypes.IndividualReport)
                        {
                            reportDataSet.Add(new CompetitionReportData
                                {
                                    Name = this.Name,
                                    UserId = this.UserId,
                                    Country = this.Country.Title,
                                    CountryId = this.Country.RegionId,
                                    Category = this.Category.GetLabel(),
                                    CountryImage = Convert.ToBase64String(ObjectExtensions.ConvertToArray(ImageResources.Flags[this.Country.RegionId, 16])),
                                    TotalPoints = this.Points,
                                    CompetitionType = competitionDataItem.Key,
                                    CompetitionTypeLabel = competitionDataItem.Key.GetLabel(),
                                    ErrorCount = item.ErrorCount,
                                    Points = item.Points,
                                    Speed = item.Speed,
                                    ReceivedData = string.Join(" ", item.ReceivedData.Data),
                                    ResponseData = string.Join(" ", item.ResponseData.Data),
                                    MapDifferences = item.MapDifferences,
                                    PagesOnUser = this.GroupItems.Keys.Count,
                                    PartialId = -1
                                });
                        }
                        else
                        {
                            // Thrown on the first item reached, so a report with no groups returns
                            // an empty list even for an unsupported type.
                            throw new ArgumentException("Typ reportu nieobsługiwany!");
                        }
                    }
                }
            }

            return reportDataSet;
        }

        /// <summary>
        /// Builds one row with speed, errors and points for letters, digits and mixed, taken from
        /// BestItems; a type with no best item shows "-".
        /// </summary>
        public CompetitionReportSummaryData ConvertToReportSummaryDataSet()
        {
            // The replacement list is stored on the report, and with it all three competition
            // columns become "-".
            if (this.BestItems == null)
            {
                this.BestItems = new List<CompetitionReportItem>();
            }

            CompetitionReportItem letterItem = this.BestItems.Where(o => o.CompetitionType == CompetitionType.Letters).SingleOrDefault();
            CompetitionReportItem digitItem = this.BestItems.Where(o => o.CompetitionType == CompetitionType.Digits).SingleOrDefault();
            CompetitionReportItem mixedItem = this.BestItems.Where(o => o.CompetitionType == CompetitionType.Mixed).SingleOrDefault();

            // Points use the "#0.0" format, e.g. 7.26 gives 7.3 and 0 gives 0.0 in the current
            // culture; CountryId here takes the country Code, while the detailed rows take
            // RegionId.
            return new CompetitionReportSummaryData()
            {
                Name = this.Name,
                UserId = this.UserId,
                Country = this.Country.Title,
                CountryId = this.Country.Code,
                Category = this.Category.GetLabel(),
                CountryImage = Convert.ToBase64String(ObjectExtensions.ConvertToArray(ImageResources.Flags[this.Country.RegionId, 16])),
                TotalPoints = this.Points.ToString("#0.0"),
                LetterSpeed = (letterItem != null) ? letterItem.Speed.ToString() : "-",
                LetterErrors = (letterItem != null) ? letterItem.ErrorCount.ToString() : "-",
                LetterPoints = (letterItem != null) ? letterItem.Points.ToString("#0.0") : "-",
                DigitsSpeed = (digitItem != null) ? digitItem.Speed.ToString() : "-",
                DigitsErrors = (digitItem != null) ? digitItem.ErrorCount.ToString() : "-",
                DigitsPoints = (digitItem != null) ? digitItem.Points.ToString("#0.0") : "-",
                MixedSpeed = (mixedItem != null) ? mixedItem.Speed.ToString() : "-",
                MixedErrors = (mixedItem != null) ? mixedItem.ErrorCount.ToString() : "-",
                MixedPoints = (mixedItem != null) ? mixedItem.Points.ToString("#0.0") : "-",
            };
        }
    }
}
