/*
 * Chooses between two sets of scene objects by device class, and later turns two light renderers
 * back on after they were switched off. Start activates one array and deactivates the other. While
 * _OneLightOff is set, Update waits until _TimeIntervalForLightOn seconds of TimeManagement's
 * total time have passed since _TimeAtLightOff.
 */
using UnityEngine;

public class CheckHigherAndLowerDeviceHomeRunDerby : MonoBehaviour {
    bool mbHigherDevice;
    public GameObject[] ActiveOnHighterOnLowerDevice, ActiveOnLowerOnLowerDevice;

    public static CheckHigherAndLowerDeviceHomeRunDerby instance;

    /// <summary>
    /// Nothing in this class sets _OneLightOff to true. Update only clears it, once the lights are
    /// back on.
    /// </summary>
    public bool _OneLightOff;
    public float _TimeAtLightOff, _TimeIntervalForLightOn = 1.5f;

	void Start ()
	{
        instance = this;
        mbHigherDevice = false;
        // mbHigherDevice is always false here, so only the lower-device set is activated and this
        // branch never runs.
        if (mbHigherDevice == true)
        {
			for(int i=0;i<ActiveOnHighterOnLowerDevice.Length;i++)
			{
				// Anti-aliasing is assigned inside the loops, so an empty array leaves it
				// unchanged, and the last assignment to run wins.
				QualitySettings.antiAliasing = 1;
				ActiveOnHighterOnLowerDevice[i].SetActive(true);
			}
			for(int i=0;i<ActiveOnLowerOnLowerDevice.Length;i++)
			{
				QualitySettings.antiAliasing = 0;
				ActiveOnLowerOnLowerDevice[i].SetActive(false);
			}
        }
        else 
        {
			for(int i=0;i<ActiveOnHighterOnLowerDevice.Length;i++)
			{
				ActiveOnHighterOnLowerDevice[i].SetActive(false);
			}
			for(int i=0;i<ActiveOnLowerOnLowerDevice.Length;i++)
			{
				ActiveOnLowerOnLowerDevice[i].SetActive(true);
			}
        }
	}
    void Update()
    {
        // Re-enables the two light renderers once _TimeIntervalForLightOn has passed on the
        // TimeManagement clock. Which pair is used depends on mbHigherDevice.
        if (_OneLightOff && TimeManagement.instance._TotalTime - _TimeAtLightOff > _TimeIntervalForLightOn && mbHigherDevice == true)
        {
            // Elements 6 and 7 of the higher array, and 0 and 1 of the lower array, are used as
            // the lights. The arrays therefore need at least 8 and 2 entries.
            ActiveOnHighterOnLowerDevice[6].GetComponent<Renderer>().enabled = true;
            ActiveOnHighterOnLowerDevice[7].GetComponent<Renderer>().enabled = true;

            _OneLightOff = false;
        }
        if (_OneLightOff && TimeManagement.instance._TotalTime - _TimeAtLightOff > _TimeIntervalForLightOn && mbHigherDevice == false)
        {
            ActiveOnLowerOnLowerDevice[0].GetComponent<Renderer>().enabled = true;
            ActiveOnLowerOnLowerDevice[1].GetComponent<Renderer>().enabled = true;

            _OneLightOff = false;
        }


    }

}
