/*
 * A serializable settings bundle. It holds the client-protection switch and password, three timing
 * values, the registered users and the server's current date and time.
 */
using System;
using System.Collections.Generic;

// All are serialized and sended to every client
namespace Zenrilin.Library.Model
{
    [Serializable]
    public class ConfiguractionResult
    {
        #region Public Properties

        public bool ClientProtectionEnabled { get; set; }

        public string Password { get; set; }

        /// <summary>
        /// In miliseconds
        /// </summary>
        public int PauseBeforeReceiving { get; set; }

        public int TimeForResponding { get; set; }

        public int TimeForPreviewResults { get; set; }

        public List<RegistrationUser> RegistrationUsers { get; set; }

        public DateTime ServerDateTime { get; set; }

        #endregion Public Properties
    }
}
