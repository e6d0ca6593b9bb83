using System.Runtime.InteropServices;
using System.Drawing;
using System.Net.NetworkInformation;
using System.Net;

using FlyCapture2;

namespace FlyCapture2Managed
{
    /// <summary>
    /// Supports operations on objects of type <see cref="CameraInfo"/>,
    /// the managed wrapper object for CameraInfo.
    /// </summary>
    /// 
    /// <remarks>
    /// Objects of this type should not be created directly. Rather, get them
    /// from Camera.
    /// </remarks>
    /// 
    /// <see cref="Camera.GetCameraInfo"/>
    public class CameraInfo
    {
        #region 'Public' Members.
        /// <summary>
        /// Gets and sets the camera's serial number.
        /// </summary>
        public uint serialNumber { get; set; }

        /// <summary>
        /// Gets and sets the camera's interface type.
        /// </summary>
        public InterfaceType interfaceType { get; set; }

        /// <summary>
        /// Gets and sets the camera's driver type.
        /// </summary>
        public DriverType driverType { get; set; }

        /// <summary>
        /// Gets and sets whether the camera is a color camera.
        /// </summary>
        public bool isColorCamera { get; set; }

        /// <summary>
        /// Gets and sets the camera's model name.
        /// </summary>
        public string modelName { get; set; }

        /// <summary>
        /// Gets and sets the camera vendor's name.
        /// </summary>
        public string vendorName { get; set; }

        /// <summary>
        /// Gets and sets the sensor information for the camera.
        /// </summary>
        public string sensorInfo { get; set; }

        /// <summary>
        /// Gets and sets the sensor resolution. 
        /// </summary>
        public string sensorResolution { get; set; }

        /// <summary>
        /// Gets and sets the driver name for the camera.
        /// </summary>
        public string driverName { get; set; }

        /// <summary>
        /// Gets and sets the camera's firmware version.
        /// </summary>
        public string firmwareVersion { get; set; }

        /// <summary>
        /// Gets and sets the time when the camera's firmware was built.
        /// </summary>
        public string firmwareBuildTime { get; set; }

        /// <summary>
        /// Gets and sets the maximum bus speed of the loaded driver
        /// and camera combination.
        /// </summary>
        public BusSpeed maximumBusSpeed { get; set; }

        /// <summary>
        /// Gets and sets the interface card's PCI Express bus speed for GigE cameras.
        /// </summary>
        public PCIeBusSpeed pcieBusSpeed { get; set; }

        /// <summary>
        /// Gets and sets tile format for bayer-encoded (i.e., RAW8 or 
        /// RAW16) camera images.
        /// </summary>
        public BayerTileFormat bayerTileFormat { get; set; }

        /// <summary>
        /// Gets and sets the bus to which the camera is connected.
        /// </summary>
        public ushort busNumber { get; set; }
        
        /// <summary>
        /// Gets and sets the node in the bus to which the camera is connected.
        /// </summary>
        public ushort nodeNumber { get; set; }

        /// <summary>
        /// Gets and sets the IIDC version supported by the camera.
        /// Only valid for IIDC cameras.
        /// </summary>
        public uint iidcVersion { get; set; }

        /// <summary>
        /// Gets and sets the GigE Vision major version.
        /// Only valid for GigE cameras.
        /// </summary>
        public uint gigEMajorVersion { get; set; }

        /// <summary>
        /// Gets and sets the GigE Vision minor version.
        /// Only valid for GigE cameras.
        /// </summary>
        public uint gigEMinorVersion { get; set; }

        /// <summary>
        /// Gets and sets the name stored in the camera's user-settable name register.
        /// Only valid for GigE cameras.
        /// </summary>
        public string userDefinedName { get; set; }

        /// <summary>
        /// Gets and sets the primary XML url.
        /// Only valid for GigE cameras.
        /// </summary>
        public string xmlURL1 { get; set; }

        /// <summary>
        /// Gets and sets the second XML url.
        /// Only valid for GigE cameras.
        /// </summary>
        public string xmlURL2 { get; set; }

