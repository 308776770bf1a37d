/*
 * Checks how the level scripts follow the saved "level" and "ulevel" PlayerPrefs values. This
 * covers which house, spawn point, map, flashlight, item total and AI a level gets, and which
 * lighting preset and music play. It also covers when the exit triggers finish a level and save
 * progress, and how many level-select slots unlock. Each case writes PlayerPrefs first, then
 * builds the scene or components and takes one 0.02 s step before checking.
 */
using UnityEngine;
using Xunit;

public class LevelTests : SceneTest
{
    /// <summary>
    /// Level 0 shows an item total of "/ 5", level 3 shows "/ 2", and level 4 shows an empty total.
    /// </summary>
    [Theory]
    [InlineData(0, "/ 5")]
    [InlineData(3, "/ 2")]
    [InlineData(4, "")]
    public void LevelSetUpFollowsTheSavedLevel(int level, string totalItems)
    {
        PlayerPrefs.SetInt("level", level);
        LevelScene scene = LevelScene.Build();
        EngineLoop.Step(0.02f);

        // Exactly one house, the one indexed by the level, is active, and the player stands at
        // that level's spawn point.
        Assert.True(scene.manager.House[level].activeSelf);
        Assert.Single(scene.manager.House, house => house.activeSelf);
        Near(scene.playerSpawns[level].position, scene.player.transform.position);
        Assert.Equal(totalItems, scene.manager.TotalItems.text);
        Assert.Equal("", scene.manager.KeypadCode.text);
        // Map, flashlight, its button and the Bendi AI are on only below level 3; the
        // items-to-pick display stays on through level 3 and is off at level 4.
        Assert.Equal(level < 3, scene.manager.Map.activeSelf);
        Assert.Equal(level < 3, scene.manager.Flash.activeSelf);
        Assert.Equal(level < 3, scene.manager.Flashbtn.activeSelf);
        Assert.Equal(level < 4, scene.manager.ItemsToPick.activeSelf);
        Assert.Equal(level < 3, scene.manager.BendiAi.activeSelf);
        scene.manager.PlayClickSound();
        Assert.True(scene.click.isPlaying);
        // On level 0 Bendi starts at its first position, and the AI status must stay within 0 to 1
        // even after ChangeAiStatus(-1) and 25 s of play.
        if (level == 0)
        {
            Near(scene.bendiPositions[0].position, scene.manager.Bendi.transform.position);
            Assert.InRange(AISetting.CurrentStatus, 0, 1);
            AISetting.ChangeAiStatus(-1);
            EngineLoop.Run(25f);
            Assert.InRange(AISetting.CurrentStatus, 0, 1);
        }
    }

    /// <summary>
    /// Level 0 uses preset 0 and level 3 uses preset 2 of the _colors table.
    /// </summary>
    [Theory]
    [InlineData(0, 0)]
    [InlineData(3, 2)]
    public void LightsTakeThePresetOfTheLevel(int level, int preset)
    {
        PlayerPrefs.SetInt("level", level);
        LevelScene scene = LevelScene.Build();
        EngineLoop.Step(0.02f);
        // The preset's colours go to the directional light and the three ambient RenderSettings
        // colours, its enabler flag to the light's object, and its clip plays on gameplayclip.
        LightsPerLevel.Colors colors = scene.lights._colors[preset];
        Assert.Equal(colors.DirectionalLightColor, scene.lights.LightInEnv.color);
        Assert.Equal(colors.SkyColor, RenderSettings.ambientSkyColor);
        Assert.Equal(colors.AmbiantColor, RenderSettings.ambientEquatorColor);
        Assert.Equal(colors.GroundColor, RenderSettings.ambientGroundColor);
        Assert.Equal(colors.Directional_light_Enabler, scene.lights.LightInEnv.gameObject.activeSelf);
        Assert.Same(colors.BGsound, scene.lights.gameplayclip.clip);
        Assert.True(scene.lights.gameplayclip.isPlaying);

        // A fresh source already holding the preset's clip must not be started by changelight with
        // that same preset.
        AudioSource music = new GameObject("Music").AddComponent<AudioSource>();
        music.clip = colors.BGsound;
        scene.lights.gameplayclip = music;
        scene.lights.changelight(colors);
        Assert.False(music.isPlaying);
    }

