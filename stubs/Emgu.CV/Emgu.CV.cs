// Stand-in for Emgu CV: only the members that ImageStitcher calls. The stitching itself is done by
// Debian's OpenCV through the shim in cvstitch.cpp.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Drawing;
using System.Drawing.Imaging;
using System.Runtime.InteropServices;
using Emgu.CV.Structure;

namespace Emgu.CV.Structure
{
    /// <summary>
    /// Marks a picture as 8-bit blue, green, red.
    /// </summary>
    public struct Bgr
    {
    }
}

namespace Emgu.CV
{
    /// <summary>
    /// A copy of a picture as packed rows of blue, green, red bytes.
    /// </summary>
    public class Image<TColor, TDepth> : IDisposable
    {
        internal int Width;
        internal int Height;
        internal byte[] Data;

        public Image(Bitmap bitmap)
        {
            Width = bitmap.Width;
            Height = bitmap.Height;
            using (Bitmap bgr = new Bitmap(Width, Height, PixelFormat.Format24bppRgb))
            {
                using (Graphics g = Graphics.FromImage(bgr))
                {
                    g.DrawImage(bitmap, new Rectangle(0, 0, Width, Height));
                }
                Data = Mat.ReadRows(bgr);
            }
        }

        public void Dispose()
        {
            Data = null;
        }
    }

    /// <summary>
    /// The stitching result; empty until a stitch succeeds.
    /// </summary>
    public class Mat : IDisposable
    {
        internal int Width;
        internal int Height;
        internal byte[] Data;

        /// <summary>
        /// A new 24-bit picture of the result, or null while the Mat is empty.
        /// </summary>
        public Bitmap Bitmap
        {
            get
            {
                if (Data == null)
                {
                    return null;
                }
                Bitmap bitmap = new Bitmap(Width, Height, PixelFormat.Format24bppRgb);
                BitmapData bits = bitmap.LockBits(new Rectangle(0, 0, Width, Height), ImageLockMode.WriteOnly, bitmap.PixelFormat);
                for (int y = 0; y < Height; y++)
                {
                    Marshal.Copy(Data, y * Width * 3, bits.Scan0 + y * bits.Stride, Width * 3);
                }
                bitmap.UnlockBits(bits);
                return bitmap;
            }
        }

        internal static byte[] ReadRows(Bitmap bitmap)
        {
            int width = bitmap.Width;
            byte[] data = new byte[width * bitmap.Height * 3];
            BitmapData bits = bitmap.LockBits(new Rectangle(0, 0, width, bitmap.Height), ImageLockMode.ReadOnly, PixelFormat.Format24bppRgb);
            for (int y = 0; y < bitmap.Height; y++)
            {
                Marshal.Copy(bits.Scan0 + y * bits.Stride, data, y * width * 3, width * 3);
            }
            bitmap.UnlockBits(bits);
            return data;
        }

        public void Dispose()
        {
            Data = null;
        }
    }
}

namespace Emgu.CV.Util
{
    public class VectorOfMat : IDisposable
    {
        internal List<Image<Bgr, byte>> Images = new List<Image<Bgr, byte>>();

        public void Push<TDepth>(Image<Bgr, TDepth>[] images)
        {
            foreach (Image<Bgr, TDepth> image in images)
            {
                Images.Add(image as Image<Bgr, byte>);
            }
        }

        public void Dispose()
        {
            Images.Clear();
        }
    }
}

namespace Emgu.CV.Stitching
{
    public class Stitcher : IDisposable
    {
        [DllImport("cvstitch")]
        static extern IntPtr cvstitch_stitch(int count, byte[] pixels, int[] widths, int[] heights, out int width, out int height);
        [DllImport("cvstitch")]
        static extern void cvstitch_free(IntPtr result);

        /// <summary>
        /// In this stub tryUseGpu is ignored, and stitching goes through cvstitch the same way
        /// whatever it is. In Emgu CV the flag asks the stitcher to use the GPU when one is
        /// available.
        /// </summary>
        public Stitcher(bool tryUseGpu)
        {
        }

        /// <summary>
        /// Joins the pictures into one panorama. On failure the result stays empty and false comes
        /// back.
        /// </summary>
        public bool Stitch(Util.VectorOfMat images, Mat result)
        {
            List<Image<Bgr, byte>> list = images.Images;
            int[] widths = new int[list.Count];
            int[] heights = new int[list.Count];
            byte[] pixels = new byte[list.Sum(image => image.Data.Length)];
            int offset = 0;
            for (int i = 0; i < list.Count; i++)
            {
                widths[i] = list[i].Width;
                heights[i] = list[i].Height;
                Buffer.BlockCopy(list[i].Data, 0, pixels, offset, list[i].Data.Length);
                offset += list[i].Data.Length;
            }
            int width, height;
            IntPtr pano = cvstitch_stitch(list.Count, pixels, widths, heights, out width, out height);
            if (pano == IntPtr.Zero)
            {
                return false;
            }
            result.Width = width;
            result.Height = height;
            result.Data = new byte[width * height * 3];
            Marshal.Copy(pano, result.Data, 0, result.Data.Length);
            cvstitch_free(pano);
            return true;
        }

        /// <summary>
        /// In this stub the body is empty, since the stitcher holds no native object of its own.
        /// Emgu CV's Stitcher releases its native stitcher here.
        /// </summary>
        public void Dispose()
        {
        }
    }
}