        /// <summary>
        /// Gets and sets the MAC address of the camera.
        /// Only valid for GigE cameras.
        /// </summary>
        public PhysicalAddress macAddress { get; set; }
        
        /// <summary>
        /// Gets and sets the ip address of the camera.
        /// Only valid for GigE cameras.
        /// </summary>
        public IPAddress ipAddress { get; set; }
        
        /// <summary>
        /// Gets and sets the subnet mask of the camera.
        /// Only valid for GigE cameras.
        /// </summary>
        public IPAddress subnetMask { get; set; }
        
        /// <summary>
        /// Gets and sets the default gateway of the camera.
        /// Only valid for GigE cameras.
        /// </summary>
        public IPAddress defaultGateway { get; set; }

        /// <summary>
        /// Gets and sets the CCP status register of the camera.
        /// Only valid for GigE cameras.
        /// </summary>
        public uint ccpStatus { get; set; }
        
        /// <summary>
        /// Gets and sets the IP address of the current monitoring 
        /// application.
        /// Only valid for GigE cameras.
        /// </summary>
        public uint applicationIPAddress { get; set; }
        
        /// <summary>
        /// Gets and sets the port of the current monitoring application.
        /// Only valid for GigE cameras.
        /// </summary>
        public uint applicationPort { get; set; }

        /// <summary>
        /// Gets the Configuration ROM of this camera.
        /// </summary>
        public readonly FlyCapture2Managed.ConfigROM configROM = new ConfigROM();
        #endregion
    }

    /// <summary>
    /// Supports operations on objects of type <see cref="EmbeddedImageInfoProperty"/>,
    /// the managed wrapper object for EmbeddedImageInfo.
    /// </summary>
    /// 
    /// <remarks>
    /// If any of the EmbeddedImageInfoProperty.available member are false,
    /// then the camera might not contain the corresponding
    /// embedded image information. This varies between individual cameras, so
    /// checking all the EmbeddedImageInfoProperty.available members of a
    /// <see cref="EmbeddedImageInfo"/> object is recommended.
    /// </remarks>
    /// 
    /// <see cref="EmbeddedImageInfo"/>
    public class EmbeddedImageInfoProperty
    {
        #region 'Public' Members.
        /// <summary>
        /// Gets and sets whether the camera supports the info.
        /// </summary>
        public bool available { get; set; }
        
        /// <summary>
        /// Gets and sets whether the info is on / enabled.
        /// </summary>
        public bool onOff { get; set; }
        #endregion
    }

    /// <summary>
    /// Supports operations on objects of type <see cref="EmbeddedImageInfo"/>,
    /// the managed wrapper object for EmbeddedImageInfo.
    /// </summary>
    /// 
    /// <remarks>
    /// If any of the EmbeddedImageInfoProperty.available member are false,
    /// then the camera might not contain the corresponding
    /// embedded image information. This varies between individual cameras, so
    /// checking all the EmbeddedImageInfoProperty.available members of a
    /// <see cref="EmbeddedImageInfo"/> object is recommended.
    /// </remarks>
    /// 
    /// <seealso cref="EmbeddedImageInfoProperty"/>
    public class EmbeddedImageInfo
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="EmbeddedImageInfo"/> class.
        /// </summary>
        public EmbeddedImageInfo()
        {
            // Every property gets its own instance here, so a new object never holds a null entry
            // and available or onOff can be read at once. Each starts with both flags false, so
            // nothing is reported as supported or enabled until the object is filled in. Sharing
            // one instance across properties would make changing one flag change them all.
            timestamp = new EmbeddedImageInfoProperty();
            gain = new EmbeddedImageInfoProperty();
            shutter = new EmbeddedImageInfoProperty();
            brightness = new EmbeddedImageInfoProperty();
            exposure = new EmbeddedImageInfoProperty();
            whiteBalance = new EmbeddedImageInfoProperty();
            frameCounter = new EmbeddedImageInfoProperty();
            strobePattern = new EmbeddedImageInfoProperty();
            GPIOPinState = new EmbeddedImageInfoProperty();
            ROIPosition = new EmbeddedImageInfoProperty();
        }

