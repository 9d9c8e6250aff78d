/*
 * Drives the main menu. Awake restores level unlocks and the sound setting from PlayerPrefs, and
 * the buttons then switch between two vehicles and pick a level. The vehicle choice is stored in
 * Car1 as 1 or 2. The chosen level goes into LevelNumber and the static Level_n, which
 * CheckpointsCounter reads after scene 1 loads. LevelCompleted, which CheckpointsCounter raises,
 * is the number of playable levels, and Lev keeps the highest value it has reached.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;



public class MainSCeneUi : MonoBehaviour {
	public GameObject LEvelSelectionScren;
	public GameObject[] Vehicles;
	int Counter = 0;
	static int UnlockedLevels = 0;
	public Sprite SoundOn;
	public Sprite SoundOff;
	public Button Sound;
	public GameObject[] LevelBtn;
	/// <summary>
	/// Static, so it keeps its value after the scene change, where CheckpointsCounter compares it
	/// with LevelCompleted.
	/// </summary>
	public static int Level_n;
	public GameObject MainScreen;
	public GameObject NextButtons;
	public GameObject LockButton;


	void Awake ()
	{
		Debug.Log (PlayerPrefs.GetInt ("LevelCompleted"));
		
		// Lev is a high-water mark of LevelCompleted, so a button once unlocked is never locked
		// again. LevelBtn needs at least as many entries as the highest unlocked
		// count, up to 15.
		if (PlayerPrefs.HasKey ("LevelCompleted")) {
			if (PlayerPrefs.GetInt ("Lev") < PlayerPrefs.GetInt ("LevelCompleted")) {
				UnlockedLevels = PlayerPrefs.GetInt ("LevelCompleted");
				PlayerPrefs.SetInt ("Lev", UnlockedLevels);
				for (int i = 0; i < UnlockedLevels; i++) {
					LevelBtn [i].GetComponent<Button> ().interactable = true;
				}
			} else {
				UnlockedLevels = PlayerPrefs.GetInt ("Lev");
				for (int i = 0; i < UnlockedLevels; i++) {
					LevelBtn [i].GetComponent<Button> ().interactable = true;
				}
			}
		} else {
			// On first run only the first level button is unlocked, and LevelCompleted starts at
			// 1.
			PlayerPrefs.SetInt ("LevelCompleted", 1);
			LevelBtn [0].GetComponent<Button> ().interactable = true;
		}

		// Sound is stored as "On" or "Off", and AudioListener.pause mutes or restores all audio
		// accordingly.
		if (PlayerPrefs.HasKey ("Sound")) {
			if (PlayerPrefs.GetString ("Sound").Equals ("On")) {
				AudioListener.pause = false;
				Sound.image.sprite = SoundOn;
			} else {
				AudioListener.pause = true;
				Sound.image.sprite = SoundOff;
			}
		} else {
			PlayerPrefs.SetString ("Sound", "On");
			AudioListener.pause = false;
			Sound.image.sprite = SoundOn;

		}
	}

	void Start ()
	{
		// 1 is the Counter value for vehicle one in OnNextVehicle.
		Counter = 1;
		PlayerPrefs.SetInt("Car1",1);
		Time.timeScale = 1f;
	}
	public void OnPlayClick()
	{
		NextButtons.SetActive (true);
		MainScreen.SetActive (false);
		// The lock shows only while vehicle two is visible and Unlock is not 1; finishing level 3
		// sets Unlock to 1.
		LockButton.SetActive (Vehicles [1].activeSelf && PlayerPrefs.GetInt ("Unlock") != 1);
	}


	public void OnVehicleSelect()
	{
		LEvelSelectionScren.SetActive (true);
	}

	public void OnBackClick()
	{
		LEvelSelectionScren.SetActive (false);
		MainScreen.SetActive (true);
		NextButtons.SetActive (false);
	}
	/// <summary>
	/// Counter cycles 1, then 2 (reset to 0), then 1. From 1, Next reaches 2, shows vehicle two and
	/// resets Counter to 0. From 0, Next reaches 1 and shows vehicle one.
	/// </summary>
	public void OnNextVehicle()
	{
		Counter = Counter + 1;
		if(Counter == 1)
		{
			Vehicles [0].SetActive (true);
			Vehicles [1].SetActive (false);
			PlayerPrefs.SetInt ("Car1", 1);
			LockButton.SetActive (false);
		}
		if (Counter >= 2) {
			Counter = 0;
			LockButton.SetActive (true);
			Vehicles [1].SetActive (true);
			Vehicles [0].SetActive (false);

			if(PlayerPrefs.GetInt("Unlock") ==1){
				LockButton.SetActive (false);
			}
			PlayerPrefs.SetInt ("Car1", 2);
		}
	}
	public void OnBackVehicle()
	{
		Counter = Counter - 1;
		print (Counter);
		// Counter 0 or 2 (from vehicle one at 1 or 3) shows vehicle two; below 0 (from vehicle two
		// at 0) shows vehicle one and sets Counter to 3, so the next Back press reaches 2.
		if(Counter<0)
		{
			Counter = 3;
			LockButton.SetActive (false);
			Vehicles [0].SetActive (true);
			Vehicles [1].SetActive (false);
			PlayerPrefs.SetInt ("Car1", 1);
		}
		if (Counter == 2 || Counter == 0) {
			Counter = 0;
			LockButton.SetActive (true);
			Vehicles [1].SetActive (true);
			Vehicles [0].SetActive (false);
			if(PlayerPrefs.GetInt("Unlock") ==1){
				LockButton.SetActive (false);
			}
			PlayerPrefs.SetInt ("Car1", 2);
		}
	}



	public void OnLevelSelection(int levelNumber)
	{
		// LevelNumber is saved before scene index 1 loads, because CheckpointsCounter reads it in
		// Awake there.
		PlayerPrefs.SetInt ("LevelNumber", levelNumber);
		Application.LoadLevel (1);
		Level_n = levelNumber;
	}
	public void RateUs()
	{
		Application.OpenURL("market://details?id=com.example.racinggame");

	}
	public void MoreGames()
	{
		Application.OpenURL ("https://play.google.com/store/apps/developer?id=ExampleStudio");
	}

	/// <summary>
	/// Flips the stored sound setting. A missing key is treated as a request to turn sound on.
	/// </summary>
	public void SoundOnOff()
	{
		if (PlayerPrefs.HasKey ("Sound")) {
			if (PlayerPrefs.GetString ("Sound").Equals ("On")) {
				PlayerPrefs.SetString ("Sound", "Off");
				AudioListener.pause = true;
				Sound.image.sprite = SoundOff;
			} else {
				PlayerPrefs.SetString ("Sound", "On");
				AudioListener.pause = false;
				Sound.image.sprite = SoundOn;
			}
		} else {
			PlayerPrefs.SetString ("Sound", "On");
			AudioListener.pause = false;
			Sound.image.sprite = SoundOn;
		}
	}
}
