using UnityEngine;

// On each rival car: the race is lost when a rival reaches the goal first.
public class level_fail_opponent : MonoBehaviour {
	public static bool failopponent;

	public void OnTriggerEnter (Collider col)
	{
		if (col.gameObject.tag == "complete") {
			failopponent = true;
		}
	}
}
