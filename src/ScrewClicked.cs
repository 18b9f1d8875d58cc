/*
 * Dispatches "screwclicked" with this screw's index, which Level03 uses to pick the screw.
 */
using UnityEngine;

namespace jalrato
{
public class ScrewClicked : MonoBehaviour
{

    public int index = 0;

    void OnLeftClick()
    {
        EventDispatcher.Instance.Dispatch("screwclicked", new IntegerArgs(index));
    }
}
}
