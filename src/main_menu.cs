/*
 * Keeps the level number static, so rebuilding the scene keeps it.
 */
using UnityEngine;

public class main_menu : MonoBehaviour {
	public static int levelNo;
}
