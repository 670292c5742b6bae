/*
 * Builds report text as logical pages of fixed-width lines and prints them. CreatePages turns the
 * reports into these pages, and CreateDocument feeds their lines to a PrintDocument that spreads
 * one logical page over as many sheets as it needs and always starts the next one on a new sheet.
 * ShowPrintReport and Print only choose where the document goes.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Printing;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using Zenrilin.Library.Extensions;
using Zenrilin.Library.Model;

namespace Zenrilin.Library
{
    /// <summary>
    /// Lays reports out into pages, from CompetitionReport.ConvertToReportDataSet (individual
    /// reports) or ConvertToReportSummaryDataSet (the final report, grouped by category), and
    /// shows them in a print preview or prints them.
    /// </summary>
    public static class Report
    {
        /// <summary>
        /// Fourteen blocks, each padded to 7 characters and separated by a space, make 111
        /// characters, or 113 with the indent.
        /// </summary>
        private const int BlocksOnLine = 14;

        public static void ShowPrintReport(CompetitionReport report, IEnumerable<CompetitionType> types, ApplicationType appType, ReportTypes reportType)
        {
            ShowPrintReport(new List<CompetitionReport> { report }, types, appType, reportType);
        }

        public static void ShowPrintReport(List<CompetitionReport> reports, IEnumerable<CompetitionType> types, ApplicationType appType, ReportTypes reportType)
        {
            using (var document = CreateDocument(reports, types, appType, reportType))
            using (var dialog = new PrintPreviewDialog { Document = document, Width = 900, Height = 700 })
            {
                // The dialog is modal; the document and its font are disposed once it closes.
                dialog.ShowDialog();
            }
        }

        public static void Print(CompetitionReport report, IEnumerable<CompetitionType> types, ApplicationType appType, ReportTypes reportType, string printerName)
        {
            using (var document = CreateDocument(new List<CompetitionReport> { report }, types, appType, reportType))
            {
                if (!string.IsNullOrEmpty(printerName))
                    document.PrinterSettings.PrinterName = printerName;
                // StandardPrintController prints without showing the page-progress dialog.
                document.PrintController = new StandardPrintController();
                document.Print();
            }
        }

        /// <summary>
        /// The pages of the reports: each page is a list of lines, a line that overflows the
        /// page goes on to the next one.
        /// </summary>
        public static List<List<string>> CreatePages(List<CompetitionReport> reports, IEnumerable<CompetitionType> types, ApplicationType appType, ReportTypes reportType)
        {
            var title = string.Format("{0} - {1}", StringExtensions.GetApplicationTitle(), appType);
            var pages = new List<List<string>>();
            // The final report is a single logical page holding every category; the printing code
            // breaks it across sheets.
            if (reportType == ReportTypes.FinalReport)
            {
                var page = new List<string> { title, "Final report", "" };
                foreach (var group in reports.GetAsGrouped())
                {
                    page.Add(group.Category.GetLabel());
                    // Negative widths left-align and positive widths right-align; the columns add
                    // up to 128 characters, which is why the final report prints in landscape.
                    page.Add(string.Format("{0,-4}{1,-28}{2,-20}{3,7}{4,8}{5,7}{6,8}{7,8}{8,7}{9,8}{10,8}{11,7}{12,8}",
                        "No", "Name", "Country", "Points", "L speed", "errors", "points", "D speed", "errors", "points", "M speed", "errors", "points"));
                    // Places restart at 1 in each category and follow the points-then-errors order
                    // of GetAsGrouped.
                    var place = 1;
                    foreach (var row in group.Items.Select(o => o.ConvertToReportSummaryDataSet()))
                    {
                        page.Add(string.Format("{0,-4}{1,-28}{2,-20}{3,7}{4,8}{5,7}{6,8}{7,8}{8,7}{9,8}{10,8}{11,7}{12,8}",
                            place++, row.Name, row.Country, row.TotalPoints, row.LetterSpeed, row.LetterErrors, row.LetterPoints,
                            row.DigitsSpeed, row.DigitsErrors, row.DigitsPoints, row.MixedSpeed, row.MixedErrors, row.MixedPoints));
                    }
                    page.Add("");
                }
                pages.Add(page);
                return pages;
            }

            foreach (var report in reports)
            {
                // A null types keeps every competition type.
                var rows = report.ConvertToReportDataSet(reportType).Where(o => types == null || types.Contains(o.CompetitionType)).ToList();
                List<string> page = null;
                foreach (var row in rows)
                {
                    // A page opens at a report's first row, so a report with no rows adds no page;
                    // in the split layout every row opens a new page and repeats the header.
                    if (page == null || reportType == ReportTypes.IndividualSplitedReport)
                    {
                        page = new List<string> { title, string.Format("{0} {1}  {2}  {3}", row.UserId, row.Name, row.Country, row.Category), "" };
                        pages.Add(page);
                    }
                    page.Add(string.Format("{0}  speed {1}  errors {2}  points {3}", row.CompetitionTypeLabel, row.Speed, row.ErrorCount, row.Points));
                    // A PartialId of 0 or more selects the padded block layout.
                    var received = Blocks(row.ReceivedData, row.PartialId >= 0);
                    var response = Blocks(row.ResponseData, row.PartialId >= 0);
                    var map = Blocks(row.MapDifferences, row.PartialId >= 0);
                    // The number of line groups follows the received blocks; each group prints the
                    // same 14-block slice of the received text, the answer and the map one above
                    // the other so they line up.
                    for (int i = 0; i < received.Count; i += BlocksOnLine)
                    {
                        page.Add("  " + Line(received, i));
                        page.Add("  " + Line(response, i));
                        page.Add("  " + Line(map, i));
                        page.Add("");
                    }
                }
            }
            return pages;
        }

        public static PrintDocument CreateDocument(List<CompetitionReport> reports, IEnumerable<CompetitionType> types, ApplicationType appType, ReportTypes reportType)
        {
            var pages = CreatePages(reports, types, appType, reportType);
            var font = new Font(FontFamily.GenericMonospace, 7f);
            var document = new PrintDocument();
            document.DefaultPageSettings.Margins = new Margins(40, 40, 40, 40);
            document.DefaultPageSettings.Landscape = reportType == ReportTypes.FinalReport;
            var pageIndex = 0;
            var lineIndex = 0;
            // The indexes live in the closures across PrintPage calls; resetting them on
            // BeginPrint lets a preview and a later print both start at the first line.
            document.BeginPrint += (s, e) => { pageIndex = 0; lineIndex = 0; };
            document.PrintPage += (s, e) =>
            {
                var top = (float)e.MarginBounds.Top;
                var height = font.GetHeight(e.Graphics);
                while (pageIndex < pages.Count)
                {
                    var lines = pages[pageIndex];
                    for (; lineIndex < lines.Count; lineIndex++)
                    {
                        // A line that would pass the bottom margin ends the sheet with
                        // HasMorePages set, and lineIndex stays on that line so the next sheet
                        // resumes there.
                        if (top + height > e.MarginBounds.Bottom)
                        {
                            e.HasMorePages = true;
                            return;
                        }
                        e.Graphics.DrawString(lines[lineIndex], font, Brushes.Black, e.MarginBounds.Left, top);
                        top += height;
                    }
                    pageIndex++;
                    lineIndex = 0;
                    // When a logical page ends, the handler always returns, so the next page
                    // starts on a fresh sheet; with no pages at all a single empty sheet is
                    // printed.
                    e.HasMorePages = pageIndex < pages.Count;
                    return;
                }
            };
            document.Disposed += (s, e) => font.Dispose();
            return document;
        }

        /// <summary>
        /// One space parts the blocks (each padded to at least 7 in the split layout), so an empty
        /// answer block keeps its column and a longer block its own cell.
        /// </summary>
        private static List<string> Blocks(string data, bool padded)
        {
            var text = data ?? string.Empty;
            // In the padded layout a block is any 7 characters, spaces included, plus the
            // non-space characters that follow, and one separating space is dropped: "AB     " + "
            // " + "CDEFGHIJ" + " " + "KLMNOPQ" gives "AB     ", "CDEFGHIJ" and "KLMNOPQ", while a
            // final remainder under 7 characters makes no block. Otherwise every single space
            // splits, and null data gives one empty block.
            return padded ? Regex.Matches(text, @"(.{7}\S*) ?").Cast<Match>().Select(o => o.Groups[1].Value).ToList() : text.Split(' ').ToList();
        }

        private static string Line(List<string> blocks, int index)
        {
            // Blocks shorter than 7 characters are padded so the columns line up; a longer block
            // pushes the rest of its line to the right.
            return string.Join(" ", blocks.Skip(index).Take(BlocksOnLine).Select(o => o.PadRight(7, ' ')));
        }
    }
}
