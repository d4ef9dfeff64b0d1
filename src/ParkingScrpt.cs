/*
 * Leads the player through a chain of GloCube checkpoints, showing only the next one. It also
 * moves a slider up while the last trigger entered was tagged "Finish" and down otherwise.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class ParkingScrpt : MonoBehaviour
{

	public Slider mySlider;

	public bool SliderInc;

	public GameObject[] GloCube;

	private int length;

	private int DisableCubes;
	private int EnableCubes;



	void Start ()
	{
		mySlider.value = mySlider.minValue;


		SliderInc = false;

		length = GloCube.Length;

		DisableCubes = 1;

		// Starts at index 1, so only the first cube stays visible.
		while (DisableCubes < GloCube.Length) {
			GloCube [DisableCubes].SetActive (false);

			DisableCubes++;
		}
	}

	void Update ()
	{



		if (SliderInc) {
			// Rises 0.2 per second. The Slider clamps its value, so a range of 0 to 1 fills in 5
			// seconds.
			mySlider.value += Time.deltaTime * 0.2f;	
		} else if (!SliderInc) {
			mySlider.value -= Time.deltaTime * 0.2f;
		}

	}

	public void OnTriggerEnter (Collider col)
	{
		if (col.gameObject.tag == "GloCube") {
			GloCube [EnableCubes].SetActive (false);
			// Skips the last cube so the index stays inside the array.
			if (EnableCubes + 1 < GloCube.Length) {
				GloCube [EnableCubes + 1].SetActive (true);
			}
			EnableCubes++;
		}
		// Any other trigger, a GloCube included, makes the slider fall again.
		if (col.gameObject.tag == "Finish") {
			SliderInc = true;
		} else {
			SliderInc = false;
		}
			
	}



	IEnumerator SliderFill ()
	{
		yield return new WaitForSeconds (1);
		mySlider.value = mySlider.value + 5;
	}
}
