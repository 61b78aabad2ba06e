using System.Collections;
using UnityEngine;

/// <summary>
/// Fades a panel's CanvasGroup in or out over fadeTime seconds; a panel faded out is deactivated.
/// </summary>
[RequireComponent(typeof(CanvasGroup))]
public class CanvasPanelAnimation : MonoBehaviour {
	public float fadeTime = 0.25f;

	private CanvasGroup canvasGroup;

	void Awake() {
		canvasGroup = GetComponent<CanvasGroup>();
	}

	public void FadeIn() {
		StartCoroutine(Fade(0f, 1f));
	}

	public void FadeOut() {
		StartCoroutine(Fade(1f, 0f));
	}

	IEnumerator Fade(float from, float to) {
		for (float time = 0f; time < fadeTime; time += Time.deltaTime) {
			canvasGroup.alpha = from + (to - from) * time / fadeTime;
			yield return null;
		}
		canvasGroup.alpha = to;
		if (to == 0f) {
			gameObject.SetActive(false);
		}
	}
}
