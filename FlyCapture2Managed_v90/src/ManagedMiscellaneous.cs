using System;
using System.Net.NetworkInformation;


using FlyCapture2;

namespace FlyCapture2Managed
{
    /// <summary>
    /// Supports operations on objects of type <see cref="SystemInfo"/>,
    /// the managed wrapper object for SystemInfo.
    /// </summary>
    public class SystemInfo
    {

        #region 'Public' Members.
        /// <summary>
        /// Gets and sets the operating system.
        /// </summary>
        public OSType osType { get; set; }

        /// <summary>
        /// Gets and sets the textual description of the operating system (build number, etc.).
        /// </summary>
        public string osDescription { get; set; }

        /// <summary>
        /// Gets and sets the System type byte order.
        /// </summary>
        public ByteOrder byteOrder { get; set; }

        /// <summary>
        /// Gets and sets the Physical memory of the system in bytes.
        /// </summary>
        public UInt32 systemMemorySize { get; set; }

        /// <summary>
        /// Gets and sets the textual description of the CPU.
        /// </summary>
        public string cpuDescription { get; set; }

        /// <summary>
        /// Gets and sets the number of CPU cores.
        /// </summary>
        public UInt32 numCpuCores { get; set; }
        
        /// <summary>
        /// Gets and sets the list of loaded drivers. The list separator is a combination of a Carriage Return &amp;
        /// a Line Feed, CRLF. Each row contains both the association libraries (such as TWAIN/DC1394) and
        /// the device driver (only For GigE this will be based off of NDIS, GigE filter driver or GigE
        /// sockets driver thus the IP address is included, USB2, USB3, 1394 attached cameras will contain the
        /// device drivers specific to the camera attached.)
        /// </summary>
        public string driverList { get; set; }

        /// <summary>
        /// Gets and sets the list of loaded dynamic link libraries. Each row contains the libraries specific date and
        /// version. The list separator is a combination of a Carriage Return &amp; a Line Feed, CRLF.
        /// </summary>
        public string libraryList { get; set; }
        
        /// <summary>
        /// Gets and sets the GPU description of the system. The first GPU encountered on the system would be the default GPU.
        /// </summary>
        public string gpuDescription { get; set; }

        /// <summary>
        /// Gets and sets the width resolution of the monitor.
        /// </summary>
        public UInt32 screenWidth { get; set; }

        /// <summary>
        /// Gets and sets the height resolution of the monitor.
        /// </summary>
        public UInt32 screenHeight { get; set; }
        #endregion
    }
}
