/*
 * Checks the colour puzzle on OK. Slots 2, 4 and 6 must each hold a Drag item with ChildId 1, and
 * slots 3, 5 and 7 one with ChildId 2; then the door opens. The panel closes on every outcome.
 */
using UnityEngine;

public class colorPuzzle : MonoBehaviour
{
    public GameObject[] Parents;
    public GameObject puzzlePAnel;
    public HDK_NormalDoor NormalDoorObj;
    public void OKBtn()
    {

        // An empty slot among the six counts as failure. Slots 0, 1 and any past 7 are never
        // checked.
        if (Parents[2].GetComponentInChildren<Drag>() == null || Parents[4].GetComponentInChildren<Drag>() == null || Parents[6].GetComponentInChildren<Drag>() == null || Parents[3].GetComponentInChildren<Drag>() == null || Parents[5].GetComponentInChildren<Drag>() == null || Parents[7].GetComponentInChildren<Drag>() == null)
        {
            puzzlePAnel.SetActive(false);
        }
        else if (Parents[2].GetComponentInChildren<Drag>().ChildId == 1 && Parents[4].GetComponentInChildren<Drag>().ChildId == 1 && Parents[6].GetComponentInChildren<Drag>().ChildId == 1 && Parents[3].GetComponentInChildren<Drag>().ChildId == 2 && Parents[5].GetComponentInChildren<Drag>().ChildId == 2 && Parents[7].GetComponentInChildren<Drag>().ChildId == 2)
        {
            NormalDoorObj.TypeOfSafe = SafeMode.Open;
            puzzlePAnel.SetActive(false);
        }
        else
        {
            puzzlePAnel.SetActive(false);
        }
    }
}
