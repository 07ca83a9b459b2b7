/*
 * Wraps one material, identified by a handle, a '/'-separated path and its XML template. Parts of
 * the path give the archive file, folder and name. Delete, rename and clone requests go to
 * LWHelper with the handle and path, and the path is changed locally only after such a call
 * succeeds. Thumbnails are read from and written to Globals.TCACHE under the key GetFileAndFolder
 * returns. Missing thumbnails are rendered through the LWLGA calls on the renderer in
 * Globals.LWLGA.
 */
using System;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using System.Xml;
using System.Drawing;

namespace EvmeMex
{
  public class materialitem
  {
    public Image thumbnail = null;
    private string p = null;
    private string t = null;
    private int    h;
    private bool   m_CastShadow;

    /// <summary>
    /// True only when the archive file part of the path equals SESSION_NAME; when SESSION_NAME is
    /// null, string.Compare never returns 0 for GetFile's non-null result, so the answer is false.
    /// </summary>
    public bool IsSession()
    {
      if (string.Compare(GetFile(), Globals.SESSION_NAME)==0) return true;
      return false;
    }
    public bool CastShadow { get { return m_CastShadow; } }

    public int color = -1;
    public int layer = -1;

    /// <summary>
    /// CastShadow becomes true only after the XML loads, and turns false again only when a
    /// castshadow control has the value "false". If materialxml is null or not valid XML, the
    /// exception is swallowed and CastShadow keeps its default of false.
    /// </summary>
    public materialitem(int handle, string path, string materialxml)
    {
      p = path;
      if (materialxml == null)
        t = materialxml;
      else
        t = materialxml.Replace("Visibilit?", "Visibilité\"");
      h = handle;

      XmlDocument x = new XmlDocument();
      try
      {
        // Parses the patched copy held in t.
        x.LoadXml(t);
        m_CastShadow = true;
        XmlNode n = x.SelectSingleNode("*/control[@type=\"castshadow\"]");
        if (n != null && n.Attributes["value"] != null && n.Attributes["value"].Value == "false")
        {
          m_CastShadow = false;
        }
      }
      catch (Exception)
      {
      }

    }


    /// <summary>
    /// Asks for confirmation unless bsilent is true, then has LWHelper delete the item. Returns
    /// false on a No answer or a failed delete, showing an error box in the latter case.
    /// </summary>
    bool Delete(bool bsilent = false)
    {
      if (!bsilent)
      {
        DialogResult dr = MessageBox.Show(strings.SUREDEL, strings.DELMAT, MessageBoxButtons.YesNo, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);
        if (dr != DialogResult.Yes) return false;
      }

      // LightWave Delete Item
      bool b = LWHelper.LADelete(Handle, Path);
      if (!b)
      {
        MessageBox.Show(strings.ERRDEL, strings.DELMAT, MessageBoxButtons.OK, MessageBoxIcon.Error);
        return false;
      }
      return true;
    }

    public bool Delete2(bool bsilent = false)
    {
      // The cached thumbnail is removed only after the item itself was deleted, so a cancelled or
      // failed delete keeps the cached image.
      bool b=Delete(bsilent);
      if (!b) return false;
      Globals.TCACHE.deleteItem(GetFileAndFolder());
      return true;
    }

    /// <summary>
    /// The local path is renamed only if LWHelper reports success, so on failure the object still
    /// matches the stored name.
    /// </summary>
    public bool Rename(string newName)
    {
      // LightWave Rename
      bool b = LWHelper.LARename(Handle, Path, newName);

      if (!b)
      {
        return false;
      }

      SetName(newName);
      return true;

    }

