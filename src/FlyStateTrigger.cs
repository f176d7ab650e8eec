/*
 * Sets the shared PandaState to 3 when a Tag_Panda object enters this trigger.
 */
using UnityEngine;

public class FlyStateTrigger : MonoBehaviour
{
	// Use this for initialization
	void Start ()
	{
	}
	
	void OnTriggerEnter(Collider SomeThing)
	{
		if (SomeThing.gameObject.tag == "Tag_Panda")
		{
		    ALL_State.PandaState = 3;	
		}
	}
}
