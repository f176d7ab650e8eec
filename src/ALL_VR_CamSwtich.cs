using UnityEngine;

public class ALL_VR_CamSwtich : MonoBehaviour
{
	public GameObject CAMNoVR;
	public GameObject CAMVRL;
	public GameObject CAMVRR;
	
	// Use this for initialization
	void Start ()
	{
	
	}
	
	// Update is called once per frame
	void Update ()
	{
		// Any VRState other than 0 or 1 leaves the cameras as they are.
		if (Equals(ALL_CenterState.VRState, 0))
		{
			CAMNoVR.active = true;
			CAMVRL.active = false;
			CAMVRR.active = false;
		}
		
		if (Equals(ALL_CenterState.VRState, 1))
		{
			CAMNoVR.active = false;
			CAMVRL.active = true;
			CAMVRR.active = true;
		}
	}
}
