/*
 * Locks on construction and unlocks on Dispose, so a using block holds the lock. Repeated Dispose
 * calls unlock only once.
 */
using System;

namespace Crestron.CRPC
{
	public class XLock : IDisposable
	{
		readonly XLockObject _syncObj;
		bool _isLocked;

		public XLock(XLockObject syncObj)
		{
			_syncObj = syncObj;

			_syncObj.Lock();
			_isLocked = true;
		}

		#region IDisposable Members

		public void Dispose()
		{
			if (_isLocked)
			{
				_syncObj.Unlock();
				_isLocked = false;
			}
		}

		#endregion
	}
}
