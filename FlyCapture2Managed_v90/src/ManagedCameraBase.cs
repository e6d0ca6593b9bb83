using System;
using System.Runtime.InteropServices;
using FlyCapture2;

namespace FlyCapture2Managed
{
    /// <summary>
    /// Base class for a camera.
    /// </summary>
    public unsafe abstract partial class ManagedCameraBase : IDisposable
    {
        /// <summary>
        /// Sometimes we need to wrap an existing CameraBase object.  If that occurs, set this pointer and set isLocal
        /// to false. Then all we need to do is manage calls to the camera itself.
        /// </summary>
        protected FlyCapture2.CameraBase* m_pNativeCamBase = null;

        /// <summary>
        /// Tells us if we can destruct the underlying camera.
        /// </summary>
        protected bool m_isLocal;

        /// <summary>
        /// Delegate wrapper around the callback function. 
        /// </summary>
        protected ImageEventCallback m_externalDelegate;

        /// <summary>
        /// Delegate wrapper around the internal image callback function. 
        /// </summary>
        protected ImageCallbackDelegate m_internalDelegate;

        /// <summary>
        /// Kept separate from ReleaseUnmanaged so derived classes call one release point.
        /// </summary>
        protected void Destroy()
        {
            ReleaseUnmanaged();
        }

        /// <summary>
        /// Releases the native camera when it is ours, and lets it go.
        /// </summary>
        protected void ReleaseUnmanaged()
        {
            // A borrowed camera, where m_isLocal is false, belongs to someone else, so only an
            // owned one is freed.
            if (m_isLocal && m_pNativeCamBase != null)
            {
                Marshal.FreeHGlobal((IntPtr)m_pNativeCamBase);
            }
            // The pointer is dropped even when the camera was borrowed. Later calls then pass null
            // to the native side.
            m_pNativeCamBase = null;
        }

        /// <summary>
        /// Sets the camera object with an existing native camera.
        /// </summary>
        /// <param name="otherCamera">Underlying camera object.</param>
        public void SetCamera(System.IntPtr otherCamera)
        {
            // The camera is marked as not ours, so ReleaseUnmanaged will never free this pointer.
            // The caller must keep it valid while this object uses it.
            m_pNativeCamBase = (FlyCapture2.CameraBase*)otherCamera;
            m_isLocal = false;
        }

        /// <summary>
        /// Internal function that is called by the derived classes
        /// </summary>
        /// <param name="mgdMELREMEXGuid"></param>
        public virtual void Connect(ManagedMELREMEXGuid mgdMELREMEXGuid)
        {
            // Override this
        }

        /// <summary>
        /// Set a camera property.
        /// </summary>
        /// <param name="camProperty">Property to set.</param>
        public virtual void SetProperty(CameraProperty camProperty)
        {
            // Convenience overloads default broadcast to false.
            SetProperty(camProperty, false);
        }

        /// <summary>
        /// Set the direction for the GPIO pin.
        /// </summary>
        /// <param name="pin">GPIO pin number.</param>
        /// <param name="direction">0 = input. 1 = output.</param>
        public virtual void SetGPIOPinDirection(uint pin, uint direction)
        {
            SetGPIOPinDirection(pin, direction, false);
        }

        /// <summary>
        /// Write a value to a camera register.
        /// </summary>
        /// <param name="address">Register address.</param>
        /// <param name="value">Value to write.</param>
        public virtual void WriteRegister(uint address, uint value)
        {
            WriteRegister(address, value, false);
        }

        /// <summary>
        /// Set a camera property.
        /// </summary>
        /// <param name="camProperty">Property to set.</param>
        /// <param name="broadcast">Whether the action should be broadcast.</param>
        public virtual void SetProperty(CameraProperty camProperty, bool broadcast)
        {
            // A stack instance is enough because the native call finishes with it before this
            // method returns.
            FlyCapture2.Property property;
            // Only type and value are copied in.
            Translate.ToNative(camProperty, &property);
            // A non-Ok result becomes an FC2Exception that carries a copy of the native error.
            FC2Exception.ThrowIfFailed(Methods.SetProperty(m_pNativeCamBase, &property, broadcast));
        }

        /// <summary>
        /// Set the direction for the GPIO pin.
        /// </summary>
        /// <param name="pin">GPIO pin number.</param>
        /// <param name="direction">0 = input. 1 = output.</param>
        /// <param name="broadcast">Whether the action should be broadcast.</param>
        public virtual void SetGPIOPinDirection(uint pin, uint direction, bool broadcast)
        {
            FC2Exception.ThrowIfFailed(Methods.SetGPIOPinDirection(m_pNativeCamBase, pin, direction, broadcast));
        }

        /// <summary>
        /// Write a value to a camera register.
        /// </summary>
        /// <param name="address">Register address.</param>
        /// <param name="value">Value to write.</param>
        /// <param name="broadcast">Whether the action should be broadcast.</param>
        public virtual void WriteRegister(uint address, uint value, bool broadcast)
        {
            FC2Exception.ThrowIfFailed(Methods.WriteRegister(m_pNativeCamBase, address, value, broadcast));
        }

        /// <summary>
        /// Get a camera register value as a string
        /// </summary>
        /// <param name="registerVal">Register value.</param>
        /// <returns>Register value as a string.</returns>
        public static string GetRegisterString(uint registerVal)
        {
            // Wraps the returned characters in a new managed string.
            return new string(Utilities.RegisterToString(registerVal));
        }

        /// <summary>
        /// Internal function used to retrieve the camera object.
        /// </summary>
        /// <returns>Pointer to native camera object.</returns>
        internal CameraBase* GetNativeCamera()
        {
            // Returns null after release, or before any camera was set or connected.
            return m_pNativeCamBase;
        }

        /// <summary>
        /// Base constructor. 
        /// </summary>
        protected ManagedCameraBase()
        {
            //Nothing
        }

        /// <summary>
        /// The virtual dispose method.
        /// </summary>
        /// <param name="disposing">true if disposing; false otherwise.</param> 
        protected virtual void Dispose(Boolean disposing)
        {
            // Only the explicit path releases the native camera.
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
            // Dispose(true) has already released what this object owns.
            GC.SuppressFinalize(this);
        }
    }    
}
