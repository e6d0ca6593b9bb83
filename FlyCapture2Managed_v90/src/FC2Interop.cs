/*
 * Converts values between the managed FlyCapture2Managed types and their native FlyCapture2
 * counterparts. The translate overloads cast enums through their underlying integer, so each
 * managed enum must keep the same numeric values as its native twin. The ToMgd and ToNative
 * overloads copy option fields through a raw pointer at fixed byte offsets, so they depend on the
 * native struct layout. Callers use only the static members, because the private constructor
 * leaves no public way to create an instance.
 */
using System;
using System.Drawing.Imaging;
using System.Runtime.InteropServices;
using System.Net.NetworkInformation;
using System.Security;
using System.Security.Permissions;

using FlyCapture2;

namespace FlyCapture2Managed
{
    #region Native interop implementation

    /// <summary>
    /// Utility class for data type conversion.
    /// </summary>
    internal sealed class Translate : IDisposable
    {
        #region 'Internal' Members.
        /// <summary>
        /// Each translate pair is a plain cast of the underlying integer with no range check. A
        /// value missing from the target enum passes through unchanged: 99 stays 99, and printing
        /// it shows "99" rather than a member name.
        /// </summary>
        internal static FlyCapture2.GigEPropertyType translate(GigEPropertyType propType)
        {
            return (FlyCapture2.GigEPropertyType)propType;
        }

        internal static GigEPropertyType translate(FlyCapture2.GigEPropertyType propType)
        {
            return (GigEPropertyType)propType;
        }

        internal static FlyCapture2.ByteOrder translate(ByteOrder byteOrder)
        {
            return (FlyCapture2.ByteOrder)byteOrder;
        }

        internal static ByteOrder translate(FlyCapture2.ByteOrder byteOrder)
        {
            return (ByteOrder)byteOrder;
        }

        internal static FlyCapture2.OSType translate(OSType osType)
        {
            return (FlyCapture2.OSType)osType;
        }

        internal static OSType translate(FlyCapture2.OSType osType)
        {
            return (OSType)osType;
        }

        internal static FlyCapture2.ImageStatistics.StatisticsChannel translate(StatisticsChannel channel)
        {
            return (FlyCapture2.ImageStatistics.StatisticsChannel)channel;
        }

        internal static StatisticsChannel translate(FlyCapture2.ImageStatistics.StatisticsChannel channel)
        {
            return (StatisticsChannel)channel;
        }

        internal static FlyCapture2.TIFFOption.CompressionMethod translate(TiffOption.CompressionMethod method)
        {
            return (FlyCapture2.TIFFOption.CompressionMethod)method;
        }

        internal static TiffOption.CompressionMethod translate(FlyCapture2.TIFFOption.CompressionMethod method)
        {
            return (TiffOption.CompressionMethod)method;
        }
        
        internal static FlyCapture2.ImageFileFormat translate(ImageFileFormat fileFmt)
        {
            return (FlyCapture2.ImageFileFormat)fileFmt;
        }

        internal static ImageFileFormat translate(FlyCapture2.ImageFileFormat fileFmt)
        {
            return (ImageFileFormat)fileFmt;
        }

        internal static FlyCapture2.ColorProcessingAlgorithm translate(ColorProcessingAlgorithm algorithm)
        {
            return (FlyCapture2.ColorProcessingAlgorithm)algorithm;
        }

        internal static ColorProcessingAlgorithm translate(FlyCapture2.ColorProcessingAlgorithm algorithm)
        {
            return (ColorProcessingAlgorithm)algorithm;
        }

        internal static FlyCapture2.PCIeBusSpeed translate(PCIeBusSpeed pcieBusSpeed)
        {
            return (FlyCapture2.PCIeBusSpeed)pcieBusSpeed;
        }

        internal static PCIeBusSpeed translate(FlyCapture2.PCIeBusSpeed pcieBusSpeed)
        {
            return (PCIeBusSpeed)pcieBusSpeed;
        }

        internal static FlyCapture2.BusSpeed translate(BusSpeed busSpeed)
        {
            return (FlyCapture2.BusSpeed)busSpeed;
        }
        
        internal static BusSpeed translate(FlyCapture2.BusSpeed busSpeed)
        {
            return (BusSpeed)busSpeed;
        }

        internal static FlyCapture2.Mode translate(Mode mode)
        {
            return (FlyCapture2.Mode)mode;
        }

