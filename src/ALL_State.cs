/*
 * Reads the accelerometer each frame and writes the shared PandaState and FlyState that the other
 * scripts poll. A forward tilt past the z baseline taken in Start steps PandaState up, sideways
 * tilt picks FlyState while PandaState is 3, and a y reading above 1 loads a level or quits
 * according to LevelState.
 */
using UnityEngine;

public class ALL_State : MonoBehaviour
{
	static public object PandaState;
	static public object FlyState;		
	
	public float PreAcceleration;
	public GameObject TargetCircleWolf;
	public GameObject TargetCirclePig;
	
	// Use this for initialization
	void Start ()
	{
		PandaState = 0;
		FlyState = 0;
		PreAcceleration = Input.acceleration.z;
	}
	
	// Update is called once per frame
	void Update ()
	{	
		// Each frame above baseline plus 0.3 advances one step, 0 to 1 and 1 to 2; states 2 to 5
		// are left unchanged.
		if (Input.acceleration.z > (PreAcceleration + 0.3f))
		{
			switch(PandaState as int?)
			{
			case 0:
				PandaState = 1;
				break;
			case 1:
				PandaState = 2;				
				break;
			case 2:

				break;
			case 3:
	
				break;
			case 4:

				break;
			case 5:
				
				break;
			}
		}
		
		
		if (Equals(PandaState, 3))
		{
			// Later checks overwrite earlier ones, so x = -0.3 first sets 2 and then 4.
			if(Input.acceleration.x < -0.12f)
		    {
				FlyState = 2;
			}
			if(Input.acceleration.x > 0.12f)
		    {
				FlyState = 1;
			}
			if(Input.acceleration.x < -0.24f)
		    {
				FlyState = 4;
			}
			if(Input.acceleration.x > 0.24f)
		    {
				FlyState = 3;
			}
			if(Input.acceleration.x > -0.12f)
			{
				if (Input.acceleration.x < 0.12f)
				{
					FlyState = 9;
				}
			}
		}
		
		if (Equals(PandaState, 4))
		{
			TargetCircleWolf.active = false;
			TargetCirclePig.active = false;
			
		}
		
		if (Input.acceleration.y > 1)
		{
			switch(ALL_CenterState.LevelState as int?)
			{
			case 0:
				Application.LoadLevel("Level A1");
				break;
			case 1:
				Application.Quit();
				break;
			case 2:
				Application.Quit();
				break;
			case 3:
				Application.Quit();
				break;
			case 4:
				Application.Quit();
				break;			
			case 5:
				Application.Quit();
				break;	
			case 6:
				Application.Quit();
				break;
			case 7:
				Application.Quit();
				break;
			case 8:
				Application.LoadLevel("Level A5");
				break;
			case 9:
				Application.Quit();
				break;				
			case 20:
				Application.Quit();
				break;
			}
		}
	}
}
