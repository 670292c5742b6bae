/*
 * Follows a competitor's answer from grading to printed pages. Answered builds an answer against
 * one shared set of sent Morse data and lets CompetitionReport.Create grade it. The tests then
 * check the Comparator on its own, the error counts and difference maps of a graded report, a
 * round trip of the report through XML, the page layout of individual reports, and the order by
 * category in the final report. ServerTests also uses Answered to produce a report file for the
 * Control Panel.
 */
using System.Collections.Generic;
using System.Drawing.Printing;
using System.IO;
using System.Linq;
using System.Xml;
using System.Xml.Serialization;
using Xunit;
using Zenrilin.Library;
using Zenrilin.Library.Model;
using Zenrilin.Library.TextGenerators;

// Mono loads its printer list into a static table without a lock, so Configuration.Load (which
// lists printers) and a print in another class at the same time can fail: run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Zenrilin.Tests
{
    public class ReportTests
    {
        /// <summary>
        /// Generated once for the class and shared by every test here and by ServerTests through
        /// Answered, so all reports are graded against the same random groups. Index 0 is speed 20
        /// and index 8 is speed 100.
        /// </summary>
        static readonly Dictionary<CompetitionType, List<MorseData>> Sent = Generator.GenerateMorseData(20, 400, 20, 400, 20, 400);

        /// <summary>
        /// A Letters answer at speeds 20 (exact) and 100 (block 2 left empty, block 3 ends wrong;
        /// overlong: block 6 misses its first letter and has three more, a map of 8),
        /// checked as Competition does on ResponseResult.
        /// </summary>
        public static CompetitionReport Answered(string name, UserCategories category, int extraErrors = 0, bool overlong = false)
        {
            var user = new User { Name = name, Category = category, Country = new Country { RegionId = "pl", Title = "Poland", Code = "POL" } };
            // ToArray copies the 20 groups sent at speed 100, so the edits below leave Sent
            // unchanged.
            var answer100 = Sent[CompetitionType.Letters][8].Data.ToArray();
            // A blank block counts all five of its characters as missing, which gives five errors.
            answer100[1] = "";
            // The last letter becomes 0, which is outside the Letters alphabet, so one more error:
            // 5 + 1 = 6 errors by default.
            answer100[2] = answer100[2].Substring(0, 4) + "0";
            // Each extra error blanks a further whole block from block 4 on and adds five errors,
            // which ranks that competitor below one with the default six. Values above 17 run past
            // the 20 blocks.
            for (int i = 0; i < extraErrors; i++)
                answer100[3 + i] = "";
            if (overlong)
                answer100[5] = answer100[5].Substring(1) + "000";
            var answer = new List<MorseData>
            {
                new MorseData(20, Sent[CompetitionType.Letters][0].Data, CompetitionType.Letters),
                new MorseData(100, answer100, CompetitionType.Letters)
            };
            // The answer is stored on the user, and Create compares it with Sent to build the
            // report.
            user.ResponseResult[CompetitionType.Letters] = answer;
            return CompetitionReport.Create(user, user.ResponseResult, Sent);
        }

        /// <summary>
        /// Each result digit is the Result value of one aligned position: 1 for a match, 2 for a
        /// wrong character, 3 for an extra one in the answer and 4 for one missing from it. The
        /// last three cases have 7, 7 and 6 faults but give 5 errors, so the count per block stops
        /// at five.
        /// </summary>
        [Theory]
        [InlineData("ABCDE", "ABCDE", 0, "11111", "ABCDE")]
        [InlineData("ABXDE", "ABCDE", 1, "11211", "AB_DE")]
        [InlineData("ABXCDE", "ABCDE", 1, "113111", "AB_CDE")]
        [InlineData("ABDE", "ABCDE", 1, "11411", "AB_DE")]
        [InlineData("", "ABCDEFG", 5, "4444444", "_______")]
        [InlineData("ABCDEFG", "", 5, "3333333", "_______")]
        [InlineData("VWXYZQ", "ABCDEF", 5, "222222", "______")]
        public void ComparatorAlignsAnswerWithSentGroup(string user, string sent, int errors, string results, string map)
        {
            Comparator.Result[] result;
            string diffMap;
            // Compare returns the error count, fills one Result per aligned position, and builds a
            // map that shows _ at every position that is not a match.
            Assert.Equal(errors, Comparator.Compare(user, sent, out result, out diffMap));
            Assert.Equal(results, string.Concat(result.Select(o => (int)o)));
            Assert.Equal(map, diffMap);
        }

        [Fact]
        public void AnswerIsCheckedIntoReportWrittenAndReadBack()
        {
            var report = Answered("Anna", UserCategories.JuniorFemales);
            var sent100 = Sent[CompetitionType.Letters][8].Data;
            // The total is 5 for the blank block 2 plus 1 for the wrong letter in block 3. Speed
            // 20 was answered exactly, so its count is 0.
            Assert.Equal(6, report.Errors);
            Assert.Equal(new[] { 0, 6 }, report.GroupItems[CompetitionType.Letters].Select(o => o.ErrorCount));
            var item = report.GroupItems[CompetitionType.Letters][1];
            // In the map, the blank block shows as five underscores, the wrong letter as one, and
            // all other blocks as sent.
            Assert.Equal(string.Join(" ", new[] { sent100[0], "_____", sent100[2].Substring(0, 4) + "_" }.Concat(sent100.Skip(3))), item.MapDifferences);

            // Written as Competition.WriteReportToFile does, read as the server's print from file.
            var path = Path.GetTempFileName();
            try
            {
                // Written with a serializer for the report's runtime type, and read with one for
                // CompetitionReport through a reader that forbids DTDs and has no resolver.
                using (var stream = new FileStream(path, FileMode.Create))
                    new XmlSerializer(report.GetType()).Serialize(stream, report);
                CompetitionReport back;
                using (var stream = new FileStream(path, FileMode.Open))
                using (var reader = XmlReader.Create(stream, new XmlReaderSettings { DtdProcessing = DtdProcessing.Prohibit, XmlResolver = null }))
                    back = (CompetitionReport)new XmlSerializer(typeof(CompetitionReport)).Deserialize(reader);
                Assert.Equal("Anna", back.Name);
                Assert.Equal("pl", back.Country.RegionId);
                Assert.Equal(UserCategories.JuniorFemales, back.Category);
                Assert.Equal(6, back.Errors);
                var backItem = back.GroupItems[CompetitionType.Letters][1];
                Assert.Equal(item.MapDifferences, backItem.MapDifferences);
                Assert.Equal(item.ResponseData.Data, backItem.ResponseData.Data);
                Assert.Equal(item.ReceivedData.Data, backItem.ReceivedData.Data);
                // Blocks summing to 6 shows that the count of each block is stored in the file,
                // not only the total.
                Assert.Equal(6, backItem.Blocks.Sum(o => o.ErrorCount));
            }
            finally
            {
                // In finally, so the temporary file is removed even when an assertion fails.
                File.Delete(path);
            }
        }

        [Theory]
        [InlineData(ReportTypes.IndividualSplitedReport, 3)]
        [InlineData(ReportTypes.IndividualReport, 1)]
        public void IndividualReportIsLaidOutIntoPages(ReportTypes type, int pageCount)
        {
            // The overlong answer makes one block's map 8 characters long, which tests how the
            // layout handles a cell wider than its column.
            var report = Answered("Anna", UserCategories.JuniorFemales, overlong: true);
            var pages = Report.CreatePages(new List<CompetitionReport> { report }, null, ApplicationType.Server, type);
            Assert.Equal(pageCount, pages.Count);
            // The second line of the first page holds the competitor's name.
            Assert.Contains("Anna", pages[0][1]);

            // The first line of blocks at speed 100: a skipped answer block keeps its column, and
            // an 8-character map its own cell.
            var item = report.GroupItems[CompetitionType.Letters][1];
            var lines = pages.SelectMany(o => o).ToList();
            // The answer row comes two lines below the speed 100 heading, and the map row three
            // lines below.
            var at = lines.FindIndex(o => o.Contains("speed 100"));
            // Each cell is padded to 7 and the cells are joined by spaces after a two-space
            // indent, 14 blocks per line. The blank block 2 still takes a full cell, and PadRight
            // leaves the 8-character map of block 6 whole, so its line grows by one.
            Assert.Equal("  " + string.Join(" ", item.ResponseData.Data.Take(14).Select(o => o.PadRight(7))), lines[at + 2]);
            Assert.Equal("  " + string.Join(" ", item.Blocks.Take(14).Select(o => o.MapDifferences.PadRight(7))), lines[at + 3]);

            // Printing into a PreviewPrintController counts the pages without a printer, and the
            // count must match what CreatePages gave.
            using (var document = Report.CreateDocument(new List<CompetitionReport> { report }, null, ApplicationType.Server, type))
            {
                var preview = new PreviewPrintController();
                document.PrintController = preview;
                document.Print();
                Assert.Equal(pageCount, preview.GetPreviewPageInfo().Length);
            }
        }

        [Fact]
        public void FinalReportGroupsReportsByCategory()
        {
            // The first report gets 6 + 5 = 11 errors, and the other two get 6 each.
            var reports = new List<CompetitionReport>
            {
                Answered("Marek", UserCategories.Males, 1),
                Answered("Anna", UserCategories.JuniorFemales),
                Answered("Jan", UserCategories.Males)
            };
            var pages = Report.CreatePages(reports, null, ApplicationType.Server, ReportTypes.FinalReport);
            var page = Assert.Single(pages);
            // IndexOf finds the lines that hold exactly the category titles. Junior Females must
            // come first, though not on the first line, and Males after it.
            var junior = page.IndexOf("C - Junior Females");
            var males = page.IndexOf("F - Males");
            Assert.True(junior > 0 && males > junior);
            // Ranked rows start two lines below their title. Within Males, the report with fewer
            // errors is ranked first.
            Assert.StartsWith("1   Anna", page[junior + 2]);
            Assert.StartsWith("1   Jan", page[males + 2]);
            Assert.StartsWith("2   Marek", page[males + 3]);
        }
    }
}
