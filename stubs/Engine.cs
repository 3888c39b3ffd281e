// A plain stand-in for the Unity engine and for the game's ItemDrop and Player; neither runs here.
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
  public class MonoBehaviour
  {
    public GameObject gameObject { get; internal set; }
  }

  public class GameObject
  {
    private readonly List<MonoBehaviour> _components = new List<MonoBehaviour>();

    /// <summary>
    /// Unlike Unity, which runs the new component's Awake at once, this stub only constructs and
    /// records it.
    /// </summary>
    public T AddComponent<T>() where T : MonoBehaviour, new()
    {
      var component = new T { gameObject = this };
      _components.Add(component);
      return component;
    }

    public T GetComponent<T>()
    {
      return _components.OfType<T>().FirstOrDefault();
    }
  }
}

public class ItemDrop : UnityEngine.MonoBehaviour
{
  public ItemData m_itemData = new ItemData();

  public class ItemData
  {
  }
}

public class Player : UnityEngine.MonoBehaviour
{
  public static Player m_localPlayer;
  public ItemDrop.ItemData m_rightItem;
  public float m_health = 100f;

  public bool IsItemEquiped(ItemDrop.ItemData item)
  {
    return m_rightItem == item;
  }

  public void AddFireDamage(float damage)
  {
    m_health -= damage;
  }
}
