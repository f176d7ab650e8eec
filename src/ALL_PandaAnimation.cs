using UnityEngine;

public class ALL_PandaAnimation : MonoBehaviour
{	
	public AudioClip Scream;
	private bool Screamed;
	
	// Use this for initialization
	void Start ()
	{
	}
	
	// Update is called once per frame
	void Update ()
	{		
		// Plays the clip once, even if the launch tilt drops back and PandaState stays 1.
		if (Equals(ALL_State.PandaState, 1) && !Screamed)
		{
			audio.PlayOneShot(Scream);
			Screamed = true;
		}
		if (Equals(ALL_State.PandaState, 2))
		{
			gameObject.animation.CrossFade("Panda_Jump2",0.2f);
			gameObject.animation.CrossFadeQueued("Panda_Fly",0.2f);
		}
		// FlyState 3 and 4 have no branch here, so the last clip keeps playing during a strong
		// tilt.
		if (Equals(ALL_State.FlyState, 2))
		{
			gameObject.animation.CrossFade("Panda Fly Right",0.2f);
		}
		if (Equals(ALL_State.FlyState, 1))
		{
			gameObject.animation.CrossFade("Panda Fly Left",0.2f);
		}
		
		if (Equals(ALL_State.FlyState, 9))
		{
			
			gameObject.animation.CrossFade("Panda_Fly",0.2f);
		}
		

		// Play restarts the clip on each frame the state holds.
		if (Equals(ALL_State.PandaState, 4))
		{
			gameObject.animation.Play("Panda_Die");
		}
		
		if (Equals(ALL_State.PandaState, 5))
		{
			gameObject.animation.Play("Panda_Die2");
		}
	}
}
