using UnityEngine;

namespace jalrato
{
/// <summary>
/// Sends its lane, 1 to 5, with the tap as "minerStep".
/// </summary>
public class MinerStepClicked : MonoBehaviour
{

    public int index = 0;

    void OnLeftClick()
    {
        EventDispatcher.Instance.Dispatch("minerStep", new IntegerArgs(index));
    }
}
}
