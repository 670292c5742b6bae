/*
 * Checks that equality and hash code of SelectListItem depend on Value alone: two items with
 * different labels and the same value collapse into one.
 */
using System.Collections.Generic;
using System.Linq;
using Xunit;
using Zenrilin.Library.Model;

namespace Zenrilin.Tests
{
    public class SelectListItemTests
    {
        [Fact]
        public void ItemsWithTheSameValueAreOneInAHashSetAndDistinct()
        {
            var items = new[] { new SelectListItem { Label = "Poland", Value = "pl" }, new SelectListItem { Label = "Polska", Value = "pl" } };

            Assert.Single(new HashSet<SelectListItem>(items));
            Assert.Single(items.Distinct());
        }
    }
}
