using System;
using System.Runtime.InteropServices;

namespace FlyCapture2Managed
{
    /// <summary>
    ///  Managed class for fly capture 2 AVIRecorder
    /// </summary>
    public partial class ManagedAVIRecorder : IDisposable
    {
        /// <summary>
        /// Holds the native block, or null once released.
        /// </summary>
        private unsafe FlyCapture2.AVIRecorder* m_pAVIRecorder = null;

        private unsafe void Destroy()
        {
            // The null check plus the reset below make a repeated release a no-op.
            if (m_pAVIRecorder != null)
            {
                Marshal.FreeHGlobal((IntPtr)m_pAVIRecorder);
                m_pAVIRecorder = null;
            }
        }

        /// <summary>
        /// The virtual dispose method.
        /// </summary>
        /// <param name="disposing">true if disposing; false otherwise.</param> 
        protected virtual unsafe void Dispose(Boolean disposing)
        {
            // The block is freed only on the explicit Dispose path.
            if (disposing)
            {
                // Dispose of all of the managed resources by calling the destructor 
                // of the managed wrapper.
                Destroy();
            }
        }

        /// <summary>
        /// Must be called to dispose and destruct everything - equivalent to the destructor. 
        /// Not calling this will result in memory leaks.
        /// </summary>
        public void Dispose()
        {
            this.Dispose(true);
            // The explicit path has freed everything, so finalization is suppressed.
            GC.SuppressFinalize(this);
        }
    }
}
