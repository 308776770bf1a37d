/*
 * Checks the two map scripts. Map keeps the mini-map icon and camera over the player on the map
 * plane, and swaps to a zoomable big map. MapImageScript opens the level's map with a battery bar
 * and a player icon. Objects are wired by hand, then one step or a short run lets the scripts
 * update before positions, angles and sizes are compared.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class MapTests : SceneTest
{
    [Fact]
    public void MiniMapFollowsThePlayerUntilTheBigMapOpens()
    {
        Transform player = new GameObject("Player").transform, view = new GameObject("PlayerCamera").transform;
        player.position = new Vector3(4f, 0f, 7f);
        player.eulerAngles = new Vector3(0f, 30f, 0f);
        view.eulerAngles = new Vector3(0f, 45f, 0f);
        GameObject plane = new GameObject("MapPlane");
        plane.transform.position = new Vector3(0f, -50f, 0f);
        MoveMap moveMap = plane.AddComponent<MoveMap>();
        // moveMap starts disabled so the test can see ShowBigMap enable it and then disable it
        // again.
        moveMap.enabled = false;
        GameObject bigMap = new GameObject("BigMap"), ui = new GameObject("UI");
        bigMap.SetActive(false);
        Map map = new GameObject("Map").AddComponent<Map>();
        map.panels = new Map.Panels { miniMap = new GameObject("MiniMap"), bigMap = bigMap };
        map.mapUI = new Map.MapUI { playerIcon = new GameObject("Icon"), miniMapView = new GameObject("MiniCam").AddComponent<Camera>(), bigMapView = new GameObject("BigCam").AddComponent<Camera>(), mapPlane = plane.transform };
        map.mapUI.bigMapView.transform.position = new Vector3(0f, -20f, 0f);
        map.player = player;
        map.camera = view;
        map.UIObj = ui;

        // The first step runs with the player at (4, 0, 7); moving it to (6, 0, 9) before the
        // second step shows that the map follows.
        EngineLoop.Step(0.02f);
        player.position = new Vector3(6f, 0f, 9f);
        EngineLoop.Step(0.02f);
        // The icon takes the player's x and z at plane height −50 + 5 = −45, with yaw 30 + 180 =
        // 210. The mini-map camera sits at −50 + 10 = −40 and looks straight down (pitch 90) with
        // the view's yaw 45.
        Near(new Vector3(6f, -45f, 9f), Map.instPlayerIcon.transform.position);
        Assert.Equal(210f, Map.instPlayerIcon.transform.eulerAngles.y, 3);
        Near(new Vector3(6f, -40f, 9f), map.mapUI.miniMapView.transform.position);
        Near(new Vector3(90f, 45f, 0f), map.mapUI.miniMapView.transform.eulerAngles);
        Assert.True(ui.activeSelf);

        // The big-map camera is moved to (9, −20, 9) first, so the check shows that opening puts
        // it back at (0, −20, 0), its position at the first step.
        map.mapUI.bigMapView.transform.position = new Vector3(9f, -20f, 9f);
        map.ShowBigMap(true);
        EngineLoop.Step(0.02f);
        Near(new Vector3(0f, -20f, 0f), map.mapUI.bigMapView.transform.position);
        Assert.True(bigMap.activeSelf && moveMap.enabled);
        Assert.False(map.panels.miniMap.activeSelf || ui.activeSelf);
        // MapSize(30) gives size 26, and MapSize(−40) then gives 5, the camera's starting size.
        map.MapSize(30f);
        EngineLoop.Step(0.02f);
        Assert.Equal(26f, map.mapUI.bigMapView.orthographicSize);
        map.MapSize(-40f);
        EngineLoop.Step(0.02f);
        Assert.Equal(5f, map.mapUI.bigMapView.orthographicSize);
        map.ShowBigMap(false);
        Assert.False(bigMap.activeSelf || moveMap.enabled);
        Assert.True(map.panels.miniMap.activeSelf);
    }

    [Fact]
    public void MapBatteryFillsWhileOpenAndDrainsWhileClosed()
    {
        // Level 1 selects maps[1].
        PlayerPrefs.SetInt("level", 1);
        GameObject levels = new GameObject("Levels"), noBattery = new GameObject("NoBattery");
        Animator open = levels.AddComponent<Animator>();
        open.enabled = false;
        levels.SetActive(false);
        noBattery.SetActive(false);
        GameObject[] maps = new GameObject[5];
        for (int i = 0; i < maps.Length; i++)
        {
            maps[i] = new GameObject("Map" + i);
            maps[i].SetActive(false);
        }
        Image bar = new GameObject("Bar").AddComponent<Image>();
        bar.fillAmount = 0f;
        Transform player = new GameObject("Player").transform;
        player.position = new Vector3(3f, 1f, 8f);
        player.eulerAngles = new Vector3(0f, 200f, 0f);
        MapImageScript battery = Make<MapImageScript>(("Levels", levels), ("red", bar), ("NoBattery", noBattery), ("maps", maps), ("Player", player), ("Icon", new GameObject("Icon")));

        // The first MapOn shows the level's map and its panel and enables the panel's animator;
        // the second MapOn turns all three off.
        battery.MapOn();
        Assert.True(maps[1].activeSelf && levels.activeSelf && open.enabled);
        // 0.2 s moves the bar from 0 to 0.01 and one 0.02 s step moves it by 0.001: both are 0.05
        // per second.
        EngineLoop.Run(0.2f);
        Assert.Equal(0.01f, bar.fillAmount, 4);
        // The icon takes the player's x and z at height −46.32, and yaw 200 + 180 = 380, read back
        // as 20.
        Near(new Vector3(3f, -46.32f, 8f), battery.Icon.transform.position);
        Assert.Equal(20f, battery.Icon.transform.eulerAngles.y, 3);
        // With the bar forced to 1, one step while open shows NoBattery and leaves 0.999; after
        // closing, one step hides NoBattery and leaves 0.998.
        bar.fillAmount = 1f;
        EngineLoop.Step(0.02f);
        Assert.True(noBattery.activeSelf);
        Assert.Equal(0.999f, bar.fillAmount, 4);

        battery.MapOn();
        Assert.False(maps[1].activeSelf || levels.activeSelf || open.enabled);
        EngineLoop.Step(0.02f);
        Assert.False(noBattery.activeSelf);
        Assert.Equal(0.998f, bar.fillAmount, 4);
    }
}
