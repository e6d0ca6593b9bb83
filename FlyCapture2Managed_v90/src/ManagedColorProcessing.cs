using System;
using System.Runtime.InteropServices;

using FlyCapture2;

namespace FlyCapture2Managed
{
    /// <summary>
    /// Supports operations on objects of type <see cref="ManagedImageStatistics"/>,
    /// the managed wrapper object for ImageStatistics.
    /// </summary>
    /// <seealso cref="ManagedImage.StatisticsCalculated"/>
    public partial class ManagedImageStatistics : IDisposable
    {
        /// <summary>
        /// The shared pointer to the ImageStatistics object.
        /// </summary>
        unsafe ImageStatistics* m_pImageStats = null;

        /// <summary>
        /// Gets statistics for an image based on the channel.
        /// Statistics include range, pixel value range, number of pixel values,
        /// mean, and the number of bins in the histogram. Bins are a fixed size.
        /// </summary>
        /// <param name="channel">
        /// Enumeration of one of the following: <see cref="StatisticsChannel.Value"/>,
        /// <see cref="StatisticsChannel.Red"/>, <see cref="StatisticsChannel.Green"/>, or <see cref="StatisticsChannel.Blue"/>.
        /// </param>
        /// <param name="rangeMin">
        /// Returns the minimum range of the <paramref name="channel"/>.
        /// </param>
        /// <param name="rangeMax">
        /// Returns the maximum range of the <paramref name="channel"/>.
        /// </param>
        /// <param name="pixelValueMin">
        /// Returns the minimum possible pixel values in the pixels.
        /// </param>
        /// <param name="pixelValueMax">
        /// Returns the maximum possible pixel values in the pixels.
        /// </param>
        /// <param name="numPixelValues">
        /// Returns the number of distinct pixel values in the <paramref name="channel"/>..
        /// </param>
        /// <param name="mean">
        /// Returns the mean of the <paramref name="channel"/>.
        /// </param>
        /// <param name="histogram">
        /// Creates a histogram with bins whose widths are equal. The total number of bins
        /// is also equal. Returns the histogram data in this container.
        /// </param>
        /// <exception cref="FC2Exception">Thrown if receives unrecoverable errors from the Native Library.</exception>
        /// <exception cref="ArrayLengthException">Thrown if the passed in array is smaller than the actual amount.</exception>
        public void GetStatistics(
            StatisticsChannel channel,
            ref uint rangeMin,
            ref uint rangeMax,
            ref uint pixelValueMin,
            ref uint pixelValueMax,
            ref uint numPixelValues,
            ref float mean,
            int[] histogram)
        {
            // The parts are fetched one after another with no rollback. If a later call throws,
            // outputs already written keep their new values and the rest keep whatever the caller
            // passed in. The histogram is filled last, so it is untouched whenever an earlier
            // query fails.
            GetRange(channel, ref rangeMin, ref rangeMax);
            GetPixelValueRange(channel, ref pixelValueMin, ref pixelValueMax);
            GetNumPixelValues(channel, ref numPixelValues);
            GetMean(channel, ref mean);
            GetHistogram(channel, histogram);
        }

        /// <summary>
        /// Gets the range of the channel.
        /// </summary>
        /// <param name="channel">The statistics channel.</param>
        /// <param name="rangeMin">Returns the minimum range of the <paramref name="channel"/>.</param>
        /// <param name="rangeMax">Returns the maximum range of the <paramref name="channel"/>.</param>
        /// <exception cref="FC2Exception">Thrown if receives unrecoverable errors from the Native Library.</exception>
        public unsafe void GetRange(StatisticsChannel channel, ref uint rangeMin, ref uint rangeMax)
        {
            // The ref arguments are forwarded as out, so their incoming values are never read and
            // any starting value from the caller is discarded.
            FC2Exception.ThrowIfFailed(Methods.GetRange(m_pImageStats, Translate.translate(channel), out rangeMin, out rangeMax));
        }

        /// <summary>
        /// Gets the range of the pixel values of the channel.
        /// </summary>
        /// <param name="channel">The statistics channel.</param>
        /// <param name="pixelValueMin">Returns the minimum pixel value.</param>
        /// <param name="pixelValueMax">Returns the maximum pixel value.</param>
        /// <exception cref="FC2Exception">Thrown if receives unrecoverable errors from the Native Library.</exception>
        public unsafe void GetPixelValueRange(StatisticsChannel channel, ref uint pixelValueMin, ref uint pixelValueMax)
        {
            FC2Exception.ThrowIfFailed(Methods.GetPixelValueRange(m_pImageStats, Translate.translate(channel), out pixelValueMin, out pixelValueMax));
        }

