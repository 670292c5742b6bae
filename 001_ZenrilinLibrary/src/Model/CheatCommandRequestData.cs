/*
 * A serializable request that carries only a speed value.
 */
using System;
using Zenrilin.Library.Extensions;

namespace Zenrilin.Library.Model
{
    [Serializable]
    public class CheatCommandRequestData
    {
        #region Public Properties

        public int Speed { get; set; }
        #endregion Public Properties
    }
}
