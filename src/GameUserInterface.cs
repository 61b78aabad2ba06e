/*
 * Fronts the game's on-screen interface: it exposes the score board, fades the whole panel through
 * its required CanvasGroup, and disables the pause button when one is assigned.
 */
using UnityEngine;

[RequireComponent(typeof(CanvasGroup))]
public class GameUserInterface : MonoBehaviour
{
    //Public API
    public ScoreBoard ScoreBoard { get { return scoreBoard; } }
    public GameRoomPauseButton gameRoomPauseButton;

    //Member variables
    [SerializeField]
    private ScoreBoard			scoreBoard;
    private CanvasGroup			canvasGroup;

    private void Awake()
    {
      canvasGroup = GetComponent<CanvasGroup>();
    }

    public void SetAlpha(float value)
    {
        // This only works after Awake, because canvasGroup is only assigned there.
        canvasGroup.alpha = value;
    }

    public void DisablePauseButton()
    {
        if (gameRoomPauseButton != null)
        {
            gameRoomPauseButton.DisableButton();
        }
    }
}
