/*
 * Tests build world components in code, set their fields while inactive so their start-up code
 * sees them, and advance time through EngineLoop. Successive Step and Run calls add up, so the
 * time checks within a test are cumulative. Each test checks visible results such as active flags,
 * materials, layers, rotations, light intensity, children and audio clips.
 */
using System.Reflection;
using UnityEngine;
using Xunit;

public class WorldTests : SceneTest
{
    [Fact]
    public void SearchingFurnitureRunsTheSharedSearchBar()
    {
        // The bar is made active so its own setup runs, then hidden before the UI manager takes it
        // as its shared searchBar.
        SearchBar bar = Make<SearchBar>();
        AudioSource searchSound = bar.gameObject.AddComponent<AudioSource>();
        bar.gameObject.SetActive(false);
        Make<UI_Managger>(("searchBar", bar));
        Material before = new Material(), after = new Material();
        GenericFurniture furniture = Make<GenericFurniture>(("BeforeSearch", before), ("AfterSearch", after));
        MeshRenderer look = furniture.gameObject.AddComponent<MeshRenderer>();
        // The furniture starts on layer 8, and a finished search must move it to layer 0.
        furniture.gameObject.layer = 8;
        EngineLoop.Step(0.02f);
        Assert.Same(before, look.material);

        furniture.StartSearchBar();
        Assert.True(bar.gameObject.activeSelf);
        EngineLoop.Step(0.02f);
        // Driving the bar's counter directly plays its sound and raises barbool; LayerChanger then
        // swaps in the after-search material and closes the bar.
        bar.LayerChangerFuncCounter();
        Assert.True(searchSound.isPlaying && bar.barbool);
        furniture.LayerChanger();
        Assert.Same(after, look.material);
        Assert.Equal(0, furniture.gameObject.layer);
        Assert.False(bar.gameObject.activeSelf || bar.barbool);
    }

    /// <summary>
    /// Builds an inactive gate, fills its fields and clips, then enables it and runs one step, so
    /// start-up work has run, such as hiding the handle and settling the safe mode.
    /// </summary>
    static Roller Roller(SafeMode mode, int barricades = 0)
    {
        GameObject handle = new GameObject("Handle");
        GameObject gate = new GameObject("Roller");
        gate.SetActive(false);
        gate.AddComponent<AudioSource>();
        Roller roller = gate.AddComponent<Roller>()
            .Set("openRotation", new Vector3(0f, 90f, 0f))
            .Set("animationTime", 1f);
        roller.TypeOfSafe = mode;
        roller.Barricades = new HDK_DoorBarricade[barricades];
        roller.Open = new AudioClip();
        roller.Close = new AudioClip();
        roller.Unlocked = new AudioClip();
        roller.Handle = handle;
        gate.SetActive(true);
        EngineLoop.Step(0.02f);
        return roller;
    }

    [Fact]
    public void RollerTurnsOpenAndClosedOverItsAnimationTime()
    {
        Roller roller = Roller(SafeMode.Open);
        AudioSource sound = roller.GetComponent<AudioSource>();
        Assert.False(roller.Handle.activeSelf);
        roller.PerformAction();
        Assert.Same(roller.Open, sound.clip);
        Assert.True(sound.isPlaying && roller.performing);
        // openRotation is 90 degrees over an animationTime of 1 s, so halfway through the angle
        // lies between 30 and 60. After a further 0.6 s it is past the end, so the angle must be
        // exactly 90 and performing must be cleared.
        EngineLoop.Run(0.5f);
        Assert.InRange(roller.transform.eulerAngles.y, 30f, 60f);
        EngineLoop.Run(0.6f);
        Assert.Equal(90f, roller.transform.eulerAngles.y);
        Assert.False(roller.performing);
        // A second action on an open roller plays the Close clip and turns it back to 0.
        roller.PerformAction();
        Assert.Same(roller.Close, sound.clip);
        EngineLoop.Run(1.1f);
        Assert.Equal(0f, roller.transform.eulerAngles.y);
    }

    [Fact]
    public void RollerUnlocksAndUnjams()
    {
        Roller locked = Roller(SafeMode.Locked);
        locked.UnlockDoor();
        Assert.Equal(SafeMode.Open, locked.TypeOfSafe);
        Assert.Same(locked.Unlocked, locked.GetComponent<AudioSource>().clip);
        // A jammed roller with no barricades is already open after its first step.
        Assert.Equal(SafeMode.Open, Roller(SafeMode.Jammed).TypeOfSafe);
        // With two barricades the roller stays jammed, even after UnlockDoor, until
        // barricadesValue falls to 0 and SetDooreState checks it again.
        Roller barricaded = Roller(SafeMode.Jammed, 2);
        barricaded.UnlockDoor();
        barricaded.SetDooreState();
        Assert.Equal(SafeMode.Jammed, barricaded.TypeOfSafe);
        barricaded.barricadesValue = 0;
        barricaded.SetDooreState();
        Assert.Equal(SafeMode.Open, barricaded.TypeOfSafe);
    }

