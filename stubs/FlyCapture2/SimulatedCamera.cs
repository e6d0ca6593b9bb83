// Stand-in for the FlyCapture2 native SDK and its camera (a device that cannot be had here): a plain simulated camera.
// Any native memory of a CameraBase's size is a camera; it keeps what is written to it, by the address of that memory.
using System;
using System.Collections.Generic;

namespace FlyCapture2
{
    internal sealed unsafe class SimulatedCamera
    {
        private static readonly Dictionary<IntPtr, SimulatedCamera> cameras = new Dictionary<IntPtr, SimulatedCamera>();

        internal Dictionary<uint, uint> Registers { get; } = new Dictionary<uint, uint>();

        internal Dictionary<uint, uint> GvcpRegisters { get; } = new Dictionary<uint, uint>();

        internal Dictionary<PropertyType, uint> Properties { get; } = new Dictionary<PropertyType, uint>();

        internal Dictionary<uint, uint> GpioPinDirections { get; } = new Dictionary<uint, uint>();

        internal static SimulatedCamera For(void* camera)
        {
            if (!cameras.TryGetValue((IntPtr)camera, out var simulated))
                cameras[(IntPtr)camera] = simulated = new SimulatedCamera();
            return simulated;
        }

        /// <summary>
        /// Applies a call to the camera, or answers NotConnected when there is none.
        /// </summary>
        internal static Error Call(void* camera, Action<SimulatedCamera> call)
        {
            if (camera == null)
                return Methods.MakeError(ErrorType.NotConnected);
            call(For(camera));
            return Methods.MakeError(ErrorType.Ok);
        }
    }
}
