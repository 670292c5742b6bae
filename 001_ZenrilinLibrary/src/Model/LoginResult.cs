/*
 * A serializable login outcome holding the user's name, Country and UserCategories value.
 */
using System;

namespace Zenrilin.Library.Model
{
    [Serializable]
    public class LoginResult
    {
        #region Public Properties

        public string Name { get; set; }

        public Country Country { get; set; }

        public UserCategories Category { get; set; }
        
        #endregion Public Properties
    }
}
