/*
 * Reads display resolutions through WMI and describes the country and interface language of the
 * current cultures. Monitor sizes come from a COM automation query whose failures are swallowed,
 * so an empty or partial list may be returned. The locale helpers each read CurrentCulture or
 * CurrentUICulture on their own, with no shared state.
 */
using System.Globalization;
using System.Collections.Generic;
using System.Net.NetworkInformation;
using System.Runtime.InteropServices.Automation;
using System.Security.Cryptography;

namespace StatService
{
  internal static partial class StatSysInfo
  {
    /// <summary>
    /// Получает список информации о мониторах.
    /// </summary>
    public static IList<Monitor> GetMonitorsInfo()
    {
      // Created before the try, so any failure still returns the monitors collected up to that
      // point.
      var monitors = new List<Monitor>();
      try
      {
        using (dynamic locator = AutomationFactory.CreateObject("WbemScripting.SWbemLocator"))
        {
          locator.Security_.ImpersonationLevel = 3;
          locator.Security_.AuthenticationLevel = 4;
          dynamic service = locator.ConnectServer(".", @"root\cimv2");
          dynamic result = service.ExecQuery("SELECT * FROM Win32_DisplayConfiguration");
          foreach (dynamic item in (System.Collections.IEnumerable)result)
          {
            var monitor = new Monitor();
            monitor.Width = item.PelsWidth;
            monitor.Height = item.PelsHeight;
            monitors.Add(monitor);
          }
        }
      }
      catch
      {
      }
      return monitors;
    }

    /// <summary>
    /// Возвращает название страны, внутреннее или в формате ISO.
    /// </summary>
    /// <param name="locationEnum">Формат названия страны.</param>
    public static string GetLocationName(LocationEnum locationEnum)
    {
      string ret = null;
      CultureInfo ci = CultureInfo.CurrentCulture;
      // Neutral cultures such as "ru" and the invariant culture name no region, so null is
      // returned instead of building a RegionInfo.
      if (ci.IsNeutralCulture || string.IsNullOrEmpty(ci.Name)) return ret;
      RegionInfo region = new RegionInfo(ci.Name);
      switch (locationEnum)
      {
        // For ru-RU this gives "RU"; any other enum value falls to the English country name,
        // "Russia".
        case LocationEnum.ISO2: ret = region.TwoLetterISORegionName; break;
        default: ret = region.EnglishName; break;
      }
      return ret;
    }

    /// <summary>
    /// Возвращает название страны, из которой клиент.
    /// </summary>
    public static string GetFormatsCountry()
    {
      return CultureInfo.CurrentCulture.EnglishName;
    }

    /// <summary>
    /// Получает язык интерфейса.
    /// </summary>
    public static string GetUILanguage()
    {
      CultureInfo ci = CultureInfo.CurrentUICulture;
      // Steps a specific culture up to its language, so ru-RU yields "Russian"; a neutral culture
      // steps up to the invariant one.
      if (ci.Parent != null) ci = ci.Parent;
      return ci.EnglishName;
    }
  }
}
