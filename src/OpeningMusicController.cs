/*
 * Plays a timed opening on PanPanAnimator, showing GUIMusic after 3 seconds, then after 35 seconds
 * in all sets StartState to 1 so that Update leaves the scene.
 */
using UnityEngine;
using System.Collections;

public class OpeningMusicController : MonoBehaviour
{
	public GameObject PanPanAnimator;
	public GameObject GUIMusic;
	public object StartState;
	
	// Use this for initialization
	IEnumerator Start ()
	{	
		StartState = 0;
		PanPanAnimator.animation.CrossFade("Panda_Kunfu",0.2f);
		yield return new WaitForSeconds(3);
		GUIMusic.active = true;
		yield return new WaitForSeconds(18);
		PanPanAnimator.animation.CrossFade("Panda_Stand",0.2f);
		yield return new WaitForSeconds(6.5f);
        PanPanAnimator.animation.CrossFade("Panda_Kunfu",0.2f);
		yield return new WaitForSeconds(7.5f);
		StartState = 1;
	}
	
	// Update is called once per frame
	void Update ()
	{	
		// From then on, LevelState 0 loads Level A1 and 4 or 8 loads Level A5; any other value
		// keeps this scene.
		if (Equals(StartState, 1))
		{
			if (Equals(ALL_CenterState.LevelState, 0))
			{
				Application.LoadLevel("Level A1");
			}
			if (Equals(ALL_CenterState.LevelState, 4))
			{
				Application.LoadLevel("Level A5");
			}
			if (Equals(ALL_CenterState.LevelState, 8))
			{
				Application.LoadLevel("Level A5");
			}
		}
	}
}