        internal static Mode translate(FlyCapture2.Mode mode)
        {
            return (Mode)mode;
        }

        internal static FlyCapture2.BayerTileFormat translate(BayerTileFormat bayerFormat)
        {
            return (FlyCapture2.BayerTileFormat)bayerFormat;
        }
       
        internal static BayerTileFormat translate(FlyCapture2.BayerTileFormat bayerFormat)
        {
            return (BayerTileFormat)bayerFormat;
        }

        internal static FlyCapture2.PixelFormat translate(PixelFormat pixelFormat)
        {
            return (FlyCapture2.PixelFormat)pixelFormat;
        }
       
        internal static PixelFormat translate(FlyCapture2.PixelFormat pixelFormat)
        {
            return (PixelFormat)pixelFormat;
        }

        internal static FlyCapture2.VideoMode translate(VideoMode videoMode)
        {
            return (FlyCapture2.VideoMode)videoMode;
        }

        internal static VideoMode translate(FlyCapture2.VideoMode videoMode)
        {
            return (VideoMode)videoMode;
        }

        internal static FlyCapture2.FrameRate translate(FrameRate frmRate)
        {
            return (FlyCapture2.FrameRate)frmRate;
        }

        internal static FrameRate translate(FlyCapture2.FrameRate frmRate)
        {
            return (FrameRate)frmRate;
        }

        internal static FlyCapture2.PropertyType translate(PropertyType propertyType)
        {
            return (FlyCapture2.PropertyType)propertyType;
        }

        internal static PropertyType translate(FlyCapture2.PropertyType propertyType)
        {
            return (PropertyType)propertyType;
        }

        internal static FlyCapture2.DriverType translate(DriverType driverType)
        {
            return (FlyCapture2.DriverType)driverType;
        }

        internal static DriverType translate(FlyCapture2.DriverType driverType)
        {
            return (DriverType)driverType;
        }

        internal static FlyCapture2.InterfaceType translate(InterfaceType interfaceType)
        {
            return (FlyCapture2.InterfaceType)interfaceType;
        }

        internal static InterfaceType translate(FlyCapture2.InterfaceType interfaceType)
        {
            return (InterfaceType)interfaceType;
        }

        internal static FlyCapture2.BandwidthAllocation translate(BandwidthAllocation bandwidthAllocation)
        {
            return (FlyCapture2.BandwidthAllocation)bandwidthAllocation;
        }

        internal static BandwidthAllocation translate(FlyCapture2.BandwidthAllocation bandwidthAllocation)
        {
            return (BandwidthAllocation)bandwidthAllocation;
        }

        internal static FlyCapture2.GrabMode translate(GrabMode grabMode)
        {
            return (FlyCapture2.GrabMode)grabMode;
        }

        internal static GrabMode translate(FlyCapture2.GrabMode grabMode)
        {
            return (GrabMode)grabMode;
        }

        internal static FlyCapture2.ErrorType translate(ErrorType errorType)
        {
            return (FlyCapture2.ErrorType)errorType;
        }

        /// <summary>
        /// FC2Exception builds its message from this result, so the text shows the managed member
        /// name, or the bare number when the native error code has no matching managed member.
        /// </summary>
        internal static ErrorType translate(FlyCapture2.ErrorType errorType)
        {
            return (ErrorType)errorType;
        }

        internal static unsafe void ToMgd(FlyCapture2.GigEConfig* pNative, GigEConfig mgd)
        {
            // Reads the first byte of the native struct as the managed flag; no other field is
            // copied.
            mgd.enablePacketResend = *(bool*)pNative;
        }

        internal static unsafe void ToMgd(FlyCapture2.JPG2Option* pNative, Jpg2Option mgd)
        {
            // The native int at offset 0 is reinterpreted as uint, so a negative native quality
            // such as -1 becomes 4294967295.
            mgd.quality = (uint)*(int*)pNative;
        }

        internal static unsafe void ToMgd(FlyCapture2.JPEGOption* pNative, JpegOption mgd)
        {
            mgd.progressive = *(bool*)pNative;
            // (int*)pNative + 1 advances one int and reads bytes 4 to 7. The layout this relies on
            // is a bool in the first slot, padded to four bytes, followed by the int quality.
            mgd.quality = (uint)*((int*)pNative + 1);
        }

