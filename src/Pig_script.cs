using UnityEngine;

[System.Serializable]
public class Pig_script : MonoBehaviour
{
	/// <summary>
	/// Set to 2 by Wof_WinLose when the wolf catches the pig.
	/// </summary>
	[System.NonSerialized]
	public static  object PigState ;
}
