/*
 * Tracks how often one character has been used, together with its unit weight, and locks the
 * character once its count reaches a maximum.
 */
using System;
using Zenrilin.Library.Extensions;

namespace Zenrilin.Library.Model
{
    internal class RandEntity
    {
        #region Private Fields

        private char _char = '0';
        private int _max = 0;
        private bool _locked = false;
        private int _count = 0;
        private int _units = 0;

        #endregion Private Fields

        #region Public Constructors

        public RandEntity(char @char, int units, int max)
        {
            _char = @char;
            _units = units;
            _max = max;
        }

        #endregion

        #region Public Properties

        public char Char { get { return _char; } }

        public int Units { get { return _units; } }

        public int Count { get { return _count; } }

        public bool Locked { get { return _locked; } }
        #endregion Public Properties

        #region Public Methods

        /// <summary>
        /// Locking happens only when the count equals _max exactly. With a max of 2, two calls lock
        /// it.
        /// </summary>
        public void Increase()
        {
            _count++;
            if (_count == _max)
            {
                _locked = true;
            }
        }

        /// <summary>
        /// Unlocks as soon as the count is below _max. With a max of 2 and a count of 2, one call
        /// leaves the count at 1 and the entity unlocked.
        /// </summary>
        public void Decrease()
        {
            _count--;
            if (_count < _max)
            {
                _locked = false;
            }
        }

        #endregion Public Methods

    }
}