    [Fact]
    public void LevelCompletesOnLevelThreeAndFourOnly()
    {
        Make<AddsManager>();
        GameObject panel = new GameObject("Panel");
        GameObject button = new GameObject("Button");
        GameObject player = new GameObject("Player") { tag = "Player" };
        // Each entry saves the level, hides the panel, builds a new exit and fires its trigger
        // twice: once with a newly added player collider and once with that same collider.
        void Enter(int level)
        {
            PlayerPrefs.SetInt("level", level);
            panel.SetActive(false);
            Level4Complete exit = Make<Level4Complete>(("LevelCompletePanel", panel), ("LevelCompleteBtn", button));
            EngineLoop.Step(0.02f);
            exit.gameObject.SendMessage("OnTriggerEnter", player.AddComponent<Collider>());
            exit.gameObject.SendMessage("OnTriggerEnter", player.GetComponent<Collider>());
        }

        // Level 1 logs nothing, shows no panel and saves no ulevel; level 4 shows the panel
        // without its button and still saves no ulevel.
        Assert.Equal("", Logged(() => Enter(1)));
        Assert.False(panel.activeSelf);
        Assert.False(PlayerPrefs.HasKey("ulevel"));
        Enter(4);
        Assert.True(panel.activeSelf);
        Assert.False(button.activeSelf);
        Assert.False(PlayerPrefs.HasKey("ulevel"));
        // Level 3 logs exactly one "game complete" line despite the two triggers, shows the panel
        // and saves ulevel 4.
        string log = Logged(() => Enter(3));
        Assert.Single(log.Split('\n'), line => line.Contains("game complete"));
        Assert.True(panel.activeSelf);
        Assert.Equal(4, PlayerPrefs.GetInt("ulevel"));

        // GameComeplete follows the player only: a crate collider leaves it false, the player's
        // enter sets it, and the player's exit clears it.
        LastDoor door = Make<LastDoor>();
        door.gameObject.SendMessage("OnTriggerEnter", new GameObject("Crate").AddComponent<Collider>());
        Assert.False(door.GameComeplete);
        door.gameObject.SendMessage("OnTriggerEnter", player.GetComponent<Collider>());
        Assert.True(door.GameComeplete);
        door.gameObject.SendMessage("OnTriggerExit", player.GetComponent<Collider>());
        Assert.False(door.GameComeplete);
    }

    [Fact]
    public void LevelsUpToTheSavedOneUnlock()
    {
        GameObject[] Slots(bool active)
        {
            GameObject[] slots = new GameObject[5];
            for (int i = 0; i < slots.Length; i++)
            {
                slots[i] = new GameObject("Slot" + i);
                slots[i].SetActive(active);
            }
            return slots;
        }
        // Texts start hidden and locks shown; slot i must show its text and hide its lock exactly
        // when i ≤ expected.
        void Unlock(int expected)
        {
            GameObject[] texts = Slots(false), locks = Slots(true);
            Make<levelUnlocking>(("levelText", texts), ("LockedImages", locks));
            EngineLoop.Step(0.02f);
            for (int i = 0; i < 5; i++)
            {
                Assert.Equal(i <= expected, texts[i].activeSelf);
                Assert.Equal(i > expected, locks[i].activeSelf);
            }
        }

        // With no ulevel saved only slot 0 unlocks and 0 is then stored, which the −1 default
        // shows; saving 2 unlocks slots 0 to 2.
        Unlock(0);
        Assert.Equal(0, PlayerPrefs.GetInt("ulevel", -1));
        PlayerPrefs.SetInt("ulevel", 2);
        Unlock(2);
    }
}
