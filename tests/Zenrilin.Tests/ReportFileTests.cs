using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml;
using System.Xml.Serialization;
using Xunit;
using Zenrilin.Library;
using Zenrilin.Library.Model;
using Zenrilin.Library.TextGenerators;

namespace Zenrilin.Tests
{
    /// <summary>
    /// S7 rests on this: a report XML as Competition writes it reads back as the server's
    /// "Print report from file" reads it, and lays out for Version 1 and Version 2.
    /// </summary>
    public class ReportFileTests
    {
        [Fact]
        public void ReportWrittenToFileReadsBackForBothVersions()
        {
            var sent = Generator.GenerateMorseData(speed1Count: 20, delaySpeed1: 400, speed2Count: 20, delaySpeed2: 400, speed3Count: 20, delaySpeed3: 400);
            var answers = new Dictionary<CompetitionType, List<MorseData>>
            {
                { CompetitionType.Letters, new List<MorseData> { sent[CompetitionType.Letters][4], sent[CompetitionType.Letters][6] } }
            };
            var user = new User { UserId = 3, Name = "Jan Test", Country = new Country { RegionId = "pl", Title = "Poland" }, Category = UserCategories.Males };
            var report = CompetitionReport.Create(user, answers, sent);
            var path = Path.GetTempFileName();

            using (var stream = new FileStream(path, FileMode.Create))
                new XmlSerializer(report.GetType()).Serialize(stream, report);
            CompetitionReport read;
            using (var stream = new FileStream(path, FileMode.Open))
            using (var reader = XmlReader.Create(stream, new XmlReaderSettings { DtdProcessing = DtdProcessing.Prohibit, XmlResolver = null }))
                read = new XmlSerializer(typeof(CompetitionReport)).Deserialize(reader) as CompetitionReport;
            File.Delete(path);

            Assert.Equal(new[] { 60, 80 }, read.GroupItems[CompetitionType.Letters].Select(o => o.Speed));
            var version1 = Report.CreatePages(new List<CompetitionReport> { read }, null, ApplicationType.Server, ReportTypes.IndividualReport);
            var version2 = Report.CreatePages(new List<CompetitionReport> { read }, null, ApplicationType.Server, ReportTypes.IndividualSplitedReport);
            Assert.Single(version1);
            Assert.True(version2.Count >= 2);
            Assert.Contains("Jan Test", version1[0][1]);
        }
    }
}
