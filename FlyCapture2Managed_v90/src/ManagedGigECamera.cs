using System;
using FlyCapture2;

namespace FlyCapture2Managed
{
    /// <summary>
    /// Specialized version of the camera object supporting GigE-specific features.
    /// </summary>
    public unsafe partial class ManagedGigECamera : ManagedCameraBase
    {
        /// <summary>
        /// Constructs the GigE camera object.
        /// </summary>
        public ManagedGigECamera() : base()
        {
            // mine becomes true only after every assignment has run. If one throws first, the
            // finally block disposes the base object so a half-built camera keeps no resources.
            bool mine = false;
            try
            {
                m_pNativeCamBase = null;
                m_isLocal = false;
                mine = true;
            }
            finally
            {
                if (!mine)
                {
                    //Release the memory
                    base.Dispose(true);
                }
            }
        }

        /// <summary>
        /// Write a value to a GigE GVCP register on the camera.
        /// </summary>
        /// <param name="address">GVCP register address.</param>
        /// <param name="value">Value to write.</param>
        public void WriteGVCPRegister(uint address, uint value)
        {
            // This overload always writes to this camera alone, never as a broadcast.
            WriteGVCPRegister(address, value, false);
        }

        /// <summary>
        /// Write a value to a GigE GVCP register on the camera.
        /// </summary>
        /// <param name="address">GVCP register address.</param>
        /// <param name="value">Value to write.</param>
        /// <param name="broadcast">Whether the action should be broadcast.</param>
        public void WriteGVCPRegister(uint address, uint value, bool broadcast)
        {
            // The native status goes through FC2Exception.ThrowIfFailed instead of being returned
            // to the caller.
            FC2Exception.ThrowIfFailed(Methods.WriteGVCPRegister((FlyCapture2.GigECamera*)m_pNativeCamBase, address, value, broadcast));
        }

        /// <summary>
        /// The virtual dispose method.
        /// </summary>
        /// <param name="disposing">true if disposing; false otherwise.</param> 
        protected override void Dispose(Boolean disposing)
        {
            if (disposing)
            {
                // Dispose of all of the managed resources by calling the destructor 
                // of the managed wrapper.
                try
                {
                    Destroy();
                }
                finally
                {
                    //Call the dispose
                    base.Dispose(true);
                }
            }
            else
            {
                // On the finalizer path only unmanaged resources are released. Both branches use
                // finally so the base class is disposed even if the release step throws.
                try
                {
                    ReleaseUnmanaged();
                }
                finally
                {
                    base.Dispose(false);
                }                
            }
        }
    }
}
