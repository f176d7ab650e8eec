/*
 * Moves this object along its local z axis at Speed units per second according to FlyState: 2 and
 * 4 forward, 1 and 3 backward, with 3 and 4 at double speed.
 */
using UnityEngine;

public class FlyPosition : MonoBehaviour
{
	public int Speed;
	
	// Use this for initialization
	void Start ()
	{
	}
	
	// Update is called once per frame
	void Update ()
	{
		if (Equals(ALL_State.FlyState, 2))
		{
			transform.Translate(0,0,Time.deltaTime * Speed);
		}
		if (Equals(ALL_State.FlyState, 1))
		{
			transform.Translate(0,0,-Time.deltaTime * Speed);
		}
		if (Equals(ALL_State.FlyState, 4))
		{
			transform.Translate(0,0,Time.deltaTime * Speed * 2);
		}
		if (Equals(ALL_State.FlyState, 3))
		{
			transform.Translate(0,0,-Time.deltaTime * Speed * 2);
		}
	}
}
