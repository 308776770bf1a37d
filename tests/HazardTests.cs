/*
 * Drives hazard scripts through the engine loop and checks their timed effects. It covers how soon
 * the spawner brings out the enemy for each paper collected, and that the electric door and the
 * baby's reach hurt only a collider tagged Player. It also covers how the enemy chases, stops,
 * pauses and leaves, and when the baby spawner shows and hides the baby. Each test builds objects
 * with Make or LevelScene.Build, advances time with EngineLoop.Step or Run, and fires triggers by
 * sending OnTriggerEnter or OnTriggerStay messages by hand.
 */
using UnityEngine;
using UnityEngine.AI;
using Xunit;

public class HazardTests : SceneTest
{
    [Fact]
    public void EnemyComesSoonerForEachPaperPickedUp()
    {
        // Collects the given number of pages, then steps until the enemy shows and returns
        // Time.time at that moment; the Reset at the start is what makes the two calls comparable.
        float SpawnAfter(int papers)
        {
            EngineLoop.Reset();
            Collider player = new GameObject("Player") { tag = "Player" }.AddComponent<Collider>();
            // Each page is collected by sending its trigger the player-tagged collider, and must
            // then be inactive.
            for (int i = 0; i < papers; i++)
            {
                GameObject page = Make<paper>().gameObject;
                page.SendMessage("OnTriggerEnter", player);
                Assert.False(page.activeSelf);
            }
            GameObject enemy = new GameObject("Enemy");
            enemy.SetActive(false);
            SpawnManager spawner = Make<SpawnManager>(("enemy", enemy), ("factoreOfDecreaseSpawnTime", 1f), ("spawnTime", 20f), ("spawnDistanceRange", new Vector2(5f, 10f)));
            // Yaw 90 turns the spawner's forward to (sin 90·cos 0, −sin 0, cos 90·cos 0) = (1, 0,
            // 0), so a spawn 5 to 10 units ahead lands on +x with z near 0. Yaw 270 points the
            // enemy back along −x toward the spawner.
            spawner.transform.eulerAngles = new Vector3(0f, 90f, 0f);
            // The 60 s cap ends the loop if the enemy never appears, and the range checks below
            // then fail.
            while (!enemy.activeSelf && Time.time < 60f)
                EngineLoop.Step(0.02f);
            Assert.InRange(enemy.transform.position.x, 5f, 10f);
            Assert.Equal(0f, enemy.transform.position.z, 3);
            Assert.Equal(270f, enemy.transform.eulerAngles.y, 3);
            return Time.time;
        }

        // With spawnTime 20 and no pages the enemy is expected between 18 and 24.1 s; three pages
        // bring that window down to 3 to 9.1 s.
        Assert.InRange(SpawnAfter(0), 18f, 24.1f);
        Assert.InRange(SpawnAfter(3), 3f, 9.1f);
        // paperCount is static; it is read after the last call and reflects that call's three
        // pickups.
        Assert.Equal(3, paper.paperCount);
    }

    [Fact]
    public void ElectricDoorKillsOnlyThePlayer()
    {
        HDK_PlayerHealth health = Make<HDK_PlayerHealth>();
        ElectricDoors door = Make<ElectricDoors>(("_playerHealthObj", health));
        // A crate-tagged collider leaves health at its starting 100; once the health object is
        // tagged Player, one trigger takes it to 0.
        GameObject crate = new GameObject("Crate") { tag = "Crate" };
        door.gameObject.SendMessage("OnTriggerEnter", crate.AddComponent<Collider>());
        Assert.Equal(100f, health.Health);
        health.gameObject.tag = "Player";
        door.gameObject.SendMessage("OnTriggerEnter", health.gameObject.AddComponent<Collider>());
        Assert.Equal(0f, health.Health);
    }

