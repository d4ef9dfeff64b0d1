/*
 * Runs a timed race start. Awake disables the player's RCCCarControllerV2 and the six AI
 * controllers so nothing moves during the countdown. Start shows the overview camera and path,
 * then launches a coroutine. The coroutine steps through red, yellow and green lights with 3, 2, 1
 * and Go labels, one second apart. At the end it enables every car and sets is_start.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class Fourplayer : MonoBehaviour {
	public GameObject Count_3;
	public GameObject Count_2;
	public GameObject Count_1;
	public GameObject Go;
	public GameObject my_cam;
	public GameObject car_cam;

	public GameObject green;
	public GameObject yellow;
	public GameObject red;

	public RCCAICarController Opponent_car1;
	public RCCAICarController Opponent_car2;
	public RCCAICarController Opponent_car3;
	public RCCAICarController Opponent_car4;
	public RCCAICarController Opponent_car5;
	public RCCAICarController Opponent_car6;


	public AudioSource Sound_Three;
	public GameObject path; 

	/// <summary>
	/// Static, so other scripts can read whether the countdown has finished; Start resets it to
	/// false each time the scene loads.
	/// </summary>
	public static bool is_start;

	/// <summary>
	/// Awake runs before Start, so the cars are already disabled when the countdown begins.
	/// </summary>
	void Awake()
	{
		GetComponent<RCCCarControllerV2> ().enabled = false;

		Opponent_car1.enabled = false;
		Opponent_car2.enabled = false;
		Opponent_car3.enabled = false;
		Opponent_car4.enabled = false;
		Opponent_car5.enabled = false;
		Opponent_car6.enabled = false;
	}
	// Use this for initialization
	void Start () {
	
		is_start = false;
		my_cam.SetActive (true);
		path.SetActive (true);
		car_cam.SetActive (false);

		green.SetActive (false);
		yellow.SetActive (false);
		red.SetActive (false);

		StartCoroutine (loadCount ());
		
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	/// <summary>
	/// Takes about five seconds in all: a one-second delay, then 3, 2, 1 and Go each shown for one
	/// second. The view switches to car_cam when "2" appears.
	/// </summary>
	IEnumerator loadCount()
	{
		yield return new WaitForSeconds (1f);

		Count_3.SetActive (true);
		red.SetActive (true );
		Sound_Three.Play ();
		yield return new WaitForSeconds (1f);



		Count_3.SetActive (false);
		red.SetActive (false);

		yellow.SetActive (true);
		Count_2.SetActive (true);
		my_cam.SetActive (false);
		car_cam.SetActive (true);
		yield return new WaitForSeconds (1f);


		Count_2.SetActive (false);
		yellow.SetActive (false);

		green.SetActive (true);
		Count_1.SetActive (true);

		yield return new WaitForSeconds (1f);
       	
		Count_1.SetActive (false);
		Go.SetActive (true);

		yield return new WaitForSeconds (1f);
		Go.SetActive (false);


		// Opponents and the player are enabled in the same frame, so no car gets a head start.
		Opponent_car1.enabled = true;
		Opponent_car2.enabled = true;
		Opponent_car3.enabled = true;
		Opponent_car4.enabled = true;
		Opponent_car5.enabled = true;
		Opponent_car6.enabled = true;

		GetComponent<RCCCarControllerV2> ().enabled = true;

		is_start = true;

	}
}
