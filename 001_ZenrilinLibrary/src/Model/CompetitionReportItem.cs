/*
 * Scores one answered transmission of a given competition type and speed against what was sent.
 * GenerateRaport pads the answer with empty blocks up to the sent block count, builds and compares
 * one CompetitionReportBlockItem per sent block, adds their errors into ErrorCount and joins their
 * maps with spaces. ConvertToReportItemPartial then cuts the sent, answered and map blocks into
 * pages of 14 columns, each padded to seven characters, for the split report.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace Zenrilin.Library.Model
{
    [Serializable]
    public class CompetitionReportItem
    {
        public CompetitionType CompetitionType { get; set; }

        public Int32 Speed { get; set; }

        public MorseData ReceivedData { get; set; }

        public MorseData ResponseData { get; set; }

        public String MapDifferences { get; set; }

        public List<CompetitionReportBlockItem> Blocks { get; set; }

        public Int32 ErrorCount { get; set; }

        public Decimal Points { get; set; }

        public Int32 Id { get; set; }

        internal CompetitionReportItem()
        {
            // Do nothing...
        }

        internal CompetitionReportItem(CompetitionType competitionType, MorseData receivedData, MorseData responseData, Int32 itemId)
        {
            this.CompetitionType = competitionType;
            this.Speed = receivedData.Speed;
            this.ReceivedData = receivedData;
            this.ResponseData = responseData;
            this.Blocks = new List<CompetitionReportBlockItem>();
            this.Id = itemId;
        }

        /// <summary>
        /// Adds to ErrorCount and Blocks without resetting them, so it must run once per item or
        /// counts and blocks accumulate.
        /// </summary>
        internal void GenerateRaport()
        {
            List<String> responseData = this.ResponseData.Data.ToList();
            List<String> receivedData = this.ReceivedData.Data.ToList();

            // jeśli odpowiedź ma mniej bloków, dodaje na koniec puste bloki, by porównanie było prawidłowe
            if (responseData.Count < receivedData.Count)
            {
                // E.g. 10 sent blocks and 8 answered get 2 empty answer blocks; answered blocks
                // beyond the sent count are never reached by the loop below.
                responseData.AddRange(Enumerable.Range(0, receivedData.Count - responseData.Count).Select(i => string.Empty).ToArray());
            }

            // sprawdza blok po bloku otrzymane dane z danymi wysłanymi
            // w trakcie porównywania wylicza liczbę błędów poszczególnych bloków oraz mapę oznaczeń
            for (Int32 i = 0; i < receivedData.Count; i++)
            {
                var block = new CompetitionReportBlockItem(this.CompetitionType, receivedData[i], responseData[i]);
                block.Compare();

                this.ErrorCount += block.ErrorCount;

                this.Blocks.Add(block);
            }

            // złącz map definicję oznaczeń poszczególnych bloków w jedną całość
            this.MapDifferences = string.Join(" ", this.Blocks.Select(o => o.MapDifferences));
        }

        public List<CompetitionReportItemPartial> ConvertToReportItemPartial()
        {
            const int divider = 14;

            List<CompetitionReportItemPartial> output = new List<CompetitionReportItemPartial>();

            // Page count from speed: Speed/5 blocks split into pages of 14, rounded up, e.g. speed
            // 100 gives 20 blocks and 2 pages.
            int divided = (this.Speed / 5) / divider;
            if (((this.Speed / 5) % divider) > 0)
            {
                divided = divided + 1;
            }

            string[] receivedDataDivided = this.ReceivedData.Data;
            string[] responseDataDivided = this.ResponseData.Data;
            string[] mapDifferencesDivided = this.MapDifferences.Split(' ');

            // Page i takes blocks i*14 to i*14+13 from each array; a page past the end of the data
            // yields empty strings.
            for (int i = 0; i < divided; i++)
            {
                output.Add(new CompetitionReportItemPartial()
                {
                    ReceivedData = string.Join(" ", receivedDataDivided.Skip(i * divider).Take(divider).Select(o => o.PadRight(7, ' ')).ToArray()),
                    ResponseData = string.Join(" ", responseDataDivided.Skip(i * divider).Take(divider).Select(o => o.PadRight(7, ' ')).ToArray()),
                    MapDifferences = string.Join(" ", mapDifferencesDivided.Skip(i * divider).Take(divider).Select(o => o.PadRight(7, ' ')).ToArray())
                });
            }

            return output;
        }
    }
}