        internal static unsafe void ToMgd(FlyCapture2.TIFFOption* pNative, TiffOption mgd)
        {
            // The int at offset 0 is cast to the native compression enum and then to the managed
            // one, so a stored 7 comes back as Lzw.
            mgd.compression = translate((FlyCapture2.TIFFOption.CompressionMethod)(*(int*)pNative));
        }

        internal static unsafe void ToMgd(FlyCapture2.PGMOption* pNative, PgmOption mgd)
        {
            mgd.binaryFile = *(bool*)pNative; 
        }

        internal static unsafe void ToMgd(FlyCapture2.PPMOption* pNative, PpmOption mgd)
        {
            mgd.binaryFile = *(bool*)pNative;
        }

        internal static unsafe void ToMgd(FlyCapture2.PNGOption* pNative, PngOption mgd)
        {
            mgd.interlaced = *(bool*)pNative;
            // Same layout as the JPEG read: the interlaced flag is in the first byte and the
            // compression level is the int at byte offset 4.
            mgd.compressionLevel = (uint)*((int*)pNative + 1);
        }

        /// <summary>
        /// Writes only the first byte; the remaining bytes of the native struct keep whatever the
        /// caller's memory already held.
        /// </summary>
        internal static unsafe void ToNative(GigEConfig mgd, FlyCapture2.GigEConfig* pNative)
        {
            *(bool*)pNative = mgd.enablePacketResend;
        }
        
        /// <summary>
        /// Stores the frame rate as a 4-byte float at offset 0, so the default of 15 is written as
        /// 15.0f.
        /// </summary>
        internal static unsafe void ToNative(AviOption mgd, FlyCapture2.AVIOption* pNative)
        {
            *(float*)pNative = mgd.frameRate;
        }

        /// <summary>
        /// The uint quality is cast to int in the default unchecked context, so values above
        /// int.MaxValue wrap: 3000000000 is written as -1294967296.
        /// </summary>
        internal static unsafe void ToNative(Jpg2Option mgd, FlyCapture2.JPG2Option* pNative)
        {
            *(int*)pNative = (int)mgd.quality;
        }

        /// <summary>
        /// Translates the managed compression to the native enum and writes its integer at offset
        /// 0, so the default Lzw writes 7.
        /// </summary>
        internal static unsafe void ToNative(TiffOption mgd, FlyCapture2.TIFFOption* pNative)
        {
            *(int*)pNative = (int)translate(mgd.compression);
        }

        internal static unsafe void ToNative(PgmOption mgd, FlyCapture2.PGMOption* pNative)
        {
            *(bool*)pNative = mgd.binaryFile;
        }

        internal static unsafe void ToNative(PpmOption mgd, FlyCapture2.PPMOption* pNative)
        {
            *(bool*)pNative = mgd.binaryFile;
        }

        /// <summary>
        /// Writes the property type as an int at offset 0 and the value as a uint at byte offset 4.
        /// No other field of the native Property is set, so the caller's buffer supplies the rest.
        /// </summary>
        internal static unsafe void ToNative(CameraProperty mgd, FlyCapture2.Property* pNative)
        {
            *(int*)pNative = (int)translate(mgd.type);
            *((uint*)pNative + 1) = mgd.value;
        }
        #endregion

        #region 'Private' Members.
        /// <summary>
        /// No caller outside the class can create an instance, so the conversion overloads are
        /// reached statically.
        /// </summary>
        private Translate() { }
        #endregion

        #region 'IDisposable' Members.
        /// <summary>
        /// Has an empty body, and it is the only work that Dispose(true) triggers, since the class
        /// holds no native memory or handles.
        /// </summary>
        private void SuppressFinalizeDispose() { }

        /// <summary>
        /// Implementation of the Dispose Pattern.
        /// </summary>
        /// <param name="bDisposing">
        /// True to explicitly dispose, and false to simply let the finalizer
        /// run. For more information, see the Dispose pattern documentation.
        /// </param>
        protected void Dispose([MarshalAs(UnmanagedType.I1)]bool bDisposing)
        {
            // Only the explicit path runs the cleanup hook; a false argument returns at once.
            if (bDisposing == true)
            {
                SuppressFinalizeDispose();
            }
        }

        /// <summary>
        /// Releases all resources held by this object. This method calls the
        /// <see cref="Dispose(bool)"/> method, passing in true.
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            // Asks the runtime to skip finalization after the explicit dispose; Translate declares
            // no finalizer, so the outcome is the same either way.
            GC.SuppressFinalize(this);
        }
        #endregion
    }
    #endregion
}
