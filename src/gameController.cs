/*
 * Stores itself in the static ins on Awake, so other scripts and tests reach its flags.
 */
using UnityEngine;

public class gameController : MonoBehaviour {
	public static gameController ins;
	public bool cutscene1, cutscene4, iswin, isLevelFail;
	public GameObject[] Tutorial, skipBtns, btns;
	public GameObject map, Gui;

	void Awake () {
		ins = this;
	}
}
