/*
 * Applies one entry of the _colors table at startup: levels below 3 use the first entry and all
 * others the third. changelight sets the directional light's colour and active state, the three
 * ambient colours and the background music.
 */
using UnityEngine;



public class LightsPerLevel : MonoBehaviour
{
    public Light LightInEnv;

   
    public AudioSource gameplayclip;
   
    [Separator("lights of env")]
    public Colors[] _colors;
    
    public GameManager GamemanagerObj;



  


    private void Start()
    {
           if(PlayerPrefs.GetInt("level")<3)
            {
              // A missing level key reads as 0 and picks the first entry. The else branch needs at
              // least three entries in _colors.
              changelight(_colors[0]);
            }
            else
            {
                changelight(_colors[2]);
            }
    }

    [System.Serializable]
    public class Colors
    {
        public string ColorName;
        public Color DirectionalLightColor;
        public Color SkyColor;
        public Color AmbiantColor;
        public Color GroundColor;
        public bool Directional_light_Enabler;
        public AudioClip BGsound;

    }
    public void changelight(Colors currentColor)
    {

       
        // The music restarts only when the clip actually changes, so entries sharing one clip keep
        // it playing without a break.
        if (gameplayclip.GetComponent<AudioSource>().clip != currentColor.BGsound)
        {
            gameplayclip.GetComponent<AudioSource>().clip = currentColor.BGsound;
            gameplayclip.GetComponent<AudioSource>().Play();
        }
        LightInEnv.color = currentColor.DirectionalLightColor;
        RenderSettings.ambientGroundColor = currentColor.GroundColor;
        RenderSettings.ambientSkyColor = currentColor.SkyColor;
        RenderSettings.ambientEquatorColor = currentColor.AmbiantColor;
        LightInEnv.gameObject.SetActive(currentColor.Directional_light_Enabler);
        

    }
}
