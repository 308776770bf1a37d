using UnityEngine;

/// <summary>
/// A placeable shop item: follows the placer until placed, then stays where it was left.
/// </summary>
public class item : MonoBehaviour
{
    /// <summary>
    /// The rotation the item spawns with.
    /// </summary>
    public Vector3 rotation;
    /// <summary>
    /// This prefab's index in ItemHolder.Items.
    /// </summary>
    public int index;
    [HideInInspector]
    public ItemHolder.ItemPrefData prefsData;

    public void SetData(Transform placer)
    {
        transform.parent = placer;
    }

    /// <summary>
    /// Leaves the placer; when placed now rather than reloaded, saves the item and plays the sound.
    /// </summary>
    public void PlaceItem(bool placedNow)
    {
        transform.parent = null;
        if (placedNow)
        {
            ItemHolder.instance.AddItemsInEnviroment(index, transform);
            GameManager.instance.audio_Placeitem.PlayOneShot(GameManager.instance.audio_Placeitem.clip);
        }
    }

    public void RotationOnButtonClick(float angle)
    {
        transform.eulerAngles += new Vector3(0f, angle, 0f);
    }
}
