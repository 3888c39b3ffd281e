/*
 * Expects that, about eleven seconds after two burning items are made and one is equipped, the
 * player's health has dropped from 100 to exactly 90.
 */
using System.Threading;
using UnityEngine;
using Xunit;

namespace Valleno.Valheim.ForsakenJVL.Tests
{
  public class CMB_BurnWhenHeldTests
  {
    [Fact]
    public void BurnsOnlyWhileItsItemIsEquipped()
    {
      // Awake and Start are called directly here because the stub GameObject never runs them.
      new GameObject().AddComponent<Main>().Awake();
      var player = Player.m_localPlayer = new GameObject().AddComponent<Player>();
      var held = new GameObject();
      held.AddComponent<ItemDrop>();
      held.AddComponent<CMB_BurnWhenHeld>().Start();
      var other = new GameObject();
      other.AddComponent<ItemDrop>();
      other.AddComponent<CMB_BurnWhenHeld>().Start();
      player.m_rightItem = held.GetComponent<ItemDrop>().m_itemData;

      Thread.Sleep(11000);

      Assert.Equal(90f, player.m_health);
    }
  }
}
