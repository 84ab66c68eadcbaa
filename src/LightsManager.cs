/*
 * Drives the scene's ambient light from the player's awake flag, using the on and off levels held
 * by LightToggle. Start applies it once, and Update reapplies it every frame.
 */
using UnityEngine;

public class LightsManager : MonoBehaviour
{
    public GameObject LightLivingRoom;
    public GameObject LightKitchen;
    public GameObject LightWC;
    public GameObject LightBedRoom;

    private void Awake()
    {
    }

    // Start is called before the first frame update
    void Start()
    {
        if (Managers.Player.isAwake)
        {
            RenderSettings.ambientIntensity = LightToggle.ambientIntensityON;
        }
        else
        {
            RenderSettings.ambientIntensity = LightToggle.ambientIntensityOFF;
        }

    }

    // Update is called once per frame
    void Update()
    {
        // Because this is re-checked each frame, a change to isAwake shows in the lighting on the
        // next frame.
        if (Managers.Player.isAwake)
        {
            RenderSettings.ambientIntensity = LightToggle.ambientIntensityON;
        }
        else
        {
            RenderSettings.ambientIntensity = LightToggle.ambientIntensityOFF;
        }
    }
}
