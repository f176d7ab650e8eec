/*
 * Ends or restarts a level when something enters this object's trigger. A Tag_Panda collider,
 * while ALL_State.PandaState is 3, loads a win scene picked from ALL_CenterState.LevelState. A
 * Tag_Pig collider sets WolfGamePlay.WolfGameState to 1 and Pig_script.PigState to 2. If
 * PandaState is 0 at that moment, it also shows PigCatched and reloads the matching "Level A"
 * scene four seconds later.
 */
using UnityEngine;
using System.Collections;
using Boo.Lang.Runtime;

[System.Serializable]
public class Wof_WinLose : MonoBehaviour
{
	public GameObject PigCatched;
	public virtual  void Start ()
	{
		
	}
	
	/// <summary>
	/// Unity runs this IEnumerator form as a coroutine, so the four-second wait below delays only
	/// the reload and not the physics step.
	/// </summary>
	public virtual  IEnumerator OnTriggerEnter ( Collider SomeThing  )
	{
		if ( SomeThing.gameObject.tag == "Tag_Panda" &&  RuntimeServices.EqualityOperator ( ALL_State.PandaState, 3 )  )
		{
			// Levels pair with win scenes as follows: 1 or 2 loads win4, 3 or 4 loads win3, and 5
			// to 7 loads win2. Any other level loads nothing here.
			if ( RuntimeServices.EqualityOperator ( ALL_CenterState.LevelState, 1 ) ||  RuntimeServices.EqualityOperator ( ALL_CenterState.LevelState, 2 )  )
			{
				Application.LoadLevel ( "Level win4" ) ;
			}
			if ( RuntimeServices.EqualityOperator ( ALL_CenterState.LevelState, 3 ) ||  RuntimeServices.EqualityOperator ( ALL_CenterState.LevelState, 4 )  )
			{
				Application.LoadLevel ( "Level win3" ) ;
			}
			if ( RuntimeServices.EqualityOperator ( ALL_CenterState.LevelState, 5 ) ||  RuntimeServices.EqualityOperator ( ALL_CenterState.LevelState, 6 ) ||  RuntimeServices.EqualityOperator ( ALL_CenterState.LevelState, 7 )  )
			{
				Application.LoadLevel ( "Level win2" ) ;
			}
		}
		if ( SomeThing.gameObject.tag == "Tag_Pig" )
		{
			// State 1 makes WolfGamePlay.Update stop the wolf and cross-fade to its catch
			// animation.
			WolfGamePlay.WolfGameState = 1;
			Pig_script.PigState = 2;
			if ( RuntimeServices.EqualityOperator ( ALL_State.PandaState, 0 ) )
			{
				PigCatched.active = true;
				yield return new WaitForSeconds ( 4f );
				// LevelState is read after the wait, so a change during those four seconds picks
				// the scene. Values outside 0 to 11 load nothing.
				object level = ALL_CenterState.LevelState;
				if ( RuntimeServices.EqualityOperator ( level, 0 ) )
				{
					Application.LoadLevel ( "Level A0" ) ;
				}
				else if ( RuntimeServices.EqualityOperator ( level, 1 ) )
				{
					Application.LoadLevel ( "Level A1" ) ;
				}
				else if ( RuntimeServices.EqualityOperator ( level, 2 ) )
				{
					Application.LoadLevel ( "Level A2" ) ;
				}
				else if ( RuntimeServices.EqualityOperator ( level, 3 ) )
				{
					Application.LoadLevel ( "Level A3" ) ;
				}
				else if ( RuntimeServices.EqualityOperator ( level, 4 ) )
				{
					Application.LoadLevel ( "Level A4" ) ;
				}
				else if ( RuntimeServices.EqualityOperator ( level, 5 ) )
				{
					Application.LoadLevel ( "Level A5" ) ;
				}
				else if ( RuntimeServices.EqualityOperator ( level, 6 ) )
				{
					Application.LoadLevel ( "Level A6" ) ;
				}
				else if ( RuntimeServices.EqualityOperator ( level, 7 ) )
				{
					Application.LoadLevel ( "Level A7" ) ;
				}
				else if ( RuntimeServices.EqualityOperator ( level, 8 ) )
				{
					Application.LoadLevel ( "Level A8" ) ;
				}
				else if ( RuntimeServices.EqualityOperator ( level, 9 ) )
				{
					Application.LoadLevel ( "Level A9" ) ;
				}
				else if ( RuntimeServices.EqualityOperator ( level, 10 ) )
				{
					Application.LoadLevel ( "Level A10" ) ;
				}
				else if ( RuntimeServices.EqualityOperator ( level, 11 ) )
				{
					Application.LoadLevel ( "Level A11" ) ;
				}
			}
		}
	}
	
	public virtual  void Main ()
	{
	}
}
