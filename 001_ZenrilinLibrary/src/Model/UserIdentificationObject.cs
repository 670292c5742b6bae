/*
 * A serializable record of an application's version, its ApplicationType and whether it has write
 * access to the report folder.
 */
using System;

namespace Zenrilin.Library.Model
{
    [Serializable]
    public class UserIdentificationObject
    {
        #region Public Properties

        public string ApplicationVersion { get; set; }

        public ApplicationType ApplicationType { get; set; }

        public bool WriteAccessToReportFoler { get; set; }

        #endregion Public Properties
    }
}
