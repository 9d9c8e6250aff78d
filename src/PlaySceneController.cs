/*
 * Places the player's chosen car at the start of a level, using two PlayerPrefs integers written
 * elsewhere. Awake reads "Car1" to enable either the buggy or the Mazda object. Start, which Unity
 * runs after every Awake, then resets the time scale and moves both car objects to the position
 * and yaw that belong to "LevelNumber". For a matched level, both cars are moved, so whichever one
 * Awake enabled starts at that level's spawn point.
 */
using UnityEngine;

public class PlaySceneController : MonoBehaviour
{
    public GameObject buggyCar; // To store Buggy car
    public GameObject MazdaCar; // To store Mazda car

    // To be called before start , To instialtes the cars which we have been selected
    void Awake()
    {
        // A missing key makes GetInt return 0, so neither car is enabled, and any value other than
        // 1 or 2 does the same. This code only ever enables a car and never disables the other
        // one.
        if (PlayerPrefs.GetInt("Car1") == 1)
        {
            buggyCar.SetActive(true);
        }
        if (PlayerPrefs.GetInt("Car1") == 2)
        {
            MazdaCar.SetActive(true);
        }
    }

    // Use this for initialization
    void Start()
    {
        // The time scale is global and carries over between scene loads, so a value of 0 left by
        // an earlier scene would otherwise keep physics frozen here.
        Time.timeScale = 1f;    // To make the levels run normally

        
        
        // To place the cars as per the level number
        if (PlayerPrefs.GetInt("LevelNumber") == 1)
        {
            buggyCar.transform.position = new Vector3(51.5f, 32.37f, 40.9f);
            buggyCar.transform.rotation = Quaternion.Euler(0, 0, 0);
            
            MazdaCar.transform.position = new Vector3(51.5f, 32.37f, 40.9f);
            MazdaCar.transform.rotation = Quaternion.Euler(0, 0, 0);
        }

        if (PlayerPrefs.GetInt("LevelNumber") == 2)
        {
            buggyCar.transform.position = new Vector3(103f, 32.39f, 904.1f);
            buggyCar.transform.rotation = Quaternion.Euler(0, 190, 0);
            
            MazdaCar.transform.position = new Vector3(103f, 32.39f, 904.1f);
            MazdaCar.transform.rotation = Quaternion.Euler(0, 190, 0);
        }

        // Several level pairs share one spawn point, so level 14 starts exactly where level 3
        // does.
        if (PlayerPrefs.GetInt("LevelNumber") == 3 || PlayerPrefs.GetInt("LevelNumber") == 14)
        {
            buggyCar.transform.position = new Vector3(103.7f, 32.23f, 167.6f);
            buggyCar.transform.rotation = Quaternion.Euler(0, -90, 0);
            
            MazdaCar.transform.position = new Vector3(103.7f, 32.23f, 167.6f);
            MazdaCar.transform.rotation = Quaternion.Euler(0, -90, 0);
        }

        if (PlayerPrefs.GetInt("LevelNumber") == 4 || PlayerPrefs.GetInt("LevelNumber") == 13)
        {
            buggyCar.transform.position = new Vector3(335.6f, 33.234f, 274.2f);
            buggyCar.transform.rotation = Quaternion.Euler(0, -62, 0);
            
            MazdaCar.transform.position = new Vector3(335.6f, 33.234f, 274.2f);
            MazdaCar.transform.rotation = Quaternion.Euler(0, -62, 0);
        }

        if (PlayerPrefs.GetInt("LevelNumber") == 5 || PlayerPrefs.GetInt("LevelNumber") == 11)
        {
            buggyCar.transform.position = new Vector3(265.4f, 22.424f, 509.8f);
            // Quaternion.Euler wraps angles, so a yaw of -215 faces the same way as 145.
            buggyCar.transform.rotation = Quaternion.Euler(0, -215, 0);
            
            MazdaCar.transform.position = new Vector3(265.4f, 22.424f, 509.8f);
            MazdaCar.transform.rotation = Quaternion.Euler(0, -215, 0);
        }

        if (PlayerPrefs.GetInt("LevelNumber") == 6)
        {
            buggyCar.transform.position = new Vector3(598.4f, 28.36f, 715.1f);
            buggyCar.transform.rotation = Quaternion.Euler(0, -226.9f, 0);
            
            MazdaCar.transform.position = new Vector3(598.4f, 28.36f, 715.1f);
            MazdaCar.transform.rotation = Quaternion.Euler(0, -226.9f, 0);
        }

        if (PlayerPrefs.GetInt("LevelNumber") == 7 || PlayerPrefs.GetInt("LevelNumber") == 15)
        {
            // Levels 7 and 15 are the only case where the two cars get different positions and
            // slightly different yaws.
            buggyCar.transform.position = new Vector3(159.2f, 30.8f, 215.3f);
            buggyCar.transform.rotation = Quaternion.Euler(0, 79.74f, 0);
            MazdaCar.transform.position = new Vector3(142.7f, 30.53f, 118.7f);
            MazdaCar.transform.rotation = Quaternion.Euler(0, 79.7f, 0);
        }

        if (PlayerPrefs.GetInt("LevelNumber") == 8 || PlayerPrefs.GetInt("LevelNumber") == 12)
        {
            buggyCar.transform.position = new Vector3(417.52f, 31.15f, 235.9f);
            buggyCar.transform.rotation = Quaternion.Euler(0, -358.7f, 0);
            
            MazdaCar.transform.position = new Vector3(417.52f, 31.15f, 235.9f);
            MazdaCar.transform.rotation = Quaternion.Euler(0, -358.7f, 0);
        }

        if (PlayerPrefs.GetInt("LevelNumber") == 9)
        {
            buggyCar.transform.position = new Vector3(446.04f, 34.82f, 898.6f);
            buggyCar.transform.rotation = Quaternion.Euler(0, -268f, 0);
            
            MazdaCar.transform.position = new Vector3(446.04f, 34.82f, 898.6f);
            MazdaCar.transform.rotation = Quaternion.Euler(0, -268f, 0);
        }

        // Level 10 repeats level 9's position and rotation exactly.
        if (PlayerPrefs.GetInt("LevelNumber") == 10)
        {
            buggyCar.transform.position = new Vector3(446.04f, 34.82f, 898.6f);
            buggyCar.transform.rotation = Quaternion.Euler(0, -268f, 0);
            
            MazdaCar.transform.position = new Vector3(446.04f, 34.82f, 898.6f);
            MazdaCar.transform.rotation = Quaternion.Euler(0, -268f, 0);
        }
    }
}
