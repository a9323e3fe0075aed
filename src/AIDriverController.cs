using UnityEngine;

/// <summary>
/// On each rival car; nothing calls into it.
/// </summary>
public class AIDriverController : MonoBehaviour {
}
