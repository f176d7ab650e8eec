/*
 * Four seconds after the scene starts, loads the scene named "Level A" followed by the number in
 * ALL_CenterState.LevelState.
 */
using UnityEngine;
using System.Collections;

public class DelayedLevelLoader : MonoBehaviour
{	
	
	// Use this for initialization
	IEnumerator Start ()
	{	
		yield return new WaitForSeconds(4);

					// LevelState is a boxed object; as int? unboxes it, and anything that is not
					// an int from 0 to 11 matches no case, so no scene is loaded and the current
					// scene stays.
					switch(ALL_CenterState.LevelState as int?)
					{
					case 0:
						Application.LoadLevel("Level A0");
						break;				
					case 1:
						Application.LoadLevel("Level A1");
						break;
					case 2:
						Application.LoadLevel("Level A2");
						break;
					case 3:
						Application.LoadLevel("Level A3");
						break;
					case 4:
						Application.LoadLevel("Level A4");
						break;
					case 5:
						Application.LoadLevel("Level A5");
						break;	
					case 6:
						Application.LoadLevel("Level A6");
						break;
					case 7:
						Application.LoadLevel("Level A7");
						break;
					case 8:
						Application.LoadLevel("Level A8");
						break;
					case 9:
						Application.LoadLevel("Level A9");
						break;
					case 10:
						Application.LoadLevel("Level A10");
						break;
					case 11:
						Application.LoadLevel("Level A11");
						break;
					}
	}
	
	// Update is called once per frame
	void Update ()
	{
	}
}
