/*
 * Declares fixed-size opaque value types, each marked NativeCppClass, so managed code can
 * allocate, copy and point to native C++ class values without seeing their members. Every struct
 * uses sequential layout with an explicit Size, and that Size alone decides how many bytes an
 * instance, an array element or a pointer step covers. The single private field sets the block's
 * alignment: four bytes for an int, eight for a long. Image is public because the public
 * ImageCallbackDelegate in FlyCapture2Managed takes an Image pointer.
 */
namespace FlyCapture2 {
    /// <summary>
    /// AVIOption spans 1028 bytes; its int field covers bytes 0 to 3, and the other 1024 bytes have
    /// no managed name, so they are reached through pointers or native calls.
    /// </summary>
    [System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Size = 1028)]
    [System.Runtime.CompilerServices.NativeCppClass]
    [Microsoft.VisualC.DebugInfoInPDB]
    [Microsoft.VisualC.MiscellaneousBits(65)]
    internal struct AVIOption {
        /// <summary>
        /// An int field gives 4-byte alignment; 1028 is 257 × 4, so consecutive array elements stay
        /// aligned. Keep Size a multiple of the field's width when editing any of these blocks.
        /// </summary>
        private int data;
    }

    /// <summary>
    /// AVIRecorder is 16 bytes at 8-byte alignment because its field is a long; sizeof(AVIRecorder)
    /// in unsafe code yields 16, not 8.
    /// </summary>
    [System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Size = 16)]
    [Microsoft.VisualC.MiscellaneousBits(64)]
    [Microsoft.VisualC.DebugInfoInPDB]
    [System.Runtime.CompilerServices.NativeCppClass]
    internal struct AVIRecorder {
        private long data;
    }

    /// <summary>
    /// BMPOption occupies 68 bytes, 17 ints' worth; default(BMPOption) or new BMPOption()
    /// zero-fills all 68 bytes, not just the named field.
    /// </summary>
    [System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Size = 68)]
    [Microsoft.VisualC.DebugInfoInPDB]
    [Microsoft.VisualC.MiscellaneousBits(65)]
    [System.Runtime.CompilerServices.NativeCppClass]
    internal struct BMPOption {
        private int data;
    }

    /// <summary>
    /// BusManager, Camera and GigECamera are each a 16-byte, long-aligned block; matching layout
    /// does not make them interchangeable, since C# treats each as a distinct type and only an
    /// explicit pointer cast views one as another.
    /// </summary>
    [System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Size = 16)]
    [Microsoft.VisualC.DebugInfoInPDB]
    [System.Runtime.CompilerServices.NativeCppClass]
    [Microsoft.VisualC.MiscellaneousBits(64)]
    internal struct BusManager {
        private long data;
    }

    [System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Size = 16)]
    [Microsoft.VisualC.MiscellaneousBits(64)]
    [Microsoft.VisualC.DebugInfoInPDB]
    [System.Runtime.CompilerServices.NativeCppClass]
    internal struct Camera {
        private long data;
    }

    /// <summary>
    /// CameraBase is public while Camera and GigECamera are internal, so of the three only
    /// CameraBase can appear in this assembly's public signatures.
    /// </summary>
    [System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Size = 16)]
    [System.Runtime.CompilerServices.NativeCppClass]
    [Microsoft.VisualC.MiscellaneousBits(64)]
    [Microsoft.VisualC.DebugInfoInPDB]
    public struct CameraBase {
        private long data;
    }

    /// <summary>
    /// CameraInfo is the largest block here at 5876 bytes (1469 ints); assigning or passing it by
    /// value copies every byte, so ref or pointer passing keeps reads cheap.
    /// </summary>
    [System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Size = 5876)]
    [Microsoft.VisualC.DebugInfoInPDB]
    [System.Runtime.CompilerServices.UnsafeValueType]
    [Microsoft.VisualC.MiscellaneousBits(65)]
    [System.Runtime.CompilerServices.NativeCppClass]
    internal struct CameraInfo {
        /// <summary>
        /// UnsafeValueType tells the runtime this struct's bytes may be overrun like a buffer, so
        /// stack locals of this type get overrun checks; ConfigROM, GigEStreamChannel, PropertyInfo
        /// and SystemInfo carry the same marker.
        /// </summary>
        private int data;
    }

    /// <summary>
    /// CameraStats is 248 bytes, 31 longs' worth; the long field means a CameraStats nested in
    /// another sequential struct starts on an 8-byte boundary.
    /// </summary>
    [System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Size = 248)]
    [Microsoft.VisualC.MiscellaneousBits(65)]
    [Microsoft.VisualC.DebugInfoInPDB]
    [System.Runtime.CompilerServices.NativeCppClass]
    internal struct CameraStats {
        private long data;
    }

    /// <summary>
    /// ConfigROM is 616 bytes (154 ints) and, like CameraInfo, is int aligned and marked
    /// UnsafeValueType.
    /// </summary>
    [System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Size = 616)]
    [Microsoft.VisualC.MiscellaneousBits(65)]
    [Microsoft.VisualC.DebugInfoInPDB]
    [System.Runtime.CompilerServices.UnsafeValueType]
    [System.Runtime.CompilerServices.NativeCppClass]
    internal struct ConfigROM {
        private int data;
    }

    /// <summary>
    /// FC2Config is 108 bytes (27 ints) at 4-byte alignment.
    /// </summary>
    [System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Size = 108)]
    [Microsoft.VisualC.DebugInfoInPDB]
    [Microsoft.VisualC.MiscellaneousBits(65)]
    [System.Runtime.CompilerServices.NativeCppClass]
    internal struct FC2Config {
        private int data;
    }

    /// <summary>
    /// FC2Version and MELREMEXGuid are 16 bytes like Image, but int aligned, so they may start on
    /// any 4-byte boundary, where Image needs an 8-byte one.
    /// </summary>
    [System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Size = 16)]
    [Microsoft.VisualC.MiscellaneousBits(65)]
    [System.Runtime.CompilerServices.NativeCppClass]
    [Microsoft.VisualC.DebugInfoInPDB]
    internal struct FC2Version {
        private int data;
    }

    /// <summary>
    /// Format7ImageSettings and LUTData are 56 bytes with int alignment, while TimeStamp is also 56
    /// bytes but long aligned; equal Size does not mean equal alignment.
    /// </summary>
    [System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Size = 56)]
    [System.Runtime.CompilerServices.NativeCppClass]
    [Microsoft.VisualC.MiscellaneousBits(65)]
    [Microsoft.VisualC.DebugInfoInPDB]
    internal struct Format7ImageSettings {
        private int data;
    }

    /// <summary>
    /// Format7Info is 116 bytes (29 ints); Format7PacketInfo below is 44 bytes (11 ints).
    /// </summary>
    [System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Size = 116)]
    [Microsoft.VisualC.DebugInfoInPDB]
    [Microsoft.VisualC.MiscellaneousBits(65)]
    [System.Runtime.CompilerServices.NativeCppClass]
    internal struct Format7Info {
        private int data;
    }

    [System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Size = 44)]
    [Microsoft.VisualC.DebugInfoInPDB]
    [System.Runtime.CompilerServices.NativeCppClass]
    [Microsoft.VisualC.MiscellaneousBits(65)]
    internal struct Format7PacketInfo {
        private int data;
    }

    [System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Size = 16)]
    [Microsoft.VisualC.MiscellaneousBits(64)]
    [Microsoft.VisualC.DebugInfoInPDB]
    [System.Runtime.CompilerServices.NativeCppClass]
    internal struct GigECamera {
        private long data;
    }

    /// <summary>
    /// GigEConfig is the smallest block in this namespace at 12 bytes, three ints' worth.
    /// </summary>
    [System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Size = 12)]
    [Microsoft.VisualC.DebugInfoInPDB]
    [Microsoft.VisualC.MiscellaneousBits(65)]
    [System.Runtime.CompilerServices.NativeCppClass]
    internal struct GigEConfig {
        private int data;
    }

    /// <summary>
    /// GigEImageSettings is 52 bytes, the same as StrobeControl, TriggerMode and TriggerModeInfo;
    /// GigEImageSettingsInfo below is 96.
    /// </summary>
    [System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Size = 52)]
    [System.Runtime.CompilerServices.NativeCppClass]
    [Microsoft.VisualC.MiscellaneousBits(65)]
    [Microsoft.VisualC.DebugInfoInPDB]
    internal struct GigEImageSettings {
        private int data;
    }

    [System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Size = 96)]
    [Microsoft.VisualC.MiscellaneousBits(65)]
    [System.Runtime.CompilerServices.NativeCppClass]
    [Microsoft.VisualC.DebugInfoInPDB]
    internal struct GigEImageSettingsInfo {
        private int data;
    }

    /// <summary>
    /// GigEProperty is 20 bytes, five ints' worth.
    /// </summary>
    [System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Size = 20)]
    [Microsoft.VisualC.MiscellaneousBits(65)]
    [System.Runtime.CompilerServices.NativeCppClass]
    [Microsoft.VisualC.DebugInfoInPDB]
    internal struct GigEProperty {
        private int data;
    }

    [System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Size = 28)]
    [Microsoft.VisualC.MiscellaneousBits(65)]
    [System.Runtime.CompilerServices.UnsafeValueType]
    [System.Runtime.CompilerServices.NativeCppClass]
    [Microsoft.VisualC.DebugInfoInPDB]
    internal struct GigEStreamChannel {
        /// <summary>
        /// GigEStreamChannel is only 28 bytes yet is marked UnsafeValueType, so its stack locals
        /// get the same overrun checks as the much larger marked blocks.
        /// </summary>
        private int data;
    }

    /// <summary>
    /// H264Option at 1040 bytes is 12 larger than AVIOption (1028) and 8 larger than MJPGOption
    /// (1032); because their sizes differ, none of the three can be read as another without over-
    /// or under-reading.
    /// </summary>
    [System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Size = 1040)]
    [Microsoft.VisualC.DebugInfoInPDB]
    [System.Runtime.CompilerServices.NativeCppClass]
    [Microsoft.VisualC.MiscellaneousBits(65)]
    internal struct H264Option {
        private int data;
    }

    /// <summary>
    /// Public and 16 bytes because FlyCapture2Managed.ImageCallbackDelegate takes an Image pointer;
    /// making Image internal would stop that public delegate compiling, and arithmetic on Image*
    /// advances 16 bytes per element.
    /// </summary>
    [System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Size = 16)]
    [System.Runtime.CompilerServices.NativeCppClass]
    [Microsoft.VisualC.DebugInfoInPDB]
    [Microsoft.VisualC.MiscellaneousBits(64)]
    public struct Image {
        private long data;
    }

    /// <summary>
    /// ImageMetadata is 164 bytes (41 ints) at 4-byte alignment.
    /// </summary>
    [System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Size = 164)]
    [System.Runtime.CompilerServices.NativeCppClass]
    [Microsoft.VisualC.DebugInfoInPDB]
    [Microsoft.VisualC.MiscellaneousBits(65)]
    internal struct ImageMetadata {
        private int data;
    }

    [System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Size = 16)]
    [Microsoft.VisualC.DebugInfoInPDB]
    [Microsoft.VisualC.MiscellaneousBits(64)]
    [System.Runtime.CompilerServices.NativeCppClass]
    internal partial struct ImageStatistics {
        /// <summary>
        /// ImageStatistics, with a long field and 16 bytes, matches BusManager and Camera in both
        /// size and alignment.
        /// </summary>
        private long data;
    }

    [System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Size = 72)]
    [Microsoft.VisualC.DebugInfoInPDB]
    [Microsoft.VisualC.MiscellaneousBits(65)]
    [System.Runtime.CompilerServices.NativeCppClass]
    internal struct JPEGOption {
        private int data;
    }

    /// <summary>
    /// JPG2Option, BMPOption, PGMOption, PPMOption and TIFFOption are all 68 bytes, while
    /// JPEGOption and PNGOption are 72.
    /// </summary>
    [System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Size = 68)]
    [Microsoft.VisualC.DebugInfoInPDB]
    [Microsoft.VisualC.MiscellaneousBits(65)]
    [System.Runtime.CompilerServices.NativeCppClass]
    internal struct JPG2Option {
        private int data;
    }

    [System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Size = 56)]
    [Microsoft.VisualC.DebugInfoInPDB]
    [Microsoft.VisualC.MiscellaneousBits(65)]
    [System.Runtime.CompilerServices.NativeCppClass]
    internal struct LUTData {
        private int data;
    }

    [System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Size = 1032)]
    [Microsoft.VisualC.DebugInfoInPDB]
    [System.Runtime.CompilerServices.NativeCppClass]
    [Microsoft.VisualC.MiscellaneousBits(65)]
    internal struct MJPGOption {
        private int data;
    }

    [System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Size = 68)]
    [Microsoft.VisualC.MiscellaneousBits(65)]
    [Microsoft.VisualC.DebugInfoInPDB]
    [System.Runtime.CompilerServices.NativeCppClass]
    internal struct PGMOption {
        private int data;
    }

    [System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Size = 16)]
    [Microsoft.VisualC.DebugInfoInPDB]
    [Microsoft.VisualC.MiscellaneousBits(64)]
    [System.Runtime.CompilerServices.NativeCppClass]
    internal struct MELREMEXGuid {
        private int data;
    }

    [System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Size = 72)]
    [Microsoft.VisualC.MiscellaneousBits(65)]
    [System.Runtime.CompilerServices.NativeCppClass]
    [Microsoft.VisualC.DebugInfoInPDB]
    internal struct PNGOption {
        private int data;
    }

    [System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Size = 68)]
    [Microsoft.VisualC.DebugInfoInPDB]
    [Microsoft.VisualC.MiscellaneousBits(65)]
    [System.Runtime.CompilerServices.NativeCppClass]
    internal struct PPMOption {
        private int data;
    }

    [System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Size = 56)]
    [Microsoft.VisualC.MiscellaneousBits(65)]
    [Microsoft.VisualC.DebugInfoInPDB]
    [System.Runtime.CompilerServices.NativeCppClass]
    internal struct Property {
        private int data;
    }

    /// <summary>
    /// PropertyInfo is 1084 bytes (271 ints), roughly twenty times the 56-byte Property above, and
    /// is marked UnsafeValueType.
    /// </summary>
    [System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Size = 1084)]
    [System.Runtime.CompilerServices.UnsafeValueType]
    [Microsoft.VisualC.MiscellaneousBits(65)]
    [Microsoft.VisualC.DebugInfoInPDB]
    [System.Runtime.CompilerServices.NativeCppClass]
    internal struct PropertyInfo {
        private int data;
    }

    /// <summary>
    /// StrobeControl is 52 bytes; StrobeInfo below is 4 smaller at 48.
    /// </summary>
    [System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Size = 52)]
    [System.Runtime.CompilerServices.NativeCppClass]
    [Microsoft.VisualC.DebugInfoInPDB]
    [Microsoft.VisualC.MiscellaneousBits(65)]
    internal struct StrobeControl {
        private int data;
    }

    [System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Size = 48)]
    [System.Runtime.CompilerServices.NativeCppClass]
    [Microsoft.VisualC.DebugInfoInPDB]
    [Microsoft.VisualC.MiscellaneousBits(65)]
    internal struct StrobeInfo {
        private int data;
    }

    /// <summary>
    /// SystemInfo is 2664 bytes, 333 longs, and is the only block in this namespace that is both
    /// long aligned and marked UnsafeValueType.
    /// </summary>
    [System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Size = 2664)]
    [Microsoft.VisualC.MiscellaneousBits(65)]
    [System.Runtime.CompilerServices.UnsafeValueType]
    [System.Runtime.CompilerServices.NativeCppClass]
    [Microsoft.VisualC.DebugInfoInPDB]
    internal struct SystemInfo {
        private long data;
    }

    [System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Size = 68)]
    [Microsoft.VisualC.DebugInfoInPDB]
    [System.Runtime.CompilerServices.NativeCppClass]
    [Microsoft.VisualC.MiscellaneousBits(65)]
    internal partial struct TIFFOption {
        private int data;
    }

    /// <summary>
    /// TimeStamp packs 56 bytes at 8-byte alignment; 56 is 7 × 8, so TimeStamp arrays keep each
    /// element aligned.
    /// </summary>
    [System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Size = 56)]
    [System.Runtime.CompilerServices.NativeCppClass]
    [Microsoft.VisualC.DebugInfoInPDB]
    [Microsoft.VisualC.MiscellaneousBits(65)]
    internal struct TimeStamp {
        private long data;
    }

    [System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Size = 16)]
    [Microsoft.VisualC.DebugInfoInPDB]
    [Microsoft.VisualC.MiscellaneousBits(64)]
    [System.Runtime.CompilerServices.NativeCppClass]
    internal partial struct TopologyNode {
        /// <summary>
        /// TopologyNode is another 16-byte, long-aligned block; the long names its first 8 bytes.
        /// </summary>
        private long data;
    }

    /// <summary>
    /// TriggerMode and TriggerModeInfo share a 52-byte, int-aligned layout yet remain separate
    /// types.
    /// </summary>
    [System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Size = 52)]
    [Microsoft.VisualC.DebugInfoInPDB]
    [System.Runtime.CompilerServices.NativeCppClass]
    [Microsoft.VisualC.MiscellaneousBits(65)]
    internal struct TriggerMode {
        private int data;
    }

    [System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Size = 52)]
    [Microsoft.VisualC.MiscellaneousBits(65)]
    [Microsoft.VisualC.DebugInfoInPDB]
    [System.Runtime.CompilerServices.NativeCppClass]
    internal struct TriggerModeInfo {
        /// <summary>
        /// As in every block here, the int names only the first 4 of the struct's bytes, here 4 of
        /// 52.
        /// </summary>
        private int data;
    }
}
