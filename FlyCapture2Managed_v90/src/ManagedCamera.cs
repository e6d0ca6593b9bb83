using System;
using FlyCapture2;

namespace FlyCapture2Managed
{
    /// <summary>
    /// Managed camera object 
    /// </summary>
    public unsafe partial class ManagedCamera : ManagedCameraBase
    {
        /// <summary>
        /// Constructs the camera object.
        /// </summary>
        public ManagedCamera()
        {
            // mine turns true only after every field is set. If a step throws first, the finally
            // block disposes the base so a half-built object is not left behind.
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
        /// The virtual dispose method.
        /// </summary>
        /// <param name="disposing">true if disposing; false otherwise.</param> 
        protected override void Dispose(Boolean disposing)
        {
            // true comes from an explicit Dispose call. The other path calls only
            // ReleaseUnmanaged. In both paths the finally block makes the base dispose run even if
            // the cleanup throws.
            if (disposing)
            {
                try
                {
                    // Dispose of all of the managed resources by calling the destructor 
                    // of the managed wrapper.
                    Destroy();
                }
                finally
                {
                    //Let the base do it's thing
                    base.Dispose(true);
                }
            }
            else
            {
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
