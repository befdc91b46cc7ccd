/*
 * A busy flag read and written under a private lock, so threads see each other's updates. Each get
 * or set is locked separately, so a caller's read followed by a set is two separate steps, not
 * one.
 */
using System;

namespace renbeRen.AudioAnalysis
{
	public class BusyState
	{
        #region Variables

        private object _stateLock = new object();
        private Boolean _busyState;

        #endregion

        #region Constructors

        public BusyState()
		{ }

        #endregion

        #region Property

        public Boolean isBusy
        {
            get
            {
                lock (_stateLock)
                {
                    return _busyState;
                }
            }
            set
            {
                lock (_stateLock)
                {
                    _busyState = value;
                }
            }
        }

        #endregion
    }
}
