using System;
using System.Collections.Generic;
using System.Linq;
using Zenrilin.Library.Extensions;
using System.Globalization;

namespace Zenrilin.Library.Model
{
    [Serializable]
    public class Language
    {
        public string LanguageId { get; set; }
        public string Title { get; set; }

        /// <summary>
        /// Specific cultures only (such as en-US, not en), sorted by English name and returned as
        /// an already materialised list.
        /// </summary>
        public static IEnumerable<LanguageDropDownItem> GetLanguages()
        {
            return CultureInfo.GetCultures(CultureTypes.SpecificCultures)
                .ToList()
                .Select(o => new LanguageDropDownItem()
                {
                    LanguageId = o.Name,
                    Title = o.EnglishName
                })
                .OrderBy(o => o.Title)
                .ToList();
        }

        public override string ToString()
        {
            // Null rather than an empty string when there is no id.
            if (!LanguageId.IsNullOrEmpty()) return LanguageId;
            return null;
        }
    }
}
