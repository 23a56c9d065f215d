// Stand-in for the icon store of the ActiveX image manager (ImageManagerIcons of the command bars,
// the report control and the task panel): images keyed by command id, loaded from .ico/.bmp files.
// The interfaces of each control family are implemented in partial files beside this one. A missing
// file or a handle that cannot be turned back into a picture gives a blank image, never an exception.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;

namespace StandIns
{
    public partial class ImageIcons
    {
        public const int IconSize = 16;

        private readonly Dictionary<int, Image> images = new Dictionary<int, Image>();

        /// <summary>The image for an id, or null when none was loaded.</summary>
        public Image GetImage(int id)
        {
            Image img;
            lock (images)
                return images.TryGetValue(id, out img) ? img : null;
        }

        public void LoadIconFile(string path, int id)
        {
            Image img = null;
            try
            {
                using (Stream s = File.OpenRead(path))
                using (Icon icon = new Icon(s, IconSize, IconSize))
                    img = icon.ToBitmap();
            }
            catch (Exception)
            {
            }
            Put(id, img);
        }

        /// <summary>Loads a bitmap strip: one square image of the strip's height for each id.</summary>
        public void LoadBitmapFile(string path, object ids)
        {
            int[] list = ids is Array ? ToIds((Array)ids) : new int[] { Convert.ToInt32(ids) };
            Bitmap strip = null;
            try
            {
                using (Stream s = File.OpenRead(path))
                    strip = new Bitmap(s);
            }
            catch (Exception)
            {
            }
            for (int i = 0; i < list.Length; i++)
            {
                Image img = null;
                if (strip != null && strip.Height > 0 && (i + 1) * strip.Height <= strip.Width)
                    img = strip.Clone(new Rectangle(i * strip.Height, 0, strip.Height, strip.Height), strip.PixelFormat);
                else if (strip != null && i == 0)
                    img = new Bitmap(strip);
                Put(list[i], img);
            }
        }

        /// <summary>Icon handles passed as int are truncated pointers here: the id gets a blank image.</summary>
        public void AddHandle(int id)
        {
            Put(id, null);
        }

        private static int[] ToIds(Array a)
        {
            int[] r = new int[a.Length];
            int n = 0;
            foreach (object o in a)
                r[n++] = Convert.ToInt32(o);
            return r;
        }

        private void Put(int id, Image img)
        {
            lock (images)
                images[id] = img ?? new Bitmap(IconSize, IconSize);
        }
    }
}
