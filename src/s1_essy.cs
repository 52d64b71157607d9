/*
 * Holds the name "s1_easy" in a static field that needs no instance.
 */
using UnityEngine;

public class s1_essy : MonoBehaviour {

	public static string loadName = "s1_easy";
}
