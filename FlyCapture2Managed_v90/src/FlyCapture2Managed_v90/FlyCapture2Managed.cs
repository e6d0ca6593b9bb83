/*
 * Defines the enums and callback delegates used alongside the opaque blocks in FlyCapture2: error
 * codes, bus, driver and interface kinds, video and pixel formats, property kinds and grab
 * options. Every enum member has an explicit int value, so reordering members changes nothing,
 * while renumbering changes what any stored or cast integer means. Two delegates carry Cdecl
 * UnmanagedFunctionPointer attributes so they can be marshaled to native function pointers, one
 * taking raw FlyCapture2.Image pointers; the third takes a ManagedImage object.
 */
namespace FlyCapture2Managed {
    /// <summary>
    /// Off = 0 is the value of an uninitialized field of this type; Unsupported = 2 and Unspecified
    /// = 3 sit above On and Off.
    /// </summary>
    public enum BandwidthAllocation : int {
        Unspecified = 3,
        Unsupported = 2,
        On = 1,
        Off = 0,
    }

    /// <summary>
    /// None = 0 is also the default, so a zeroed BayerTileFormat reads as None rather than a tile
    /// order.
    /// </summary>
    public enum BayerTileFormat : int {
        None = 0,
        BGGR = 4,
        GBRG = 3,
        GRBG = 2,
        RGGB = 1,
    }

    /// <summary>
    /// Unknown = -1 lies below S100 = 0, and Fastest = 12 and Any = 13 sort above every named link,
    /// so numeric comparisons between members need those three handled separately.
    /// </summary>
    public enum BusSpeed : int {
        Unknown = -1,
        Any = 13,
        Fastest = 12,
        GigE_10000Base_T = 11,
        GigE_1000Base_T = 10,
        GigE_100Base_T = 9,
        GigE_10Base_T = 8,
        S5000 = 7,
        S3200 = 6,
        S1600 = 5,
        S800 = 4,
        S480 = 3,
        S400 = 2,
        S200 = 1,
        S100 = 0,
    }

    public enum ByteOrder : int {
        LittleEndian = 0,
        BigEndian = 1,
    }

    /// <summary>
    /// Values run 0 to 7 without gaps; IPP = 6 is declared last but still falls between Rigorous =
    /// 5 and Directional = 7.
    /// </summary>
    public enum ColorProcessingAlgorithm : int {
        Default = 0,
        Directional = 7,
        Rigorous = 5,
        HQLinear = 4,
        EdgeSensing = 3,
        NearestNeighbor = 2,
        NoColorProcessing = 1,
        IPP = 6,
    }

    /// <summary>
    /// Members group by bus name: 0 to 4 are Ieee1394, 5 to 7 Usb, 8 to 10 GigE, with Unknown = -1
    /// outside every group.
    /// </summary>
    public enum DriverType : int {
        Unknown = -1,
        GigE_Pro = 10,
        GigE_Filter = 9,
        GigE_None = 8,
        Usb3_Pro = 7,
        Usb_Cam = 6,
        Usb_None = 5,
        Ieee1394_Raw1394 = 4,
        Ieee1394_Video1394 = 3,
        Ieee1394_Juju = 2,
        Ieee1394_Pro = 1,
        Ieee1394_Cam = 0,
    }

    /// <summary>
    /// Native code calls the marshaled pointer with cdecl; while native code holds such a pointer,
    /// the delegate instance must stay referenced or the garbage collector may reclaim it.
    /// </summary>
    [System.Runtime.InteropServices.UnmanagedFunctionPointer(System.Runtime.InteropServices.CallingConvention.Cdecl)]
    public delegate void EnumCallback(System.IntPtr parameter, uint serialNumber);

    /// <summary>
    /// Ok = 0, so default(ErrorType) reads as success; codes run without gaps from Undefined = -1
    /// to 41, with Timeout = 18 declared last but filling the slot between 17 and 19.
    /// </summary>
    public enum ErrorType : int {
        ImageConsistencyError = 41,
        BufferTooSmall = 40,
        ImageLibraryFailure = 39,
        ImageConversionFailed = 38,
        IsochBandwidthExceeded = 37,
        IsochSyncFailed = 36,
        IsochStopFailed = 35,
        IsochRetrieveBufferFailed = 34,
        IsochStartFailed = 33,
        IsochNotStarted = 32,
        IsochAlreadyStarted = 31,
        IsochFailed = 30,
        WriteRegisterFailed = 29,
        ReadRegisterFailed = 28,
        RegisterFailed = 27,
        PropertyNotPresent = 26,
        PropertyFailed = 25,
        TriggerFailed = 24,
        StrobeFailed = 23,
        IidcFailed = 22,
        LutFailed = 21,
        InvalidGeneration = 20,
        BusMasterFailed = 19,
        NotSupported = 17,
        NotInFormat7 = 16,
        InvalidMode = 15,
        InvalidPacketSize = 14,
        FailedGuid = 13,
        NotFound = 12,
        LowLevelFailure = 11,
        MemoryAllocationFailed = 10,
        InvalidBuManager = 9,
        InvalidSettings = 8,
        InvalidParameter = 7,
        NotInitialized = 6,
        InitFailed = 5,
        NotConnected = 4,
        FailedBusMasterConnection = 3,
        NotImplemented = 2,
        Failed = 1,
        Ok = 0,
        Undefined = -1,
        Timeout = 18,
    }