    /// <summary>
    /// Builds a copy that shares this item's handle, path and template. While LAFindMaterial
    /// reports the name as taken, it asks for a new one in the rename dialog, prefilled with the
    /// translated material name passed through StringCoder.ToUFT8 and stored back through ToBase64.
    /// Returns null if the dialog is cancelled or LACopy fails; on success the new item shares this
    /// item's thumbnail image.
    /// </summary>
    public materialitem Duplicate2()
    {
      materialitem newitem = new materialitem(this.Handle, this.Path, this.Templateid);

      IntPtr nameptr;
      bool again = false;
      while (LWHelper.LAFindMaterial(newitem.Handle, newitem.Path, out nameptr) == true)
      {
        // From the second pass on, the user is told that the name just typed also exists before
        // the dialog opens again.
        if (again == true)
          MessageBox.Show(strings.MATEXIST, strings.CLONEMAT, MessageBoxButtons.OK, MessageBoxIcon.Error);
        string name = Marshal.PtrToStringAnsi(nameptr);
        Marshal.FreeBSTR(nameptr);

        rename rename = new rename();
        rename.newname = StringCoder.ToUFT8(Translator.GetMaterial(newitem.GetFile(), newitem.GetFolderName(), newitem.GetName()));

        DialogResult dr = rename.ShowDialog();
        if (dr != DialogResult.OK) return null;
        newitem.SetName(StringCoder.ToBase64(rename.newname));
        again = true;
      }

      bool b = LWHelper.LACopy(this.Handle, this.Path, newitem.GetFolderPath(), newitem.GetName(), newitem.Handle);
      if (!b)
      {
        MessageBox.Show(strings.ERRCLONE, strings.CLONEMAT, MessageBoxButtons.OK, MessageBoxIcon.Error);
        return null;
      }

      newitem.thumbnail = this.thumbnail;
      return newitem;
    }

    /// <summary>
    /// Same loop as Duplicate2, except that the dialog is prefilled with the current name passed
    /// through StringCoder.ToUFT8 rather than the translated name.
    /// </summary>
    public materialitem _20130509_1728_Duplicate2()
    {
      materialitem newitem = new materialitem(this.Handle, this.Path, this.Templateid);

      IntPtr nameptr;
      bool again = false;
      while (LWHelper.LAFindMaterial(newitem.Handle, newitem.Path, out nameptr) == true)
      {
        if (again == true)
          MessageBox.Show(strings.MATEXIST, strings.CLONEMAT, MessageBoxButtons.OK, MessageBoxIcon.Error);
        string name = Marshal.PtrToStringAnsi(nameptr);
        Marshal.FreeBSTR(nameptr);

        rename rename = new rename();
        rename.newname = StringCoder.ToUFT8(newitem.GetName());

        DialogResult dr = rename.ShowDialog();
        if (dr != DialogResult.OK) return null;
        newitem.SetName(StringCoder.ToBase64(rename.newname));
        again = true;
      }

      bool b = LWHelper.LACopy(this.Handle, this.Path, newitem.GetFolderPath(), newitem.GetName(), newitem.Handle);
      if (!b)
      {
        MessageBox.Show(strings.ERRCLONE, strings.CLONEMAT, MessageBoxButtons.OK, MessageBoxIcon.Error);
        return null;
      }

      newitem.thumbnail = this.thumbnail;
      return newitem;
    }

    /// <summary>
    /// Same as Duplicate2, except that the name goes into and out of the dialog without StringCoder
    /// conversion and the new item gets no thumbnail.
    /// </summary>
    public materialitem Duplicate()
    {
      materialitem newitem = new materialitem(this.Handle, this.Path, this.Templateid);

      IntPtr nameptr;
      bool again = false;
      while (LWHelper.LAFindMaterial(newitem.Handle, newitem.Path, out nameptr) == true)
      {
        if (again == true)
          MessageBox.Show(strings.MATEXIST, strings.CLONEMAT, MessageBoxButtons.OK, MessageBoxIcon.Error);
        string name = Marshal.PtrToStringAnsi(nameptr);
        Marshal.FreeBSTR(nameptr);

        rename rename = new rename();
        rename.newname = newitem.GetName();

        DialogResult dr = rename.ShowDialog();
        if (dr != DialogResult.OK) return null;
        newitem.SetName(rename.newname);
        again = true;
      }

      bool b = LWHelper.LACopy(this.Handle, this.Path, newitem.GetFolderPath(), newitem.GetName(), newitem.Handle);
      if (!b)
      {
        MessageBox.Show(strings.ERRCLONE, strings.CLONEMAT, MessageBoxButtons.OK, MessageBoxIcon.Error);
        return null;
      }

      return newitem;
    }



