/*
 * Runs the managed FlyCapture2 wrapper from a console and prints a line after each call. A
 * ManagedCamera and then a ManagedGigECamera are attached in turn to one block of native memory,
 * and they write a register, a shutter property, a GPIO pin direction and a GVCP register. Static
 * helpers follow: a register value as text, the bits per pixel of each pixel format, the image
 * defaults and the grey-channel statistics. The remaining wrapper types are only created and
 * disposed, and a camera that was never attached shows the FC2Exception it throws. The native
 * block is freed last, after every camera using it has been disposed.
 */
using FlyCapture2Managed;
using System;
using System.Runtime.InteropServices;

namespace NORVARO.Pepiniere.Examples.Camera
{
    /// <summary>
    /// Drives a camera of the FlyCapture2 stand-in through the managed wrapper
    /// </summary>
    internal static class Program
    {
        private static void Main()
        {
            // Native memory of a CameraBase's size: the stand-in SDK makes it a simulated camera.
            IntPtr nativeCamera = Marshal.AllocHGlobal(Marshal.SizeOf(typeof(FlyCapture2.CameraBase)));
            using (var camera = new ManagedCamera())
            {
                camera.SetCamera(nativeCamera);
                camera.WriteRegister(0x614, 0x80000000);
                Console.WriteLine("WriteRegister(0x614, 0x80000000): done");
                camera.SetProperty(new CameraProperty { type = PropertyType.Shutter, value = 500 });
                Console.WriteLine("SetProperty(Shutter, 500): done");
                camera.SetGPIOPinDirection(2, 1);
                Console.WriteLine("SetGPIOPinDirection(2, 1): done");
            }
            // Attached to the same block after the first camera is disposed, so both cameras reach
            // the one simulated camera kept for that address.
            using (var gigECamera = new ManagedGigECamera())
            {
                gigECamera.SetCamera(nativeCamera);
                gigECamera.WriteGVCPRegister(0x938, 3000);
                Console.WriteLine("WriteGVCPRegister(0x938, 3000): done");
            }
            Console.WriteLine("GetRegisterString(0x80000000): " + ManagedCameraBase.GetRegisterString(0x80000000));

            // Every name except NumberOfPixelFormats is parsed back to its enum value before the
            // call.
            foreach (string format in Enum.GetNames(typeof(PixelFormat)))
                if (format != nameof(PixelFormat.NumberOfPixelFormats))
                    Console.WriteLine($"DetermineBitsPerPixel({format}): {ManagedImage.DetermineBitsPerPixel((PixelFormat)Enum.Parse(typeof(PixelFormat), format))}");
            Console.WriteLine("defaultColorProcessingAlgorithm: " + ManagedImage.defaultColorProcessingAlgorithm);
            Console.WriteLine("defaultOutputPixelFormat: " + ManagedImage.defaultOutputPixelFormat);

            using (var statistics = new ManagedImageStatistics())
            {
                uint rangeMin = 0, rangeMax = 0, pixelValueMin = 0, pixelValueMax = 0, numPixelValues = 0;
                float mean = 0;
                var histogram = new int[256];
                statistics.GetStatistics(StatisticsChannel.Grey, ref rangeMin, ref rangeMax, ref pixelValueMin, ref pixelValueMax, ref numPixelValues, ref mean, histogram);
                Console.WriteLine($"GetStatistics(Grey): range {rangeMin}-{rangeMax}, pixel values {pixelValueMin}-{pixelValueMax}, {numPixelValues} values, mean {mean}");
            }
            using (new ManagedBusManager())
            using (new ManagedAVIRecorder())
            using (new ManagedImage())
                Console.WriteLine("Bus manager, AVI recorder and image: created and disposed");

            using (var unattached = new ManagedCamera())
            {
                try
                {
                    // No SetCamera call was made, so the write reaches no camera and throws an
                    // FC2Exception instead of returning.
                    unattached.WriteRegister(0x614, 0x80000000);
                }
                catch (FC2Exception e)
                {
                    Console.WriteLine("Camera never attached: " + e.Message);
                    // Disposing the exception frees its native error copy now, rather than when
                    // the finalizer runs.
                    e.Dispose();
                }
            }
            Marshal.FreeHGlobal(nativeCamera);
        }
    }
}
