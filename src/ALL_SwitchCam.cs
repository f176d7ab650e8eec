/*
 * Each frame while PandaState is 5, activates Cam4 and deactivates Cam0 to Cam3, recording 4 in
 * CamState; in any other state the cameras are left as they are.
 */
using UnityEngine;

public class ALL_SwitchCam : MonoBehaviour
{
	public GameObject Cam0;
	public GameObject Cam1;
	public GameObject Cam2;
	public GameObject Cam3;
	public GameObject Cam4;
	public GameObject PanPan;
	
	public object CamState;
	public object ChangeState;
	
	// Use this for initialization
	void Start ()
	{
		CamState = 0;
		ChangeState = 0;
	}
	
	// Update is called once per frame
	void Update ()
	{
		if (Equals(ALL_State.PandaState, 5))
		{
			CamState	= 4;
			Cam4.active = true;
			Cam0.active = false;
			Cam1.active = false;
			Cam2.active = false;
			Cam3.active = false;
	    }
	}
}
