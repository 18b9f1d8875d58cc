/*
 * Activates the assigned Pin and Display objects whenever OnLeftClick is called.
 */
using UnityEngine;

namespace jalrato
{
public class PinClick : MonoBehaviour
{

    public GameObject Pin;
    public GameObject Display;

    public void OnLeftClick()
    {
        Pin.SetActive(true);
        Display.SetActive(true);
    }

}
}
