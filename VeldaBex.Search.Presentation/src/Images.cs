/*
 * Serves named images as indexes into three 32-bit ImageLists of 16, 24 and 32 pixels, looking
 * them up lazily on resource types registered with AddImageResource. Each GetPixelNNImageIndex
 * call checks a case-insensitive name-to-index dictionary. On a miss it fetches the bitmap through
 * FindBitMap, appends it to the matching list and records its position. On Windows, non-icon
 * bitmaps are copied into a 32-bit DIB section and added with comctl32's ImageList_Add; icons, and
 * bitmaps on other platforms, go through the managed ImageList API. After Dispose the lists and
 * dictionaries are null.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using VeldaBex;
namespace VeldaBex.Search.Presentation
{
    internal class Images : IDisposable
    {
        /// <summary>
        /// Native entry points used only by the Windows path of AddBitMap.
        /// </summary>
        [DllImport("comctl32.dll")]
        private static extern bool ImageList_Add(IntPtr hImageList, IntPtr hBitmap, IntPtr hMask);

        [DllImport("kernel32")]
        private static extern bool RtlMoveMemory(IntPtr dest, IntPtr source, int dwcount);

        [DllImport("gdi32.dll")]
        private static extern IntPtr CreateDIBSection(IntPtr hdc, [In, MarshalAs(UnmanagedType.LPStruct)] BITMAPINFO pbmi, uint iUsage, out IntPtr ppvBits, IntPtr hSection, uint dwOffset);
        
        /// <summary>
        /// Lays out BITMAPINFOHEADER followed by one color entry. As a class marshaled with
        /// LPStruct, it reaches CreateDIBSection as a pointer.
        /// </summary>
        [StructLayout(LayoutKind.Sequential)]
        class BITMAPINFO
        {
            public int biSize;
            public int biWidth;
            public int biHeight;
            public Int16 biPlanes;
            public Int16 biBitCount;
            public int biCompression;
            public int biSizeImage;
            public int biXPelsPerMeter;
            public int biYPelsPerMeter;
            public int biClrUsed;
            public int biClrImportant;
            public int colors;
        }
         
        /// <summary>
        /// Registered resource types, searched in registration order by FindBitMap;
        /// AddImageResource skips duplicates.
        /// </summary>
        List<Type> resources;

        public Images()
        {
            
            resources = new List<Type>();

            Pixel16ImageList = new ImageList
            {
                ImageSize = new Size(16, 16),
                ColorDepth = System.Windows.Forms.ColorDepth.Depth32Bit,
                TransparentColor = Color.Transparent
            };

            Pixel24ImageList = new ImageList
            {
                ImageSize = new Size(24, 24),
                ColorDepth = System.Windows.Forms.ColorDepth.Depth32Bit,
                TransparentColor = Color.Transparent
            };

            Pixel32ImageList = new ImageList
            {
                ImageSize = new Size(32, 32),
                ColorDepth = System.Windows.Forms.ColorDepth.Depth32Bit,
                TransparentColor = Color.Transparent
            };

            // Keys ignore case, so "Open" and "open" share one entry; each value is the image's
            // position in the matching ImageList.
            pixel16ImageIndex = new Dictionary<string, int>(StringComparer.OrdinalIgnoreCase);
            pixel24ImageIndex = new Dictionary<string, int>(StringComparer.OrdinalIgnoreCase);
            pixel32ImageIndex = new Dictionary<string, int>(StringComparer.OrdinalIgnoreCase);
        }
        void Dispose(bool disposing)
        {
            if (disposing)
            {
                // After this the lists and dictionaries are null, so later index lookups or list
                // use fail.
                Pixel16ImageList.Dispose();
                Pixel16ImageList = null;

                Pixel24ImageList.Dispose();
                Pixel24ImageList = null;

                Pixel32ImageList.Dispose();
                Pixel32ImageList = null;

                pixel16ImageIndex.Clear();
                pixel16ImageIndex = null;

                pixel24ImageIndex.Clear();
                pixel24ImageIndex = null;

                pixel32ImageIndex.Clear();
                pixel32ImageIndex = null;
            }
        }

        public void AddImageResource(Type resource)
        {
            if (!resources.Contains(resource))
            {
                resources.Add(resource);
            }
        }

        public ImageList Pixel16ImageList
        {
            get;
            private set;
        }
        public ImageList Pixel24ImageList
        {
            get;
            private set;
        }
        public ImageList Pixel32ImageList
        {
            get;
            private set;
        }

        Dictionary<string, int> pixel16ImageIndex;
        Dictionary<string, int> pixel24ImageIndex;
        Dictionary<string, int> pixel32ImageIndex;

        void AddAsPixel16Image(string name, Bitmap bitmap)
        {
            if (bitmap == null)
                return;
            // The index is the count before the add, which equals the image's position only while
            // each add appends exactly one image. Dictionary.Add throws on a name already present,
            // which the callers' checks prevent.
            pixel16ImageIndex.Add(name, pixel16ImageIndex.Count);
            if (bitmap.RawFormat.Guid == ImageFormat.Icon.Guid)
                Pixel16ImageList.Images.Add(Icon.FromHandle(bitmap.GetHicon()));
            else
                AddBitMap(this.Pixel16ImageList, bitmap);
            // The bitmap is disposed once it is in the list, so a Bitmap obtained from FindBitMap
            // is unusable after this.
            bitmap.Dispose();
        }
        void AddAsPixel24Image(string name, Bitmap bitmap)
        {
            if (bitmap == null)
                return;
            pixel24ImageIndex.Add(name, pixel24ImageIndex.Count);
            if (bitmap.RawFormat.Guid == ImageFormat.Icon.Guid)
                Pixel24ImageList.Images.Add(Icon.FromHandle(bitmap.GetHicon()));
            else
                AddBitMap(this.Pixel24ImageList, bitmap);
            bitmap.Dispose();
        }
        void AddAsPixel32Image(string name, Bitmap bitmap)
        {
            if (bitmap == null)
                return;
            pixel32ImageIndex.Add(name, pixel32ImageIndex.Count);
            if (bitmap.RawFormat.Guid == ImageFormat.Icon.Guid)
                Pixel32ImageList.Images.Add(Icon.FromHandle(bitmap.GetHicon()));
            else
                AddBitMap(this.Pixel32ImageList, bitmap);
            bitmap.Dispose();
        }
        public int GetPixel16ImageIndex(string name)
        {
            // The unlocked test serves cached names cheaply, and the re-check inside the lock
            // keeps two callers from adding the same name twice. Each size locks its own
            // dictionary.
            if (!pixel16ImageIndex.ContainsKey(name))
            {
                lock (pixel16ImageIndex)
                {
                    if (!pixel16ImageIndex.ContainsKey(name))
                    {
                        Bitmap bitmap = FindBitMap(name);
                        // A name with no bitmap is not cached, so every later call searches the
                        // resources again and returns -1 again.
                        if (bitmap == null)
                            return -1;
                        AddAsPixel16Image(name, bitmap);
                    }
                }
            }
            return pixel16ImageIndex[name];
        }

        public int GetPixel24ImageIndex(string name)
        {
            if (!pixel24ImageIndex.ContainsKey(name))
            {
                lock (pixel24ImageIndex)
                {
                    if (!pixel24ImageIndex.ContainsKey(name))
                    {
                        Bitmap bitmap = FindBitMap(name);
                        if (bitmap == null)
                            return -1;
                        AddAsPixel24Image(name, bitmap);
                    }
                }
            }
            return pixel24ImageIndex[name];
        }

        public int GetPixel32ImageIndex(string name)
        {
            if (!pixel32ImageIndex.ContainsKey(name))
            {
                lock (pixel32ImageIndex)
                {
                    if (!pixel32ImageIndex.ContainsKey(name))
                    {
                        Bitmap bitmap = FindBitMap(name);
                        if (bitmap == null)
                            return -1;
                        AddAsPixel32Image(name, bitmap);
                    }
                }
            }
            return pixel32ImageIndex[name];
        }

        public Image GetImage(string name)
        {
            // Nothing is cached or added to a list; each call searches the resources again.
            return FindBitMap(name);
        }

        Bitmap FindBitMap(string name)
        {
            // Each registered Type is asked for a getter for the property called name, and that
            // getter is invoked with the Type object. The first value that is a Bitmap wins and
            // later types are not consulted.
            foreach (object resource in resources)
            {
                var value = resource.GetFastPropertyGetter(name)(resource);
                if (value == null || !(value is Bitmap))
                    continue;

                return (Bitmap)value;
            }

            return null;
        }


        void AddBitMap(ImageList imageList, Bitmap bitmap)
        {
            // comctl32 and its DIB calls exist only on Windows; elsewhere the list takes a copy,
            // since the caller disposes the bitmap.
            if (Environment.OSVersion.Platform != PlatformID.Win32NT)
            {
                imageList.Images.Add(new Bitmap(bitmap));
                return;
            }
            BITMAPINFO info = new BITMAPINFO();
            // 40 is the size of BITMAPINFOHEADER without the color entry; 32 bits per pixel and
            // one plane match the Format32bppArgb data copied below.
            info.biSize = 40;
            info.biBitCount = 32;
            info.biPlanes = 1;
            info.biWidth = bitmap.Width;
            info.biHeight = bitmap.Height;
            IntPtr bitmapHandle;
            IntPtr pixels;
            // A positive biHeight makes the DIB bottom-up, while LockBits yields rows top-down, so
            // the bitmap is flipped vertically first. This alters the caller's bitmap, which the
            // callers dispose afterwards.
            bitmap.RotateFlip(RotateFlipType.Rotate180FlipX);
            bitmapHandle = CreateDIBSection(new IntPtr(0), info, 0, out pixels, new IntPtr(0), 0);

            Rectangle bitmapRect = new Rectangle(0, 0, bitmap.Width, bitmap.Height);
            BitmapData bmp32 = bitmap.LockBits(bitmapRect, ImageLockMode.ReadOnly, PixelFormat.Format32bppArgb);
            // At 32 bits per pixel a row is width × 4 bytes with no padding, the same as a DIB
            // row; a 16×16 image copies 16 × 64 = 1024 bytes.
            RtlMoveMemory(pixels, bmp32.Scan0, bitmap.Height * bmp32.Stride);
            bitmap.UnlockBits(bmp32);
            // Reading imageList.Handle creates the native list if it does not exist yet; no mask
            // is passed.
            ImageList_Add(imageList.Handle, bitmapHandle, new IntPtr(0));
        }


        #region IDisposable Members

        public void Dispose()
        {
            Dispose(true);
            // There is no finalizer, so the image lists are released only through this call.
            GC.SuppressFinalize(this);
        }

        #endregion
    }
}
