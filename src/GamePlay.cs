/*
 * Handles finishing the race and the in-game buttons. Start clears carbreake and calls AdsManager
 * to show and hide ads. Entering a trigger tagged "complete" holds the brake, swaps cameras and
 * slows time. It then shows the fail panel at once if level_fail_opponent.failopponent is set;
 * otherwise it shows the level-complete panel after a delay. The button handlers restore timeScale
 * to 1 and clear failopponent before loading a scene.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.Advertisements;
using EasyRoads3Dv3;
using UnityEngine.UI;
public class GamePlay : MonoBehaviour {
	
	public GameObject Level_complete;
	public GameObject level_fail;
	public GameObject Pause_panel;
	public GameObject MyCam;
	public GameObject MianCamera;
	public GameObject race;
	public GameObject back;
	public GameObject breake;
	public static bool carbreake;
	// Use this for initialization
	void Start () {
		carbreake = false;
        AdsManager.Instance.ShowInterstitial();
        AdsManager.Instance.DestroyNativeLargeTopRight();
        AdsManager.Instance.ShownativeaddsmallTopCentre ();
        AdsManager.Instance.DestroyNativeLargeTopLeft();
    }

    // Update is called once per frame
    void Update () {
		// Once the finish is reached, this sets the brake button's pressing flag every frame so
		// the car keeps braking.
		if (carbreake) {
			breake.GetComponent <RCCUIController> ().pressing = true;
		}
	}
	public void fail ()
	{
		level_fail.SetActive (true);
		// A timeScale of 0 freezes physics and scaled waits until restart, menu, next or resume
		// sets it back to 1.
		Time.timeScale = 0;
        AdsManager.Instance.ShowHeyzappUnityAndAdmob();
    }
	public void OnTriggerEnter(Collider col)
	{
        if (col.gameObject.tag == "complete")
        {
            carbreake = true;
            race.SetActive(false);
            back.SetActive(false);
            MianCamera.SetActive(false);
            MyCam.SetActive(true);
            // Slows the scene to 40% speed for the finish.
            Time.timeScale = 0.4f;
			if (level_fail_opponent.failopponent)
			{
				fail();
			}
			else if (!level_fail_opponent.failopponent)
			{
                StartCoroutine(MYComp());
            }
        }
	}
	
	
	public void restart ()
	{
		Application.LoadLevel (Application.loadedLevel);
		Time.timeScale = 1;
		level_fail_opponent.failopponent = false;
	}
    public void menu ()
	{
        Application.LoadLevel (0);
		Time.timeScale = 1;
		level_fail_opponent.failopponent = false;
        AdsManager.Instance.DestroyNativeSmallTopCentre();
        
    }
	public void pause ()
	{
		Pause_panel.SetActive (true);
		Time.timeScale = 0;
        AdsManager.Instance.ShowHeyzappUnityAndAdmob();
    }
	public void resume ()
	{
		Pause_panel.SetActive (false);
		Time.timeScale = 1;
	}
	//-------------LEVEL COMPLETE-------------
	public void next ()
	{
		// levelNo is static on main_menu, so the increment survives loading scene 2.
		main_menu.levelNo++;
		Application.LoadLevel (2);
		Time.timeScale = 1;
		level_fail_opponent.failopponent = false;
	}
	IEnumerator MYComp()
	{
		// WaitForSeconds uses scaled time, so at the 0.4 scale these 3 seconds last about 7.5 real
		// seconds.
		yield return new WaitForSeconds (3);
		Level_complete.SetActive (true);
		Time.timeScale = 0;
        AdsManager.Instance.ShowUnityAddAndAdmob();
    }
}
