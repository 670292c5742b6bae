#region

using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Globalization;
using System.Linq;
using System.Linq.Expressions;
using System.Windows.Forms;
using System.Xml.Serialization;
using Zenrilin.Library.Extensions;

#endregion

namespace Zenrilin.Library.Model
{
    /// <summary>
    /// Country
    /// </summary>
    [Serializable]
    [XmlInclude(typeof (CountryDropDownItem))]
    public class Country
    {
        #region Public properties

        /// <summary>
        /// Gets or sets the region id.
        /// </summary>
        /// <value>The region id.</value>
        public string RegionId { get; set; }

        /// <summary>
        /// Gets or sets the title.
        /// </summary>
        /// <value>The title.</value>
        public string Title { get; set; }

        /// <summary>
        /// Gets or sets the code.
        /// </summary>
        /// <value>The code.</value>
        public string Code { get; set; }

        #endregion

        #region Public methods

        /// <summary>
        /// Gets the countries.
        /// </summary>
        public static List<CountryDropDownItem> GetCountries()
        {
            // Several specific cultures share one region, so grouping by two-letter region gives
            // one entry per country. The first culture in each group supplies the display name and
            // the three-letter code.
            return CultureInfo.GetCultures(CultureTypes.SpecificCultures)
                              .Select(o => new RegionInfo(o.Name)).GroupBy(o => o.TwoLetterISORegionName)
                              .Select(
                                  o =>
                                  new CountryDropDownItem
                                      {
                                          RegionId = o.Key.ToLower(),
                                          Title = o.First().DisplayName,
                                          Code = o.First().ThreeLetterWindowsRegionName
                                      }).OrderBy(o => o.Title).ToList();
        }

        /// <summary>
        /// Converts to string.
        /// </summary>
        /// <returns>A <see cref="T:System.String"></see> that represents the current <see cref="T:System.Object"></see>.</returns>
        public override string ToString()
        {
            // An empty RegionId yields null instead of an empty string.
            return RegionId.IsNullOrEmpty() ? null : RegionId;
        }

        #endregion
    }
}
