/*
 * Keeps a single GameManager alive across scene loads through the static current field, destroying
 * later duplicates' GameObjects.
 */
using UnityEngine;

public class GameManager : MonoBehaviour {
	
	public static GameManager current;
	
	// Use this for initialization
	public void Awake () {
		if (current != null && current != this) {
            Destroy(this.gameObject);
        }else{
            DontDestroyOnLoad(this.gameObject);
            current = this;
		}
	}
	
	void Start () {
	
	}
}
