/*
 * Button that swaps its sprite and text colour while pressed and fires onButtonPressedEvent on
 * release. The press counts only when the pointer goes down and comes back up without leaving the
 * button. Leaving it cancels the press and restores the normal look.
 */
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.EventSystems;
using UnityEngine.UI;

public class RateAppButton : MonoBehaviour, IPointerDownHandler, IPointerUpHandler, IPointerExitHandler
{
	public Image buttonTargetGraphic;
	[Space(10)]
	public Sprite normalButtonSprite;
	public Sprite pressedButtonSprite;
	[Space(10)]
	public Text buttonTargetText;
	[Space(10)]
	public Color normalTextColor = Color.white;
	public Color pressedTextColor = Color.white;
	[Space(10)]
	public UnityEvent onButtonPressedEvent;

	private bool isPressing = false;

	public void OnPointerDown(PointerEventData eventData)
	{
		isPressing = true;
		buttonTargetGraphic.sprite = pressedButtonSprite;
		buttonTargetText.color = pressedTextColor;
	}

	public void OnPointerUp(PointerEventData eventData)
	{
		// Without the isPressing check, releasing over the button after leaving it, or starting
		// the press elsewhere, would fire the event.
		if (isPressing)
		{
			isPressing = false;
			// Listeners run before the normal sprite and colour are restored.
			OnButtonPressed();
			buttonTargetGraphic.sprite = normalButtonSprite;
			buttonTargetText.color = normalTextColor;
		}
	}
   
	public void OnPointerExit(PointerEventData eventData)
	{
		isPressing = false;
		buttonTargetGraphic.sprite = normalButtonSprite;
		buttonTargetText.color = normalTextColor;
	}

	private void OnButtonPressed()
	{
		if (onButtonPressedEvent != null)
		{
			onButtonPressedEvent.Invoke();
		}
	}
}
