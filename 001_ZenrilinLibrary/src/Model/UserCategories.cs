/*
 * Lists the competitor categories, split by age group and sex, with serializable values. Each
 * category carries a display label that starts with a letter from A to I.
 */
using System;
using Zenrilin.Library.Extensions;

namespace Zenrilin.Library.Model
{
    [Serializable]
    public enum UserCategories
    {
        /// <summary>
        /// Unknown is 0, so an uninitialized category field reads as Unknown.
        /// </summary>
        [Label("Unknown")]
        Unknown = 0,
        [Label("A - Youngster Females")]
        YoungsterFemales = 1,
        [Label("B - Youngster Males")]
        YoungsterMales = 2,
        [Label("C - Junior Females")]
        JuniorFemales = 3,
        [Label("D - Junior Males")]
        JuniorMales = 4,
        [Label("E - Females")]
        Females = 5,
        [Label("F - Males")]
        Males = 6,
        [Label("G - Senior Females")]
        SeniorFemales = 7,
        [Label("H - Senior Males")]
        SeniorMales = 8,
        /// <summary>
        /// The last category is 9 and carries label letter I; new categories appended after it keep
        /// earlier values unchanged.
        /// </summary>
        [Label("I - Senior Males 50+")]
        SeniorMales50 = 9
    }
}
