/*
 * Clicks single forwarders on bare objects, without a scene. Clickable builds an object carrying
 * LeftClick, an AudioSource and the forwarder, and each test sends OnMouseDown as a click would.
 * Heard counts the dispatches of one event name during one click, then removes its handler so that
 * no test sees another's.
 */
using jalrato;
using UnityEngine;
using Xunit;

public class ClickTests
{
    static T Clickable<T>() where T : Component, new()
    {
        GameObject clickable = new GameObject("clickable");
        clickable.AddComponent<LeftClick>();
        clickable.AddComponent<AudioSource>();
        return clickable.AddComponent<T>();
    }

    [Fact]
    public void APinTapShowsThePinAndItsDisplay()
    {
        PinClick pin = Clickable<PinClick>();
        pin.Pin = new GameObject("pin");
        pin.Display = new GameObject("display");
        pin.Pin.SetActive(false);
        pin.Display.SetActive(false);

        // OnMouseDown reaches LeftClick, which forwards OnLeftClick to PinClick on the same
        // object.
        pin.SendMessage("OnMouseDown");

        Assert.True(pin.Pin.activeSelf);
        Assert.True(pin.Display.activeSelf);
    }

    static int Heard(string name, Component clicked)
    {
        int calls = 0;
        System.Action<System.EventArgs> handler = args => calls++;
        EventDispatcher.Instance.AddEventHandler(name, handler);
        clicked.SendMessage("OnMouseDown");
        EventDispatcher.Instance.RemoveEventHandler(name, handler);
        return calls;
    }

    [Fact]
    public void AHatchTapIsDispatchedWithItsSound()
    {
        HatchFound hatch = Clickable<HatchFound>();
        Assert.Equal(1, Heard("hatchFound", hatch));
        Assert.True(hatch.GetComponent<AudioSource>().isPlaying);
    }

    [Fact]
    public void ATapReachesAPrivateForwarder()
    {
        Assert.Equal(1, Heard("faceclicked", Clickable<FaceClick>()));
    }
}