    [Fact]
    public void EnemyChasesAndHurtsThePlayerWhileSeen()
    {
        LevelScene scene = LevelScene.Build();
        NavMeshAgent agent = scene.enemy.GetComponent<NavMeshAgent>();
        Assert.True(scene.enemy.GetComponent<ParticleSystem>().isPlaying);
        Near(scene.player.transform.position, agent.destination);
        Assert.False(agent.isStopped);
        // The enemy's particles play and its agent heads for the player from the start; with its
        // renderer visible, 2.5 s costs 4 health, 100 to 96.
        scene.enemy.GetComponent<MeshRenderer>().isVisible = true;
        EngineLoop.Run(2.5f);
        Assert.Equal(96f, scene.health.Health);
        // One unit from the player the agent stops within 1 s; with the player moved to the origin
        // it resumes, now heading there.
        scene.player.transform.position = scene.enemy.transform.position + new Vector3(1f, 0f, 0f);
        EngineLoop.Run(1f);
        Assert.True(agent.isStopped);
        scene.player.transform.position = Vector3.zero;
        EngineLoop.Run(1f);
        Assert.False(agent.isStopped);
        Near(Vector3.zero, agent.destination);

        // The first paused second lets the pause take hold; over 3 more seconds health must not
        // change and the agent stays stopped.
        HDK_PauseManager.GamePaused = true;
        EngineLoop.Run(1f);
        float health = scene.health.Health;
        EngineLoop.Run(3f);
        Assert.True(agent.isStopped);
        Assert.Equal(health, scene.health.Health);
    }

    [Fact]
    public void EnemyLeavesAfterTimeUnseenOrWhenThePlayerIsGone()
    {
        LevelScene scene = LevelScene.Build();
        // With the spawner off, the unseen enemy is expected to be active at 20.5 s and gone by
        // 21.5 s.
        scene.spawner.gameObject.SetActive(false);
        EngineLoop.Run(20.5f);
        Assert.True(scene.enemy.gameObject.activeSelf);
        EngineLoop.Run(1f);
        Assert.False(scene.enemy.gameObject.activeSelf);

        scene.enemy.gameObject.SetActive(true);
        // A destroyed player compares equal to null, and the enemy is expected to leave within 1.1
        // s.
        Object.Destroy(scene.player);
        EngineLoop.Run(1.1f);
        Assert.False(scene.enemy.gameObject.activeSelf);
    }

    [Fact]
    public void BabyComesAndGoesAndHurtsThePlayerInItsReach()
    {
        GameObject baby = new GameObject("Baby");
        baby.SetActive(false);
        Make<BabySpawner>(("BabyObj", baby));
        // Cumulative times after each run: 6.72 s active, 6.92 s hidden, 21.72 s still hidden,
        // 21.92 s active, 28.72 s hidden.
        EngineLoop.Step(0.02f);
        EngineLoop.Run(6.7f);
        Assert.True(baby.activeSelf);
        EngineLoop.Run(0.2f);
        Assert.False(baby.activeSelf);
        EngineLoop.Run(14.8f);
        Assert.False(baby.activeSelf);
        EngineLoop.Run(0.2f);
        Assert.True(baby.activeSelf);
        EngineLoop.Run(6.8f);
        Assert.False(baby.activeSelf);

        HDK_PlayerHealth health = Make<HDK_PlayerHealth>();
        babyDamage reach = Make<babyDamage>(("P_HealthObj", health));
        // An untagged collider does nothing; two stays by the player's collider take 1.8 in all,
        // from 100 to 98.2.
        reach.gameObject.SendMessage("OnTriggerStay", new GameObject("Crate").AddComponent<Collider>());
        health.gameObject.tag = "Player";
        reach.gameObject.SendMessage("OnTriggerStay", health.gameObject.AddComponent<Collider>());
        reach.gameObject.SendMessage("OnTriggerStay", health.gameObject.GetComponent<Collider>());
        Assert.Equal(98.2f, health.Health, 3);
    }
}
