using UnityEngine;

/// <summary>
/// On each rival car. Nothing calls into it; Start_light and pauseMenu switch it on and off.
/// </summary>
public class AIRespawnController : MonoBehaviour {
}
