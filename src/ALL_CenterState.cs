using UnityEngine;

/// <summary>
/// Holds the current level number and VR mode in statics, so other scripts read them without a
/// reference. Start resets them whenever a scene containing this component starts.
/// </summary>
public class ALL_CenterState : MonoBehaviour
{
	static public object LevelState;
	static public object VRState;
	
	public int LevelNO;
	
	// Use this for initialization
	void Start ()
	{
		// Stored as a boxed int. Readers use `as int?` and `Equals` with int literals, so any
		// other numeric type would match no case.
		LevelState = LevelNO;
		// 0 selects the single non-VR camera in ALL_VR_CamSwtich.
		VRState = 0;
	}
	
	// Update is called once per frame
	void Update ()
	{
	
	}
}
