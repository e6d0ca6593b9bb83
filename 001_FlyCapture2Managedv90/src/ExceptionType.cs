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
        /// <param name="string">The error string message.</param>
        /// <param name="exception">The inner exception.</param>
        public FC2Exception(string @string, Exception exception) : base(@string, exception) { }

        /// <summary>
        /// Initializes a new instance of the <see cref="FC2Exception"/> class.
        /// </summary>
        /// <param name="string">The error string message.</param>
        public FC2Exception(string @string) : base(@string) { }

        /// <summary>
        /// Initializes a new instance of the <see cref="FC2Exception"/> class.
        /// </summary>
        public FC2Exception() { }

        /// <summary>
        /// Implementation of the Dispose Pattern.
        /// </summary>
        /// <param name="bDisposing">
        /// True to explicitly dispose, and false to simply let the finalizer
        /// run. For more information, see the Dispose pattern documentation.
        /// </param>
        protected virtual void Dispose([MarshalAs(UnmanagedType.I1)]bool bDisposing)
        {
            if (bDisposing == true)
            {
                DisposeSharedPointer();
            }
        }

        /// <summary>
        /// Releases all resources held by this object. This method calls the virtual
        /// <see cref="Dispose(bool)"/> method, passing in true.
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }
    }
}
