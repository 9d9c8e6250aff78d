/*
 * Sets static IsLevelOver when PlayerCar enters; CheckpointsCounter.Update shows failure, clears
 * it.
 */
using UnityEngine;

public class LevelFailHandler : MonoBehaviour {

	public static bool IsLevelOver;

	void Start () {
	}

	void Update () 
	{

	}

	void OnTriggerEnter(Collider other)
	{
		if(other.gameObject.tag == "PlayerCar")
		{
			IsLevelOver = true;
		}
	}
}
