using UnityEngine;

public class ALL_Change_ParentCam : MonoBehaviour
{
	public GameObject Land;
			
	// Use this for initialization
	void Start ()
	{
	}
	
	// Update is called once per frame
	void Update ()
	{
		// PandaState 5 is the second death stage, set 1.5 s after the death trigger.
		if (Equals(ALL_State.PandaState, 5))
		{	
			gameObject.transform.parent = Land.transform;
		}
	}
}