    [Fact]
    public void TriggersAndSwitchesAct()
    {
        // SendMessage calls OnTriggerEnter directly, as a contact with a Player-tagged collider
        // would.
        Collider player = new GameObject("Player") { tag = "Player" }.AddComponent<Collider>();
        PlankScript plank = Make<PlankScript>();
        plank.gameObject.SendMessage("OnTriggerEnter", player);
        Assert.True(plank.PlankPlaced);

        GameObject stone = new GameObject("Stone");
        stone.SetActive(false);
        Animator gate = new GameObject("Gate").AddComponent<Animator>();
        gate.enabled = false;
        StoneChanger changer = Make<StoneChanger>(("MissingStone", stone), ("Gate", gate));
        EngineLoop.Step(0.02f);
        Assert.False(stone.activeSelf || gate.enabled);
        // Nothing changes until counter is set; the next step then shows the missing stone and
        // enables the gate animator.
        changer.counter = true;
        EngineLoop.Step(0.02f);
        Assert.True(stone.activeSelf && gate.enabled);

        GameObject off = new GameObject("Off"), usingNow = new GameObject("Using");
        usingNow.SetActive(false);
        Make<TurnOffAndOnInteract>(("OffGameObject", off), ("UsingGameObject", usingNow));
        // Off stays active only while the using object is inactive.
        EngineLoop.Step(0.02f);
        Assert.True(off.activeSelf);
        usingNow.SetActive(true);
        EngineLoop.Step(0.02f);
        Assert.False(off.activeSelf);

        GameObject bucket = new GameObject("Bucket"), gayab = new GameObject("Gayab"), ropeEnd = new GameObject("EndOfRope");
        bucket.SetActive(false);
        Rigidbody ropeBody = ropeEnd.AddComponent<Rigidbody>();
        bucketChanger well = Make<bucketChanger>(("Bucket", bucket), ("EndOfRope", ropeEnd), ("Gayab", gayab));
        // The player entering does nothing; only a collider tagged bucket shows the bucket, makes
        // the rope end kinematic and hides Gayab.
        well.gameObject.SendMessage("OnTriggerEnter", player);
        Assert.False(bucket.activeSelf || ropeBody.isKinematic);
        well.gameObject.SendMessage("OnTriggerEnter", new GameObject("Pail") { tag = "bucket" }.AddComponent<Collider>());
        Assert.True(bucket.activeSelf && ropeBody.isKinematic);
        Assert.False(gayab.activeSelf);
    }

    [Fact]
    public void LightFadesAfterItsDelayDownToZero()
    {
        Light glow = new GameObject("Light").AddComponent<Light>();
        Make<csLightIntancityControl>(("_light", glow), ("Delay", 0.5f), ("Down", 1f));
        // Within the 0.5 s delay the intensity keeps its starting 1. At 1.0 s the fade has run for
        // 0.5 s, giving about 0.5, and by 2.0 s it stops at 0.
        EngineLoop.Run(0.4f);
        Assert.Equal(1f, glow.intensity);
        EngineLoop.Run(0.6f);
        Assert.InRange(glow.intensity, 0.4f, 0.6f);
        EngineLoop.Run(1f);
        Assert.Equal(0f, glow.intensity);
    }

    [Fact]
    public void TimedPrefabIsMadeAgainAfterItsDeadTime()
    {
        Transform prefab = new GameObject("Spark").transform;
        csPrefebMake maker = Make<csPrefebMake>(("MakePrefeb", prefab), ("DeadTime", 1f));
        // A DeadTime of 0 keeps the first spawn, as the check after 3 s more shows.
        csPrefebMake keeper = Make<csPrefebMake>(("MakePrefeb", prefab), ("DeadTime", 0f));
        EngineLoop.Step(0.02f);
        Assert.Equal(1, maker.transform.childCount);
        Transform first = maker.transform.GetChild(0);
        Transform kept = keeper.transform.GetChild(0);
        Near(maker.transform.position, first.position);
        // At 0.9 s the first spawn is still alive; by 1.1 s it is destroyed and a new one has
        // replaced it, leaving one child.
        EngineLoop.Run(0.9f);
        Assert.True(first);
        EngineLoop.Run(0.2f);
        Assert.False(first);
        Assert.Equal(1, maker.transform.childCount);
        Assert.True(maker.transform.GetChild(0));
        EngineLoop.Run(3f);
        Assert.True(kept);
        Assert.Equal(1, keeper.transform.childCount);
    }

    [Fact]
    public void RopeCoilTakesTheRopeExtensionAndDrawsItsGui()
    {
        // The extension field is private, so reflection reads it.
        FieldInfo extension = typeof(LogicRopeWithCoil).GetField("m_fRopeExtension", BindingFlags.Instance | BindingFlags.NonPublic);
        UltimateRope rope = new GameObject("Rope").AddComponent<UltimateRope>();
        rope.m_fCurrentExtension = 3.5f;
        LogicRopeWithCoil coil = Make<LogicRopeWithCoil>(("Rope", rope));
        LogicRopeWithCoil bare = Make<LogicRopeWithCoil>();
        // GlobalGUICalls is static and shared, so the check counts the rise from this baseline: 10
        // during the run across both coils. The coil with a rope copies its 3.5 extension, while
        // the bare one stays at 0.
        int drawn = LogicGlobal.GlobalGUICalls;
        EngineLoop.Run(0.1f);
        Assert.Equal(3.5f, extension.GetValue(coil));
        Assert.Equal(0f, extension.GetValue(bare));
        Assert.Equal(drawn + 10, LogicGlobal.GlobalGUICalls);
    }
}
