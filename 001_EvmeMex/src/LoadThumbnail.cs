/*
 * Loads an image file and returns a thumbnail that fits inside a frame with its aspect ratio kept,
 * using Zoom to pick the size.
 */
using System;
using System.IO;
using System.Drawing;
namespace EvmeMex
{
	public class LoadThumbnail
    {
        // Zoom an image
        public static Image Load(string file, Size frame)
        {
            Image image = null;
            FileStream fs = null;
            try
            {
                fs = new FileStream(file, FileMode.Open, FileAccess.Read);
                using (Image full = Image.FromStream(fs))
                {
                    // Zoom Size
                    Size size = Zoom( frame, full.Size, true );
                    // Get the Thumbnail
                    image = full.GetThumbnailImage( size.Width, size.Height, null, System.IntPtr.Zero);
                }
            }
            catch(Exception)
            {
                // Any failure while opening, decoding or scaling returns null instead of throwing.
                image = null;
            }
            finally
            {
                // The stream is closed whether or not reading succeeded.
                if (fs!=null)
                    fs.Close();
            }
            return image;
        }
        
        private static Size Zoom(Size frame, Size image, bool onlyResizeIfWider)
        {
            int width = frame.Width;
            
            // Images narrower than the frame keep their own width, so they are never enlarged.
            if(onlyResizeIfWider)
                if(image.Width<=width)
                    width = image.Width;
            
            // Scale factor
            int height = image.Height * width / image.Width;
            // For a 200x100 frame and a 400x300 image, height is 150, which is too tall, so width
            // becomes 400*100/300 = 133 and height becomes 100.
            if (height > frame.Height)
            {
                width = image.Width * frame.Height / image.Height;
                height = frame.Height;
            }
            System.Drawing.Size size = new System.Drawing.Size(width, height);
            return size;
        }
    }
}
