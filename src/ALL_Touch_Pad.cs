/*
 * While PandaState is 0, plays one of three animations from sideways tilt: left below -0.3, right
 * above 0.3, idle in between; at exactly ±0.3 nothing new plays.
 */
using UnityEngine;

public class ALL_Touch_Pad : MonoBehaviour
{
	// Use this for initialization
	void Start ()
	{

	}
	
	// Update is called once per frame
	void Update ()
	{
		if (Input.acceleration.x < -0.3f && Equals(ALL_State.PandaState, 0))
		{
			gameObject.animation.Play("TouchTrigger_L");
		}
		
		if (Input.acceleration.x > 0.3f && Equals(ALL_State.PandaState, 0))
		{
			gameObject.animation.Play("TouchTrigger_R");
		}
		
		if (Input.acceleration.x < 0.3f)
		{
			if (Input.acceleration.x > -0.3f && Equals(ALL_State.PandaState, 0))
			{
				gameObject.animation.Play("TouchTrigger_Ide");
			}
		}
	}
}
