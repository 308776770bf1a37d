using UnityEngine;
using Xunit;

public class HazardTests : SceneTest
{
    [Fact]
    public void EnemyComesSoonerForEachPaperPickedUp()
    {
        float SpawnAfter(int papers)
        {
            EngineLoop.Reset();
            Collider player = new GameObject("Player") { tag = "Player" }.AddComponent<Collider>();
            for (int i = 0; i < papers; i++)
            {
                GameObject page = Make<paper>().gameObject;
                page.SendMessage("OnTriggerEnter", player);
                Assert.False(page.activeSelf);
            }
            GameObject enemy = new GameObject("Enemy");
            enemy.SetActive(false);
            SpawnManager spawner = Make<SpawnManager>(("enemy", enemy), ("factoreOfDecreaseSpawnTime", 1f), ("spawnTime", 20f), ("spawnDistanceRange", new Vector2(5f, 10f)));
            spawner.transform.eulerAngles = new Vector3(0f, 90f, 0f);
            while (!enemy.activeSelf && Time.time < 60f)
                EngineLoop.Step(0.02f);
            Assert.InRange(enemy.transform.position.x, 5f, 10f);
            Assert.Equal(0f, enemy.transform.position.z, 3);
            Assert.Equal(270f, enemy.transform.eulerAngles.y, 3);
            return Time.time;
        }

        Assert.InRange(SpawnAfter(0), 18f, 24.1f);
        Assert.InRange(SpawnAfter(3), 3f, 9.1f);
        Assert.Equal(3, paper.paperCount);
    }

    [Fact]
    public void ElectricDoorKillsOnlyThePlayer()
    {
        HDK_PlayerHealth health = Make<HDK_PlayerHealth>();
        ElectricDoors door = Make<ElectricDoors>(("_playerHealthObj", health));
        GameObject crate = new GameObject("Crate") { tag = "Crate" };
        door.gameObject.SendMessage("OnTriggerEnter", crate.AddComponent<Collider>());
        Assert.Equal(100f, health.Health);
        health.gameObject.tag = "Player";
        door.gameObject.SendMessage("OnTriggerEnter", health.gameObject.AddComponent<Collider>());
        Assert.Equal(0f, health.Health);
    }
}
