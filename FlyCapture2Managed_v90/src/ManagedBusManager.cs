using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;

namespace FlyCapture2Managed
{
    /// <summary>
    ///  Managed class for fly capture 2 BusManager
    /// </summary>
    public partial class ManagedBusManager : IDisposable
    {
        private unsafe FlyCapture2.BusManager* m_pBusMgr = null;
        /// <summary>
        /// Both fields keep their delegates reachable for as long as this object is alive.
        /// </summary>
        private EnumCallback m_hCallbackDelegate;
        private List<EnumCallback> m_callbackDelegates;

        private void Destroy()
        {
            ReleaseUnmanaged();
        }

        /// <summary>
        /// Resetting the pointer after freeing makes a second call harmless.
        /// </summary>
        private unsafe void ReleaseUnmanaged()
        {
            if (m_pBusMgr != null)
            {
                Marshal.FreeHGlobal((IntPtr)m_pBusMgr);
                m_pBusMgr = null;
            }
        }

        /// <summary>
        /// The virtual dispose method.
        /// </summary>
        ///<param name="disposing">true if disposing; false otherwise.</param> 
        protected virtual unsafe void Dispose(Boolean disposing)
        {
            // Both branches end in ReleaseUnmanaged, so the block is freed whether or not
            // disposing is true.
            if (disposing)
            {
                // Dispose of all of the managed resources by calling the destructor 
                // of the managed wrapper.
                Destroy();
            }
            else
            {
                ReleaseUnmanaged();
            }
        }

        /// <summary>
        /// Must be called to dispose and destruct everything - equivalent to the destructor. 
        /// Not calling this will result in memory leaks.
        /// </summary>
        public void Dispose()
        {
            this.Dispose(true);
            GC.SuppressFinalize(this);
        }
    }
}
