using UnityEngine;

public class CageLockerLevel : MonoBehaviour
{
	// Use this for initialization
	void Start ()
	{

	}
	
	// Update is called once per frame
	void Update ()
	{
		// Plays the clip on every frame while WolfGameState is 2.
		if (Equals(WolfGamePlay.WolfGameState, 2))
		{
			gameObject.animation.Play("Cage Open");
		}
	}
}
