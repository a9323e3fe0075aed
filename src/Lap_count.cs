/*
 * Tracks one car's progress round a track that has five trigger checkpoints, counting laps, timing
 * the race and building a speed-based bonus for the car named PlayerCar. Start picks the lap total
 * from the difficulty and lap-count flags. OnTriggerEnter marks checkpoints only in order and
 * samples the player's speed at each one. Update starts the clock when the start light allows,
 * closes a lap once all five flags are set, and formats the running time. On each lap close
 * RecordLapTime runs and then reset, and OnGUI draws the time and lap counter from fields that
 * Update fills.
 */
using UnityEngine;

public class Lap_count : MonoBehaviour {

	
	public GameObject Lap_count_1;
	public GameObject Lap_count_2;
	public GameObject Lap_count_3;
	public GameObject Lap_count_4;
	public GameObject Lap_count_5;
	/// <summary>
	/// One flag per checkpoint; Update treats a lap as done only when all five are true, then reset
	/// clears them.
	/// </summary>
	public bool is_lap_1_true = false; 
	public bool is_lap_2_true = false;
	public bool is_lap_3_true = false;
	public bool is_lap_4_true = false;
	public bool is_lap_5_true = false;
	
	public int lap_count;
    //Values
    public int Total_lap ;
    /// <summary>
    /// Five slots, one per checkpoint, each holding 1 once that checkpoint is passed this lap;
    /// OnTriggerEnter reads the earlier slots so checkpoints only count in order.
    /// </summary>
    int[] checkpoint_passed;

	/// <summary>
	/// Update reads this back from the PlayerPrefs key StartTime each frame, so the last value
	/// written by any object running this script is the one every instance times from.
	/// </summary>
	public float startTime;
    public float ellapsedTime;
    public float ellapsedTime_to_show;

	
	public GameObject Main_cam;

	public GameObject You_win;

	public bool check_first=false;

public bool Race_completed = false;
public int Score;

    int level_indicator;

	private Vector3 originalposition;
	
	private Quaternion originalrotation;
	
	private AIDriverController aidriverController;
	
	private AIDriverMotor aidriverMotor;

	
	//Timer
	public int minutes;
	public int seconds;
	public int hundredths;
    int playercount;

	public GameObject timeText;
	public GameObject lapText;
    public GameObject best_lap_text;
	public GameObject race_no_text;

public float best_lap;
	public Texture2D final_lap_texture;
    /// <summary>
    /// Counts OnGUI calls made while the player is on the final lap, stopping at 60.
    /// </summary>
    int final_lap_counter = 0;
 float sw;
 float sh;
 float widthratio;
 float heightratio;
 public Font font_for_less_resln;
 public Font font_for_medium_resln;
    bool checkstartTime = false;

    public GUIStyle lblheaderstyle;

    public int x = 0, y1 = 0;
   public float y = 0;
    Texture2D ShowDetails;

    private float CurTime = 0.0f;
    /// <summary>
    /// Static, so one running sum of sampled speeds is shared by every instance and zeroed by each
    /// instance's Start; it is not cleared between laps.
    /// </summary>
    public static float Average_speed;
    /// <summary>
    /// Which checkpoint's speed sample comes next this lap, from 0 to 5; it stops a checkpoint from
    /// adding its speed twice and is set back to 0 when a lap closes.
    /// </summary>
    public int go_once = 0;
    public int average_count;

    public float time_to_complete_lap;
    public float time_to_complete_lap_1;
    public float time_to_complete_lap_2;
    public float time_to_complete_lap_3;
    public float time_to_complete_lap_4;
    public float time_to_complete_lap_5;
    public float time_to_complete_lap_6;
    public float time_to_complete_lap_7;
    public float time_to_complete_lap_8;
    public float time_to_complete_lap_9;
    public float time_to_complete_lap_10;
    public float time_to_complete_lap_11;
    public float time_to_complete_lap_12;
    public float time_to_complete_lap_13;
    public float time_to_complete_lap_14;
    public float time_to_complete_lap_15;
    /// <summary>
    /// Sum of the lap times recorded so far, so each new lap time is the elapsed time minus this.
    /// </summary>
    public float total_time;
    public int bonus;
    /// <summary>
    /// 0 means bonus may be recomputed; it becomes 1 after a computation and goes back to 0 when
    /// checkpoint 2 is passed, so bonus changes at most once per lap.
    /// </summary>
    int Avg_speed_count_for_once;
    void Start () 
	
