/*
 * Awake stores the component in the static Instance, and a later Awake replaces it.
 */
using JetBrains.Annotations;
using UnityEngine;

namespace Valleno.Valheim.ForsakenJVL
{
  public class Main : MonoBehaviour
  {
    public static Main Instance { get; private set; }

    [UsedImplicitly]
    public void Awake()
    {
      Instance = this;
    }
  }
}
