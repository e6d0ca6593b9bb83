using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Runtime.Serialization;

using FlyCapture2;

namespace FlyCapture2Managed
{
    /// <summary>
    /// Supports operations on FC2Exception.
    /// </summary>
    /// 
    /// <seealso cref="ManagedImage"/>
    /// <seealso cref="Camera"/>
    /// <seealso cref="GigECamera"/>
    /// <seealso cref="BusManager"/>
    public partial class FC2Exception : Exception, IDisposable
    {
        /// <summary>
        /// The unsafe pointer to the FlyCapture2 error in unmanaged memory.
        /// </summary>
        unsafe FlyCapture2.Error* m_pError = null;

        /// <summary>
        /// Initializes a new instance of the <see cref="FC2Exception"/> class.
        /// </summary>
        /// <param name="serializationInfo">The serialization info.</param>
        /// <param name="context">The steaming context.</param>
        protected FC2Exception(SerializationInfo serializationInfo, StreamingContext context) : base(serializationInfo, context) { }

        /// <summary>
        /// Initializes a new instance of the <see cref="FC2Exception"/> class.
        /// </summary>
        /// <param name="message">The error string message.</param>
        /// <param name="exception">The inner exception.</param>
        public FC2Exception(string message, Exception exception) : base(message, exception) { }

        /// <summary>
        /// Initializes a new instance of the <see cref="FC2Exception"/> class.
        /// </summary>
        /// <param name="message">The error string message.</param>
        public FC2Exception(string message) : base(message) { }

        /// <summary>
        /// Initializes a new instance of the <see cref="FC2Exception"/> class.
        /// </summary>
        public FC2Exception() { }

        /// <summary>
        /// Initializes a new instance of the <see cref="FC2Exception"/> class
        /// with a copy of a native error, named in its message.
        /// </summary>
        /// <param name="error">The native error.</param>
        internal unsafe FC2Exception(FlyCapture2.Error* error) : base("FlyCapture2 error: " + Translate.translate(Methods.GetErrorType(error)))
        {
            // The copy goes in a separate unmanaged block because the caller's error may live on a
            // stack frame. ThrowIfFailed passes the address of its own parameter, and that frame
            // is gone once the throw unwinds.
            m_pError = (FlyCapture2.Error*)Marshal.AllocHGlobal(sizeof(FlyCapture2.Error));
            // Fills the fresh block from the caller's error. After this the exception owns the
            // block until DisposeSharedPointer releases it.
            FlyCapture2.Error.CopyFrom(m_pError, error);
        }

        /// <summary>
        /// Throws the native error when the native call answered one.
        /// </summary>
        /// <param name="error">The native error.</param>
        internal static unsafe void ThrowIfFailed(FlyCapture2.Error error)
        {
            // The error is taken by value, so &error points into this frame. The constructor
            // copies it before the throw leaves this method.
            if (Methods.GetErrorType(&error) != FlyCapture2.ErrorType.Ok)
                throw new FC2Exception(&error);
        }

        /// <summary>
        /// Releases the copy of the native error.
        /// </summary>
        private unsafe void DisposeSharedPointer()
        {
            // The pointer is null after a release and in exceptions built without a native error,
            // such as the serialization path. This makes a second Dispose, or Dispose followed by
            // the finalizer, a no-op.
            if (m_pError != null)
            {
                // The native cleanup runs on the copy first and the block is freed after.
                // Reversing the two would run cleanup on freed memory.
                FlyCapture2.Error.Destruct(m_pError);
                Marshal.FreeHGlobal((IntPtr)m_pError);
                m_pError = null;
            }
        }

        /// <summary>
        /// Implementation of the Dispose Pattern.
        /// </summary>
        /// <param name="bDisposing">
        /// True to explicitly dispose, and false to simply let the finalizer
        /// run. For more information, see the Dispose pattern documentation.
        /// </param>
        protected virtual void Dispose([MarshalAs(UnmanagedType.I1)]bool bDisposing)
        {
            // The block is unmanaged memory, so it is released on both the explicit and the
            // finalizer path.
            DisposeSharedPointer();
        }

        /// <summary>
        /// Releases the copy of the native error of an exception that was not disposed.
        /// </summary>
        ~FC2Exception()
        {
            // Frees the native copy when the exception was dropped without Dispose.
            Dispose(false);
        }

        /// <summary>
        /// Releases all resources held by this object. This method calls the virtual
        /// <see cref="Dispose(bool)"/> method, passing in true.
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            // The copy is already gone, so the finalizer has nothing left to do.
            GC.SuppressFinalize(this);
        }
    }
}
