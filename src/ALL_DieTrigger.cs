/*
 * Runs a death sequence when an object tagged Tag_Panda enters this trigger: it reparents Panda
 * under Land, plays the Die clip, sets the shared PandaState to 4 and then 5, shows GUIMissJump
 * and finally reloads the level scene chosen by ALL_CenterState.LevelState.
 */
using UnityEngine;
using System.Collections;

public class ALL_DieTrigger : MonoBehaviour
{	
	public AudioClip Die;
	public GameObject GUIMissJump;
	public GameObject Land;
	public GameObject Panda;
	
	// Use this for initialization
	void Start ()
	{

	}
	
	/// <summary>
	/// Declared as IEnumerator so Unity runs it as a coroutine, letting the waits below span
	/// frames; the whole sequence takes 6.5 seconds before the load.
	/// </summary>
	IEnumerator OnTriggerEnter(Collider SomeThing)
	{
		if (SomeThing.gameObject.tag == "Tag_Panda")
		{
			Panda.transform.parent = Land.transform;
			audio.PlayOneShot(Die);

            ALL_State.PandaState = 4;
			
			yield return new WaitForSeconds(1.5f);
			ALL_State.PandaState = 5;
			
			yield return new WaitForSeconds(1);
			GUIMissJump.active = true;
			
			yield return new WaitForSeconds(4);
			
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
	}
}
