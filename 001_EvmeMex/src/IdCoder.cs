/*
 * Makes and recognises ids made of the 9-character prefix "#ARCPLUS#" and a 36-character GUID, 45
 * characters in all.
 */
using System;

namespace EvmeMex
{
  class IdCoder
  {
    public static string getNewId()
    {
      Guid guid = Guid.NewGuid();
      return "#ARCPLUS#" + guid.ToString();
    }

    public static bool isId(string id)
    {
      if (id.Length < 9) return false;
      if (id.Substring(0, 9).Equals("#ARCPLUS#")) return id.Length.Equals(45);
      return false;
    }
  }
}