        #region 'Public' Members.
        /// <summary>
        /// Gets and sets the timestamp.
        /// </summary>
        public EmbeddedImageInfoProperty timestamp { get; set; }

        /// <summary>
        /// Gets and sets the gain.
        /// </summary>
        public EmbeddedImageInfoProperty gain { get; set; }

        /// <summary>
        /// Gets and sets the shutter.
        /// </summary>
        public EmbeddedImageInfoProperty shutter { get; set; }

        /// <summary>
        /// Gets and sets the brightness.
        /// </summary>
        public EmbeddedImageInfoProperty brightness { get; set; }

        /// <summary>
        /// Gets and sets the exposure.
        /// </summary>
        public EmbeddedImageInfoProperty exposure { get; set; }

        /// <summary>
        /// Gets and sets the white balance.
        /// </summary>
        public EmbeddedImageInfoProperty whiteBalance { get; set; }

        /// <summary>
        /// Gets and sets the frame counter.
        /// </summary>
        public EmbeddedImageInfoProperty frameCounter { get; set; }

        /// <summary>
        /// Gets and sets the strobe pattern.
        /// </summary>
        public EmbeddedImageInfoProperty strobePattern { get; set; }

        /// <summary>
        /// Gets and sets the GPIO pin state.
        /// </summary>
        public EmbeddedImageInfoProperty GPIOPinState { get; set; }

