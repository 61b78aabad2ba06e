using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Hands the device's back key to the object registered last that is still alive.
/// </summary>
public class BackManager : MonoBehaviour {
	private List<IBackAction> backActions = new List<IBackAction>();

	public void RegisterObject(IBackAction backAction) {
		backActions.Add(backAction);
	}

	void Update() {
		if (Input.GetKeyDown(KeyCode.Escape)) {
			backActions.RemoveAll(x => x is Object && (Object)x == null);
			if (backActions.Count > 0) {
				backActions[backActions.Count - 1].OnBackAction();
			}
		}
	}
}
