// The start: saves the level given, as the level menu would, then loads the level scene and runs
// 60 seconds of game time at 50 steps a second, printing the log and what stands at the end.
using UnityEngine;

if (args.Length > 0)
    PlayerPrefs.SetInt("level", int.Parse(args[0]));

LevelScene scene = LevelScene.Build();
EngineLoop.Run(60f, 0.02f);

int level = PlayerPrefs.GetInt("level");
int house = System.Array.FindIndex(scene.manager.House, shown => shown.activeSelf);
System.Console.WriteLine("level " + level + ": house " + house + " shown, items \"" + scene.manager.TotalItems.text
    + "\", AI status " + AISetting.CurrentStatus + ", player health " + scene.health.Health
    + ", enemy " + (scene.enemy.gameObject.activeSelf ? "active" : "inactive"));