	{
        Avg_speed_count_for_once = 0;
        Average_speed = 0.00f;
        bonus = 0;
        

        
        sw = Screen.width / 100f;   
		sh = Screen.height / 100f;
		 widthratio = Screen.width/1024;
		 heightratio = Screen.height/768;
		
		timeText = GameObject.Find("TimeText");
		lapText = GameObject.Find("LapText");
        best_lap_text = GameObject.Find("best_lap_text");
		race_no_text = GameObject.Find("race_No_text");


        if (gameObject.name == "PlayerCar")
        {
        }

        string currentTrack = PlayerPrefs.GetString("CurrentTrack");

        lap_count = 1;
        is_lap_1_true = false;
        is_lap_2_true = false;
        is_lap_3_true = false;
        is_lap_4_true = false;
        is_lap_5_true = false;
        checkpoint_passed = new int[5];
        final_lap_counter = 0;


        // The three difficulty checks are independent ifs, so if more than one flag is set, the
        // last matching block decides Total_lap. Without a lap-count change the defaults are 3, 4
        // and 5 laps; with one, the value comes from the Lapcount preference.
        if (SpalshTimer.easy_level_selected == true && Menu_GUI.isLapcountChange == false)
        {
            level_indicator = 1;
          
            Total_lap = 3;
            check_first = false;
		
		
            Race_completed = false;
            print("saplshtimer easy");
            
        }
        else if (SpalshTimer.easy_level_selected == true && Menu_GUI.isLapcountChange == true)
        {
            Total_lap = PlayerPrefs.GetInt("Lapcount");
            print("total lap easy=" + PlayerPrefs.GetInt("Lapcount"));

        }
        if (SpalshTimer.medium_level_selected == true && Menu_GUI.isLapcountChange == false)
        {
            level_indicator = 2;
           

            Total_lap =4;
            

            Race_completed = false;
            print("saplshtimer medium");

        }
        else if (SpalshTimer.medium_level_selected == true && Menu_GUI.isLapcountChange == true)
        {
            Total_lap = PlayerPrefs.GetInt("Lapcount");
            print("total lap medium=" + Total_lap);

        }
        if (SpalshTimer.difficult_level_selected == true && Menu_GUI.isLapcountChange == false)
        {
            level_indicator = 3;
           

            Total_lap =5;

            Race_completed = false;

        }
        else if (SpalshTimer.difficult_level_selected == true && Menu_GUI.isLapcountChange == true)
        {
            Total_lap = PlayerPrefs.GetInt("Lapcount");
            print("total lap hard=" + Total_lap);

        }
		


   
    }

