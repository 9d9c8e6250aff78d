/*
 * Runs one timed checkpoint race in the level scene, with the race chosen by the LevelNumber
 * preference. Awake sets the time limit, the terrain texture set and at most one point object.
 * Start applies the textures and puts this trigger on the start position. Each time an object
 * tagged PlayerCar enters the trigger, Counter goes up and CheckPointsCounter moves the trigger to
 * the next waypoint, until the last one sets IsLevelComplete. Update counts down, turns the arrows
 * toward the trigger and shows the complete or fail screen, using the statics
 * LevelFailHandler.IsLevelOver and MainSCeneUi.Level_n as shared state.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;


public class CheckpointsCounter : MonoBehaviour
{

	/// <summary>
	/// Number of times a PlayerCar has entered the trigger in this scene; 0 maps to the level's
	/// start position, and each higher value maps to one waypoint in CheckPointsCounter.
	/// </summary>
	int Counter;
	/// <summary>
	/// Set by CheckPointsCounter at the last checkpoint and cleared by Update in the same frame it
	/// is handled, so the complete screen, the progress update and the ad run once.
	/// </summary>
	public bool IsLevelComplete;
	/// <summary>
	/// Only the level 10 branch of CheckPointsCounter activates this object.
	/// </summary>
	public GameObject RoadBraker;
	/// <summary>
	/// Seconds remaining, set in Awake and lowered by scaled frame time in Update; stays 0 for a
	/// LevelNumber outside 1 to 15.
	/// </summary>
	float TimeLeft;
	/// <summary>
	/// Whole seconds of TimeLeft, used both for the on-screen text and for the time-out test.
	/// </summary>
	int Timer;
	public Text TimerText;
	public GameObject TimerBox;
	/// <summary>
	/// Shown in Start and hidden again by both end screens in Update.
	/// </summary>
	public GameObject playButton;
	public GameObject LevelFailScreen;
	public GameObject levelCompScreen;
	/// <summary>
	/// Stays false until the time-out branch runs with Timer below 1.
	/// </summary>
	bool IsTimeUp;
	/// <summary>
	/// Update uses entries 0 and 1, so the array needs at least two.
	/// </summary>
	public GameObject[] Arrow;
	public Terrain Trn;
	/// <summary>
	/// Green and Desert pick the texture array that Start puts on Trn; Awake sets at most one of
	/// them.
	/// </summary>
	bool Green;
	bool Desert;
	/// <summary>
	/// One terrain splat layer is built per entry, in array order.
	/// </summary>
	public Texture2D[] GreenTexture;
	public Texture2D[] DesertTexture;
	/// <summary>
	/// Awake enables at most one entry, at indices 0 to 6, so levels that use index 6 need seven
	/// entries.
	/// </summary>
	public GameObject[] point;


	/// <summary>
	/// Reads LevelNumber once per check and sets the time limit, terrain flag and point object for
	/// that level. Levels 11, 12, 13, 14 and 15 share a branch with 5, 8, 4, 3 and 7, which matches
	/// the repeated waypoint sets in CheckPointsCounter. Levels 1, 9 and 10 enable no point object.
	/// Any other number leaves TimeLeft at 0, so the first Update fails the level: (int)(0 -
	/// deltaTime) is 0, which is below 1.
	/// </summary>
	void Awake()
	{
		if (PlayerPrefs.GetInt ("LevelNumber") == 1) {
			TimeLeft = 35;
			Desert = true;
		}
		else if (PlayerPrefs.GetInt ("LevelNumber") == 2) {
			TimeLeft = 76;
			Green = true;
			point [0].SetActive (true);
		}
		else if (PlayerPrefs.GetInt ("LevelNumber") == 3 || PlayerPrefs.GetInt("LevelNumber") == 14) {
			TimeLeft = 70;
			Desert = true;
			point [1].SetActive (true);
		}
		else if (PlayerPrefs.GetInt ("LevelNumber") == 4 || PlayerPrefs.GetInt("LevelNumber") == 13) {
			TimeLeft = 160;
			Green = true;
			point [2].SetActive (true);
		}
		else if (PlayerPrefs.GetInt ("LevelNumber") == 5 || PlayerPrefs.GetInt("LevelNumber") == 11) {
			TimeLeft = 210;
			Desert = true;
			point [3].SetActive (true);
		}
		else if (PlayerPrefs.GetInt ("LevelNumber") == 6) {
			TimeLeft = 120;
			Green = true;
			point [4].SetActive (true);
		}
		else if (PlayerPrefs.GetInt ("LevelNumber") == 7 || PlayerPrefs.GetInt("LevelNumber") == 15) {
			TimeLeft = 215;
			Desert = true;
			point [5].SetActive (true);
		}
		else if (PlayerPrefs.GetInt ("LevelNumber") == 8 || PlayerPrefs.GetInt("LevelNumber") == 12) {
			TimeLeft = 210;
			Green = true;
			point [6].SetActive (true);
		}
		else if (PlayerPrefs.GetInt ("LevelNumber") == 9) {
			TimeLeft = 315;
			Desert = true;
		}
		else if (PlayerPrefs.GetInt ("LevelNumber") == 10) {
			TimeLeft = 185;
			Green = true;
		}
	}

	/// <summary>
	/// Runs after Awake, so TimeLeft and the terrain flags are already set. Calling
	/// CheckPointsCounter while Counter is still 0 puts the trigger on the level's start position.
	/// </summary>
	void Start ()
	{
		CheckPointsCounter ();
		// Time.timeScale is global and keeps its value across scene loads, and both end screens
		// leave it at 0.0001, so it is reset to 1 here.
		Time.timeScale = 1f;
		playButton.SetActive (true);
		//terrain text

		if (Green){
			// Builds a new splat array with one prototype per texture and assigns the whole array
			// to the terrain data. If neither flag is set, the terrain keeps its existing layers.
			SplatPrototype[] newSplats = new SplatPrototype[GreenTexture.Length];

			for(int j =0 ; j < GreenTexture.Length ; j++){
				newSplats[j] = new SplatPrototype();
				newSplats[j].texture = GreenTexture[j];

			}
			Trn.terrainData.splatPrototypes=newSplats;
		}
		// Same as the green block but reads DesertTexture. If both flags were set, this assignment
		// would run last and replace the green layers.
		if (Desert){
			SplatPrototype[] newSplats = new SplatPrototype[DesertTexture.Length];

			for(int j =0 ; j < DesertTexture.Length ; j++){
				newSplats[j] = new SplatPrototype();
				newSplats[j].texture = DesertTexture[j];
			}
			Trn.terrainData.splatPrototypes=newSplats;
		}

	}
	/// <summary>
	/// Each frame the method aims the arrows, counts down, handles completion and then failure, in
	/// that order.
	/// </summary>
	void Update ()
	{
		// LookAt turns each arrow's forward axis toward the trigger's current position, so the
		// arrows follow the trigger each time CheckPointsCounter moves it.
		Arrow [0].transform.LookAt (this.gameObject.transform.position);
		Arrow [1].transform.LookAt (this.gameObject.transform.position);

		// Time.deltaTime is scaled. After an end screen sets timeScale to 0.0001, the countdown
		// nearly stops: at 60 frames per second it drops about 0.0000017 seconds per frame.
		TimeLeft -= Time.deltaTime;
		// The cast truncates toward zero. For example, 34.9 gives 34, 0.6 gives 0 and -0.4 also
		// gives 0, so the time-out fires once less than one second remains.
		Timer = (int)TimeLeft;
		// The text is a leading space followed by the whole seconds, for example " 35" on the
		// first frame of level 1.
		TimerText.text = " " +Timer;
		if (IsLevelComplete) {
			IsLevelComplete = false;
			// Worked case: Level_n is 4 and LevelCompleted was 3. CheckPointsCounter raises
			// LevelCompleted to 4, which now equals Level_n, so it becomes 5 and the fifth menu
			// button unlocks. The cap of 15 keeps the stored value from going past the highest
			// level.
			if ((MainSCeneUi.Level_n == PlayerPrefs.GetInt ("LevelCompleted")) && PlayerPrefs.GetInt ("LevelCompleted") < 15) {
				PlayerPrefs.SetInt ("LevelCompleted", PlayerPrefs.GetInt ("LevelCompleted")+1);
				print (PlayerPrefs.GetInt ("LevelCompleted"));
			}
			// Shows the complete screen and hides the play button before the interstitial ad is
			// requested through the AdsManager singleton.
			levelCompScreen.SetActive (true);
			playButton.SetActive (false);
			AdsManager.Instance.ShowChartBoostInterstitial ();
			// Slows game time to one ten-thousandth, which halts the race behind the end screen;
			// Start resets it on the next load of this scene.
			Time.timeScale = 0.0001f;
		}

		// IsTimeUp marks that the time-out has been handled, so the timer fails the level once.
		if(LevelFailHandler.IsLevelOver || (Timer < 1 && !IsTimeUp))
		{
			// Static fields keep their value across scene loads, so clearing the flag here stops
			// the fail screen from reopening on later frames and from carrying into the next race.
			LevelFailHandler.IsLevelOver = false;
			IsTimeUp = Timer < 1;
			LevelFailScreen.SetActive (true);
			playButton.SetActive (false);
			// The fail screen requests a different interstitial call than the complete screen.
			AdsManager.Instance.ShowInterstitial ();
			Time.timeScale = 0.0001f;
		}
	}

	/// <summary>
	/// Only colliders whose GameObject is tagged PlayerCar count. Each entry raises Counter by one
	/// and moves the trigger at once, so the next checkpoint appears as soon as the current one is
	/// reached.
	/// </summary>
	void OnTriggerEnter(Collider other)
	{
		if(other.gameObject.tag == "PlayerCar")
		{
			Counter++;
			CheckPointsCounter ();
		}
	}


	/// <summary>
	/// Places this trigger for the current LevelNumber and Counter. Each branch first sets the
	/// level's start position, then overrides it when Counter matches a waypoint, so Counter 0
	/// keeps the start position. At the final count the trigger stays at the start position,
	/// IsLevelComplete is set, LevelCompleted is raised and the first BoxCollider is disabled. The
	/// final counts are 3 for level 1, 5 for levels 3 and 14, 6 for levels 2, 4, 7, 10, 13 and 15,
	/// and 7 for levels 5, 6, 8, 9, 11 and 12.
	/// </summary>
	public void CheckPointsCounter()
	{
		if (PlayerPrefs.GetInt ("LevelNumber") == 1) {
			// Trace for level 1: Counter 1 moves the trigger to z 125.16, Counter 2 moves it to z
			// 171.24, and Counter 3 completes the level.
			this.gameObject.transform.position =new Vector3 (74.77f, 34.98f, 90.3f);
			if (Counter == 1) {
				this.gameObject.transform.position = new Vector3 (70.84f, 34.98f, 125.16f);//125.16
			} else if (Counter == 2) {
				this.gameObject.transform.position = new Vector3 (77f, 34.98f, 171.24f);//171.24
			} else if (Counter == 3) {
				IsLevelComplete = true;
				print (IsLevelComplete);
				// If this BoxCollider is the trigger, disabling it stops further entries, so
				// Counter cannot pass the final value and completion is not repeated.
				this.gameObject.GetComponent<BoxCollider> ().enabled = false;
				// Each level also raises LevelCompleted to its own number here, never lowering it,
				// before Update compares Level_n with it, so the value goes up by one only when the
				// level played is the highest unlocked one.
				if (PlayerPrefs.GetInt ("LevelCompleted") < 1) PlayerPrefs.SetInt ("LevelCompleted", 1);
			}
		} else if (PlayerPrefs.GetInt ("LevelNumber") == 2) {
			this.gameObject.transform.position = new Vector3 (136.9f, 32.42f, 838.7f);

			if (Counter == 1) {
				this.gameObject.transform.position = new Vector3 (196.7f, 39.6f, 889.9f);
			} else if (Counter == 2) {
				this.gameObject.transform.position = new Vector3 (251.7f, 34.38f, 892.9f);
			} else if (Counter == 3) {
				this.gameObject.transform.position = new Vector3 (311.9f, 33.31f, 865.35f);
			} else if (Counter == 4) {
				this.gameObject.transform.position = new Vector3 (364.12f, 33.24f, 878.77f);
			} else if (Counter == 5) {
				this.gameObject.transform.position = new Vector3 (431f, 39.77f, 898.92f);
			} else if (Counter == 6) {
				IsLevelComplete = true;
				if (PlayerPrefs.GetInt ("LevelCompleted") < 2) PlayerPrefs.SetInt ("LevelCompleted", 2);
				this.gameObject.GetComponent<BoxCollider> ().enabled = false;
			}
		} else if (PlayerPrefs.GetInt ("LevelNumber") == 3) {
			this.gameObject.transform.position = new Vector3 (89.3f, 34.98f, 205.78f);

			if (Counter == 1) {
				this.gameObject.transform.position = new Vector3 (55.5f, 34.84f, 222.3f);
			} else if (Counter == 2) {
				this.gameObject.transform.position = new Vector3 (84.9f, 33.05f, 261.37f);
			} else if (Counter == 3) {
				this.gameObject.transform.position = new Vector3 (64.07f, 33.05f, 321.85f);
			} else if (Counter == 4) {
				this.gameObject.transform.position = new Vector3 (94.7f, 34.66f, 396.2f);
			} else if (Counter == 5) {
				IsLevelComplete = true;
				if (PlayerPrefs.GetInt ("LevelCompleted") < 3) PlayerPrefs.SetInt ("LevelCompleted", 3);
				// Only the level 3 branch sets Unlock to 1. MainSCeneUi reads that key to hide
				// LockButton on the second vehicle.
				PlayerPrefs.SetInt ("Unlock", 1);
				this.gameObject.GetComponent<BoxCollider> ().enabled = false;
			}
		} else if (PlayerPrefs.GetInt ("LevelNumber") == 4) {
			this.gameObject.transform.position = new Vector3 (282.12f, 34.89f, 189.4f);
			if (Counter == 1) {
				this.gameObject.transform.position = new Vector3 (286f, 34.61f, 296f);
			} else if (Counter == 2) {
				this.gameObject.transform.position = new Vector3 (254f, 35.4f, 361.57f);
			} else if (Counter == 3) {
				this.gameObject.transform.position = new Vector3 (241f, 38.12f, 508.27f);
			} else if (Counter == 4) {
				this.gameObject.transform.position = new Vector3 (108.9f, 36.22f, 480.6f);
			} else if (Counter == 5) {
				this.gameObject.transform.position = new Vector3 (70.13f, 35.48f, 438f);
			} else if (Counter == 6) {
				IsLevelComplete = true;
				if (PlayerPrefs.GetInt ("LevelCompleted") < 4) PlayerPrefs.SetInt ("LevelCompleted", 4);
				this.gameObject.GetComponent<BoxCollider> ().enabled = false;
			}
		} else if (PlayerPrefs.GetInt ("LevelNumber") == 5) {
			this.gameObject.transform.position = new Vector3 (326.61f, 37.16f, 435.7f);

			if (Counter == 1) {
				this.gameObject.transform.position = new Vector3 (434.1f, 37.09f, 418.9f);
			} else if (Counter == 2) {
				this.gameObject.transform.position = new Vector3 (489.1f, 35.12f, 300.9f);
			} else if (Counter == 3) {
				this.gameObject.transform.position = new Vector3 (392f, 37.4f, 200.7f);
			} else if (Counter == 4) {
				this.gameObject.transform.position = new Vector3 (532f, 42.43f, 243.45f);
			} else if (Counter == 5) {
				this.gameObject.transform.position = new Vector3 (532f, 44.33f, 452.2f);
			} else if (Counter == 6) {
				this.gameObject.transform.position = new Vector3 (554.4f, 31.23f, 616.5f);
			} else if (Counter == 7) {
				IsLevelComplete = true;
				if (PlayerPrefs.GetInt ("LevelCompleted") < 5) PlayerPrefs.SetInt ("LevelCompleted", 5);
				this.gameObject.GetComponent<BoxCollider> ().enabled = false;
			}
		} else if (PlayerPrefs.GetInt ("LevelNumber") == 6) {
			this.gameObject.transform.position = new Vector3 (594.2f, 31.65f, 657.9f);

			if (Counter == 1) {
				this.gameObject.transform.position = new Vector3 (614.63f, 34.19f, 626.3f);
			} else if (Counter == 2) {
				this.gameObject.transform.position = new Vector3 (669f, 28.1f, 598.3f);
			} else if (Counter == 3) {
				this.gameObject.transform.position = new Vector3 (698.2f, 45.23f, 533.3f);
			} else if (Counter == 4) {
				this.gameObject.transform.position = new Vector3 (687.1f, 42.03f, 417.3f);
			} else if (Counter == 5) {
				this.gameObject.transform.position = new Vector3 (693.9f, 40.3f, 326.08f);
			} else if (Counter == 6) {
				this.gameObject.transform.position = new Vector3 (733.24f, 35.13f, 532.3f);
			} else if (Counter == 7) {
				IsLevelComplete = true;
				if (PlayerPrefs.GetInt ("LevelCompleted") < 6) PlayerPrefs.SetInt ("LevelCompleted", 6);
				this.gameObject.GetComponent<BoxCollider> ().enabled = false;
			}
		} else if (PlayerPrefs.GetInt ("LevelNumber") == 7) {
			this.gameObject.transform.position = new Vector3 (245.7f, 34.73f, 153.3f);

			if (Counter == 1) {
				this.gameObject.transform.position = new Vector3 (173.4f, 34.85f, 95.34f);
			} else if (Counter == 2) {
				this.gameObject.transform.position = new Vector3 (282f, 34.91f, 167.9f);
			} else if (Counter == 3) {
				this.gameObject.transform.position = new Vector3 (272.27f, 34.91f, 319.7f);
			} else if (Counter == 4) {
				this.gameObject.transform.position = new Vector3 (183.7f, 34.3f, 340.26f);
			} else if (Counter == 5) {
				this.gameObject.transform.position = new Vector3 (111.17f, 34.7f, 355.26f);
			} else if (Counter == 6) {
				IsLevelComplete = true;
				if (PlayerPrefs.GetInt ("LevelCompleted") < 7) PlayerPrefs.SetInt ("LevelCompleted", 7);
				this.gameObject.GetComponent<BoxCollider> ().enabled = false;
			}
		} else if (PlayerPrefs.GetInt ("LevelNumber") == 8) {
			this.gameObject.transform.position = new Vector3 (414.04f, 38.77f, 305.9f);
			if (Counter == 1) {
				this.gameObject.transform.position = new Vector3 (447f, 29.96f, 453.33f);
			} else if (Counter == 2) {
				this.gameObject.transform.position = new Vector3 (366.08f, 43.97f, 606.4f);
			} else if (Counter == 3) {
				this.gameObject.transform.position = new Vector3 (379f, 37.68f, 732.57f);
			} else if (Counter == 4) {
				this.gameObject.transform.position = new Vector3 (365.1f, 36.68f, 663f);
			} else if (Counter == 5) {
				this.gameObject.transform.position = new Vector3 (237.8f, 32.4f, 563.51f);
			} else if (Counter == 6) {
				this.gameObject.transform.position = new Vector3 (294.67f, 36.28f, 561.68f);
			} else if (Counter == 7) {
				IsLevelComplete = true;
				if (PlayerPrefs.GetInt ("LevelCompleted") < 8) PlayerPrefs.SetInt ("LevelCompleted", 8);
				this.gameObject.GetComponent<BoxCollider> ().enabled = false;
			}
		} else if (PlayerPrefs.GetInt ("LevelNumber") == 9) {
			this.gameObject.transform.position = new Vector3 (483.13f, 36.32f, 831.6f);
			if (Counter == 1) {
				this.gameObject.transform.position = new Vector3 (262.3f, 35.53f, 803.2f);
			} else if (Counter == 2) {
				this.gameObject.transform.position = new Vector3 (145.61f, 34.53f, 720.48f);
			} else if (Counter == 3) {
				this.gameObject.transform.position = new Vector3 (255.66f, 34.53f, 720.33f);
			} else if (Counter == 4) {
				this.gameObject.transform.position = new Vector3 (366.8f, 41.1f, 704.28f);
			} else if (Counter == 5) {
				this.gameObject.transform.position = new Vector3 (587.33f, 33.61f, 548f);
			} else if (Counter == 6) {
				this.gameObject.transform.position = new Vector3 (544.7f, 38.7f, 556.6f);
			} else if (Counter == 7) {
				IsLevelComplete = true;
				if (PlayerPrefs.GetInt ("LevelCompleted") < 9) PlayerPrefs.SetInt ("LevelCompleted", 9);
				this.gameObject.GetComponent<BoxCollider> ().enabled = false;
			}
		} else if (PlayerPrefs.GetInt ("LevelNumber") == 10) {
			// Level 10 also activates RoadBraker. Its start position equals level 9's, and its
			// fifth waypoint equals level 9's sixth.
			RoadBraker.SetActive (true);
			this.gameObject.transform.position = new Vector3 (483.13f, 36.32f, 831.6f);
			if (Counter == 1) {
				this.gameObject.transform.position = new Vector3 (205.56f, 41.04f, 796.81f);
			} else if (Counter == 2) {
				this.gameObject.transform.position = new Vector3 (204.9f, 41.04f, 688.11f);
			} else if (Counter == 3) {
				this.gameObject.transform.position = new Vector3 (352.41f, 41.04f, 648.2f);
			} else if (Counter == 4) {
				this.gameObject.transform.position = new Vector3 (522.8f, 37.57f, 637.7f);
			} else if (Counter == 5) {
				this.gameObject.transform.position = new Vector3 (544.7f, 38.7f, 556.6f);
			} else if (Counter == 6) {
				IsLevelComplete = true;
				if (PlayerPrefs.GetInt ("LevelCompleted") < 10) PlayerPrefs.SetInt ("LevelCompleted", 10);
				this.gameObject.GetComponent<BoxCollider> ().enabled = false;
			}
		} else if (PlayerPrefs.GetInt ("LevelNumber") == 11) {
			// Levels 11 to 15 repeat the positions of levels 5, 8, 4, 3 and 7. They differ only in
			// the number written to LevelCompleted, and level 14 does not set Unlock.
			this.gameObject.transform.position = new Vector3 (326.61f, 37.16f, 435.7f);

			if (Counter == 1) {
				this.gameObject.transform.position = new Vector3 (434.1f, 37.09f, 418.9f);
			} else if (Counter == 2) {
				this.gameObject.transform.position = new Vector3 (489.1f, 35.12f, 300.9f);
			} else if (Counter == 3) {
				this.gameObject.transform.position = new Vector3 (392f, 37.4f, 200.7f);
			} else if (Counter == 4) {
				this.gameObject.transform.position = new Vector3 (532f, 42.43f, 243.45f);
			} else if (Counter == 5) {
				this.gameObject.transform.position = new Vector3 (532f, 44.33f, 452.2f);
			} else if (Counter == 6) {
				this.gameObject.transform.position = new Vector3 (554.4f, 31.23f, 616.5f);
			} else if (Counter == 7) {
				IsLevelComplete = true;
				if (PlayerPrefs.GetInt ("LevelCompleted") < 11) PlayerPrefs.SetInt ("LevelCompleted", 11);
				this.gameObject.GetComponent<BoxCollider> ().enabled = false;
			}
		} else if (PlayerPrefs.GetInt ("LevelNumber") == 12) {
			this.gameObject.transform.position = new Vector3 (414.04f, 38.77f, 305.9f);
			if (Counter == 1) {
				this.gameObject.transform.position = new Vector3 (447f, 29.96f, 453.33f);
			} else if (Counter == 2) {
				this.gameObject.transform.position = new Vector3 (366.08f, 43.97f, 606.4f);
			} else if (Counter == 3) {
				this.gameObject.transform.position = new Vector3 (379f, 37.68f, 732.57f);
			} else if (Counter == 4) {
				this.gameObject.transform.position = new Vector3 (365.1f, 36.68f, 663f);
			} else if (Counter == 5) {
				this.gameObject.transform.position = new Vector3 (237.8f, 32.4f, 563.51f);
			} else if (Counter == 6) {
				this.gameObject.transform.position = new Vector3 (294.67f, 36.28f, 561.68f);
			} else if (Counter == 7) {
				IsLevelComplete = true;
				if (PlayerPrefs.GetInt ("LevelCompleted") < 12) PlayerPrefs.SetInt ("LevelCompleted", 12);
				this.gameObject.GetComponent<BoxCollider> ().enabled = false;
			}
		} else if (PlayerPrefs.GetInt ("LevelNumber") == 13) {
			this.gameObject.transform.position = new Vector3 (282.12f, 34.89f, 189.4f);
			if (Counter == 1) {
				this.gameObject.transform.position = new Vector3 (286f, 34.61f, 296f);
			} else if (Counter == 2) {
				this.gameObject.transform.position = new Vector3 (254f, 35.4f, 361.57f);
			} else if (Counter == 3) {
				this.gameObject.transform.position = new Vector3 (241f, 38.12f, 508.27f);
			} else if (Counter == 4) {
				this.gameObject.transform.position = new Vector3 (108.9f, 36.22f, 480.6f);
			} else if (Counter == 5) {
				this.gameObject.transform.position = new Vector3 (70.13f, 35.48f, 438f);
			} else if (Counter == 6) {
				IsLevelComplete = true;
				if (PlayerPrefs.GetInt ("LevelCompleted") < 13) PlayerPrefs.SetInt ("LevelCompleted", 13);
				this.gameObject.GetComponent<BoxCollider> ().enabled = false;
			}
		} else if (PlayerPrefs.GetInt ("LevelNumber") == 14) {
			this.gameObject.transform.position = new Vector3 (89.3f, 34.98f, 205.78f);

			if (Counter == 1) {
				this.gameObject.transform.position = new Vector3 (55.5f, 34.84f, 222.3f);
			} else if (Counter == 2) {
				this.gameObject.transform.position = new Vector3 (84.9f, 33.05f, 261.37f);
			} else if (Counter == 3) {
				this.gameObject.transform.position = new Vector3 (64.07f, 33.05f, 321.85f);
			} else if (Counter == 4) {
				this.gameObject.transform.position = new Vector3 (94.7f, 34.66f, 396.2f);
			} else if (Counter == 5) {
				IsLevelComplete = true;
				if (PlayerPrefs.GetInt ("LevelCompleted") < 14) PlayerPrefs.SetInt ("LevelCompleted", 14);
				this.gameObject.GetComponent<BoxCollider> ().enabled = false;
			}
		} else if (PlayerPrefs.GetInt ("LevelNumber") == 15) {
			this.gameObject.transform.position = new Vector3 (245.7f, 34.73f, 153.3f);

			if (Counter == 1) {
				this.gameObject.transform.position = new Vector3 (173.4f, 34.85f, 95.34f);
			} else if (Counter == 2) {
				this.gameObject.transform.position = new Vector3 (282f, 34.91f, 167.9f);
			} else if (Counter == 3) {
				this.gameObject.transform.position = new Vector3 (272.27f, 34.91f, 319.7f);
			} else if (Counter == 4) {
				this.gameObject.transform.position = new Vector3 (183.7f, 34.3f, 340.26f);
			} else if (Counter == 5) {
				this.gameObject.transform.position = new Vector3 (111.17f, 34.7f, 355.26f);
			} else if (Counter == 6) {
				IsLevelComplete = true;
				if (PlayerPrefs.GetInt ("LevelCompleted") < 15) PlayerPrefs.SetInt ("LevelCompleted", 15);
				this.gameObject.GetComponent<BoxCollider> ().enabled = false;
			}
		}
}
}
