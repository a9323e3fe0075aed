/*
 * Records the player car's lap times, keeps the fastest and draws it on screen. Update polls the
 * Lap_count component on playercar and, once per finished lap, copies that lap's time into
 * Best_lap before calling best_time_lap. best_time_lap turns the time into whole hundredths, keeps
 * it in a sorted list, saves the smallest under the BestLapTime preference and raises
 * isbestlaptime. OnGUI then reads the preference back once and splits it into the minutes, seconds
 * and hundredths it draws.
 */
using UnityEngine;
using System.Collections.Generic;

public class Best_lap_script : MonoBehaviour {

	public GameObject car1,car3,car4,playercar;
	public List<float> bestLaptime= new List<float>();
	public float car1_lap_time,car3_lap_time,car4_lap_time,playercar_lap_time;
	public GUIText best_lap_text;
	public int minutes=0, seconds=0, hundredths=0;
	public GUIStyle lblheaderstyle1;
	int handled_lap_count = 1;
	private float laptime;

	// Use this for initialization
	void Start () {
		handled_lap_count = 1;
	}
	
	// Update is called once per frame
	void Update () {
		// handled_lap_count is the lap_count already handled, so each lap is processed once even
		// though lap_count stays the same for many frames. lap_count 2 means lap 1 is done.
		if(playercar.GetComponent<Lap_count>().lap_count == 2 && handled_lap_count == 1)
		{
			// Set first, so later frames with the same lap_count skip this block.
			handled_lap_count = 2;
			print("player first lap complete"+playercar.GetComponent<Lap_count>().time_to_complete_lap_2);
			Best_lap = playercar.GetComponent<Lap_count>().time_to_complete_lap_2;
			best_time_lap();
		}
		if(playercar.GetComponent<Lap_count>().lap_count == 3 && handled_lap_count == 2)
		{
			handled_lap_count = 3;
			print("player Second lap complete"+playercar.GetComponent<Lap_count>().time_to_complete_lap_2);
			Best_lap = playercar.GetComponent<Lap_count>().time_to_complete_lap_3;
			best_time_lap();
		}
		if(playercar.GetComponent<Lap_count>().lap_count == 4 && handled_lap_count == 3)
		{
			handled_lap_count = 4;
			print("player Third lap complete"+playercar.GetComponent<Lap_count>().time_to_complete_lap_2);
			Best_lap = playercar.GetComponent<Lap_count>().time_to_complete_lap_4;
			best_time_lap();
		}
		if(playercar.GetComponent<Lap_count>().lap_count == 5 && handled_lap_count == 4)
		{
			handled_lap_count = 5;
			print("player fourth lap complete"+playercar.GetComponent<Lap_count>().time_to_complete_lap_2);
			Best_lap = playercar.GetComponent<Lap_count>().time_to_complete_lap_5;
			best_time_lap();
		}
		if(playercar.GetComponent<Lap_count>().lap_count == 6 && handled_lap_count == 5)
		{
			handled_lap_count = 6;
			print("player fourth lap complete"+playercar.GetComponent<Lap_count>().time_to_complete_lap_2);
			Best_lap = playercar.GetComponent<Lap_count>().time_to_complete_lap_6;
			best_time_lap();
		}
	}
	
	public float Best_lap;
	
	void best_time_lap()
	{
		print("**** Best_lap == "+Best_lap);
		
		// Truncates to whole hundredths of a second: 83.456 s becomes 8345, giving minutes 1,
		// seconds 23 (2345 / 100) and hundredths 45.
		int d =(int)(Best_lap*100);
			minutes = d/6000;
			seconds = d % 6000 / 100;
			hundredths = d % 100;
			
			print("d=" +d);
		print("Best lap minute="+ minutes +":"+ seconds +":"+hundredths);
		// The list holds hundredths, not seconds. After the ascending sort, index 0 is the fastest
		// lap so far, so within one run the saved value never rises.
		bestLaptime.Add(d);
		bestLaptime.Sort();
		laptime = bestLaptime[0];
		Debug.Log("1st value="+ laptime);
		PlayerPrefs.SetFloat("BestLapTime",laptime);
			isbestlaptime = true;
			
			foreach(var i in bestLaptime)
			{
				Debug.Log("content in list="+i);
			}
	}
	public int minutes1; 
	public int seconds1;
	public int hundredths1;
	public int d1;
	private bool isbestlaptime;
	public int x,y;
	void OnGUI()
	{
		// Scales a fixed 1024 by 768 layout to the real screen, so the label rectangle below is in
		// those units.
		GUI.matrix = Matrix4x4.TRS(Vector3.zero, Quaternion.identity, new Vector3(Screen.width / 1024.0f, Screen.height/768.0f, 1));
		
		// The preference is read only after a new lap was stored, not on every GUI call. The split
		// mirrors the one in best_time_lap.
		if(isbestlaptime)
		{
		d1 =(int)PlayerPrefs.GetFloat("BestLapTime");
			minutes1 = d1/6000;
			seconds1 = d1 % 6000 / 100;
			hundredths1 = d1 % 100;
			isbestlaptime = false;
		}
		
        GUI.Label (new Rect (886, 39, 100, 100), ""+minutes1+":"+ seconds1 +":"+hundredths1,lblheaderstyle1);
	}
}
