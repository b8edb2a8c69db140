using System.Threading;

namespace Crestron.CRPC
{
    /// <summary>
    /// Defines a wrapper class around a synchronization object, so that the construct can be
    /// called more cleanly.  The pattern is to pass an instance of this object to the XLock
    /// constructor, and then wrap a using() around a block of code that needs to be locked, so
    /// that the object gets unlocked when the using block exits (either through return or exception
    /// unwinding
    /// </summary>
    public class XLockObject
    {   
        /// <summary>
        /// A Mutex is owned by the thread that acquired it. Unlock must run on that same thread or
        /// ReleaseMutex throws.
        /// </summary>
        private Mutex _syncObject = new Mutex();

        public XLockObject ()
	    {   
	    }

        public void Lock()
        {
            _syncObject.WaitOne();
        }

        public void Unlock()
        {
            _syncObject.ReleaseMutex();
        }
    }
}