    /// <summary>
    /// Example: a path ending in \metal.lwa/x/y gives metal.lwa/x/y from GetFileAndFolder and then
    /// metal. That part must contain a '.', otherwise IndexOf returns -1 and Substring throws.
    /// </summary>
    public string GetArchiveName()
    {

        string filefolder = GetFileAndFolder();
        return filefolder.Substring(0,filefolder.IndexOf('.'));

    }

    /// <summary>
    /// Returns everything after the last backslash, or the whole path if it has none; this string
    /// is also the thumbnail cache key.
    /// </summary>
    public string GetFileAndFolder()
    {
      int index = p.LastIndexOf('\\');
      int end = p.Length;
      string filefolder = p.Substring(index+1, end - index-1);
      return filefolder;
    }


    /// <summary>
    /// Third '/'-separated part: for a/b/c/d this is c, and a path with fewer than three parts
    /// throws.
    /// </summary>
    public string GetFile()
    {
      string[] s = p.Split('/');
      return s[2];
    }

    /// <summary>
    /// Everything up to and including the last '/', or an empty string if the path has none.
    /// </summary>
    public string GetFolderPath()
    {
        return p.Substring(0, p.LastIndexOf('/') + 1);
    }

    /// <summary>
    /// Second-to-last part, but only for paths of five or more parts: a/b/c/f/n gives f, while
    /// a/b/c/n gives null.
    /// </summary>
    public string GetFolderName()
    {
      string[] s = p.Split('/');
      if (s.Length < 5) return null;
      return s[s.Length - 2];
    }

    public string GetName()
    {
      string[] s = p.Split('/');
      return s[s.Length - 1];
    }

    /// <summary>
    /// Replaces only the text after the last '/': a/b/old with new becomes a/b/new.
    /// </summary>
    public void SetName(string newname)
    {
      string name = p.Substring(0, p.LastIndexOf('/') + 1);
      name += newname;
      p = name;
    }

    /// <summary>
    /// Returns false without touching the cache when no thumbnail has been loaded or generated.
    /// </summary>
    public bool WriteCurrentThumbnail()
    {
      if (thumbnail == null) return false;
      return Globals.TCACHE.WriteImage(GetFileAndFolder(), thumbnail);
    }

    /// <summary>
    /// Tries the cache first. With bgen false, a cache miss just returns false; otherwise the
    /// material is rendered and the image is cached under the same key.
    /// </summary>
    public bool GenerateThumbnail3(bool bgen)
    {
      string hash = GetFileAndFolder();
      if (Globals.TCACHE.GetImage(hash, ref thumbnail)) return true;
      if (!bgen) return false;

      // we need to refresh and wait
      IntPtr hbitmap;
      // Applies this material in the renderer held in Globals.LWLGA, calls LGARefresh with 2 and
      // blocks until rendering ends; any failing step after that returns false.
      bool t = LWLGA.LGAApplyMaterial(Globals.LWLGA, Path);

      t = LWLGA.LGARefresh(Globals.LWLGA, 2);
      if (!t) return false;

      t = LWLGA.LWWaitForRender();
      if (!t) return false;

      t = LWLGA.LGAGetHBITMAP(Globals.LWLGA, out hbitmap);
      if (!t) return false;

      // Image.FromHbitmap makes its own GDI+ copy, so the GDI bitmap handle is released with
      // DeleteObject right after.
      thumbnail = Image.FromHbitmap(hbitmap);
      LWLGA.DeleteObject(hbitmap);

      Globals.TCACHE.WriteImage(hash, thumbnail);
      return true;
    }


    public string Path
    {
      get { return p; }
      set { p = value; }
    }

    /// <summary>
    /// Holds the template XML as patched in the constructor, not the raw argument.
    /// </summary>
    public string Templateid
    {
      get { return t; }
      set { t = value; }
    }

    public int    Handle { get { return h; } }

  }
}
