/*
 * Builds one level's objects by name and drives them as the engine would. Load runs the level's
 * builder from Levels, adds win and lose handlers on the shared dispatcher, then sends Start to
 * every built object; Click sends OnMouseDown to one object; Settle ends matching clips and passes
 * two seconds of game time; Destroy removes the handlers and sends OnDestroy. Builders share the
 * objects dictionary through Add, so components added under one name land on one object, and Shows
 * turns every object into strings that a host can compare across a tap.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using jalrato;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Plays the engine's part for one level, as its scene would: builds the level's objects, starts
/// them, clicks them by name, ends animation clips as the level's animator controllers would and lets
/// game time pass. The scenes themselves are not written.
/// </summary>
public class Scene
{
    /// <summary>
    /// Keys are the only names Load accepts; its indexer throws KeyNotFoundException for any other.
    /// </summary>
    public static readonly Dictionary<string, Action<Scene>> Levels = new Dictionary<string, Action<Scene>>
    {
        { "level01", s => s.Level01() }, { "level02", s => s.Level02() }, { "level03", s => s.Level03() },
        { "level04", s => s.Level04() }, { "level05", s => s.Level05() }, { "level06", s => s.Level06() },
        { "level07", s => s.Level07() }, { "level08", s => s.Level08() }, { "level09", s => s.Level09() },
    };

    /// <summary>
    /// Only objects made through Add are held here; an object made directly with new GameObject,
    /// such as level06's explosion, gets no Start or OnDestroy and appears in neither Taps nor
    /// Shows.
    /// </summary>
    public readonly Dictionary<string, GameObject> objects = new Dictionary<string, GameObject>();
    /// <summary>Each "win" or "lose" dispatched, in order.</summary>
    public readonly List<string> heard = new List<string>();
    /// <summary>
    /// Filled by Ends while a level is built; Settle runs them in the order they were added.
    /// </summary>
    readonly List<Action> clipEnds = new List<Action>();
    /// <summary>
    /// Kept in fields so that Destroy removes the same delegate instances Load added; a fresh
    /// lambda would not match any entry in the dispatcher's list.
    /// </summary>
    readonly Action<EventArgs> onWin, onLose;
    string name;

    Scene()
    {
        onWin = args => heard.Add("win");
        onLose = args => heard.Add("lose");
    }

    public static Scene Load(string name)
    {
        // The name is set before the builder runs because Level<T> reads it.
        Scene scene = new Scene { name = name };
        Levels[name](scene);
        // Handlers are added before any Start, so a win or lose dispatched from a Start is heard
        // too.
        EventDispatcher.Instance.AddEventHandler("win", scene.onWin);
        EventDispatcher.Instance.AddEventHandler("lose", scene.onLose);
        // Start is sent only after the whole level is built, so each object's Start finds the
        // others and the fields the builder set.
        foreach (GameObject o in scene.objects.Values)
            o.SendMessage("Start");
        return scene;
    }

    /// <summary>As a scene change does: every object's OnDestroy runs.</summary>
    public void Destroy()
    {
        // The dispatcher lives for the whole process; without this removal a later scene's wins
        // and losses would also land in this scene's heard.
        EventDispatcher.Instance.RemoveEventHandler("win", onWin);
        EventDispatcher.Instance.RemoveEventHandler("lose", onLose);
        foreach (GameObject o in objects.Values)
            o.SendMessage("OnDestroy");
    }

    public IEnumerable<string> Taps
    {
        get { return objects.Where(o => o.Value.GetComponent<LeftClick>() != null).Select(o => o.Key); }
    }

    public void Click(string tap)
    {
        // OnMouseDown reaches the LeftClick, which sends OnLeftClick to the forwarders on the same
        // object; a name not in objects throws.
        objects[tap].SendMessage("OnMouseDown");
    }

    /// <summary>Lets each clip end, then two seconds of game time pass.</summary>
    public void Settle()
    {
        // Each clip end moves its animator on only if it is in one of its clips: with Ends(a,
        // "idle", "cantpush"), an animator in cantpush is set to idle and one in idle is left
        // alone.
        foreach (Action clipEnd in clipEnds)
            clipEnd();
        // Anything waiting on game time that falls due within these two seconds runs before Settle
        // returns, including a due time exactly at the end.
        Time.Pass(2f);
    }

    public void Tap(string tap)
    {
        Click(tap);
        Settle();
    }

    /// <summary>What a player sees of each object.</summary>
    public Dictionary<string, string> Shows()
    {
        Dictionary<string, string> shows = new Dictionary<string, string>();
        foreach (KeyValuePair<string, GameObject> o in objects)
        {
            // Keys are the object name plus is, at, reads, sprite or plays; the last three appear
            // only for objects with that component.
            shows[o.Key + " is"] = o.Value.activeSelf ? "shown" : "hidden";
            // Position prints with two decimals, and only the x scale is shown: level03's red
            // button gives (-1.00, 0.00, 0.00), scale 1.
            shows[o.Key + " at"] = o.Value.transform.position + ", scale " + o.Value.transform.localScale.x;
            Text text = o.Value.GetComponent<Text>();
            if (text != null)
                shows[o.Key + " reads"] = "\"" + text.text + "\"";
            SpriteRenderer sprite = o.Value.GetComponent<SpriteRenderer>();
            if (sprite != null)
                shows[o.Key + " sprite"] = sprite.sprite == null ? string.Empty : sprite.sprite.name;
            Animator animator = o.Value.GetComponent<Animator>();
            if (animator != null)
                shows[o.Key + " plays"] = animator.shown;
        }
        return shows;
    }

    GameObject Add(string name)
    {
        // Reuses an existing object, so later helpers add to it: level03's screwdriver gets a
        // SpriteRenderer, then LeftClick, AudioSource and FoundScrewDriver.
        if (!objects.ContainsKey(name))
            objects[name] = new GameObject(name);
        return objects[name];
    }

    T Add<T>(string name) where T : Component, new()
    {
        // Always adds a new component, even where the object already has one of that type;
        // GetComponent returns the first added.
        return Add(name).AddComponent<T>();
    }

    /// <summary>A tappable object: the click input, its forwarder and a sound to play.</summary>
    T Clickable<T>(string name) where T : Component, new()
    {
        Add<LeftClick>(name);
        Add<AudioSource>(name);
        return Add<T>(name);
    }

    T Level<T>() where T : Component, new()
    {
        Add<AudioSource>(name);
        return Add<T>(name);
    }

    Animator Animated(string name, string state)
    {
        Animator animator = Add<Animator>(name);
        animator.Play(state);
        return animator;
    }

    /// <summary>When one of these clips has played, the controller goes on to state.</summary>
    void Ends(Animator animator, string state, params string[] clips)
    {
        // The check runs at Settle, not now, and reads layer 0 only, so an animator that a tap
        // left in a listed clip is set to state at that point.
        clipEnds.Add(() =>
        {
            if (clips.Any(clip => animator.GetCurrentAnimatorStateInfo(0).IsName(clip)))
                animator.Play(state);
        });
    }

    static Sprite Sprite(string name)
    {
        return new Sprite { name = name };
    }

    void Level01()
    {
        Level01 level = Level<Level01>();
        level.player = Animated("player", "running");
        level.marker = Animated("marker", "hidden");
        Clickable<FoundMarker>("marker");
        for (int i = 0; i < 4; i++)
        {
            Clickable<PosterClicked>("poster" + i).index = i;
            level.crosses.Add("cross" + i);
        }
        // The marker goes to readyToDraw after any of cross0 to cross3 or found.
        Ends(level.marker, "readyToDraw", level.crosses.Append("found").ToArray());
        Clickable<BodyClicked>("body");
    }

    void Level02()
    {
        Level02 level = Level<Level02>();
        level.PooringAnimator = Animated("pouring", "idle");
        level.PlantAnimator = Animated("plant", "plant0");
        Ends(level.PooringAnimator, "idle", "teapot", "poison");
        Clickable<TeapotClicked>("teapot");
        Clickable<PoisonClicked>("poison");
    }

    void Level03()
    {
        Level03 level = Level<Level03>();
        level.text = Add<Text>("counter");
        level.machineAnimator = Animated("machine", "Idle");
        Ends(level.machineAnimator, "Idle", "greenbutton", "screwDriverFound", "screw1open", "screw2open",
            "screw3open", "screw4open", "topopen", "socketclicked");
        level.screwDriver = Add<SpriteRenderer>("screwdriver");
        Clickable<FoundScrewDriver>("screwdriver");
        for (int i = 0; i < 4; i++)
            Clickable<ScrewClicked>("screw" + i).index = i;
        Clickable<TopClicked>("top");
        level.hammer = Add<SpriteRenderer>("hammer");
        Clickable<HammerClicked>("hammer");
        Clickable<SocketClicked>("socket");
        level.RedButtonReleased = Add("redReleased");
        level.RedButton = Clickable<RedButtonClicked>("red").transform;
        level.RedButton.position = new Vector3(-1f, 0f, 0f);
        level.GreenButton = Clickable<GreenButtonClicked>("green").transform;
        level.GreenButton.position = new Vector3(1f, 0f, 0f);
    }

    void Level04()
    {
        Level04 level = Level<Level04>();
        level.mainroad = Sprite("mainroad");
        level.giveway = Sprite("giveway");
        level.trollface = Sprite("trollface");
        level.faceInWindow = Add<SpriteRenderer>("window");
        level.sign = Add<SpriteRenderer>("sign");
        level.sign.sprite = level.giveway;
        Clickable<SignClick>("sign");
        level.animator = Animated("car", "driving");
        Clickable<CarClick>("car");
    }

    void Level05()
    {
        Level05 level = Level<Level05>();
        level.trollAnimator = Animated("troll", "idle");
        Clickable<TrollClick>("troll");
        level.face = Add<SpriteRenderer>("face");
        level.face.sprite = Sprite("smile");
        level.lol = Sprite("lol");
        Clickable<FaceClick>("face");
        Clickable<LabelClick>("label");
    }

    void Level06()
    {
        Level06 level = Level<Level06>();
        level.miner = Add("miner").transform;
        level.miner.position = new Vector3(0f, -1f, 0f);
        level.explosion = new GameObject("explosion").transform;
        for (int step = 0; step < 6; step++)
        {
            // For steps 0 to 5: minerX runs 2.0, 1.8 … 1.0, minerY runs 0 to 5 and scales run 1.0
            // down to 0.5; bomb1 to bomb6 start hidden.
            level.minerX.Add(2f - 0.2f * step);
            level.minerY.Add(step);
            level.scales.Add(1f - 0.1f * step);
            GameObject bomb = Add("bomb" + (step + 1));
            bomb.SetActive(false);
            level.bombs.Add(bomb);
        }
        for (int lane = 1; lane <= 5; lane++)
            Clickable<MinerStepClicked>("lane" + lane).index = lane;
    }

    void Level07()
    {
        // level07 is the class name as it stands; both phone levels share the keypad, and only
        // this one adds a clear key.
        Level<level07>().display = KeyPad();
        Clickable<CancelPhoneButton>("clear");
    }

    void Level08()
    {
        Level<Level08>().display = KeyPad();
    }

    Text KeyPad()
    {
        // Keys 0 to 9 are each named by their digit and carry that digit as their key.
        for (int key = 0; key < 10; key++)
            Clickable<PhoneButton>(key.ToString()).key = key.ToString();
        Clickable<RemovePhoneButton>("delete");
        Clickable<CallButton>("call");
        return Add<Text>("display");
    }

    void Level09()
    {
        Level09 level = Level<Level09>();
        level.leftDisc = Add<SpriteRenderer>("left");
        // Discs start full; the level only holds the empty sprites.
        level.leftDisc.sprite = Sprite("leftFull");
        level.leftEmpty = Sprite("leftEmpty");
        Clickable<LeftDiscClicked>("left");
        level.rightDisc = Add<SpriteRenderer>("right");
        level.rightDisc.sprite = Sprite("rightFull");
        level.rightEmpty = Sprite("rightEmpty");
        Clickable<RightDiscClicked>("right");
        level.animator = Animated("man", "idle");
        Ends(level.animator, "idle", "cantpush");
        Clickable<ManClicked>("man");
    }
}
