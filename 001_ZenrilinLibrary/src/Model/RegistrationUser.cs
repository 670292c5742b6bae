/*
 * A serializable registration entry with a numeric Id, Call and Name strings, the country as a
 * dropdown item and a UserCategory.
 */
using System;
using System.Xml.Serialization;

namespace Zenrilin.Library.Model
{
    [Serializable]
    public class RegistrationUser 
    {
        #region Public Properties

        public int Id { get; set; }

        public string Call { get; set; }

        public string Name { get; set; }

        public CountryDropDownItem Country { get; set; }

        public UserCategory Category { get; set; }

        #endregion Public Properties
    }
}