    void OnGUI()
    {
        // Scales all GUI coordinates from a 1024 by 768 layout to the real screen, so the fixed
        // Rect positions below keep their place at any resolution.
        GUI.matrix = Matrix4x4.TRS(Vector3.zero, Quaternion.identity, new Vector3(Screen.width / 1024f, Screen.height / 768f, 1f));
        if (gameObject.name == "PlayerCar" && lap_count == Total_lap && final_lap_counter < 60)
            final_lap_counter++;
        if (gameObject.name == "PlayerCar")
        {

            GUI.Label(new Rect(871, 68, 100, 100), "" + minutes + ":" + seconds + ":" + hundredths, lblheaderstyle);
            if (!Race_completed)
                GUI.Label(new Rect(840, 99, 100, 100), "" + playercount + "/" + Total_lap, lblheaderstyle);
            else if (Race_completed)
                GUI.Label(new Rect(840, 99, 100, 100), "" + (playercount - 1) + "/" + Total_lap , lblheaderstyle);

        }



    }
    // Update is called once per frame
    void Update()
    {
        // Runs once, on the first frame in which the start light reports playStart.
        if (check_first == false && Main_cam.GetComponent<Start_light>().playStart == true)
        
		{ 
		startTime = Time.time;
		check_first = true;
		
		PlayerPrefs.SetFloat("StartTime",startTime);

        

        }
	
		
		// The clock stops updating once Race_completed is set, which freezes the shown time.
		if (check_first == true && Race_completed != true ) 
		{ 
		startTime = PlayerPrefs.GetFloat("StartTime");
		ellapsedTime_to_show =  Time.time - startTime;}

       
		
		

		if (is_lap_1_true == true && is_lap_2_true == true && is_lap_3_true == true && is_lap_4_true == true && is_lap_5_true == true)
		{
			 lap_count ++;

            go_once = 0;
            
          // Runs after the increment, so the switch in RecordLapTime sees the number of the lap
          // just begun; the first completed lap lands in case 2.
          RecordLapTime();
          if (Avg_speed_count_for_once == 0)
          {
              // The cast applies before the multiply, so the average is truncated first: a sum of
              // 255 over 5 samples gives 51 and a bonus of 510.
              bonus = (int) (Average_speed / average_count) * 10;

              Avg_speed_count_for_once = 1;
          }



		    // lap_count starts at 1, so with Total_lap 3 the race ends when the third lap closes
		    // and lap_count becomes 4. This check comes after RecordLapTime, so the final lap's
		    // time is still stored.
		    if (lap_count >= Total_lap+1)
		    {
		       Race_completed = true;
                                
            }
		    
		     // Clearing the flags and checkpoint slots means the next lap must again pass
		     // checkpoint 1 first.
		     reset();  
		}
		
		if (gameObject.name == "PlayerCar")
		{
            playercount = lap_count;
            // Hundredths of a second: 83.456 s gives 8345, which is 1 minute, 23 seconds and 45
            // hundredths.
            int ellapsedTime_hundredths = (int) (ellapsedTime_to_show * 100);
            minutes = ellapsedTime_hundredths / 6000;
            seconds = (ellapsedTime_hundredths % 6000) / 100;       
            hundredths = ellapsedTime_hundredths % 100;
        }
		

    }

    void OnTriggerEnter(Collider other)
    {
		
        // Checkpoint 1 needs no earlier checkpoint, so it starts each lap; the speed is sampled
        // only for the player car, and only when go_once shows no sample has been taken yet this
        // lap.
        if (other.gameObject == Lap_count_1)
        {
		
            is_lap_1_true = true;

            if (gameObject.name == "PlayerCar" && go_once == 0)
            {
                Average_speed += NewDriving.currentSpeed;
                average_count++;
                go_once = 1;
            }

            checkpoint_passed[0] = 1;
        
        }

        // Each later checkpoint counts only when the earlier ones are marked, so crossing them out
        // of order sets nothing.
        if (other.gameObject == Lap_count_2 && checkpoint_passed[0] == 1)
        {
	
            is_lap_2_true = true;

            // Clearing this lets Update or getScore recompute bonus once more.
            Avg_speed_count_for_once = 0;
            if (gameObject.name == "PlayerCar" && go_once == 1)
            {
                Average_speed += NewDriving.currentSpeed;
                average_count++;
                go_once = 2;
            }

            checkpoint_passed[1] = 1;
        }

        if (other.gameObject == Lap_count_3 && checkpoint_passed[1] == 1)
        {
            
            is_lap_3_true = true;
            if (gameObject.name == "PlayerCar" && go_once == 2)
            {
                Average_speed += NewDriving.currentSpeed;
                average_count++;
                go_once = 3;
            }

            checkpoint_passed[2] = 1;
        }

         // Checkpoints 4 and 5 check every earlier slot explicitly rather than only the one
         // before.
         if (other.gameObject == Lap_count_4 && checkpoint_passed[0] == 1 && checkpoint_passed[1] == 1 && checkpoint_passed[2] == 1)
         {
		   
             is_lap_4_true = true;
             if (gameObject.name == "PlayerCar" && go_once == 3)
             {
                 Average_speed += NewDriving.currentSpeed;
                 average_count++;
                 go_once = 4;
             }
             checkpoint_passed[3] = 1;

         }
		
		// checkpoint_passed[4] is never set here, only cleared in reset.
		if (other.gameObject == Lap_count_5 && checkpoint_passed[0] == 1 && checkpoint_passed[1] == 1 && checkpoint_passed[2] == 1 && checkpoint_passed[3] == 1)
        {
		   
            is_lap_5_true = true;
            if (gameObject.name == "PlayerCar" && go_once == 4)
            {
                Average_speed += NewDriving.currentSpeed;
                average_count++;
                go_once = 5;
            }
        }

    }
	
	
		
