using System;

namespace ArcTilerArcGIS.Lib
{
  /// <summary>
  /// Helper Class for OS Version Detection and Identification
  /// </summary>
  public class OSVersionUtil
  {
    /// <summary>
    /// Get the version information of the currently running OS.
    /// </summary>
    /// <returns>The platform name, followed by major and minor version on Windows NT.
    /// </returns>
    public static string GetOSInfo()
    {
      // Only Windows NT gets a version suffix, e.g. "Win32NT-6.1"; any other platform returns just
      // its enum name.
      System.OperatingSystem os = System.Environment.OSVersion;
      string s = os.Platform.ToString();
      switch (os.Platform)
      {
        case PlatformID.Win32NT:
          s = s + "-" + os.Version.Major + "." + os.Version.Minor;
          break;
      }
      return s;
    }

    /// <summary>
    /// <para>Determine if the current OS Version is Vista/Windows7 or later</para>
    /// <para>Uses standard version table from http://msdn.microsoft.com/en-us/library/windows/apps/ms724832(v=VS.85).aspx</para>
    /// </summary>
    /// <returns>true if Vista or greater</returns>
    public static bool IsRunningOnVistaOrLater()
    {
      System.OperatingSystem os = System.Environment.OSVersion;
      // Any NT major version of 6 or above counts, whatever the minor.
      if (os.Platform == PlatformID.Win32NT && os.Version.Major >= 6)
        return true;
      return false;
    }

    /// <summary>
    /// <para>Determine if the current OS Version is Windows7 or later</para>
    /// <para>Uses standard version table from http://msdn.microsoft.com/en-us/library/windows/apps/ms724832(v=VS.85).aspx </para>
    /// </summary>
    /// <returns>true if 7 or greater</returns>
    public static bool IsRunningOnWin7orLater()
    {
      System.OperatingSystem os = System.Environment.OSVersion;
      // Version 6.0 gives false, 6.1 and later give true, and any major above 6 passes regardless
      // of minor.
      if (os.Platform == PlatformID.Win32NT && (os.Version.Major > 6 || (os.Version.Major == 6 && os.Version.Minor >= 1)))
        return true;
      return false;
    }

    /// <summary>
    /// Determine if the current OS Version is XP or earlier
    /// </summary>
    /// <returns>true if XP or earlier</returns>
    public static bool IsRunningOnXPorBefore()
    {
      System.OperatingSystem os = System.Environment.OSVersion;
      // Both parts must hold: 5.0 and 5.1 return true, 5.2 returns false, and non-NT platforms
      // always return false.
      if (os.Platform == PlatformID.Win32NT && os.Version.Major <= 5)
        if (os.Version.Minor <= 1)
          return true;
      return false;
    }
  }
}
