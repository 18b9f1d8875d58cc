/*
 * Runs a level in which the man can be pushed only after both discs are cleared. Each disc click
 * swaps its sprite to the empty version and sets its flag. A man click plays "push" and wins once
 * both flags are set, and otherwise plays "cantpush". Clearing a disc is one-way and repeat clicks
 * just reassign the same sprite.
 */
using UnityEngine;

namespace jalrato
{
public class Level09 : MonoBehaviour, IEventListener
{

    public SpriteRenderer leftDisc;
    public SpriteRenderer rightDisc;
    public Sprite leftEmpty;
    public Sprite rightEmpty;

    bool left = false;
    bool right = false;
    public Animator animator;

    public void AddEventHandlers()
    {
        EventDispatcher.Instance.AddEventHandler("leftDiscClicked", OnLeftDiscClicked);
        EventDispatcher.Instance.AddEventHandler("rightDiscClicked", OnRightDiscClicked);
        EventDispatcher.Instance.AddEventHandler("manClicked", OnManClicked);
    }
    public void RemoveEventHandlers()
    {
        EventDispatcher.Instance.RemoveEventHandler("leftDiscClicked", OnLeftDiscClicked);
        EventDispatcher.Instance.RemoveEventHandler("rightDiscClicked", OnRightDiscClicked);
        EventDispatcher.Instance.RemoveEventHandler("manClicked", OnManClicked);
    }

    void Start()
    {
        AddEventHandlers();
    }
    void OnDestroy()
    {
        RemoveEventHandlers();
    }

    void OnLeftDiscClicked(System.EventArgs args)
    {
        leftDisc.sprite = leftEmpty;
        left = true;
    }
    void OnRightDiscClicked(System.EventArgs args)
    {
        rightDisc.sprite = rightEmpty;
        right = true;
    }
    /// <summary>
    /// A failed push keeps the handlers, so the player can clear the remaining disc and try again.
    /// </summary>
    void OnManClicked(System.EventArgs args)
    {
        if (left && right)
        {
            animator.Play("push");
            EventDispatcher.Instance.DelayedDispatch("win", 2f);
            RemoveEventHandlers();
        }
        else
        {
            animator.Play("cantpush");
        }
    }
}
}
