/*
 * Wraps a native image-processing library in a small managed class. The P/Invoke declarations
 * expose loading, saving, parameter and clipboard calls, and the instance methods forward to them.
 * Init must run first so the library holds the SetBitmap callback. After that, pixel buffers
 * arrive in SetBitmap, which writes them into a single PictureBox or into one of the two bitmaps
 * of a dual view, whichever SetTarget method ran last. Values sent through SetParameter are also
 * kept in a dictionary so the UI can read them back.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Runtime.InteropServices;
using System.Drawing;
using System.Drawing.Imaging;
using System.Windows.Forms;
using DualImageView;

namespace ToonFXGUI
{
    class AbstractorInterface
    {
        /// <summary>
        /// Signature of the callback that delivers a pixel buffer. nChannels must lie in 0 to 4,
        /// because SetBitmap uses it as an index into a five-entry table.
        /// </summary>
        public delegate void DisplayCallback(uint width, uint height, IntPtr data, uint stride, uint nChannels, IntPtr userData);
        /// <summary>
        /// Each member is sent to the library as text via ToString, so its spelling is the
        /// parameter name the library receives and also the cache key; renaming a member changes
        /// both.
        /// </summary>
        public enum Parameters : int 
        { 
            BilatIterate, BilatIterations, BilatReset, BilatSigmaH, BilatSigmaH1, 
            BilatSigmaH2, BilatSigmaH3, BilatSigmaV, BilatSigmaV1, BilatSigmaV2, 
            BilatSigmaV3, DoGBlackValue, DoGFixAt, DoGScaleSurround, DoGSharpness, 
            DoGShift, DoGShow, DoGSigma, DoGSoftness, DoGZero, DoGUpdateInput, DoGWhiteValue, 
            OverlayLeft, OverlayTop, QuantActive, QuantColorShow, QuantLevels, 
            QuantMin, QuantRange, QuantSobel, Reload, SwapRedBlue,
            WarpSharpBlur, WarpSharpStrength, WarpSharpUseAvery
        }

        [DllImport("AbstractorRefactor.dll", CallingConvention = CallingConvention.StdCall, ExactSpelling = true)]
        public static extern int aknSetCopyOutFn(DisplayCallback callback, IntPtr userData);

        [DllImport("AbstractorRefactor.dll", CallingConvention = CallingConvention.StdCall, ExactSpelling = true)]
        public static extern int aknLoadImage(string filename);

        [DllImport("AbstractorRefactor.dll", CallingConvention = CallingConvention.StdCall, ExactSpelling = true)]
        public static extern int aknImageLoaded();

        [DllImport("AbstractorRefactor.dll", CallingConvention = CallingConvention.StdCall, ExactSpelling = true)]
        public static extern int aknSaveImage(string filename);

        [DllImport("AbstractorRefactor.dll", CallingConvention = CallingConvention.StdCall, ExactSpelling = true)]
        public static extern int aknSetParameter(string name, string val);

        [DllImport("AbstractorRefactor.dll", CallingConvention = CallingConvention.StdCall, ExactSpelling = true)]
        public static extern int aknGetImageSize(out int width, out int height, out int bpp);

        [DllImport("AbstractorRefactor.dll", CallingConvention = CallingConvention.StdCall, ExactSpelling = true)]
        public static extern int aknCopyToClip(string proc, uint which);

        [DllImport("AbstractorRefactor.dll", CallingConvention = CallingConvention.StdCall, ExactSpelling = true)]
        public static extern int aknGetImageViaCallback(string proc, uint which, DisplayCallback callback, IntPtr userData);

        [DllImport("AbstractorRefactor.dll", CallingConvention = CallingConvention.StdCall, ExactSpelling = true)]
        public static extern int aknLoadParameters(string filename);

        [DllImport("AbstractorRefactor.dll", CallingConvention = CallingConvention.StdCall, ExactSpelling = true)]
        public static extern int aknSaveParameters(string filename);

        [DllImport("AbstractorRefactor.dll", CallingConvention = CallingConvention.StdCall, ExactSpelling = true)]
        public static extern int aknResetParameters();

        [DllImport("AbstractorRefactor.dll", CallingConvention = CallingConvention.StdCall, ExactSpelling = true)]
        public static extern int aknGetComment(string name, StringBuilder comment, int len);

        [DllImport("AbstractorRefactor.dll", CallingConvention = CallingConvention.StdCall, ExactSpelling = true)]
        public static extern int aknIsTrial();

        /// <summary>
        /// Kept in a field so the delegate handed to the library stays reachable; if it were
        /// garbage-collected, the function pointer held on the native side would no longer be
        /// valid.
        /// </summary>
        private DisplayCallback displayCallback;
        private DualImageViewControl dualImageTarget;
        private PictureBox imageTarget;
        private bool dualImage;

        // This dictionary holds a list of the last value that was loaded/saved for each parameter.
        private Dictionary<string, string> cachedParamValues = new Dictionary<string, string>();



        public AbstractorInterface()
        {
        }

        public void Init()
        {
            try
            {
                displayCallback = new DisplayCallback(SetBitmap);
                // Registers with userData zero, so images pushed through this route go to the
                // first dual-view bitmap or to the single PictureBox.
                aknSetCopyOutFn(displayCallback, IntPtr.Zero);
            }
            catch (Exception e)
            {
                // A failure to bind or call the library here is shown as a message box instead of
                // ending the program.
                MessageBox.Show(e.ToString());
            }
        }

        public void LoadImage(string imageFile)
        {
            // Parameters are reset before the new image is loaded. The result is then fetched with
            // userData 1 so it lands in the second dual-view bitmap. The return codes of all three
            // calls are ignored.
            aknResetParameters();
            aknLoadImage(imageFile);
            aknGetImageViaCallback("LoadProcess", 0, displayCallback, (IntPtr)1);
        }

        public void SetTargetDual(DualImageViewControl target)
        {
            this.dualImageTarget = target;
            // The flag alone decides which target SetBitmap writes to; the other target reference
            // stays set but is not used.
            this.dualImage = true;
        }

        public void SetTargetSingle(PictureBox target)
        {
            this.imageTarget = target;
            this.dualImage = false;
        }

        public void SetParameter(Parameters param, string value)
        {
            // Commas become dots so a value formatted with a decimal comma reaches the library
            // with a dot, e.g. "0,5" is sent as "0.5", while the cache below keeps "0,5".
            aknSetParameter(param.ToString(), value.Replace(',', '.'));

            SetCacheValue(param, value);
        }

        /// <summary>
        /// Returns null for any parameter never passed to SetParameter or SetCacheValue.
        /// </summary>
        public string GetLastParameterValue(Parameters param)
        {
            if (cachedParamValues.ContainsKey(param.ToString()))
                return cachedParamValues[param.ToString()];
            else
                return null;
        }

        /// <summary>
        /// Only records the value and sends nothing to the library; an existing entry is
        /// overwritten.
        /// </summary>
        public void SetCacheValue(Parameters param, string value)
        {
            if (cachedParamValues.ContainsKey(param.ToString()))
                cachedParamValues[param.ToString()] = value;
            else
                cachedParamValues.Add(param.ToString(), value);
        }


        /// <summary>
        /// Reuses the current target bitmap when its width, height and pixel format match the
        /// incoming image, and replaces it otherwise. It then copies the raw bytes in and
        /// invalidates the control so it repaints.
        /// </summary>
        public void SetBitmap(uint width, uint height, IntPtr data, uint stride, uint nChannels, IntPtr userData)
        {
            // Source 1 selects the second dual-view bitmap; any other value selects the first.
            short source = (short)userData.ToInt32();

            Bitmap bitmap = null;

            // Indexed by channel count: 1 gives 8-bit indexed, 3 gives 24-bit RGB and 4 gives
            // 32-bit ARGB, while 0 and 2 map to DontCare.
            PixelFormat[] table =
                   new PixelFormat[] {
                    PixelFormat.DontCare, PixelFormat.Format8bppIndexed,
                    PixelFormat.DontCare, PixelFormat.Format24bppRgb,
                    PixelFormat.Format32bppArgb };

            PixelFormat format = table[nChannels];

            if (dualImage)
            {
                // Find the destination bitmap, and see if it is the same size as the image we
                // want to display, if not, we need to make a new one

                bitmap = (source == 1 ? dualImageTarget.Bmp2 : dualImageTarget.Bmp1);

                // A change in any of width, height or format forces a new bitmap, e.g. a 640x480
                // image arriving after an 800x600 one.
                if (bitmap == null || bitmap.Height != height || bitmap.Width != width || bitmap.PixelFormat != format)
                {
                    if (source == 1)
                        dualImageTarget.Bmp2 = new Bitmap((int)width, (int)height, format);
                    else
                        dualImageTarget.Bmp1 = new Bitmap((int)width, (int)height, format);
                    // The replaced bitmap is no longer shown, so its memory is released.
                    if (bitmap != null)
                        bitmap.Dispose();

                    bitmap = (source == 1 ? dualImageTarget.Bmp2 : dualImageTarget.Bmp1);
                }
            }
            else
            {
                bitmap = (Bitmap)imageTarget.Image;

                if (bitmap == null || bitmap.Height != height || bitmap.Width != width || bitmap.PixelFormat != format)
                {
                    // The new bitmap is assigned before the old one is disposed, so the control
                    // never holds a disposed image.
                    imageTarget.Image = new Bitmap((int)width, (int)height, format);
                    if (bitmap != null)
                        bitmap.Dispose();
                    bitmap = (Bitmap)imageTarget.Image;
                }
            }

            Rectangle rect = new Rectangle(0, 0, (int)width, (int)height);

            // Locked in the bitmap's own format, so the raw bytes are copied without conversion.
            BitmapData data2 = bitmap.LockBits(rect, ImageLockMode.WriteOnly, format);

            // The buffer holds stride times height bytes, e.g. stride 1920 and height 2 give 3840
            // bytes. The whole block, native row padding included, is copied in one piece.
            byte[] bitmapData = new byte[stride * height];
            Marshal.Copy(data, bitmapData, 0, (int)(stride * height));

            Marshal.Copy(bitmapData, 0, data2.Scan0, bitmapData.Length);

            // Unlocking must follow the copy and come before the bitmap is drawn.
            bitmap.UnlockBits(data2);

            if (dualImage)
            {
                dualImageTarget.Invalidate();
            }
            else
            {
                imageTarget.Invalidate();
            }
        }

        public void SaveParams(string filename)
        {
            aknSaveParameters(filename);
        }

        /// <summary>
        /// Neither loading nor saving updates the cached values, so GetLastParameterValue can
        /// differ from the library after LoadParams.
        /// </summary>
        public void LoadParams(string filename)
        {
            aknLoadParameters(filename);
        }

        public string GetComment(string name)
        {
            // The same 512 is passed as the length, so the size the library is told matches the
            // buffer's capacity.
            StringBuilder sb = new StringBuilder(512);
            aknGetComment(name, sb, 512);
            return sb.ToString();
        }
    }
}
