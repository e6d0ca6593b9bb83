// Stand-in for the FlyCapture2 native SDK (a device library that cannot be had here): the native functions that the
// wrapper calls. A native Error holds its ErrorType in its first four bytes and no other resource.
using System;
using System.Runtime.InteropServices;

namespace FlyCapture2
{
    internal static unsafe class Methods
    {
        internal static void CopyError(Error* error, Error* source)
        {
            *error = *source;
        }

        internal static void DestroyError(Error* error)
        {
            // The stand-in's Error holds nothing to release.
        }

        internal static ErrorType GetErrorType(Error* error)
        {
            return *(ErrorType*)error;
        }

        internal static Error MakeError(ErrorType type)
        {
            Error error = default(Error);
            *(ErrorType*)&error = type;
            return error;
        }

        internal static uint DetermineBitsPerPixel(PixelFormat format)
        {
            switch (format)
            {
                case PixelFormat.Mono8:
                case PixelFormat.Raw8:
                    return 8;
                case PixelFormat.Yuv411:
                case PixelFormat.Mono12:
                case PixelFormat.Raw12:
                    return 12;
                case PixelFormat.Yuv422:
                case PixelFormat.Yuv422Jpeg:
                case PixelFormat.Mono16:
                case PixelFormat.SignedMono16:
                case PixelFormat.Raw16:
                    return 16;
                case PixelFormat.Yuv444:
                case PixelFormat.Rgb8:
                case PixelFormat.Bgr:
                    return 24;
                case PixelFormat.Rgbu:
                case PixelFormat.Bgru:
                    return 32;
                case PixelFormat.Rgb16:
                case PixelFormat.SignedRgb16:
                case PixelFormat.Bgr16:
                    return 48;
                case PixelFormat.Bgru16:
                    return 64;
                default:
                    return 0;
            }
        }

        /// <summary>
        /// This stub always returns the same two defaults, whereas the SDK's Image keeps defaults
        /// that its static setters can change and returns the last one set.
        /// </summary>
        internal static ColorProcessingAlgorithm GetDefaultColorProcessing() => ColorProcessingAlgorithm.HQLinear;

        internal static PixelFormat GetDefaultOutputPixelFormat() => PixelFormat.Bgr;

        // The camera calls: broadcast has no other camera to reach on the stand-in's bus.
        internal static Error WriteRegister(CameraBase* camera, uint address, uint value, bool broadcast)
        {
            return SimulatedCamera.Call(camera, c => c.Registers[address] = value);
        }

        internal static Error WriteGVCPRegister(GigECamera* camera, uint address, uint value, bool broadcast)
        {
            return SimulatedCamera.Call(camera, c => c.GvcpRegisters[address] = value);
        }

        internal static Error SetProperty(CameraBase* camera, Property* property, bool broadcast)
        {
            PropertyType type = *(PropertyType*)property;
            uint value = *((uint*)property + 1);
            return SimulatedCamera.Call(camera, c => c.Properties[type] = value);
        }

        internal static Error SetGPIOPinDirection(CameraBase* camera, uint pin, uint direction, bool broadcast)
        {
            return SimulatedCamera.Call(camera, c => c.GpioPinDirections[pin] = direction);
        }

        // The image statistics: nothing computes them, so every channel reads as empty.
        internal static Error GetRange(ImageStatistics* statistics, ImageStatistics.StatisticsChannel channel, out uint min, out uint max)
        {
            min = max = 0;
            return MakeError(ErrorType.Ok);
        }

        internal static Error GetPixelValueRange(ImageStatistics* statistics, ImageStatistics.StatisticsChannel channel, out uint min, out uint max)
        {
            min = max = 0;
            return MakeError(ErrorType.Ok);
        }

        internal static Error GetNumPixelValues(ImageStatistics* statistics, ImageStatistics.StatisticsChannel channel, out uint numPixelValues)
        {
            numPixelValues = 0;
            return MakeError(ErrorType.Ok);
        }

        internal static Error GetMean(ImageStatistics* statistics, ImageStatistics.StatisticsChannel channel, out float mean)
        {
            mean = 0;
            return MakeError(ErrorType.Ok);
        }

        internal static Error GetHistogram(ImageStatistics* statistics, ImageStatistics.StatisticsChannel channel, int[] histogram)
        {
            Array.Clear(histogram, 0, histogram.Length);
            return MakeError(ErrorType.Ok);
        }
    }

    internal static unsafe class Utilities
    {
        private static readonly IntPtr registerText = Marshal.AllocHGlobal(11);

        /// <summary>
        /// The register value as hexadecimal text, NUL-terminated, in a buffer that the next call overwrites.
        /// </summary>
        internal static sbyte* RegisterToString(uint registerVal)
        {
            string text = "0x" + registerVal.ToString("X8");
            for (int i = 0; i < text.Length; i++)
                Marshal.WriteByte(registerText, i, (byte)text[i]);
            Marshal.WriteByte(registerText, text.Length, 0);
            return (sbyte*)registerText;
        }
    }
}
