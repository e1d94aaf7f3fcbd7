using UnityEngine;

public class mainmenu : MonoBehaviour {
	// The level being played.
	public static int tempLevel;
}
