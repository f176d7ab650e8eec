/*
 * Drives the wolf each frame from the shared static WolfGameState. State 0 runs it forward at 20
 * units per second, 1 and 2 hold it still with the catch or die animation, and 3 plays the watch
 * animation without moving.
 */
using UnityEngine;
using Boo.Lang.Runtime;

[System.Serializable]
public class WolfGamePlay : MonoBehaviour
{
	[System.NonSerialized]
	public static  object WolfGameState ;
	
	public virtual  void Start ()
	{
		// The field is static and keeps its value across scene loads, so resetting it here
		// restarts the run.
		WolfGameState = 0;
	}
	
	public virtual  void Update ()
	{
		if ( RuntimeServices.EqualityOperator ( WolfGameState, 0 ) )
		{
			transform.Translate ( 0, 0, Time.deltaTime * 20f ) ;
			gameObject.animation.CrossFade ( "Wolf_Run" , 0.2f ) ;
		}
		if ( RuntimeServices.EqualityOperator ( WolfGameState, 1 ) )
		{
			transform.Translate ( 0, 0, Time.deltaTime * 0f ) ;
			gameObject.animation.CrossFade ( "Wolf_Catch" , 0.2f ) ;
		}
		if ( RuntimeServices.EqualityOperator ( WolfGameState, 2 ) )
		{
			transform.Translate ( 0, 0, Time.deltaTime * 0f ) ;
			gameObject.animation.CrossFade ( "Wolf_Die" , 0.2f ) ;
		}
		if ( RuntimeServices.EqualityOperator ( WolfGameState, 3 ) )
		{
			gameObject.animation.Play ( "Wolf WatchGard" );
		}
		// On levels 5 to 8 this forces state 3 every frame, overriding other writes such as the
		// catch state.
		if ( RuntimeServices.EqualityOperator ( ALL_CenterState.LevelState, 5 ) ||  RuntimeServices.EqualityOperator ( ALL_CenterState.LevelState, 6 ) ||  RuntimeServices.EqualityOperator ( ALL_CenterState.LevelState, 7 ) ||  RuntimeServices.EqualityOperator ( ALL_CenterState.LevelState, 8 )  )
		{
			WolfGameState = 3;
		}
	}
	
	public virtual  void Main ()
	{
	}
}
