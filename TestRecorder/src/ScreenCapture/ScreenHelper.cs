/*
 * Captures the desktop, whole displays or one window's rectangle through GDI, and saves the images
 * as JPEG, PNG or TIFF. AsyncCaptureScreen hands a CaptureArguments bundle to a BackgroundWorker.
 * The worker's DoScreenCapture chooses what to capture by WhatToRecord, names each file through
 * FileHelper.GetFileName, and picks the format from the configured extension through SaveBitmapAs.
 * CaptureCompleted then reports any exception. Every capture goes through TakeBitmapScreenShot.
 * The save methods share the static _encoder, so switching formats between saves builds a new
 * encoder each time.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;
using SupportLib;
using SupportLib.Win32;
using TestRecorder.Properties;

namespace TestRecorder.ScreenCapture
{
    public class ScreenHelper
    {
        /// <summary>
        /// Shared by every save method and replaced whenever the format or JPEG quality changes.
        /// Each save reads it once into a local, so parallel saves of several displays never take
        /// the codec and the parameters from two different encoders.
        /// </summary>
        private static Encoder _encoder;

        /// <summary>
        /// Copies a rectangle of the desktop, given in screen coordinates, into a new Bitmap that
        /// the caller owns and must dispose. Left and top may be negative for displays that lie
        /// left of or above the primary one.
        /// </summary>
        public static Bitmap TakeBitmapScreenShot(int left, int top, int width, int height)
        {
            IntPtr hDesk = User32.GetDesktopWindow();
            IntPtr hSrce = User32.GetWindowDC(hDesk);
            // A memory DC compatible with the desktop DC receives the copy into a bitmap of the
            // requested size.
            IntPtr hDest = Gdi32.CreateCompatibleDC(hSrce);
            IntPtr hBmp = Gdi32.CreateCompatibleBitmap(hSrce, width, height);
            IntPtr hOldBmp = Gdi32.SelectObject(hDest, hBmp);

            // CaptureBlt makes the copy include layered windows drawn over the region, not only
            // ordinary windows.
            Gdi32.BitBlt(hDest, 0, 0, width, height, hSrce, left, top, CopyPixelOperation.SourceCopy | CopyPixelOperation.CaptureBlt);
            // FromHbitmap builds a separate GDI+ bitmap, so the GDI bitmap can be freed right
            // after this line.
            Bitmap bmp = Bitmap.FromHbitmap(hBmp);
            // The original bitmap is selected back before hBmp is deleted, because a bitmap still
            // selected into a DC cannot be deleted. The DCs are then released in reverse order of
            // creation.
            Gdi32.SelectObject(hDest, hOldBmp);
            Gdi32.DeleteObject(hBmp);
            Gdi32.DeleteDC(hDest);
            User32.ReleaseDC(hDesk, hSrce);
            return bmp;
        }

        /// <summary>
        /// Takes the same capture but returns it as PNG-encoded bytes. The bitmap and stream are
        /// disposed before returning, so only the array survives.
        /// </summary>
        public static byte[] TakeBinaryScreenShot(int left, int top, int width, int height)
        {
            using(Bitmap bmp = TakeBitmapScreenShot(left, top, width, height))
            {
                using (MemoryStream mem = new MemoryStream())
                {
                    bmp.Save(mem, ImageFormat.Png);
                    return mem.ToArray();
                }
            }
        }

        /// <summary>
        /// Captures every display concurrently. Results arrive in completion order, not in
        /// Screen.AllScreens order, so callers tell them apart by DisplayNumber. Each returned
        /// ScreenShot owns its bitmap.
        /// </summary>
        public static List<ScreenShot> CaptureScreens()
        {
            List<ScreenShot> results = new List<ScreenShot>();

            Parallel.ForEach(Screen.AllScreens, screen =>
                {
                    ScreenShot shot = CaptureScreen(screen);
                    // List<T> is not thread-safe, so concurrent adds from the parallel loop are
                    // serialized here.
                    lock (results)
                    {
                        results.Add(shot);
                    }
                });
                
            return results;
        }

        public static ScreenShot CaptureScreen(Screen screen)
        {
            // Screen.Bounds is in virtual-screen coordinates, so a display left of the primary one
            // has a negative X and still maps to the right pixels.
            Bitmap bmp = ScreenHelper.TakeBitmapScreenShot(screen.Bounds.X, screen.Bounds.Y, screen.Bounds.Width, screen.Bounds.Height);

            return new ScreenShot(screen, bmp);               
        }

        public static ScreenShot CapturePortionOfScreen(Rectangle bounds)
        {
            Bitmap bmp = ScreenHelper.TakeBitmapScreenShot(bounds.X, bounds.Y, bounds.Width, bounds.Height);
            // The rectangle constructor labels the shot display 1 and primary, whatever area the
            // rectangle covers.
            return new ScreenShot(bounds, bmp);
        }

        /// <summary>
        /// Quality settings 0, 1 and 2 map to JPEG quality 15, 60 and 90. Any other setting value
        /// reaches the encoder unchanged, so 75 stays 75.
        /// </summary>
        public static void SaveBitmapAsJpg(Bitmap bitmap, string filenameNoExtension)
        {
            int quality = Settings.Default.ImageQuality;

            Encoder encoder = _encoder;
            if (encoder == null || !(encoder is EncoderJpg) || encoder.Quality != quality)
            {
                switch (Settings.Default.ImageQuality)
                {
                    case 0:
                        quality = 15;
                        break;
                    case 1:
                        quality = 60;
                        break;
                    case 2:
                        quality = 90;
                        break;
                }

                // Both the shared field and the local get the new encoder; this save uses the
                // local.
                _encoder = encoder = new EncoderJpg(quality);
            }

            bitmap.Save(filenameNoExtension + ".jpg", encoder.Codec, encoder.Params);
        }

        /// <summary>
        /// PNG takes no settings, so an existing EncoderPng in the shared field is reused as is.
        /// </summary>
        public static void SaveBitmapAsPng(Bitmap bitmap, string filenameNoExtension)
        {
            Encoder encoder = _encoder;
            if (encoder == null || !(encoder is EncoderPng))
            {

                _encoder = encoder = new EncoderPng();
            }

            bitmap.Save(filenameNoExtension + ".png", encoder.Codec, encoder.Params);
        }

        public static void SaveBitmapAsTiff(Bitmap bitmap, string filenameNoExtension)
        {
            string filename = filenameNoExtension + ".tif";

            Encoder encoder = _encoder;
            // An existing EncoderTiff is reused; any other encoder in the shared field is
            // replaced.
            if (encoder == null || !(encoder is EncoderTiff))
            {
                _encoder = encoder = new EncoderTiff(8);
            }

            if (encoder == null)
            {
                string caption = "Error Saving File";
                string msg = string.Format("There was an error trying to save the image to \r\n{0}", filename);
                MessageBox.Show(msg, caption, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

            bitmap.Save(filename, encoder.Codec, encoder.Params);
        }

        /// <summary>
        /// Returns at once, while capture and saving run on a thread-pool thread. Files are named
        /// from path, timeStamp and the display number. screenToCapture matters only for
        /// OneDisplay, and hwndTargetApplication only for Application.
        /// </summary>
        public static void AsyncCaptureScreen(WhatToRecord whatToRecord, IntPtr hwndTargetApplication, Screen screenToCapture, string path, string timeStamp)
        {
            using(BackgroundWorker bw = new BackgroundWorker())
            {
                bw.DoWork += DoScreenCapture;
                bw.RunWorkerCompleted += CaptureCompleted;
                bw.RunWorkerAsync(new CaptureArguments() { Path = path, TimeStamp = timeStamp, WhatToRecord = whatToRecord, hwndTargetApplication = hwndTargetApplication, ScreenToCapture = screenToCapture});
            }
        }

        /// <summary>
        /// Runs on the worker thread. An exception here is not thrown to the caller of
        /// AsyncCaptureScreen but reaches CaptureCompleted as e.Error.
        /// </summary>
        private static void DoScreenCapture(object sender, DoWorkEventArgs e)
        {
            CaptureArguments args = (CaptureArguments)e.Argument;

            // A null argument ends the worker quietly, with no capture and no error.
            if (args == null)
            {
                return;
            }

            switch (args.WhatToRecord)
            {
                case WhatToRecord.AllDisplays:
                    // All displays are captured first, then saved in parallel. Each bitmap is
                    // disposed right after its own save.
                    List<ScreenShot> shots = ScreenHelper.CaptureScreens();

                    Parallel.ForEach(shots, shot =>
                        {
                            string fileName = FileHelper.GetFileName(args.Path, args.TimeStamp, shot.DisplayNumber);
                            // The configured extension, such as ".png", selects the save method.
                            SaveBitmapAs(Settings.Default.ImageFileExtension, shot.ScreenImage, fileName);
                            shot.ScreenImage.Dispose();
                        }); 

                    break;
                case WhatToRecord.OneDisplay:
                    ScreenShot shot2 = ScreenHelper.CaptureScreen(args.ScreenToCapture);
                    string fileName2 = FileHelper.GetFileName(args.Path, args.TimeStamp, shot2.DisplayNumber);
                    SaveBitmapAs(Settings.Default.ImageFileExtension, shot2.ScreenImage, fileName2);
                    shot2.ScreenImage.Dispose();
                    break;
                case WhatToRecord.Application:
                    // Throws Win32Exception if the handle no longer names a window, and that
                    // exception ends the worker with an error.
                    Rectangle bounds = ScreenHelper.GetApplicationBounds(args.hwndTargetApplication);
                    ScreenShot shot3 = ScreenHelper.CapturePortionOfScreen(bounds);
                    // shot3.DisplayNumber is always 1 here, so application captures are named as
                    // display 1.
                    string fileName3 = FileHelper.GetFileName(args.Path, args.TimeStamp, shot3.DisplayNumber);
                    SaveBitmapAs(Settings.Default.ImageFileExtension, shot3.ScreenImage, fileName3);
                    shot3.ScreenImage.Dispose();
                    break;
            }                
        }

        /// <summary>
        /// A capture that failed on the worker, such as one of a window that has closed or one whose
        /// file could not be saved, is shown in an error box.
        /// </summary>
        private static void CaptureCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            if (e.Error != null)
            {
                string caption = "Error Capturing Screen";
                string msg = string.Format("There was an error trying to capture the screen: \r\n{0}", e.Error.Message);
                MessageBox.Show(msg, caption, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Compares the extension case-insensitively, including its leading dot. So ".JPG" works,
        /// but "jpg" falls to the last branch, which shows a message box and saves nothing.
        /// </summary>
        private static void SaveBitmapAs(string format, Bitmap bitmap, string specificFileName)
        {
            if (format.ToLower() == ".jpg")
            {
                ScreenHelper.SaveBitmapAsJpg(bitmap, specificFileName);
            }
            else if (format.ToLower() == ".png")
            {
                ScreenHelper.SaveBitmapAsPng(bitmap, specificFileName);
            }
            else if (format.ToLower() == ".tif")
            {
                ScreenHelper.SaveBitmapAsTiff(bitmap, specificFileName);
            }
            else
            {
                string caption = "Unsupported File Format";
                string msg = "An attempt was made to save an image with the " + format +
                             " extension.  This is not supported.";
                MessageBox.Show(msg, caption, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Returns the window's outer rectangle in screen coordinates. For example, Left 100, Top
        /// 50, Right 900 and Bottom 650 give an 800 by 600 rectangle at (100, 50).
        /// </summary>
        public static Rectangle GetApplicationBounds(IntPtr hwndTargetApplication)
        {
            User32.RECT rct;
            if (!User32.GetWindowRect(hwndTargetApplication, out rct))
            {
                int error = System.Runtime.InteropServices.Marshal.GetLastWin32Error();
                throw new Win32Exception(error);
            }

            return new Rectangle(rct.Left, rct.Top, Math.Abs(rct.Right-rct.Left), Math.Abs(rct.Top - rct.Bottom));
        }
    }

    /// <summary>
    /// Carries one request from AsyncCaptureScreen to DoScreenCapture as the single argument that
    /// RunWorkerAsync accepts.
    /// </summary>
    class CaptureArguments
    {
        public string TimeStamp;
        public string Path;
        public WhatToRecord WhatToRecord;
        public IntPtr hwndTargetApplication;
        public Screen ScreenToCapture;

    }
}
