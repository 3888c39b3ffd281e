#:project ../src/Mod.csproj
using UnityEngine;
using Valleno.Valheim.ForsakenJVL;

// Does the engine's and the game's part: the mod loader's Awake, the local player, and two items.
new GameObject().AddComponent<Main>().Awake();
Player.m_localPlayer = new GameObject().AddComponent<Player>();
Player.m_localPlayer.m_rightItem = MakeItem();
MakeItem();
Thread.Sleep(11000);
Console.WriteLine($"Health: {Player.m_localPlayer.m_health}");

ItemDrop.ItemData MakeItem()
{
  var item = new GameObject();
  item.AddComponent<ItemDrop>();
  item.AddComponent<CMB_BurnWhenHeld>().Start();
  return item.GetComponent<ItemDrop>().m_itemData;
}
