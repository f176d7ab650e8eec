using UnityEngine;

public class ALL_Change_Parent : MonoBehaviour
{
	public GameObject Land;
			
	// Use this for initialization
	void Start ()
	{
	}
	
	// Update is called once per frame
	void Update ()
	{
		// Runs every frame while PandaState is 1, not once. This is the first launch stage.
		if (Equals(ALL_State.PandaState, 1))
		{	
			gameObject.transform.parent = Land.transform;
		}
	}
}
