/*
 * Handles buying, spawning, rotating, placing and discarding one item at a time at this object's
 * position. SetItemToPlace chooses the prefab and price, and BuyandSpawnItem creates the copy that
 * the other methods then act on.
 */
using UnityEngine;

public class PlaceItem : MonoBehaviour
{
    /// <summary>
    /// Static, so the chosen prefab is shared by all PlaceItem instances, while spawnedItem belongs
    /// to each one.
    /// </summary>
    private static GameObject itemToPlace;
    private GameObject spawnedItem;

    public static PlaceItem instance;

    private int itemPrice = 0;
    private void Awake()
    {
        instance = GetComponent<PlaceItem>();
    }
    public void SetItemToPlace(GameObject _itemToplace,bool setSpawnedItem = false,int price=0)
    {
        itemToPlace = _itemToplace;
        if (setSpawnedItem)
        {
            // Lets an item that already exists become the target of placing, rotating or
            // discarding without buying.
            spawnedItem = _itemToplace;
        }
        itemPrice = price;
    }

    public void BuyandSpawnItem()
    {
        // Coins equal to the price are enough; fewer open the store.
        if(Constants.Coins >= itemPrice)
        {
            Constants.Coins -= itemPrice;
            // The copy takes the rotation stored on the prefab's item component; a price of 0
            // makes it free.
            spawnedItem = Instantiate(itemToPlace, this.transform.position, Quaternion.Euler(itemToPlace.GetComponent<item>().rotation));
            spawnedItem.GetComponent<item>().SetData(this.transform);
        }
        else
        {
            UI_Managger.Instance.Store.SetActive(true);
        }
       
    }

    public void PlaceItemInEnv()
    {

        spawnedItem.GetComponent<item>().PlaceItem(true);



    }

    public void DiscardITem()
    {
        Destroy(spawnedItem);
        spawnedItem = null;

        GameManager.instance.audio_DestroyITem.PlayOneShot(GameManager.instance.audio_DestroyITem.clip);
    }

    public void RotateItem(float rotateAngle)
    {

        spawnedItem.GetComponent<item>().RotationOnButtonClick(rotateAngle);
    }
}
