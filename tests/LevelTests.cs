using UnityEngine;
using Xunit;

public class LevelTests : SceneTest
{
    [Theory]
    [InlineData(0, "/ 5")]
    [InlineData(3, "/ 2")]
    [InlineData(4, "")]
    public void LevelSetUpFollowsTheSavedLevel(int level, string totalItems)
    {
        PlayerPrefs.SetInt("level", level);
        LevelScene scene = LevelScene.Build();
        EngineLoop.Step(0.02f);

        Assert.True(scene.manager.House[level].activeSelf);
        Assert.Single(scene.manager.House, house => house.activeSelf);
        Near(scene.playerSpawns[level].position, scene.player.transform.position);
        Assert.Equal(totalItems, scene.manager.TotalItems.text);
        Assert.Equal("", scene.manager.KeypadCode.text);
        Assert.Equal(level < 3, scene.manager.Map.activeSelf);
        Assert.Equal(level < 3, scene.manager.Flash.activeSelf);
        Assert.Equal(level < 3, scene.manager.Flashbtn.activeSelf);
        Assert.Equal(level < 4, scene.manager.ItemsToPick.activeSelf);
        Assert.Equal(level < 3, scene.manager.BendiAi.activeSelf);
        scene.manager.PlayClickSound();
        Assert.True(scene.click.isPlaying);
        if (level == 0)
        {
            Near(scene.bendiPositions[0].position, scene.manager.Bendi.transform.position);
            Assert.InRange(AISetting.CurrentStatus, 0, 1);
            AISetting.ChangeAiStatus(-1);
            EngineLoop.Run(25f);
            Assert.InRange(AISetting.CurrentStatus, 0, 1);
        }
    }
}
