using UnityEngine;
using UnityEngine.EventSystems;

public class Drop : MonoBehaviour, IDropHandler
{
    public int ParentID;

    public void OnDrop(PointerEventData eventData)
    {
        // A slot takes a dropped item only while it has no children, so it holds at most one.
        if (transform.childCount == 0)
        {
            eventData.pointerDrag.transform.parent = transform;
           
        }
    }
   public void OKBtn()
    {
        // An empty slot holds no item, so there is nothing to log.
        Drag dropped = gameObject.GetComponentInChildren<Drag>();
        if (dropped != null)
        {
            Debug.Log(dropped.ChildId);
        }
    }
}
