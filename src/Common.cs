/*
 * Writes log lines prefixed by the component's full type name, with traces going to standard
 * output and exceptions to standard error.
 */
using System;
using UnityEngine;

namespace Valleno.Valheim.Common
{
  public static class Log
  {
    public static void Trace(MonoBehaviour plugin, string message)
    {
      Console.WriteLine($"[{plugin.GetType().FullName}] {message}");
    }

    public static void Error(MonoBehaviour plugin, Exception e)
    {
      Console.Error.WriteLine($"[{plugin.GetType().FullName}] {e}");
    }
  }

  public static class Utils
  {
    public static bool IsPlayerReady()
    {
      // True once the static local player field has been set.
      return Player.m_localPlayer != null;
    }
  }
}
