/*
 * Declares an empty component that adds no behaviour to its GameObject.
 */
using UnityEngine;

public class Cam_animrender_false : MonoBehaviour {
}
