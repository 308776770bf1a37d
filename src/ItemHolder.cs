/*
 * Saves and restores items placed in the world for the current level, using PlayerPrefs. Awake
 * loads records at consecutive indices until one reads as missing, spawning each and keeping it in
 * a static list. Adding or removing an item edits that list and rewrites it from index 0, followed
 * by an end marker with PrefabIndex -1. That marker makes the loader stop at the list's length
 * even when older records remain past it. Keys include GameManager.instance.curentLevel, so each
 * level keeps its own set.
 */
using System.Collections.Generic;
using UnityEngine;

public class ItemHolder : MonoBehaviour
{
   
    public Texture [] textures;
    public GameObject [] Items;

    static List<ItemPrefData> itemPrefsData;
    public static ItemHolder instance;
    
    private void Awake()
    {

        instance = GetComponent<ItemHolder>();


        SetIndex();
       
        LoadItemData();
    }
    void SetIndex()
    {
        
    }
    public void AddItemsInEnviroment(int index,Transform objectSpawned)
    {
        
       
        // The record's index is the list length before adding, so the first item placed gets 0.
        ItemPrefData data = new ItemPrefData(GameManager.instance.curentLevel,index,itemPrefsData.Count, objectSpawned.position, objectSpawned.rotation.eulerAngles);
        
        objectSpawned.GetComponent<item>().prefsData = data;
        
        itemPrefsData.Add(data);
        
        SaveItemData();
    }

    public void RemoveItemsFromEnviroment(Transform ObjectToRemove)
    {
        
      
        // Removal matches the record object stored on the item, and later records shift down and
        // are saved at new indices. For example, removing the record at 1 of 3 saves two records
        // at 0 and 1 and the marker at 2.
        itemPrefsData.Remove(ObjectToRemove.GetComponent<item>().prefsData);
        
        SaveItemData();
    }

    void SaveItemData()
    {
        for (int i = 0; i < itemPrefsData.Count; i++)
        {
            if (itemPrefsData[i] != null)
            {
                ItemPrefData.AddInPrefs(itemPrefsData[i], i);
            }
            else
            {
                break;
            }
        }
        // The default constructor gives PrefabIndex -1, and GetPrefs returns null on -1, which
        // ends LoadItemData at this index.
        ItemPrefData.AddInPrefs(new ItemPrefData(),itemPrefsData.Count);
    }

    void LoadItemData()
    {
        itemPrefsData = new List<ItemPrefData>();

        int itemDataIndex = 0;
        while (true)
        {
            ItemPrefData itemData = ItemPrefData.GetPrefs(itemDataIndex);

            if (itemData == null)
                break;

            SpawnItem(itemData);
            itemPrefsData.Add(itemData);
            itemDataIndex++;
        }
    }

    void SpawnItem(ItemPrefData itemData)
    {
        // PrefabIndex selects from Items, so the Items order must stay the same between saving and
        // loading.
        GameObject newObject = Instantiate(Items[itemData.PrefabIndex], itemData.position, new Quaternion());
        newObject.transform.eulerAngles = itemData.rotation;
        newObject.GetComponent<item>().prefsData = itemData;
        // Restored items pass false here, while PlaceItem.PlaceItemInEnv passes true.
        newObject.GetComponent<item>().PlaceItem(false);
    }

   public class ItemPrefData
    {
        int level;
        public int PrefabIndex;
        public int itemDataIndex;
        public Vector3 position;
        public Vector3 rotation;

        
        public ItemPrefData(int _level,int _PrefabIndex, int _itemDataIndex, Vector3 _position, Vector3 _rotation)
        {
            level = _level;
            PrefabIndex = _PrefabIndex;
            position = _position;
            rotation = _rotation;
            itemDataIndex = _itemDataIndex;
        }
        public ItemPrefData()
        {
            level = GameManager.instance.curentLevel;
            PrefabIndex = -1;
            position = Vector3.zero;
            rotation = Vector3.zero;
            itemDataIndex = 0;
        }

        public static void AddInPrefs(ItemPrefData data, int itemDataIndex)
        {
            PlayerPrefs.SetInt("itemDataIndex_" + itemDataIndex +"_level" +data.level + "PrefabIndex", data.PrefabIndex);
            PlayerPrefsX.SetVector3("itemDataIndex_" + itemDataIndex + "_level" + data.level + "position", data.position);
            PlayerPrefsX.SetVector3("itemDataIndex_" + itemDataIndex + "_level" + data.level + "rotation", data.rotation);
        }
        public static ItemPrefData GetPrefs(int itemDataIndex)
        {
            ItemPrefData itemPrefData = new ItemPrefData();

            // A missing key also yields -1, so an index never saved reads as the end of the list.
            itemPrefData.PrefabIndex = PlayerPrefs.GetInt("itemDataIndex_" + itemDataIndex + "_level" + itemPrefData.level + "PrefabIndex", -1);

            if (itemPrefData.PrefabIndex == -1)
                return null;
            itemPrefData.position = PlayerPrefsX.GetVector3("itemDataIndex_" + itemDataIndex + "_level" + itemPrefData.level + "position", Vector3.zero);
            itemPrefData.rotation = PlayerPrefsX.GetVector3("itemDataIndex_" + itemDataIndex + "_level" + itemPrefData.level + "rotation", Vector3.zero);
            itemPrefData.itemDataIndex = itemDataIndex;
            return itemPrefData;
        }
    }
}
