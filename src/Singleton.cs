using UnityEngine;

/// <summary>
/// One live T for the scene: the one already there, else a new object with a T on it. A destroyed T counts
/// as gone, so the next call makes a new one.
/// </summary>
public class Singleton<T> : MonoBehaviour where T : MonoBehaviour {
	private static T _instance;

	public static T instance {
		get {
			if (_instance == null) {
				_instance = FindObjectOfType<T>();
			}
			if (_instance == null) {
				_instance = new GameObject(typeof(T).Name).AddComponent<T>();
			}
			return _instance;
		}
	}
}
