/*
 * Stores images on disk as one file per string id, named by the lowercase hex MD5 of the id's
 * UTF-8 bytes, so the same id always maps to the same file. Writes, reads and deletes each
 * recompute that name, and file access failures come back as false rather than as exceptions.
 */
using System;
using System.Linq;
using System.Text;
using System.Security.Cryptography;
using System.Drawing;
using System.IO;
using System.Drawing.Imaging;

namespace EvmeMex
{
    public class ThumbnailCache
    {
        /// <summary>
        /// Joined to the hash by plain concatenation, so it must end with a directory separator,
        /// e.g. "cache/" plus 32 hex characters.
        /// </summary>
        public string workingDirectory;

        public ThumbnailCache()
        {

        }

        /// <summary>
        /// Sets img only when the file exists and decodes as a bitmap; on false, img keeps the
        /// caller's value.
        /// </summary>
        public bool GetImage(string id, ref Image img)
        {
            string hash = GetMd5Hash(id);
            string filePath = this.workingDirectory + hash;

            // false if not exists
            if (!File.Exists(filePath)) return false;
            try
            {
                var fs = File.OpenRead(filePath);
                img = new Bitmap(fs);
                fs.Close();
            }
            catch (Exception) { return false; }
            return true;
        }

        public bool WriteImage(string id, Image img)
        {
            string hash = GetMd5Hash(id);
            string filePath = this.workingDirectory + hash;

            // Saved as BMP whatever the name, through File as GetImage reads it back.
            try { using (var fs = File.Create(filePath)) img.Save(fs, ImageFormat.Bmp); }
            catch (Exception) { return false; }
            return true;
        }


        public bool deleteItem(string id)
        {
            string hash = GetMd5Hash(id);
            string filePath = this.workingDirectory + hash;
            if (!File.Exists(filePath)) return false;
            try { File.Delete(filePath); }
            catch (Exception) { return false; }
            return true;
        }

        public bool Reset()
        {
            try
            {
                // Deletes every file directly in the directory, cached or not, and stops with
                // false at the first failure.
                Array.ForEach(Directory.GetFiles(this.workingDirectory), File.Delete);
                return true;
            }
            catch (Exception) { return false; }
        }

        // hash file names
        private string GetMd5Hash(string input)
        {
            MD5 md5Hash = MD5.Create();
            byte[] data = md5Hash.ComputeHash(Encoding.UTF8.GetBytes(input));
            StringBuilder sBuilder = new StringBuilder();
            for (int i = 0; i < data.Length; i++)
            {
                // Each of the 16 digest bytes becomes two hex digits, e.g. byte 10 gives "0a".
                sBuilder.Append(data[i].ToString("x2"));
            }
            return sBuilder.ToString();
        }
    }
}
