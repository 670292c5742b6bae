/*
 * Serializable group of competition reports that share one user category.
 */
using System;
using System.Collections.Generic;

namespace Zenrilin.Library.Model
{
    [Serializable]
    public class CompetitionGroupableReport
    {
        public UserCategories Category { get; set; }
        public List<CompetitionReport> Items { get; set; }
    }
}
