using UnityEngine;
using UnityEngine.AI;
using UnityEngine.UI;

/// <summary>
/// The level scene as Unity would load it: the objects it holds, their serialized fields, and the
/// scripts woken in the order the project runs them (GameManager before ItemHolder).
/// </summary>
public class LevelScene
{
    public GameManager manager;
    public Transform[] playerSpawns = new Transform[5];
    public Transform[] bendiPositions = new Transform[3];
    public AudioSource click;
    public GameObject player;
    public HDK_PlayerHealth health;
    public AI enemy;
    public ItemHolder itemHolder;
    public LightsPerLevel lights;
    public SpawnManager spawner;

    public static LevelScene Build()
    {
        LevelScene scene = new LevelScene();
        scene.player = new GameObject("Player") { tag = "Player" };
        scene.health = scene.player.AddComponent<HDK_PlayerHealth>();
        for (int i = 0; i < scene.playerSpawns.Length; i++)
        {
            scene.playerSpawns[i] = new GameObject("PlayerSpawn" + i).transform;
            scene.playerSpawns[i].position = new Vector3(10f * i, 0f, 5f);
            scene.playerSpawns[i].eulerAngles = new Vector3(0f, 30f * i, 0f);
        }
        for (int i = 0; i < scene.bendiPositions.Length; i++)
        {
            scene.bendiPositions[i] = new GameObject("BendiPosition" + i).transform;
            scene.bendiPositions[i].position = new Vector3(10f * i, 0f, 40f);
        }

        GameObject bendi = Inactive("Bendi");
        scene.enemy = bendi.AddComponent<AI>()
            .Set("player", scene.player)
            .Set("agent", bendi.AddComponent<NavMeshAgent>())
            .Set("_renderer", bendi.AddComponent<MeshRenderer>())
            .Set("_animator", bendi.AddComponent<Animator>())
            .Set("spaunedParticles", bendi.AddComponent<ParticleSystem>());
        bendi.GetComponent<NavMeshAgent>().stoppingDistance = 2f;

        GameObject[] houses = new GameObject[5];
        for (int i = 0; i < houses.Length; i++)
            houses[i] = Inactive("House" + i);
        scene.click = Part<AudioSource>("ClickSound");
        scene.click.clip = new AudioClip();
        scene.manager = Inactive("GameManager").AddComponent<GameManager>()
            .Set("Enviroment", Inactive("Enviroment"))
            .Set("player", scene.player)
            .Set("playerPositionPerLevel", scene.playerSpawns)
            .Set("audio_Click", scene.click);
        scene.manager.House = houses;
        scene.manager.audio_PickItem = Part<AudioSource>("PickItemSound");
        scene.manager.audio_DestroyITem = Part<AudioSource>("DestroyItemSound");
        scene.manager.audio_Placeitem = Part<AudioSource>("PlaceItemSound");
        scene.manager.LevelComepete = Inactive("LevelComplete");
        scene.manager.BendiAi = bendi;
        scene.manager.Bendi = bendi;
        scene.manager.bendiPositions = scene.bendiPositions;
        scene.manager.Flash = new GameObject("Flash");
        scene.manager.Flashbtn = new GameObject("FlashButton");
        scene.manager.TotalItems = Part<Text>("TotalItems");
        scene.manager.first = new GameObject("First");
        scene.manager.Map = new GameObject("Map");
        scene.manager.ItemsToPick = new GameObject("ItemsToPick");
        scene.manager.KeypadCode = Part<Text>("KeypadCode");
        scene.manager.KeypadCode.text = "0000";
        scene.manager.gameObject.SetActive(true);

        // A prefab is an asset, not part of the scene: it waits under an inactive holder.
        GameObject prefabs = Inactive("Prefabs");
        GameObject chair = new GameObject("Chair");
        chair.transform.parent = prefabs.transform;
        chair.AddComponent<item>().rotation = new Vector3(0f, 90f, 0f);
        scene.itemHolder = Inactive("ItemHolder").AddComponent<ItemHolder>();
        scene.itemHolder.Items = new GameObject[] { chair };
        scene.itemHolder.textures = new Texture[0];
        scene.itemHolder.gameObject.SetActive(true);

        scene.lights = Part<LightsPerLevel>("LightsPerLevel");
        scene.lights.LightInEnv = Part<Light>("DirectionalLight");
        scene.lights.gameplayclip = Part<AudioSource>("Music");
        scene.lights._colors = new LightsPerLevel.Colors[]
        {
            new LightsPerLevel.Colors { ColorName = "Dusk", DirectionalLightColor = new Color(1f, 0.8f, 0.6f), SkyColor = new Color(0.3f, 0.3f, 0.5f), AmbiantColor = new Color(0.2f, 0.2f, 0.3f), GroundColor = new Color(0.1f, 0.1f, 0.1f), Directional_light_Enabler = true, BGsound = new AudioClip() },
            new LightsPerLevel.Colors { ColorName = "Evening", DirectionalLightColor = new Color(0.6f, 0.5f, 0.5f), Directional_light_Enabler = true, BGsound = new AudioClip() },
            new LightsPerLevel.Colors { ColorName = "Night", DirectionalLightColor = new Color(0.1f, 0.1f, 0.3f), SkyColor = new Color(0f, 0f, 0.1f), AmbiantColor = new Color(0.05f, 0.05f, 0.1f), GroundColor = new Color(0f, 0f, 0f), Directional_light_Enabler = false, BGsound = new AudioClip() },
        };
        scene.lights.GamemanagerObj = scene.manager;

        scene.spawner = Inactive("SpawnManager").AddComponent<SpawnManager>()
            .Set("enemy", bendi)
            .Set("factoreOfDecreaseSpawnTime", 1f)
            .Set("spawnTime", 20f)
            .Set("spawnDistanceRange", new Vector2(5f, 10f));
        scene.spawner.transform.position = new Vector3(0f, 0f, 20f);
        scene.spawner.gameObject.SetActive(true);
        return scene;
    }

    static GameObject Inactive(string name)
    {
        GameObject gameObject = new GameObject(name);
        gameObject.SetActive(false);
        return gameObject;
    }

    static T Part<T>(string name) where T : Component, new()
    {
        return new GameObject(name).AddComponent<T>();
    }
}
