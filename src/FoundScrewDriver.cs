/*
 * Dispatches "screwdriverfound", which unlocks the screws in Level03, whenever OnLeftClick is
 * called.
 */
using UnityEngine;

namespace jalrato
{
public class FoundScrewDriver : MonoBehaviour
{
    public void OnLeftClick()
    {
        EventDispatcher.Instance.Dispatch("screwdriverfound");
    }
}
}
