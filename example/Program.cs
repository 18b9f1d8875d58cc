// Plays the engine's part for one level: dotnet run --project example -- LEVEL TAP...
using System;
using System.Collections.Generic;
using System.Linq;

if (args.Length == 0 || !Scene.Levels.ContainsKey(args[0]))
{
    Console.Error.WriteLine("usage: dotnet run --project example -- LEVEL TAP...   (LEVEL: "
        + string.Join(", ", Scene.Levels.Keys) + ")");
    return 2;
}
Scene scene = Scene.Load(args[0]);
// Counts the entries of scene.heard already printed, so that after each tap only the wins and
// losses that tap brought are printed.
int told = 0;
foreach (string tap in args.Skip(1))
{
    if (!scene.Taps.Contains(tap))
    {
        Console.WriteLine("no \"" + tap + "\" in " + args[0] + ", skipped; it has: " + string.Join(" ", scene.Taps));
        continue;
    }
    Console.WriteLine("tap " + tap);
    // Shows are compared only around the click: changes made later by Settle's clip ends and
    // delayed dispatches are not printed, only the events they dispatch.
    Dictionary<string, string> before = scene.Shows();
    scene.Click(tap);
    foreach (KeyValuePair<string, string> show in scene.Shows().Where(show => before[show.Key] != show.Value))
        Console.WriteLine("  " + show.Key + ": " + show.Value);
    scene.Settle();
    for (; told < scene.heard.Count; told++)
        Console.WriteLine("  heard: " + scene.heard[told]);
}
scene.Destroy();
return 0;
