/*
 * Lists the six package size codes and checks strings against them. _All is built from the getters
 * when the class is first used. GetAll returns that same array, so changing one of its elements
 * changes what IsDefined accepts.
 */
using System;

namespace SOLVORO.Evlerio.Services.Medication.Catalogs.Contract
{
  [Serializable]
  public static class PackageSize
  {
    private static string[] _All = new string[6]{ PackageSize.N1, PackageSize.N2, PackageSize.N3, PackageSize.NB, PackageSize.NT, PackageSize.A };

    public static string N1
    {
      get
      {
        return "N1";
      }
    }

    public static string N2
    {
      get
      {
        return "N2";
      }
    }

    public static string N3
    {
      get
      {
        return "N3";
      }
    }

    public static string NB
    {
      get
      {
        return "NB";
      }
    }

    public static string NT
    {
      get
      {
        return "NT";
      }
    }

    public static string A
    {
      get
      {
        return "A";
      }
    }

    public static string[] GetAll()
    {
      return PackageSize._All;
    }

    /// <summary>
    /// Compares ignoring case, so 'n2' counts as defined; null or any other string gives false.
    /// </summary>
    public static bool IsDefined(string item)
    {
      for (int index = 0; index < PackageSize._All.Length; ++index)
      {
        if (string.Compare(PackageSize._All[index], item, true) == 0)
          return true;
      }
      return false;
    }
  }
}
