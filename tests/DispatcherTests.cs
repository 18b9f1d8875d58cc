/*
 * Checks the shared dispatcher's removal and delay rules. Both tests use the process-wide instance
 * and game time, so each leaves its handlers removed when it ends.
 */
using System.Collections.Generic;
using jalrato;
using UnityEngine;
using Xunit;

// The dispatcher is one for the whole process, so the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class DispatcherTests
{
    [Fact]
    public void RemovedHandlersAreNotCalled()
    {
        List<string> calls = new List<string>();
        System.Action<System.EventArgs> removed = args => calls.Add("removed");
        System.Action<System.EventArgs> self = null;
        // self removes itself while being called; Dispatch runs over a copy, so the loop is not
        // disturbed, and the second dispatch finds nothing.
        self = args => { calls.Add("self"); EventDispatcher.Instance.RemoveEventHandler("test", self); };
        EventDispatcher.Instance.AddEventHandler("test", removed);
        EventDispatcher.Instance.AddEventHandler("test", self);
        EventDispatcher.Instance.RemoveEventHandler("test", removed);

        EventDispatcher.Instance.Dispatch("test");
        EventDispatcher.Instance.Dispatch("test");

        Assert.Equal(new[] { "self" }, calls);
    }

    [Fact]
    public void DelayedDispatchComesAfterItsDelayAndOnce()
    {
        int heard = 0;
        System.Action<System.EventArgs> handler = args => heard++;
        EventDispatcher.Instance.AddEventHandler("later", handler);
        EventDispatcher.Instance.DelayedDispatch("later", 2f);

        // Game time is shared, so only offsets count: the dispatch is due at +2, not reached by
        // +1.5, and due exactly at +2.0.
        Time.Pass(1.5f);
        Assert.Equal(0, heard);
        Time.Pass(0.5f);
        Assert.Equal(1, heard);
        Time.Pass(5f);
        Assert.Equal(1, heard);
        EventDispatcher.Instance.RemoveEventHandler("later", handler);
    }
}