    /// <summary>
    /// NumberOfFrameRates = 9 counts members 0 to 8, so a loop from 0 while below it visits every
    /// rate, FrameRateFormat7 included.
    /// </summary>
    public enum FrameRate : int {
        NumberOfFrameRates = 9,
        FrameRateFormat7 = 8,
        FrameRate240 = 7,
        FrameRate120 = 6,
        FrameRate60 = 5,
        FrameRate30 = 4,
        FrameRate15 = 3,
        FrameRate7_5 = 2,
        FrameRate3_75 = 1,
        FrameRate1_875 = 0,
    }

    public enum GigEPropertyType : int {
        PacketDelay = 3,
        PacketSize = 2,
        HeartbeatTimeout = 1,
        Heartbeat = 0,
    }

    public enum GrabMode : int {
        Unspecified = 2,
        BufferFrames = 1,
        DropFrames = 0,
    }

    /// <summary>
    /// Only three special values are named: Unspecified = -2 and Infinite = -1 are negative, and
    /// None = 0 is the default.
    /// </summary>
    public enum GrabTimeout : int {
        Unspecified = -2,
        Infinite = -1,
        None = 0,
    }

    /// <summary>
    /// Declared unsafe because both parameters are pointers; each call receives a pointer to a
    /// 16-byte FlyCapture2.Image block and an untyped data pointer.
    /// </summary>
    [System.Runtime.InteropServices.UnmanagedFunctionPointer(System.Runtime.InteropServices.CallingConvention.Cdecl)]
    public unsafe delegate void ImageCallbackDelegate(FlyCapture2.Image* image, void* data);

    /// <summary>
    /// Takes a ManagedImage reference rather than pointers, so it needs neither unsafe nor a
    /// calling-convention attribute.
    /// </summary>
    public delegate void ImageEventCallback(ManagedImage image);

    /// <summary>
    /// FromFileExtension = -1 is the only negative member; Pgm = 0 is the default.
    /// </summary>
    public enum ImageFileFormat : int {
        Raw = 7,
        Png = 6,
        Tiff = 5,
        Jpeg2000 = 4,
        Jpeg = 3,
        Bmp = 2,
        Ppm = 1,
        Pgm = 0,
        FromFileExtension = -1,
    }

    /// <summary>
    /// Unknown = 4 is the highest value here, unlike BusSpeed and DriverType, where Unknown is -1.
    /// </summary>
    public enum InterfaceType : int {
        Unknown = 4,
        GigE = 3,
        Usb3 = 2,
        Usb2 = 1,
        Ieee1394 = 0,
    }

    public enum ManagedCallbackType : int {
        Removal = 2,
        Arrival = 1,
        BusReset = 0,
    }

    /// <summary>
    /// NumberOfModes = 32 counts Mode0 to Mode31, so it bounds a loop over every mode.
    /// </summary>
    public enum Mode : int {
        NumberOfModes = 32,
        Mode31 = 31,
        Mode30 = 30,
        Mode29 = 29,
        Mode28 = 28,
        Mode27 = 27,
        Mode26 = 26,
        Mode25 = 25,
        Mode24 = 24,
        Mode23 = 23,
        Mode22 = 22,
        Mode21 = 21,
        Mode20 = 20,
        Mode19 = 19,
        Mode18 = 18,
        Mode17 = 17,
        Mode16 = 16,
        Mode15 = 15,
        Mode14 = 14,
        Mode13 = 13,
        Mode12 = 12,
        Mode11 = 11,
        Mode10 = 10,
        Mode9 = 9,
        Mode8 = 8,
        Mode7 = 7,
        Mode6 = 6,
        Mode5 = 5,
        Mode4 = 4,
        Mode3 = 3,
        Mode2 = 2,
        Mode1 = 1,
        Mode0 = 0,
    }

