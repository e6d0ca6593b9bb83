using System;

namespace FlyCapture2Managed
{
    /// <summary>
    /// Utilities also found in native. 
    /// </summary>
    public class ManagedUtilities : IDisposable
    {
        /// <summary>
        /// Private, so instances can be created only from inside this class.
        /// </summary>
        private ManagedUtilities()
        {
            // Everything is static and shouldn't be instantiated
        }

        private void Destroy()
        {
        }

        /// <summary>
        /// The virtual dispose method.
        /// </summary>
        /// <param name="disposing">true if disposing; false otherwise.</param> 
        protected virtual void Dispose(Boolean disposing)
        {
            // Destroy runs only on explicit disposal, never on the false path.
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
            // Tells the runtime not to finalize this object, since cleanup has already run.
            GC.SuppressFinalize(this);
        }
    }
}
