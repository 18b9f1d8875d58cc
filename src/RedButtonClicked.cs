/*
 * Dispatches "redbuttonclicked", which makes Level03 lose, whenever OnLeftClick is called.
 */
using UnityEngine;

namespace jalrato
{
public class RedButtonClicked : MonoBehaviour
{
    public void OnLeftClick()
    {
        EventDispatcher.Instance.Dispatch("redbuttonclicked");
    }
}
}