	/// <summary>
	/// Clears all five flags and all five checkpoint slots; Update calls it right after a lap
	/// closes.
	/// </summary>
	void reset()
	{
		is_lap_1_true = false;
        is_lap_2_true = false;
        is_lap_3_true = false;
		is_lap_4_true = false;
        is_lap_5_true = false;
        checkpoint_passed[0] = 0;
        checkpoint_passed[1] = 0;
        checkpoint_passed[2] = 0;
		checkpoint_passed[3] = 0;
        checkpoint_passed[4] = 0;

	}
	
	void RecordLapTime()
	{
        // Measured from startTime, which Update reloads from PlayerPrefs, so this is the whole
        // race time so far, not this lap's time.
        ellapsedTime = Time.time - startTime;
		// Laps closed after the race is complete are not timed.
		if(Race_completed != true)
		{
			// With total_time starting at 0, closing laps at 60 s and 125 s gives
			// time_to_complete_lap_2 = 60 and time_to_complete_lap_3 = 65, leaving total_time at
			// 125. A lap_count above 15 matches no case and is not stored.
			switch(lap_count)
			{
			case 1:
				{
				
                    time_to_complete_lap_1 = ellapsedTime;
                    total_time = time_to_complete_lap_1;
					break;
				}
            case 2:
                {
                    time_to_complete_lap_2 = ellapsedTime - total_time;
                    total_time += time_to_complete_lap_2;
                    break;
                }
            case 3:
                {
                    time_to_complete_lap_3 = ellapsedTime - total_time;
                    total_time += time_to_complete_lap_3;
                    break;
                }
            case 4:
                {
                    time_to_complete_lap_4 = ellapsedTime - total_time;
                    total_time += time_to_complete_lap_4;
                    break;
                }
            case 5:
                {
                    time_to_complete_lap_5 = ellapsedTime - total_time;
                    total_time += time_to_complete_lap_5;
                    break;
                }
            case 6:
                {
                    time_to_complete_lap_6 = ellapsedTime - total_time;
                    total_time += time_to_complete_lap_6;
                    break;
                }
            case 7:
                {
                    time_to_complete_lap_7 = ellapsedTime - total_time;
                    total_time += time_to_complete_lap_7;
                    break;
                }
            case 8:
                {
                    time_to_complete_lap_8 = ellapsedTime - total_time;
                    total_time += time_to_complete_lap_8;
                    break;
                }
            case 9:
                {
                    time_to_complete_lap_9 = ellapsedTime - total_time;
                    total_time += time_to_complete_lap_9;
                    break;
                }
            case 10:
                {
                    time_to_complete_lap_10 = ellapsedTime - total_time;
                    total_time += time_to_complete_lap_10;
                    break;
                }
            case 11:
                {
                    time_to_complete_lap_11 = ellapsedTime - total_time;
                    total_time += time_to_complete_lap_11;
                    break;
                }
            case 12:
                {
                    time_to_complete_lap_12 = ellapsedTime - total_time;
                    total_time += time_to_complete_lap_12;
                    break;
                }
            case 13:
                {
                    time_to_complete_lap_13 = ellapsedTime - total_time;
                    total_time += time_to_complete_lap_13;
                    break;
                }
            case 14:
                {
                    time_to_complete_lap_14 = ellapsedTime - total_time;
                    total_time += time_to_complete_lap_14;
                    break;
                }
            case 15:
                {
                    time_to_complete_lap_15 = ellapsedTime - total_time;
                    total_time += time_to_complete_lap_15;
                    break;
                }
		}

		
}
    }

    public void getScore()
    {
        // Runs only for the player car, and only if bonus has not been computed since checkpoint 2
        // was last passed. It divides the shared static sum in place, so a call made after the
        // flag clears divides it again. A sum of 1000 gives 40 and a bonus of 400.
        if (gameObject.name == "PlayerCar" && Avg_speed_count_for_once == 0)
        {
            Average_speed /= 25;
            Avg_speed_count_for_once = 1;
            bonus = (int)Average_speed * 10;
        }
    
    }
}
