/*
 * Runs the pre-race countdown and then releases the cars. Start sets the master volume from
 * Menu_GUI.checkSound and adds two audio sources for the countdown sounds. Update waits for the
 * animation camera's start_animation_complete flag, then starts numbers on a repeating timer once.
 * Each numbers tick shows the next countdown object. The fifth tick hides the last one, makes the
 * player and the five other cars non-kinematic, enables their AIRespawnController and sets
 * playStart.
 */
using UnityEngine;

public class Start_light : MonoBehaviour {

	public GameObject[] numbers_array;
	public Material off, on,red;
	public GameObject[] car;
	public int no_to_show;
	public int a;
	public GameObject Brake_Symbol;
	public GameObject Forward_Symbol;
	public GameObject Reverse_Symbol;
	public GameObject player_car;
	public GameObject car1,car2,car3,car4,car5, animation_camera;
	public int count = -1;
	public bool playStart;
	public AudioClip sound_at_countdn;
	public AudioSource sound_at_countdn_AudioSource;

	public AudioClip sound_at_countdn_final;
	public AudioSource sound_at_countdn_final_AudioSource;
	
	public bool iscountalreadyStart;

	// Use this for initialization
	void Start () {
		iscountalreadyStart = false;
		if(Menu_GUI.checkSound)
		{
			AudioListener.volume = 1.0f;
		}
		else
		{
			AudioListener.volume = 0.0f;
		}

		playStart = false;
	
		sound_at_countdn_AudioSource = gameObject.AddComponent("AudioSource") as AudioSource;
		sound_at_countdn_AudioSource.clip = sound_at_countdn;
		sound_at_countdn_AudioSource.loop = false;
		sound_at_countdn_AudioSource.volume = 1.1f;

		sound_at_countdn_final_AudioSource = gameObject.AddComponent("AudioSource") as AudioSource;
		sound_at_countdn_final_AudioSource.clip = sound_at_countdn_final;
		sound_at_countdn_final_AudioSource.loop = false;
		sound_at_countdn_final_AudioSource.volume = 1.1f;
	}
	
	// Update is called once per frame
	void Update () {
		if(a==0 && animation_camera.GetComponent<animation_support_script>().start_animation_complete)
		{
			count_down ();
			iscountalreadyStart = true;
			// a guards Update so the countdown starts only once. It must be 0 for the countdown to
			// begin at all.
			a=1;
		}
	}
	
	public void count_down() {
		// The first tick comes after 1.5 s, then one per second, so the cars are released 5.5 s
		// after this call.
		InvokeRepeating("numbers", 1.5f, 1.0f);
	}
	
	void numbers ()
	{
		no_to_show++;
		
		if(no_to_show ==1)
		{
			numbers_array[0].active = true;
			sound_at_countdn_AudioSource.Play();
		}
		if (no_to_show ==2)
		{
			numbers_array[0].active = false;
			numbers_array[1].active = true;
			sound_at_countdn_AudioSource.Play();
		}
		if (no_to_show ==3)
		{
			numbers_array[1].active = false;
			numbers_array[2].active = true;
			sound_at_countdn_AudioSource.Play();
		}
		if (no_to_show ==4)
		{
			numbers_array[2].active = false;
			numbers_array[3].active = true;
			sound_at_countdn_final_AudioSource.Play();
		}
		if (no_to_show == 5)
		{
			// Stops every pending invoke on this component, which ends the countdown. The ticks
			// assume no_to_show starts at 0 and numbers_array holds at least four entries.
			CancelInvoke();
			numbers_array[3].active = false;
			player_car.GetComponent<Rigidbody>().isKinematic = false;
			
			car1.GetComponent<Rigidbody>().isKinematic = false;
			car1.GetComponent<AIRespawnController>().enabled = true;
			car2.GetComponent<Rigidbody>().isKinematic = false;
			car2.GetComponent<AIRespawnController>().enabled = true;
			car3.GetComponent<Rigidbody>().isKinematic = false;
			car3.GetComponent<AIRespawnController>().enabled = true;
			car4.GetComponent<Rigidbody>().isKinematic = false;
			car4.GetComponent<AIRespawnController>().enabled = true;
			car5.GetComponent<Rigidbody>().isKinematic = false;
			car5.GetComponent<AIRespawnController>().enabled = true;
			
			playStart = true;
			iscountalreadyStart = false;
		}
	}
	
	
}
