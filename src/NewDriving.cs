using UnityEngine;

/// <summary>
/// Drives the player car from the touch pedal and keeps the player's place in the race.
/// </summary>
public class NewDriving : MonoBehaviour {

	public float topSpeed = 30;
	/// <summary>
	/// The car's speed; Lap_count samples it at the checkpoints.
	/// </summary>
	public static float currentSpeed;
	/// <summary>
	/// The player's place as text; it stays as it is once the player's race is completed.
	/// </summary>
	public static string my_rank = "1";
	public static int guiDepth;
	Lap_count lapCount;

	void Start () {
		lapCount = GetComponent<Lap_count>();
	}

	void Update () {
		// pedal.speed runs from -1 to 1 and scales the top speed along the car's heading.
		rigidbody.velocity = transform.forward * (pedal.speed * topSpeed);
		currentSpeed = rigidbody.velocity.magnitude;
		if (!lapCount.Race_completed)
		{
			int ahead = 0;
			foreach (Lap_count other in FindObjectsOfType(typeof(Lap_count)))
			{
				if (other != lapCount && other.lap_count > lapCount.lap_count)
					ahead++;
			}
			my_rank = "" + (ahead + 1);
		}
	}
}
