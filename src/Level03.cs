/*
 * Runs a machine puzzle whose visible goal is to press the green button toward a target that keeps
 * moving away. The real route is strictly ordered: find the screwdriver, open all four screws,
 * open the top, then click the hammer to win. Pressing the red button loses. Most handlers act
 * only while the machine Animator is in "Idle", so clicks made during an animation are dropped.
 * The screwDriverFound, screws and topopened flags carry progress between the handlers.
 */
using UnityEngine;
using System.Collections.Generic;
using UnityEngine.UI;

namespace jalrato
{

public class Level03 : MonoBehaviour, IEventListener
{
    public Text text;
    public Animator machineAnimator;
    public SpriteRenderer screwDriver;
    public SpriteRenderer hammer;
    public GameObject RedButtonReleased;
    public Transform RedButton;
    public Transform GreenButton;

    /// <summary>
    /// target is shown to the player; it moves up once count reaches it.
    /// </summary>
    private int count = 0;
    private int target = 100;
    private bool end = false;

    private bool screwDriverFound = false;
    private bool topopened = false;
    /// <summary>
    /// One flag per screw, indexed by the IntegerArgs value from ScrewClicked; an index outside 0–3
    /// would throw.
    /// </summary>
    private List<bool> screws = new List<bool> { false, false, false, false };

    void Start()
    {
        AddEventHandlers();
    }
    void OnDestroy()
    {
        RemoveEventHandlers();
    }

    public void AddEventHandlers()
    {
        EventDispatcher.Instance.AddEventHandler("greenbuttonclicked", OnGreenButtonClicked);
        EventDispatcher.Instance.AddEventHandler("redbuttonclicked", OnRedButtonClicked);
        EventDispatcher.Instance.AddEventHandler("screwdriverfound", OnScrewDriverFound);
        EventDispatcher.Instance.AddEventHandler("hammerfound", OnHammerClicked);
        EventDispatcher.Instance.AddEventHandler("socketclicked", OnSocketClicked);
        EventDispatcher.Instance.AddEventHandler("topclicked", OnTopClicked);
        EventDispatcher.Instance.AddEventHandler("screwclicked", OnScrewClicked);
    }
    public void RemoveEventHandlers()
    {
        EventDispatcher.Instance.RemoveEventHandler("greenbuttonclicked", OnGreenButtonClicked);
        EventDispatcher.Instance.RemoveEventHandler("redbuttonclicked", OnRedButtonClicked);
        EventDispatcher.Instance.RemoveEventHandler("screwdriverfound", OnScrewDriverFound);
        EventDispatcher.Instance.RemoveEventHandler("hammerfound", OnHammerClicked);
        EventDispatcher.Instance.RemoveEventHandler("socketclicked", OnSocketClicked);
        EventDispatcher.Instance.RemoveEventHandler("topclicked", OnTopClicked);
        EventDispatcher.Instance.RemoveEventHandler("screwclicked", OnScrewClicked);
    }

    public void OnGreenButtonClicked(System.EventArgs args)
    {
        // Green presses are also accepted while "greenbutton" is still playing, which lets the
        // player press repeatedly.
        if (!machineAnimator.GetCurrentAnimatorStateInfo(0).IsName("Idle") && !machineAnimator.GetCurrentAnimatorStateInfo(0).IsName("greenbutton"))
            return;
        machineAnimator.Play("greenbutton");
        count++;
        // Once count reaches 100, target rises with it on every press: at 99 the text reads "99 /
        // 100", and the next press shows "100 / 101".
        if (count >= 100)
            target++;
        text.text = string.Format("{0} / {1}", count, target);

        //Change buttons
        if (count > 20 && Random.Range(0, 20) == 0)
        {
            Vector3 pos = RedButton.position;
            RedButton.position = GreenButton.position;
            GreenButton.position = pos;
        }
    }

    public void OnRedButtonClicked(System.EventArgs args)
    {
        if (!machineAnimator.GetCurrentAnimatorStateInfo(0).IsName("Idle") && !machineAnimator.GetCurrentAnimatorStateInfo(0).IsName("greenbutton"))
            return;

        // The red press ends the level, unregistering every handler and hiding RedButtonReleased
        // before the delayed "lose".
        machineAnimator.Play("redbutton");
        text.text = "GAME OVER";

        machineAnimator.Play("trolllaugh");
        end = true;
        RemoveEventHandlers();
        RedButtonReleased.SetActive(false);
        EventDispatcher.Instance.DelayedDispatch("lose", 2f);
    }

    public void OnScrewDriverFound(System.EventArgs args)
    {
        if (!machineAnimator.GetCurrentAnimatorStateInfo(0).IsName("Idle"))
            return;

        machineAnimator.Play("screwDriverFound");
        screwDriverFound = true;
        // The sorting order is raised so the found screwdriver draws in front of the machine
        // sprites.
        screwDriver.sortingOrder = 30;
    }

    public void OnScrewClicked(System.EventArgs args)
    {
        if (!screwDriverFound)
            return;
        if (!machineAnimator.GetCurrentAnimatorStateInfo(0).IsName("Idle"))
            return;
        int index = (args as IntegerArgs).value;
        if (screws[index])
            return;
        // Animation names are numbered from one; for example, index 0 plays "screw1open".
        machineAnimator.Play("screw" + (index + 1) + "open");
        screws[index] = true;
    }

    public void OnHammerClicked(System.EventArgs args)
    {
        if (!machineAnimator.GetCurrentAnimatorStateInfo(0).IsName("Idle"))
            return;
        // The hammer does nothing until OnTopClicked has opened the top.
        if (!topopened)
            return;
        machineAnimator.Play("hammer");
        hammer.sortingOrder = 27;
        text.text = string.Empty;
        end = true;
        EventDispatcher.Instance.DelayedDispatch("win", 2f);
        RemoveEventHandlers();
    }

    public void OnSocketClicked(System.EventArgs args)
    {
        if (!machineAnimator.GetCurrentAnimatorStateInfo(0).IsName("Idle"))
            return;
        machineAnimator.Play("socketclicked");
    }

    public void OnTopClicked(System.EventArgs args)
    {
        if (!machineAnimator.GetCurrentAnimatorStateInfo(0).IsName("Idle"))
            return;
        // The top opens only when all four screw flags are set; any closed screw leaves it shut.
        foreach (bool screw in screws)
        {
            if (!screw)
                return;
        }
        machineAnimator.Play("topopen");
        topopened = true;
    }
}
}
