/*
 * Scripts a wolf's entrance on a timer: Start has it walk for 15 seconds, scream for 2.4 seconds
 * while showing WolfScream, then run. Update maps the shared WolfState to a speed and an
 * animation.
 */
using UnityEngine;
using System.Collections;
using Boo.Lang.Runtime;

[System.Serializable]
public class WolfStateALL : MonoBehaviour
{
	[System.NonSerialized]
	public static  object WolfState ;
	
	public GameObject WolfScream ;
	
	public  int Speed;
	
	public virtual  IEnumerator Start ()
	{
		WolfState = 0;
		yield return new WaitForSeconds ( 15f );
		WolfState = 1;
		yield return new WaitForSeconds ( 2.4f );
		WolfState = 2;
	}
	
	public virtual  void Update ()
	{
		// Moves by the previous frame's Speed, since the branches below set it afterwards.
		transform.Translate ( 0, 0, Time.deltaTime * Speed ) ;
		if ( RuntimeServices.EqualityOperator ( WolfState, 0 ) )
		{
			Speed = 3;
			gameObject.animation.CrossFade ( "Wolf_Walk" , 0.2f ) ;
		}
		if ( RuntimeServices.EqualityOperator ( WolfState, 1 ) )
		{
			Speed = 0;
			gameObject.animation.CrossFade ( "Wolf Scream" , 0.2f ) ;
			WolfScream.active = true;
		}
		if ( RuntimeServices.EqualityOperator ( WolfState, 2 ) )
		{
			Speed = 20;
			gameObject.animation.CrossFade ( "Wolf_Run" , 0.2f ) ;
		}
	}
	
	public virtual  void Main ()
	{
	}
}
