/*
 * Lets a UI image follow the pointer while dragged and then snaps it to the origin of whatever
 * parent it has when the drag ends.
 */
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.Assertions;
using UnityEngine.UI;

[RequireComponent(typeof(Image))]
 public class Drag : MonoBehaviour, IDragHandler, IEndDragHandler
{
    public int ChildId;
    public void OnDrag(PointerEventData eventData)
    {
        transform.position = eventData.position;
        // Raycasts are switched off during the drag so the pointer can reach the drop slot under
        // the image; OnEndDrag turns them back on.
        gameObject.GetComponent<Image>().raycastTarget = false;
    }

    public void OnEndDrag(PointerEventData eventData)
    {
        // Zero local position centres the image in its current parent, so an item moved into a new
        // slot by a drop lands in that slot's centre.
        transform.localPosition = new Vector2(0f, 0f);
        gameObject.GetComponent<Image>().raycastTarget = true;
    }

   
}