    public enum OSType : int {
        UnknownOS = 5,
        Mac = 4,
        LinuxX64 = 3,
        LinuxX86 = 2,
        WindowsX64 = 1,
        WindowsX86 = 0,
    }

    public enum PCIeBusSpeed : int {
        Unknown = -1,
        Speed_5_0 = 1,
        Speed_2_5 = 0,
    }

    /// <summary>
    /// Most values are single powers of two, such as Raw8 = 4194304 = 2^22 and Mono8 = -2147483648,
    /// the int with only bit 31 set; Bgr, Bgru, Rgbu, Bgr16, Bgru16 and 422Yuv8Jpeg are not.
    /// </summary>
    public enum PixelFormat : int {
        /// <summary>
        /// 20 equals the count of the other names below, not a bound on their values, so it cannot
        /// drive a 0-based loop over formats.
        /// </summary>
        NumberOfPixelFormats = 20,
        PixelFormat422Yuv8Jpeg = 1073741825,
        PixelFormatBgru16 = 33554434,
        PixelFormatBgr16 = 33554433,
        PixelFormatRgbu = 1073741826,
        /// <summary>
        /// Rgb and Rgb8 share 134217728, so a switch cannot list both as case labels, and ToString
        /// on that value yields one of the two names.
        /// </summary>
        PixelFormatRgb = 134217728,
        PixelFormatBgru = 1073741832,
        PixelFormatBgr = -2147483640,
        PixelFormatRaw12 = 524288,
        PixelFormatMono12 = 1048576,
        PixelFormatRaw16 = 2097152,
        PixelFormatRaw8 = 4194304,
        PixelFormatSignedRgb16 = 8388608,
        PixelFormatSignedMono16 = 16777216,
        PixelFormatRgb16 = 33554432,
        PixelFormatMono16 = 67108864,
        PixelFormatRgb8 = 134217728,
        PixelFormat444Yuv8 = 268435456,
        PixelFormat422Yuv8 = 536870912,
        PixelFormat411Yuv8 = 1073741824,
        PixelFormatMono8 = -2147483648,
    }

    /// <summary>
    /// Values 0 to 18 are all used; TriggerMode, TriggerDelay, Unspecified and FrameRate are
    /// declared out of numeric order.
    /// </summary>
    public enum PropertyType : int {
        TriggerDelay = 15,
        TriggerMode = 14,
        Unspecified = 18,
        Temperature = 17,
        Gain = 13,
        Shutter = 12,
        Tilt = 11,
        Pan = 10,
        Zoom = 9,
        Focus = 8,
        Iris = 7,
        Gamma = 6,
        Saturation = 5,
        Hue = 4,
        WhiteBalance = 3,
        Sharpness = 2,
        AutoExposure = 1,
        Brightness = 0,
        FrameRate = 16,
    }

    /// <summary>
    /// NumberOfStatisticsChannels = 7 counts Grey = 0 through Lightness = 6.
    /// </summary>
    public enum StatisticsChannel : int {
        NumberOfStatisticsChannels = 7,
        Lightness = 6,
        Saturation = 5,
        Hue = 4,
        Blue = 3,
        Green = 2,
        Red = 1,
        Grey = 0,
    }

    /// <summary>
    /// NumberOfVideoModes = 24 counts members 0 to 23, VideoModeFormat7 included.
    /// </summary>
    public enum VideoMode : int {
        NumberOfVideoModes = 24,
        VideoModeFormat7 = 23,
        VideoMode1600x1200Y16 = 22,
        VideoMode1600x1200Y8 = 21,
        VideoMode1600x1200Rgb = 20,
        VideoMode1600x1200Yuv422 = 19,
        VideoMode1280x960Y16 = 18,
        VideoMode1280x960Y8 = 17,
        VideoMode1280x960Rgb = 16,
        VideoMode1280x960Yuv422 = 15,
        VideoMode1024x768Y16 = 14,
        VideoMode1024x768Y8 = 13,
        VideoMode1024x768Rgb = 12,
        VideoMode1024x768Yuv422 = 11,
        VideoMode800x600Y16 = 10,
        VideoMode800x600Y8 = 9,
        VideoMode800x600Rgb = 8,
        VideoMode800x600Yuv422 = 7,
        VideoMode640x480Y16 = 6,
        VideoMode640x480Y8 = 5,
        VideoMode640x480Rgb = 4,
        VideoMode640x480Yuv422 = 3,
        VideoMode640x480Yuv411 = 2,
        VideoMode320x240Yuv422 = 1,
        VideoMode160x120Yuv444 = 0,
    }
}
