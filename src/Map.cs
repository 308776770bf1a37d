/*
 * Runs a minimap and a zoomable big map. Start stores the big map camera's position and spawns one
 * player icon into a static field. While the big map is hidden, the icon and minimap camera follow
 * the player each frame and UIObj shows. While it is open, UIObj hides and zoom is clamped.
 * ShowBigMap switches panels.
 */
using UnityEngine;
using UnityEngine.UI;

public class Map : MonoBehaviour
{
    public static GameObject instPlayerIcon;

    
    public Panels panels;
    [System.Serializable]
    public class Panels
    {
        public GameObject miniMap;
        public GameObject bigMap;
    }

    public MapUI mapUI;
    [System.Serializable]
    public class MapUI
    {
        public GameObject playerIcon;
        public Camera miniMapView, bigMapView;
        public Transform mapPlane;
    }

    public Transform player,camera;
    private float thisAngle = -150;
    Vector3 curPosBigMap;
    public GameObject UIObj;
    void Start()
    {
        curPosBigMap = mapUI.bigMapView.transform.position;
        instPlayerIcon
            = Instantiate(mapUI.playerIcon, Vector3.zero, Quaternion.identity);
    }
    public void ShowMiniMapUI()
    {
        if (instPlayerIcon != null)
        {
            // Adding 180 to the player's yaw points the icon opposite the player's facing. The
            // icon sits 5 units above the plane and the camera 10, looking straight down at it.
            instPlayerIcon
                .transform
                .rotation =
                Quaternion
                .Euler(0f,
                player.eulerAngles.y+180,
                0f);
            instPlayerIcon.transform.position = new Vector3(player.transform.position.x, mapUI.mapPlane.position.y + 5, player.transform.position.z);
            mapUI.miniMapView.transform.rotation
                 = Quaternion.Euler(90, camera.eulerAngles.y,0f );
            mapUI.miniMapView.transform.position = new Vector3(player.transform.position.x, mapUI.mapPlane.position.y + 10, player.transform.position.z);
        }
    }
    public void ShowBigMap(bool active)
    {
        // Each toggle puts the big map camera back where Start found it, undoing any move made
        // while the map was open.
        mapUI.bigMapView.transform.position = curPosBigMap;
        if (mapUI.mapPlane.GetComponent<MoveMap>())
            mapUI.mapPlane.GetComponent<MoveMap>().enabled = active;
        panels.bigMap.SetActive(active);
        panels.miniMap.SetActive(!active);

    }

    public void MapSize(float value)
    {
        // No clamp here: Update limits zoom to 5–26 while the big map is open, so 24 plus 5 shows
        // as 26 next frame.
        mapUI.bigMapView.orthographicSize += value;
    }

    void Update()
    {
        if (!panels.bigMap.activeSelf)
        {
            ShowMiniMapUI();
            UIObj.SetActive(true);
        }
        else
        {
            UIObj.SetActive(false);
            mapUI.bigMapView.orthographicSize =
                Mathf.Clamp(mapUI.bigMapView.orthographicSize, 5f, 26f);
        }
    }
}
