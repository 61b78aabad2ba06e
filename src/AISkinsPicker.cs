/*
 * Declares AISkinsPicker as a Unity component that has no members of its own.
 */
using UnityEngine;

public class AISkinsPicker : MonoBehaviour {
}
