/*
 * A pause button whose DisableButton makes its own Button non-interactable, and RequireComponent
 * ensures that Button exists.
 */
using UnityEngine;
using UnityEngine.UI;

[RequireComponent(typeof(Button))]
public class GameRoomPauseButton : MonoBehaviour {

	public void DisableButton() {
		GetComponent<Button>().interactable = false;
	}
}
