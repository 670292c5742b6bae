/*
 * Helpers for competition reports: building the difference map of a compared block, ordering and
 * grouping reports by category, points and errors, and scaling an image to a fixed size.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Linq;
using System.Text;
using Zenrilin.Library.Model;

namespace Zenrilin.Library.Extensions
{
    public static class ReportExtensions
    {
        /// <summary>
        /// The map under a compared block: the character where it matches, '_' where not.
        /// </summary>
        public static string GetDifferentMap(this Comparator.Result[] result, string userGroup)
        {
            var map = new StringBuilder();
            var index = 0;
            foreach (var item in result)
            {
                map.Append(item == Comparator.Result.OK ? userGroup[index] : '_');
                // BRAK uses up no character of userGroup, while every other result uses one: the
                // results OK, BRAK, OK over "AC" give "A_C".
                if (item != Comparator.Result.BRAK)
                    index++;
            }
            return map.ToString();
        }

        public static void SortReportByCategory(this List<CompetitionReport> reports)
        {
            // Sorted by category ascending, then points descending, then errors ascending.
            var sorted = reports.OrderBy(o => o.Category).ThenByDescending(o => o.Points).ThenBy(o => o.Errors).ToList();
            // Clearing and refilling keeps the same list instance, so other holders of the list
            // see the new order.
            reports.Clear();
            reports.AddRange(sorted);
        }

        /// <summary>
        /// The reports of each category, best first.
        /// </summary>
        public static IEnumerable<CompetitionGroupableReport> GetAsGrouped(this List<CompetitionReport> reports)
        {
            // The query is deferred, so it reads the list each time it is enumerated.
            return reports.GroupBy(o => o.Category).OrderBy(o => o.Key).Select(o => new CompetitionGroupableReport
            {
                Category = o.Key,
                Items = o.OrderByDescending(p => p.Points).ThenBy(p => p.Errors).ToList()
            });
        }

        public static Image ResizeImage(this Image image, int width, int height)
        {
            if (image == null)
                return null;
            // The image is stretched to exactly width by height without keeping its proportions;
            // the new bitmap belongs to the caller, and the source is left as it is.
            var result = new Bitmap(width, height);
            using (var graphics = Graphics.FromImage(result))
            {
                graphics.InterpolationMode = InterpolationMode.HighQualityBicubic;
                graphics.DrawImage(image, 0, 0, width, height);
            }
            return result;
        }
    }
}
