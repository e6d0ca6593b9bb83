/*
 * Tests the managed FlyCapture2 wrapper against the simulated camera that the native calls write
 * into. The first test attaches a ManagedCamera and a ManagedGigECamera to one native block. It
 * then reads back, through SimulatedCamera.For and keyed by that block's address, the value each
 * call stored, and it checks that neither camera reaches the block once disposed. The other tests
 * check three things: calls on a camera that was never attached throw an FC2Exception naming
 * NotConnected, and an undisposed exception frees its native error copy when finalized. The static
 * helpers also give the register text, the bits per pixel, the image defaults and empty
 * statistics.
 */
using FlyCapture2;
using FlyCapture2Managed;
using System;
using System.Reflection;
using System.Runtime.InteropServices;
using Xunit;

namespace Pepiniere.Tests
{
    public unsafe class CameraTests
    {
        [Fact]
        public void CameraControlReachesTheAttachedCamera()
        {
            // A native block the size of one CameraBase serves as the camera; the finally frees it
            // even when an assertion throws.
            IntPtr native = Marshal.AllocHGlobal(sizeof(CameraBase));
            try
            {
                var camera = new ManagedCamera();
                // Declared outside the using so that the camera can still be called after
                // disposal, further down.
                using (camera)
                {
                    camera.SetCamera(native);
                    camera.WriteRegister(0x614, 0x80000000);
                    camera.SetProperty(new CameraProperty { type = FlyCapture2Managed.PropertyType.Gain, value = 42 });
                    camera.SetGPIOPinDirection(2, 1);
                }
                var gigECamera = new ManagedGigECamera();
                using (gigECamera)
                {
                    gigECamera.SetCamera(native);
                    gigECamera.WriteGVCPRegister(0x938, 3000);
                }

                // For finds the simulated camera by the block's address, so it sees what both
                // wrappers wrote; for an address never used it would create an empty one instead.
                var simulated = SimulatedCamera.For((void*)native);
                Assert.Equal(0x80000000, simulated.Registers[0x614]);
                // The simulated camera stores properties under the native type, so the managed
                // Gain goes through Translate.translate to form the key.
                Assert.Equal(42u, simulated.Properties[Translate.translate(FlyCapture2Managed.PropertyType.Gain)]);
                Assert.Equal(1u, simulated.GpioPinDirections[2]);
                Assert.Equal(3000u, simulated.GvcpRegisters[0x938]);

                // Disposed, both cameras have let the camera go, although its native memory is still there.
                foreach (Action call in new Action[] { () => camera.WriteRegister(0x614, 1), () => gigECamera.WriteGVCPRegister(0x938, 1) })
                {
                    using (var error = Assert.Throws<FC2Exception>(call))
                        Assert.Contains("NotConnected", error.Message);
                }
            }
            finally
            {
                Marshal.FreeHGlobal(native);
            }
        }

        [Fact]
        public void CallsOnACameraNeverAttachedThrowNotConnected()
        {
            using (var camera = new ManagedCamera())
            using (var gigECamera = new ManagedGigECamera())
            {
                // Without SetCamera the native camera pointer is null, so each call gets
                // NotConnected back and the wrapper throws.
                foreach (Action call in new Action[] {
                    () => camera.WriteRegister(0x614, 1),
                    () => camera.SetProperty(new CameraProperty()),
                    () => camera.SetGPIOPinDirection(0, 1),
                    () => gigECamera.WriteGVCPRegister(0x938, 1) })
                {
                    using (var error = Assert.Throws<FC2Exception>(call))
                        Assert.Contains("NotConnected", error.Message);
                }

                // Caught and never disposed, the error lets its native copy go when it is finalized.
                var undisposed = Assert.Throws<FC2Exception>(() => camera.WriteRegister(0x614, 1));
                // Finalize is not public, so it is reached through reflection, which runs the
                // finalizer at once instead of waiting for the garbage collector.
                typeof(FC2Exception).GetMethod("Finalize", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(undisposed, null);
                // The field comes back as a boxed pointer; Pointer.Unbox turns it into void* so
                // that it can be compared with null.
                Assert.True(Pointer.Unbox(typeof(FC2Exception).GetField("m_pError", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(undisposed)) == null);
            }
        }

        [Fact]
        public void GetRegisterStringGivesTheValueAsText()
        {
            // The value is written as 0x followed by eight zero-padded upper-case hex digits:
            // 0xBEEF gives 0x0000BEEF.
            Assert.Equal("0x0000BEEF", ManagedCameraBase.GetRegisterString(0xBEEF));
        }

        /// <summary>
        /// The cases cover every bit count that the native switch returns (8, 12, 16, 24, 32, 48
        /// and 64) but not 0, which it gives for a format it does not list.
        /// </summary>
        [Theory]
        [InlineData(FlyCapture2Managed.PixelFormat.PixelFormatMono8, 8)]
        [InlineData(FlyCapture2Managed.PixelFormat.PixelFormatRaw8, 8)]
        [InlineData(FlyCapture2Managed.PixelFormat.PixelFormat411Yuv8, 12)]
        [InlineData(FlyCapture2Managed.PixelFormat.PixelFormatMono12, 12)]
        [InlineData(FlyCapture2Managed.PixelFormat.PixelFormat422Yuv8, 16)]
        [InlineData(FlyCapture2Managed.PixelFormat.PixelFormatSignedMono16, 16)]
        [InlineData(FlyCapture2Managed.PixelFormat.PixelFormat444Yuv8, 24)]
        [InlineData(FlyCapture2Managed.PixelFormat.PixelFormatBgr, 24)]
        [InlineData(FlyCapture2Managed.PixelFormat.PixelFormatRgbu, 32)]
        [InlineData(FlyCapture2Managed.PixelFormat.PixelFormatRgb16, 48)]
        [InlineData(FlyCapture2Managed.PixelFormat.PixelFormatBgru16, 64)]
        public void BitsPerPixelFollowTheFormat(FlyCapture2Managed.PixelFormat format, uint bits)
        {
            Assert.Equal(bits, ManagedImage.DetermineBitsPerPixel(format));
        }

        [Fact]
        public void ImageDefaultsAreTheSdkDefaults()
        {
            Assert.Equal(FlyCapture2Managed.ColorProcessingAlgorithm.HQLinear, ManagedImage.defaultColorProcessingAlgorithm);
            Assert.Equal(FlyCapture2Managed.PixelFormat.PixelFormatBgr, ManagedImage.defaultOutputPixelFormat);
        }

        [Fact]
        public void ImageStatisticsReadAsEmpty()
        {
            // Every output starts at 1 and the histogram at 7s, so the assertions show that the
            // call wrote zeros rather than leaving the values alone.
            uint rangeMin = 1, rangeMax = 1, pixelValueMin = 1, pixelValueMax = 1, numPixelValues = 1;
            float mean = 1;
            // Two entries are enough, since the native call clears the whole array, whatever its
            // length.
            var histogram = new[] { 7, 7 };
            using (var statistics = new ManagedImageStatistics())
                statistics.GetStatistics(StatisticsChannel.Grey, ref rangeMin, ref rangeMax, ref pixelValueMin, ref pixelValueMax, ref numPixelValues, ref mean, histogram);
            Assert.Equal(new uint[] { 0, 0, 0, 0, 0 }, new[] { rangeMin, rangeMax, pixelValueMin, pixelValueMax, numPixelValues });
            Assert.Equal(0, mean);
            Assert.Equal(new[] { 0, 0 }, histogram);
        }
    }
}