        /// <summary>
        /// Gets the number of distinct pixel values of the channel.
        /// </summary>
        /// <param name="channel">The statistics channel.</param>
        /// <param name="numPixelValues">Returns the number of distinct pixel values.</param>
        /// <exception cref="FC2Exception">Thrown if receives unrecoverable errors from the Native Library.</exception>
        public unsafe void GetNumPixelValues(StatisticsChannel channel, ref uint numPixelValues)
        {
            FC2Exception.ThrowIfFailed(Methods.GetNumPixelValues(m_pImageStats, Translate.translate(channel), out numPixelValues));
        }

        /// <summary>
        /// Gets the mean of the channel.
        /// </summary>
        /// <param name="channel">The statistics channel.</param>
        /// <param name="mean">Returns the mean of the <paramref name="channel"/>.</param>
        /// <exception cref="FC2Exception">Thrown if receives unrecoverable errors from the Native Library.</exception>
        public unsafe void GetMean(StatisticsChannel channel, ref float mean)
        {
            FC2Exception.ThrowIfFailed(Methods.GetMean(m_pImageStats, Translate.translate(channel), out mean));
        }

        /// <summary>
        /// Gets the histogram of the channel.
        /// </summary>
        /// <param name="channel">The statistics channel.</param>
        /// <param name="histogram">Returns the histogram data in this container.</param>
        /// <exception cref="FC2Exception">Thrown if receives unrecoverable errors from the Native Library.</exception>
        public unsafe void GetHistogram(StatisticsChannel channel, int[] histogram)
        {
            // The caller's array is handed to the native call as is. This method neither allocates
            // nor resizes it, so it must already be long enough for every bin.
            FC2Exception.ThrowIfFailed(Methods.GetHistogram(m_pImageStats, Translate.translate(channel), histogram));
        }
        /// <summary>
        /// Gets unsafe pointer of ImageStatistics to interop with lower level
        /// components that work with the FlyCapture2 Native Library.
        /// </summary>
        /// <returns>
        /// Unsafe pointer to the native ImageStatistics observed by this class.
        /// </returns>
        internal unsafe ImageStatistics* GetNativeImageStatistics()
        {
            // This object keeps ownership. The pointer becomes null after Dispose and must not be
            // freed by the caller or kept beyond this object's lifetime.
            return m_pImageStats;
        }

        /// <summary>
        /// Releases the managed and unmanaged resources.
        /// </summary>
        private void ExplicitDispose()
        {
            FinalDispose();
        }

        /// <summary>
        /// Releases the native image statistics.
        /// </summary>
        private unsafe void FinalDispose()
        {
            // The null test makes a second Dispose do nothing, and clearing the field after the
            // free keeps the same block from being released twice. FreeHGlobal pairs only with
            // memory from AllocHGlobal, so whatever fills this field must allocate that way.
            if (m_pImageStats != null)
            {
                Marshal.FreeHGlobal((IntPtr)m_pImageStats);
                m_pImageStats = null;
            }
        }

        #region 'IDisposable' Members.
        /// <summary>
        /// Implementation of the Dispose Pattern.
        /// </summary>
        /// <param name="disposeManagedResources">
        /// true to explicitly release both managed and unmanaged resources.
        /// false to release only unmanaged resources.
        /// </param>
        protected virtual void Dispose(bool disposeManagedResources)
        {
            // Only the explicit path releases the native statistics. A call with false frees
            // nothing here, so the block is released only when Dispose() is called.
            if (disposeManagedResources)
            {
                ExplicitDispose();
            }
        }

