/*
 * Pairs a UserCategories value's number with its display label, building a list of such pairs from
 * the enum or finding one by the initial of its label.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Zenrilin.Library.Extensions;
using System.Collections;
using System.Data;

namespace Zenrilin.Library.Model
{
    [Serializable]
    public struct UserCategory
    {        
        public int CategoryId { get; set; }

        public string Title { get; set; }

        /// <summary>
        /// Gets Enum field values;
        /// </summary>
        /// <param name="unknowLabelAsEmpty">true if Unknown label should be replaced with empty string</param>
        /// <param name="showUnknowItem">true if Unknown label should be displayed</param>
        /// <returns></returns>
        public static IEnumerable<UserCategory> GetFromEnums(bool unknowLabelAsEmpty = true, bool showUnknowItem = true)
        {
            // Builds one item per UserCategories value, in enum order. Unless showUnknowItem is
            // true, the Where drops every value whose number is zero or below, not only Unknown.
            return Enum.GetValues(typeof(UserCategories))
                       .Cast<UserCategories>()
                       .Select(p => new UserCategory { CategoryId = (int)p, Title = p == UserCategories.Unknown && unknowLabelAsEmpty ? string.Empty : p.GetLabel() })
                       .Where(o => showUnknowItem || o.CategoryId > 0).ToList();
        }

        public static UserCategory GetByInitial(string initial)
        {
            // Matches the initial case-insensitively under the invariant culture. Single throws if
            // no label, or more than one label, starts with it, and an empty initial matches every
            // label.
            return Enum.GetValues(typeof(UserCategories))
                       .Cast<UserCategories>()
                       .Select(p => new UserCategory { CategoryId = (int)p, Title = p.GetLabel() })
                       .Where(o => o.Title.StartsWith(initial, StringComparison.InvariantCultureIgnoreCase)).Single();
        }
    }
}
