// Stand-in for the FlyCapture2 native SDK (a device library that cannot be had here): the native enums that the
// wrapper casts to, each with only the members that are used. Values are those of the managed enums.
namespace FlyCapture2
{
    internal enum GigEPropertyType { }

    internal enum ByteOrder { }

    internal enum OSType { }

    internal enum ImageFileFormat { }

    internal enum ColorProcessingAlgorithm
    {
        HQLinear = 4,
    }

    internal enum PCIeBusSpeed { }

    internal enum BusSpeed { }

    internal enum Mode { }

    internal enum BayerTileFormat { }

    internal enum PixelFormat : uint
    {
        Mono8 = 0x80000000,
        Yuv411 = 0x40000000,
        Yuv422 = 0x20000000,
        Yuv444 = 0x10000000,
        Rgb8 = 0x08000000,
        Mono16 = 0x04000000,
        Rgb16 = 0x02000000,
        SignedMono16 = 0x01000000,
        SignedRgb16 = 0x00800000,
        Raw8 = 0x00400000,
        Raw16 = 0x00200000,
        Mono12 = 0x00100000,
        Raw12 = 0x00080000,
        Bgr = 0x80000008,
        Bgru = 0x40000008,
        Rgbu = 0x40000002,
        Bgr16 = 0x02000001,
        Bgru16 = 0x02000002,
        Yuv422Jpeg = 0x40000001,
    }

    internal enum VideoMode { }

    internal enum FrameRate { }

    internal enum PropertyType { }

    internal enum DriverType { }

    internal enum InterfaceType { }

    internal enum BandwidthAllocation { }

    internal enum GrabMode { }

    internal enum ErrorType
    {
        Ok = 0,
        NotConnected = 4,
    }

    internal partial struct ImageStatistics
    {
        internal enum StatisticsChannel { }
    }

    internal partial struct TIFFOption
    {
        internal enum CompressionMethod { }
    }

    internal partial struct TopologyNode
    {
        internal enum PortType { }

        internal enum NodeType { }
    }
}
