/*
 * Declares an empty Unity component, AINamesController, with no fields or methods.
 */
using UnityEngine;

public class AINamesController : MonoBehaviour {
}
