/*
 * Dispatches "greenbuttonclicked", which advances Level03's press counter, whenever OnLeftClick is
 * called.
 */
using UnityEngine;

namespace jalrato
{
public class GreenButtonClicked : MonoBehaviour
{
    public void OnLeftClick()
    {
        EventDispatcher.Instance.Dispatch("greenbuttonclicked");
    }
}
}
