/*
 * Two plain holders that pair a catalog name with a flag, one marking the catalog read-only and
 * the other translatable; both properties stay settable after construction.
 */
using System.Windows.Forms;

namespace EvmeMex
{
  public class ReadonlyArchive
  {
    public string CatalogName { get; set; }
    public bool Readonly { get; set; }
    public ReadonlyArchive(string catalogName, bool readOnly)
    {
      CatalogName = catalogName;
      Readonly = readOnly;
    }
  }

  public class TranslatableArchive
  {
    public string CatalogName { get; set; }
    public bool Translatable { get; set; }
    public TranslatableArchive(string catalogName, bool translatable)
    {
      CatalogName = catalogName;
      Translatable = translatable;
    }
  }

}
