/*
 * Plain data objects for collection entries and archive entries, each pairing a path with an
 * integer handle. A collection entry fills its public materials list by walking a native
 * enumeration: one call with the handle and path starts it, then repeated calls return three ANSI
 * string pointers per material until the call returns false. The derived entry only adds a
 * read-only numeric ID.
 */
using System;
using System.Runtime.InteropServices;
using System.Collections;

namespace EvmeMex
{
    public class collectionitem
    {

        private string p;
        private string n;
        private int h;
        /// <summary>
        /// Returns false when the first call fails, and materials is then empty because it is
        /// cleared first, so repeated calls never duplicate entries. Each returned material becomes
        /// a materialitem built from the handle and the second and third strings, except entries
        /// whose first string is ARCTranslationFolder.
        /// </summary>
        public bool LoadMaterials()
        {
            this.materials.Clear();
            Boolean flag = LWHelper.LAGetFirstMaterial(this.h, p);
            if (!flag)
            {
                return false;
            }
            
            IntPtr ptr;
            IntPtr ptr2;
            IntPtr ptr3;
            while (LWHelper.LAGetNextMaterial(h, out ptr, out ptr2, out ptr3))
            {
                string item = Marshal.PtrToStringAnsi(ptr);
                string name = Marshal.PtrToStringAnsi(ptr2);
                string template = Marshal.PtrToStringAnsi(ptr3);
                // The pointers are released only after all three strings have been copied into
                // managed strings.
                Marshal.FreeBSTR(ptr);
                Marshal.FreeBSTR(ptr2);
                Marshal.FreeBSTR(ptr3);
                if (item != "ARCTranslationFolder")
                {
                    materialitem mi = new materialitem(h, name, template);
                    materials.Add(mi);
                }
            }
            
            return true;
        }

        /// <summary>
        /// Returns the third '/'-separated segment of the path, so "lib/wood/oak.xml" gives
        /// "oak.xml"; a path with fewer than three segments throws IndexOutOfRangeException.
        /// </summary>
        public string GetFile
        {
            get
            {
                string[] d = this.p.Split(new char[]{'/'});
                return d[2];
            }
        }

        public string Path
        {
            get
            {
                return p;
            }
            set
            {
                p = value;
            }
        }
        public int Handle
        {
            get
            {
                return this.h;
            }
            set
            {
                h = value;
            }
        }
        public string Name
        {
            get
            {
                return this.n;
            }
            set
            {
                this.n = value;
            }
        }
        /// <summary>
        /// Public, and filled only by LoadMaterials with materialitem objects.
        /// </summary>
        public ArrayList materials = new System.Collections.ArrayList();
        //-------------------------------------------
        public collectionitem(string name, string path, int handle)
        {
            this.p = path;
            this.h = handle;
            this.n = name;
        }
    }

    public class collectionitem2 : collectionitem
    {
        public int GetID
        {
            get
            {
                return m_id;
            }
        }

        /// <summary>
        /// The -1 default is always overwritten, since the only constructor assigns the id.
        /// </summary>
        private int m_id = -1;
        public collectionitem2(int id, string name, string path, int handle)
            : base(name,path,handle)
        {
            m_id = id;
       }
    }
    
    /// <summary>
    /// The read-only flag, colour and TR value are fixed at construction; only the path and handle
    /// can change later.
    /// </summary>
    public class archiveitem
    {
        public archiveitem(string path, int handle, bool RO, string color, bool TR)
        {
            p = path;
            h = handle;
            r = RO;
            c = color;
            t = TR;
        }
        //--------------------------------
        private string p;
        private int h;
        private bool r;
        private string c;
        private bool t;
        //--------------------------------
        public string Path
        {
            set
            {
                p = value;
            }
            get
            {
                return p;
            }
        }
        public bool RO
        {
            get
            {
                return r;
            }
        }
        public string Color
        {
            get
            {
                return c;
            }
        }
        public bool TR
        {
            get
            {
                return t;
            }
        }
        public int Handle
        {
            set
            {
                h = value;
            }
            get
            {
                return h;
            }
        }
        /// <summary>
        /// Displays just the file name of the path, so a path ending in \lib\oak.lwa shows as
        /// oak.lwa.
        /// </summary>
        public override string ToString()
        {
            return System.IO.Path.GetFileName(p);
        }
    }
}