        /// <summary>
        /// Gets and sets the ROI position.
        /// </summary>
        public EmbeddedImageInfoProperty ROIPosition { get; set; }
        #endregion
    }

    /// <summary>
    /// Supports operations on objects of type <see cref="ImageMetadata"/>,
    /// the managed wrapper object for ImageMetadata.
    /// </summary>
    /// 
    /// <seealso cref="Camera.RetrieveBuffer(ManagedImage)"/>
    public class ImageMetadata
    {
        #region 'Public' Members.
        /// <summary>
        /// Gets and sets the embedded time stamp.
        /// </summary>
        public uint embeddedTimeStamp { get; set; }
        
        /// <summary>
        /// Gets and sets the embedded gain.
        /// </summary>
        public uint embeddedGain { get; set; }
        
        /// <summary>
        /// Gets and sets the embedded shutter.
        /// </summary>
        public uint embeddedShutter { get; set; }
        
        /// <summary>
        /// Gets and sets the embedded brightness.
        /// </summary>
        public uint embeddedBrightness { get; set; }
        
        /// <summary>
        /// Gets and sets the embedded exposure.
        /// </summary>
        public uint embeddedExposure { get; set; }
        
        /// <summary>
        /// Gets and sets the embedded white balance.
        /// </summary>
        public uint embeddedWhiteBalance { get; set; }
        
        /// <summary>
        /// Gets and sets the embedded frame counter.
        /// </summary>
        public uint embeddedFrameCounter { get; set; }
        
        /// <summary>
        /// Gets and sets the embedded strobe pattern.
        /// </summary>
        public uint embeddedStrobePattern { get; set; }
        
        /// <summary>
        /// Gets and sets the embedded GPIO pin state.
        /// </summary>
        public uint embeddedGPIOPinState { get; set; }
        
        /// <summary>
        /// Gets and sets the embedded ROI position.
        /// </summary>
        public uint embeddedROIPosition { get; set; }
        #endregion
    }

    /// <summary>
    /// Supports operations on objects of type <see cref="LutData"/>,
    /// the managed wrapper object for LutData.
    /// </summary>
    /// 
    /// <remarks>
    /// This class is for use with cameras that support
    /// Look Up Table functionality (LUT). See the camera Data Sheet for 
    /// more details.
    /// </remarks>
    public class LutData
    {
        #region 'Public' Members.
        /// <summary>
        /// Gets and sets whether the camera supports LUT.
        /// </summary>
        public bool supported { get; set; }

        /// <summary>
        /// Gets and sets whether LUT is enabled.
        /// </summary>
        public bool enabled { get; set; }

        /// <summary>
        /// Gets and sets read only number of memory banks. Since monochrome and color 
        /// cameras implement LUT differently, this must be checked for 
        /// quick clear determination of LUT support by color or monochrome 
        /// cameras.
        /// </summary>
        public uint numBanks { get; set; }

        /// <summary>
        /// Gets and sets number of channels of the entire bank.
        /// </summary>
        public uint numChannels { get; set; }

        /// <summary>
        /// Gets and sets the read only input bit depth.
        /// </summary>
        public uint inputBitDepth { get; set; }

        /// <summary>
        /// Gets and sets the read only output bit depth.
        /// </summary>
        public uint outputBitDepth { get; set; }

        /// <summary>
        /// Gets and sets the read only total number of input bit combinations. (Image Pixel Data Values)
        /// </summary>
        public uint numEntries { get; set; }
        #endregion
    }

    /// <summary>
    /// Supports operations on objects of type <see cref="PngOption"/>,
    /// the managed wrapper object for PngOption.
    /// </summary>
    /// 
    /// <seealso cref="ManagedImage.Save(string, PngOption)"/>
    public class PngOption
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="PngOption"/> class.
        /// </summary>
        public PngOption()
        {
            // The default of 6 lies inside the documented 0 to 9 range. The property is a uint, so
            // negative levels cannot be stored, but this class accepts values above 9 without a
            // check. interlaced keeps its default of false.
            compressionLevel = 6;
        }
        #region 'Public' Members.
        /// <summary>
        /// Gets and sets whether the file is interlaced.
        /// </summary>
        public bool interlaced { get; set; }

        /// <summary>
        /// Gets and sets the compression level. Valid ranges are (0 - 9).
        /// </summary>
        public uint compressionLevel { get; set; }
        #endregion
    }

    /// <summary>
    /// Supports operations on objects of type <see cref="PpmOption"/>,
    /// the managed wrapper object for PpmOption.
    /// </summary>
    /// 
    /// <seealso cref="ManagedImage.Save(string, PpmOption)"/>
    public class PpmOption
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="PpmOption"/> class.
        /// </summary>
        public PpmOption()
        {
            // Binary output is the default. In the Netpbm formats a binary file stores each 8-bit
            // sample as one byte, while the plain text form writes it as up to three decimal
            // digits plus a separator. A 640 by 480 colour image thus takes 921,600 bytes of
            // samples in binary and up to 3,686,400 as text.
            binaryFile = true;
        }
        #region 'Public' Members.
        /// <summary>
        /// Gets and sets whether the file is binary.
        /// </summary>
        public bool binaryFile { get; set; }
        #endregion
    }

    /// <summary>
    /// Supports operations on objects of type <see cref="PgmOption"/>,
    /// the managed wrapper object for PgmOption.
    /// </summary>
    /// 
    /// <seealso cref="ManagedImage.Save(string, PgmOption)"/>
    public class PgmOption
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="PgmOption"/> class.
        /// </summary>
        public PgmOption()
        {
            // Binary is the default here too, as in PpmOption. For a one-channel 640 by 480 image
            // that is 307,200 bytes of samples, against up to 1,228,800 as text.
            binaryFile = true;
        }
        #region 'Public' Members.
        /// <summary>
        /// Gets and sets whether the file is binary.
        /// </summary>
        public bool binaryFile { get; set; }
        #endregion
    }

    /// <summary>
    /// Supports operations on objects of type <see cref="TiffOption"/>,
    /// the managed wrapper object for TiffOption.
    /// </summary>
    /// 
    /// <seealso cref="ManagedImage.Save(string, TiffOption)"/>
    /// <seealso cref="ManagedImage.Save(string, AviOption)"/>
    public class TiffOption
    {
        #region 'Public' Members.
        /// <summary>
        /// Gets and sets the compression method for both TiffOption and AviOption.
        /// </summary>
        public CompressionMethod compression { get; set; }
        #endregion

        /// <summary>
        /// Initializes a new instance of the <see cref="TiffOption"/> class.
        /// </summary>
        public TiffOption()
        {
            // Lzw is set explicitly because this enum has no member with value 0. A
            // CompressionMethod left at its default would hold 0, which matches no named method.
            // The members carry fixed numbers that do not follow their declaration order. Any
            // conversion must go by name or by the stated value, never by position, and reordering
            // the list must keep the numbers.
            compression = CompressionMethod.Lzw;
        }

        /// <summary>
        /// The type of compression to use while saving the Tiff or Avi file.
        /// </summary>
        /// <seealso cref="ManagedImage.Save(string, TiffOption)"/>
        public enum CompressionMethod : int
        {
            /// <summary>
            /// Loss Less Jpeg Compression.
            /// </summary>
            Jpeg = 8,
            /// <summary>
            /// No Compression.
            /// </summary>
            None = 1,
            /// <summary>
            /// Lempel-Ziv &amp; Welch encoding.
            /// </summary>
            Lzw = 7,
            /// <summary>
            /// CCITT Group 4 fax encoding.
            /// </summary>
            CcittFax4 = 6,
            /// <summary>
            /// CCITT Group 3 fax encoding.
            /// </summary>
            CcittFax3 = 5,
            /// <summary>
            /// Adobe-style Flate.
            /// </summary>
            AdobeDeflate = 4,
            /// <summary>
            /// Deflate compression.
            /// </summary>
            Deflate = 3,
            /// <summary>
            /// Apple Macintosh RLE compression.
            /// </summary>
            PackBits = 2
        };
    }

    /// <summary>
    /// Supports operations on objects of type <see cref="JpegOption"/>,
    /// the managed wrapper object for JpegOption.
    /// </summary>
    /// 
    /// <seealso cref="ManagedImage.Save(string, JpegOption)"/>
    public class JpegOption
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="JpegOption"/> class.
        /// </summary>
        public JpegOption()
        {
            // Quality starts at 75. As a uint it cannot be negative, and no upper bound is checked
            // here. progressive keeps its default of false, so the output is a baseline JPEG
            // unless changed.
            quality = 75;
        }

        #region 'Public' Members.

        /// <summary>
        /// Gets and sets whether the saved Jpeg image is a progressive scan.
        /// </summary>
        public bool progressive { get; set; }

        /// <summary>
        /// Gets and sets the quality of both JpegOption and AviOption.
        /// </summary>
        public uint quality { get; set; }

        #endregion
    }

    /// <summary>
    /// Supports operations on objects of type <see cref="Jpg2Option"/>,
    /// the managed wrapper object for Jpg2Option.
    /// </summary>
    /// 
    /// <seealso cref="ManagedImage.Save(string, Jpg2Option)"/>
    public class Jpg2Option
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="Jpg2Option"/> class.
        /// </summary>
        public Jpg2Option()
        {
            // The default quality is 16. No range is stated or checked here, and as a uint the
            // value cannot be negative.
            quality = 16;
        }
        #region 'Public' Members.
        /// <summary>
        /// Gets and sets the quality.
        /// </summary>
        public uint quality { get; set; }
        #endregion
    }

    /// <summary>
    /// Supports operations on objects of type <see cref="AviOption"/>,
    /// the managed wrapper object for AviOption.
    /// </summary>
    /// 
    /// <seealso cref="ManagedImage.Save(string, AviOption)"/>
    public class AviOption
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="AviOption"/> class.
        /// </summary>
        public AviOption()
        {
            // The frame rate defaults to 15 frames per second, at which 150 frames make 10 seconds
            // of playback. As a float it can also carry fractional rates such as 29.97.
            frameRate = 15;
        }
        #region 'Public' Members.
        /// <summary>
        /// Gets and sets the frame rate, in frames per second.
        /// </summary>
        public float frameRate { get; set; }
        #endregion
    }

    /// <summary>
    /// Supports operations on objects of type <see cref="MJPGOption"/>,
    /// the managed wrapper object for MJPGOption.
    /// </summary>
    /// 
    /// <seealso cref="ManagedImage.Save(string, MJPGOption)"/>
    public class MJPGOption
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="MJPGOption"/> class.
        /// </summary>
        public MJPGOption()
        {
            // This uses the same default frame rate of 15 as AviOption and H264Option.
            frameRate = 15;
            // Quality is an int here, unlike the uint in JpegOption, so a negative value can be
            // stored. The default of 75 matches JpegOption.
            quality = 75;
        }

        #region 'Public' Members.
        /// <summary>
        /// Gets and sets the frame rate, in frames per second.
        /// </summary>
        public float frameRate { get; set; }

        /// <summary>
        /// Gets and sets the frame quality.
        /// </summary>
        public int quality { get; set; }
        #endregion
    }

    /// <summary>
    /// Supports operations on objects of type <see cref="H264Option"/>,
    /// the managed wrapper object for H264Option.
    /// </summary>
    /// 
    /// <seealso cref="ManagedImage.Save(string, H264Option)"/>
    public class H264Option
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="H264Option"/> class.
        /// </summary>
        public H264Option()
        {
            // As a float this also accepts fractional rates, and the default of 15 matches
            // AviOption and MJPGOption.
            frameRate = 15;
            // Width and height both start at zero. This class gives zero no meaning of its own and
            // checks neither value, so a negative size can also be stored.
            width = 0;
            height = 0;
            // The bitrate is in bits per second, so 1,000,000 is 1 Mbps. At the default 15 frames
            // per second that averages about 66,667 bits, roughly 8.3 KB, per frame. The property
            // is an int, so the largest storable rate is 2,147,483,647, just over 2.1 Gbps.
            bitrate = 1000000; //1Mbps
        }

        #region 'Public' Members.
        /// <summary>
        /// Gets and sets the frame rate, in frames per second.
        /// </summary>
        public float frameRate { get; set; }

        /// <summary>
        /// Gets and sets the video width.
        /// </summary>
        public int width { get; set; }

        /// <summary>
        /// Gets and sets the video height.
        /// </summary>
        public int height { get; set; }

        /// <summary>
        /// Gets and sets the bitrate.
        /// </summary>
        public int bitrate { get; set; }
        #endregion
    }

    /// <summary>
    /// Supports operations on objects of type <see cref="ConfigROM"/>,
    /// the managed wrapper object for ConfigROM.
    /// </summary>
    public class ConfigROM
    {
    }

    /// <summary>
    /// Supports operations on objects of type <see cref="ManagedMELREMEXGuid"/>,
    /// the managed wrapper object for MELREMEXGuid.
    /// </summary>
    public class ManagedMELREMEXGuid
    {
    }

    /// <summary>
    /// Supports operations on objects of type <see cref="GigEConfig"/>,
    /// the managed wrapper object for GigEConfig.
    /// </summary>
    public class GigEConfig
    {
        #region 'Public' Members.
        /// <summary>
        /// Gets and sets whether packet resend is enabled.
        /// </summary>
        public bool enablePacketResend { get; set; }
        #endregion
    }

    /// <summary>
    /// Supports operations on objects of type <see cref="CameraProperty"/>,
    /// the managed wrapper object for Property.
    /// </summary>
    /// 
    /// <seealso cref="ManagedCameraBase.SetProperty(CameraProperty, bool)"/>
    public class CameraProperty
    {
        #region 'Public' Members.
        /// <summary>
        /// Gets and sets the property type.
        /// </summary>
        public PropertyType type { get; set; }

        /// <summary>
        /// Gets and sets the property value.
        /// </summary>
        public uint value { get; set; }
        #endregion
    }
}
