/*
 * Holds one block of a transmission next to the answer to it, with an error count and a difference
 * map. Compare hands scoring to Comparator.Compare, passing the answer first and the sent text
 * second, and keeps the count and map it returns. Calculate is an older character-by-character
 * scorer marked Obsolete with error set to true, so any call to it fails to compile.
 */
using System;

namespace Zenrilin.Library.Model
{
    [Serializable]
    public class CompetitionReportBlockItem
    {
        public CompetitionType CompetitionType { get; set; }

        public String ReceivedData { get; set; }

        public String ResponseData { get; set; }

        public String MapDifferences { get; set; }

        public Int32 ErrorCount { get; set; }

        internal CompetitionReportBlockItem()
        {
            // Do nothing...
        }

        /// <summary>
        /// Stores the texts only; Compare must run afterwards to fill ErrorCount and
        /// MapDifferences.
        /// </summary>
        internal CompetitionReportBlockItem(CompetitionType competitionType, String receivedBlockData, String responseBlockData)
        {
            this.CompetitionType = competitionType;
            this.ReceivedData = receivedBlockData;
            this.ResponseData = responseBlockData;
        }

        internal void Compare()
        {
            Comparator.Result[] reportResults;
            string errorMapDifference = string.Empty;

            // The per-character results come back through reportResults but are not kept; only the
            // count and the map are stored.
            this.ErrorCount = Comparator.Compare(this.ResponseData, this.ReceivedData, out reportResults, out errorMapDifference);

            this.MapDifferences = errorMapDifference;
        }

        [Obsolete("Nowy algorytm wyliczania błędów za pomocą metody Compare", true)]
        internal void Calculate()
        {
            // standardowe porównanie znak po znaku
            Int32 defaultErrorCount = 0;
            String defaultOutput = "";
            // A differing position becomes "_" and counts one error, e.g. sent ABC answered ABD
            // gives AB_ with 1 error.
            for (int i = 0; i < this.ReceivedData.Length; i++)
            {
                if (this.ReceivedData[i] != this.ResponseData[i])
                {
                    defaultOutput += "_";
                    defaultErrorCount++;
                }
                else
                {
                    defaultOutput += this.ReceivedData[i];
                }
            }

            // ewentualne przesunięcie o prawo
            Int32 addOffsetErrorCount = 1;
            // Position 0 is counted as an error up front and each later sent[i] is compared with
            // answer[i-1], e.g. sent ABC answered BC gives _BC with 1 error.
            String addOffsetOutput = "_";
            for (int i = 1; i < this.ReceivedData.Length; i++)
            {
                if (this.ReceivedData[i] != this.ResponseData[i - 1])
                {
                    addOffsetOutput += "_";
                    addOffsetErrorCount++;
                }
                else
                {
                    addOffsetOutput += this.ReceivedData[i];
                }
            }

            // ewentualne przesunięcie o lewo
            Int32 removeOffsetErrorCount = 1;
            // Each sent[i-1] is compared with answer[i], and the last position is counted up front
            // and marked "_" at the end, e.g. sent ABC answered XAB gives AB_ with 1 error.
            String removeOffsetOutput = "";
            for (int i = 1; i < this.ReceivedData.Length; i++)
            {
                if (this.ReceivedData[i - 1] != this.ResponseData[i])
                {
                    removeOffsetOutput += "_";
                    removeOffsetErrorCount++;
                }
                else
                {
                    removeOffsetOutput += this.ReceivedData[i - 1];
                }
            }
            removeOffsetOutput += "_";

            // Picks the smallest of the three counts; on a tie the later candidate wins, so all
            // three equal selects the left-shift result.
            this.ErrorCount = (defaultErrorCount < addOffsetErrorCount) ?
                    ((defaultErrorCount < removeOffsetErrorCount) ? defaultErrorCount : removeOffsetErrorCount) :
                    ((addOffsetErrorCount < removeOffsetErrorCount) ? addOffsetErrorCount : removeOffsetErrorCount);

            // Repeats the same comparisons as the count, so the chosen map always belongs to the
            // chosen count.
            this.MapDifferences = (defaultErrorCount < addOffsetErrorCount) ?
                    ((defaultErrorCount < removeOffsetErrorCount) ? defaultOutput : removeOffsetOutput) :
                    ((addOffsetErrorCount < removeOffsetErrorCount) ? addOffsetOutput : removeOffsetOutput);
        }
    }
}
