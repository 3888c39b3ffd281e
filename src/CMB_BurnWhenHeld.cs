/*
 * Deals 10 fire damage to the local player every 10 seconds while the item this component sits on
 * is equipped. A System.Timers timer ticks on a pool thread, and its handler re-posts itself to
 * the SynchronizationContext captured in Start so that engine calls run on the main thread.
 * OnDestroy unhooks, stops and disposes the timer.
 */
using Valleno.Valheim.Common;
using JetBrains.Annotations;
using System;
using System.Reflection;
using System.Threading;
using System.Timers;
using UnityEngine;
using Timer = System.Timers.Timer;

namespace Valleno.Valheim.ForsakenJVL
{
  public class CMB_BurnWhenHeld : MonoBehaviour
  {
    private readonly Timer _timer;
    private SynchronizationContext _mainThread;

    public CMB_BurnWhenHeld()
    {
      try
      {
        Log.Trace(Main.Instance, $"Valleno.Valheim.ForsakenJVL.{MethodBase.GetCurrentMethod()?.DeclaringType?.Name}.{MethodBase.GetCurrentMethod()?.Name}");

        // The timer is created disabled and only started in Start, after _mainThread is captured,
        // so no tick arrives before there is a context to post to.
        _timer = new Timer
        {
          AutoReset = true,
          Enabled = false,
          Interval = 10000
        };
        _timer.Elapsed += TimerElapsed;
      }
      catch (Exception e)
      {
        Log.Error(Main.Instance, e);
      }
    }

    private void TimerElapsed(object sender, ElapsedEventArgs e)
    {
      try
      {
        Log.Trace(Main.Instance, $"Valleno.Valheim.ForsakenJVL.{MethodBase.GetCurrentMethod()?.DeclaringType?.Name}.{MethodBase.GetCurrentMethod()?.Name}");

        // Only the main thread may call the engine.
        if (sender == _timer && _mainThread != null)
        {
          // The posted call passes _mainThread as sender, so on re-entry the _timer check fails
          // and the call falls through to the game logic instead of posting again.
          _mainThread.Post(_ => TimerElapsed(_mainThread, e), null);
          return;
        }

        if (!Common.Utils.IsPlayerReady())
        {
          return;
        }

        // If the GameObject has no ItemDrop, this access throws, and the catch logs the error.
        if (!Player.m_localPlayer.IsItemEquiped(gameObject.GetComponent<ItemDrop>().m_itemData))
        {
          return;
        }

        Player.m_localPlayer.AddFireDamage(10f);
      }
      catch (Exception err)
      {
        Log.Error(Main.Instance, err);
      }
    }

    [UsedImplicitly]
    public void Start()
    {
      Log.Trace(Main.Instance, $"Valleno.Valheim.ForsakenJVL.{MethodBase.GetCurrentMethod()?.DeclaringType?.Name}.{MethodBase.GetCurrentMethod()?.Name}");

      _mainThread = SynchronizationContext.Current;
      _timer.Start();
    }

    [UsedImplicitly]
    void OnDestroy()
    {
      Log.Trace(Main.Instance, $"Valleno.Valheim.ForsakenJVL.{MethodBase.GetCurrentMethod()?.DeclaringType?.Name}.{MethodBase.GetCurrentMethod()?.Name}");

      _timer.Elapsed -= TimerElapsed;
      _timer.Stop();
      _timer.Dispose();
    }
  }
}