        /// <summary>
        /// Disposes of resources used by the object.
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            // The finalizer is suppressed because the explicit path has already released the
            // native block.
            GC.SuppressFinalize(this);
        }
        #endregion
    }

    /// <summary>
    /// Supports operations on objects of type <see cref="ManagedImage"/>,
    /// the managed wrapper object for Image.
    /// </summary>
    public partial class ManagedImage : IDisposable
    {
        /// <summary>
        /// The shared pointer to the Image object.
        /// </summary>
        unsafe Image* m_pImage = null;

        /// <summary>
        /// The System.Drawing.Bitmap object associated with this class.
        /// </summary>
        private System.Drawing.Bitmap m_bitmap = null;

        /// <summary>
        /// Determines if an image has the required bits per pixel
        /// as specified by its PixelFormat enumeration.
        /// </summary>
        /// <param name="format">PixelFormat enumeration to check BPP values.</param>
        /// <returns>
        /// The bit per pixel for the specified format. RAW8 and mono8 formats
        /// 8 bits per pixel, RAW16 and mono16, 16 and so on.
        /// </returns>
        public static uint DetermineBitsPerPixel(PixelFormat format)
        {
            // This method is static and needs no image, only the managed format translated to its
            // native value.
            return Methods.DetermineBitsPerPixel(Translate.translate(format));
        }

        /// <summary>
        /// Gets the default color processing algorithm.
        /// This algorithm is used to convert raw images
        /// to RGB images.
        /// </summary>
        /// <exception cref="FC2Exception">Thrown if receives unrecoverable errors from the Native Library.</exception>
        public static ColorProcessingAlgorithm defaultColorProcessingAlgorithm
        {
            get
            {
                // The value is read from the native library on every access rather than cached, so
                // it always reflects the current native default.
                return Translate.translate(Methods.GetDefaultColorProcessing());
            }
        }

        /// <summary>
        /// Gets the default output image format.
        /// Images are converted to this format when they are
        /// converted to RGB format.
        /// </summary>
        /// <exception cref="FC2Exception">Thrown if receives unrecoverable errors from the Native Library.</exception>
        public static PixelFormat defaultOutputPixelFormat
        {
            get
            {
                // Like the algorithm default, this is fetched anew from the native library on each
                // read.
                return Translate.translate(Methods.GetDefaultOutputPixelFormat());
            }
        }

        /// <summary>
        /// Gets a System.Drawing.Bitmap object associated with this image.
        /// </summary>
        public System.Drawing.Bitmap bitmap
        {
            // The bitmap is owned by this image. It is disposed along with the image and reads
            // null afterwards, so callers must not keep it past this object's lifetime.
            get { return m_bitmap; }
        }
        
        /// <summary>
        /// Gets the raw ptr to native image.
        /// </summary>
        /// <returns>
        /// The raw pointer to native image. The caller of this method must be extremely careful about modifying the native Image.
        /// </returns>
        public unsafe void* GetRawNativeImagePointer()
        {
            // The pointer is null when no native image is attached or after Dispose, so check it
            // before dereferencing.
            return m_pImage;
        }
        
        /// <summary>
        /// Tests to see if the internal native image pointer is valid.
        /// </summary>
        /// <returns>True if this object contains a valid native image.</returns>
        [return: MarshalAs(UnmanagedType.U1)]
        internal unsafe bool IsNativeImageValid()
        {
            // MarshalAs U1 makes the result cross an interop boundary as a single byte instead of
            // the default four-byte Win32 BOOL.
            return m_pImage != null;
        }

        /// <summary>
        /// Gets unsafe pointer of Image to interop with lower level components that
        /// work with the FlyCapture2 Native Library.
        /// </summary>
        /// <returns>
        /// The shared pointer to the native Image.
        /// </returns>
        internal unsafe Image* GetNativeImage()
        {
            return m_pImage;
        }

        /// <summary>
        /// Releases the managed and unmanaged resources.
        /// </summary>
        private void ExplicitDispose()
        {
            // The bitmap is disposed and dropped before the native image is freed. Afterwards both
            // the bitmap property and the raw pointer read as null.
            if (m_bitmap != null)
            {
                m_bitmap.Dispose();
                m_bitmap = null;
            }
            FinalDispose();
        }

        /// <summary>
        /// Releases the native image.
        /// </summary>
        private unsafe void FinalDispose()
        {
            if (m_pImage != null)
            {
                Marshal.FreeHGlobal((IntPtr)m_pImage);
                m_pImage = null;
            }
        }

        #region 'IDisposable' Members.
        /// <summary>
        /// Implementation of the Dispose Pattern.
        /// </summary>
        /// <param name="disposeManagedResources">
        /// true to explicitly release both managed and unmanaged resources.
        /// false to release only unmanaged resources.
        /// </param>
        protected virtual void Dispose(bool disposeManagedResources)
        {
            // The finalizer path frees only the native image. The bitmap is skipped there because
            // it may already have been finalized by then, so it is released only through
            // Dispose().
            if (disposeManagedResources)
            {
                ExplicitDispose();
            }
            else
            {
                FinalDispose();
            }
        }

        /// <summary>
        /// Disposes of resources used by the object.
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }
        #endregion

    }
}
