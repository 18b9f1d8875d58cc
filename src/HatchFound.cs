/*
 * Dispatches "hatchFound" and then plays this object's AudioSource on each OnLeftClick call.
 */
using UnityEngine;

namespace jalrato
{
public class HatchFound : MonoBehaviour
{

    public void OnLeftClick()
    {
        EventDispatcher.Instance.Dispatch("hatchFound");
        GetComponent<AudioSource>().Play();
    }

}
}
