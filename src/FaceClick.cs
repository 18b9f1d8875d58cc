/*
 * Dispatches "faceclicked", counted by Level05 toward its tenth-click loss, on OnLeftClick.
 */
using UnityEngine;

namespace jalrato
{
public class FaceClick : MonoBehaviour
{
    void OnLeftClick()
    {
        EventDispatcher.Instance.Dispatch("faceclicked");
    }
}
}
