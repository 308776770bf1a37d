/*
 * Tests drive PlaceItem on a built LevelScene, where buying spends Constants.Coins and spawns an
 * item that follows the placer until PlaceItemInEnv fixes it in place. EngineLoop.Reset followed
 * by LevelScene.Build keeps PlayerPrefs, so saved placements must come back, deletions must stick,
 * and another level must load none.
 */
using UnityEngine;
using Xunit;

public class ShopTests : SceneTest
{
    static PlaceItem Placer(Vector3 position)
    {
        PlaceItem placer = new GameObject("Placer").AddComponent<PlaceItem>();
        placer.transform.position = position;
        return placer;
    }

    [Fact]
    public void PlacedItemsComeBackOnTheirLevelOnly()
    {
        PlayerPrefs.SetInt("level", 1);
        LevelScene scene = LevelScene.Build();
        Constants.Coins = 100;
        PlaceItem placer = Placer(new Vector3(3f, 0f, 4f));
        placer.SetItemToPlace(scene.itemHolder.Items[0], false, 10);
        placer.BuyandSpawnItem();
        // Spawned items start at 90 degrees, so this 45 degree turn must come back as 135 after
        // reload, while the unturned second item returns at 90.
        placer.RotateItem(45f);
        placer.PlaceItemInEnv();
        placer.transform.position = new Vector3(8f, 0f, 1f);
        placer.BuyandSpawnItem();
        placer.PlaceItemInEnv();

        EngineLoop.Reset();
        scene = LevelScene.Build();
        item[] items = Object.FindObjectsOfType<item>();
        Assert.Equal(2, items.Length);
        Near(new Vector3(3f, 0f, 4f), items[0].transform.position);
        Assert.Equal(135f, items[0].transform.eulerAngles.y, 3);
        Near(new Vector3(8f, 0f, 1f), items[1].transform.position);
        Assert.Equal(90f, items[1].transform.eulerAngles.y, 3);

        // Removing through ItemHolder must also erase the saved entry, so only the second item
        // returns.
        ItemHolder.instance.RemoveItemsFromEnviroment(items[0].transform);
        EngineLoop.Reset();
        LevelScene.Build();
        items = Object.FindObjectsOfType<item>();
        Near(new Vector3(8f, 0f, 1f), Assert.Single(items).transform.position);

        // Nothing was saved for level 2, so the items placed on level 1 must not load here.
        PlayerPrefs.SetInt("level", 2);
        EngineLoop.Reset();
        LevelScene.Build();
        Assert.Empty(Object.FindObjectsOfType<item>());
    }

    [Fact]
    public void BuyingTakesTheExactPriceOrOpensTheStore()
    {
        LevelScene scene = LevelScene.Build();
        GameObject store = new GameObject("Store");
        store.SetActive(false);
        Make<UI_Managger>(("Store", store));
        // The coins exactly equal the price of 10, so the buy succeeds and leaves 0.
        Constants.Coins = 10;
        PlaceItem placer = Placer(new Vector3(3f, 0f, 4f));
        placer.SetItemToPlace(scene.itemHolder.Items[0], false, 10);

        placer.BuyandSpawnItem();
        Assert.Equal(0, Constants.Coins);
        item bought = Assert.Single(Object.FindObjectsOfType<item>());
        Near(new Vector3(3f, 0f, 4f), bought.transform.position);
        Assert.Equal(90f, bought.transform.eulerAngles.y, 3);
        placer.transform.position = new Vector3(5f, 0f, 5f);
        Near(new Vector3(5f, 0f, 5f), bought.transform.position);
        placer.RotateItem(-30f);
        Assert.Equal(60f, bought.transform.eulerAngles.y, 3);
        placer.DiscardITem();
        // A destroyed Unity object tests false, so this shows that discarding destroys the
        // unplaced item.
        Assert.False(bought);
        Assert.True(scene.manager.audio_DestroyITem.isPlaying);

        // With 0 coins the price of 10 cannot be met, so the Store is shown and no item spawns.
        placer.BuyandSpawnItem();
        Assert.True(store.activeSelf);
        Assert.Empty(Object.FindObjectsOfType<item>());

        placer.SetItemToPlace(scene.itemHolder.Items[0], false, 0);
        placer.BuyandSpawnItem();
        placer.PlaceItemInEnv();
        // Once placed, the item no longer follows the placer and stays at (5, 0, 5).
        placer.transform.position = new Vector3(9f, 0f, 9f);
        Near(new Vector3(5f, 0f, 5f), Assert.Single(Object.FindObjectsOfType<item>()).transform.position);
        Assert.Equal(0, PlayerPrefs.GetInt("itemDataIndex_0_level0PrefabIndex", -1));
        Assert.True(scene.manager.audio_Placeitem.isPlaying);
    }
}
