/*
 * Drives Program.Run with a scene string of script names and settings and a command string, then
 * checks the printed changes or the static fields and objects left behind. Run starts a new engine
 * scene but leaves the scripts' static fields alone. Each test therefore sets the statics it
 * relies on, through settings or by hand. Tests run one at a time because all of them share the
 * engine's static lists and clock. Some tests go on calling Engine.Frame after Run returns,
 * working on the scene it left.
 */
using System.IO;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

// Each job of ../shared/jobs.md run through the example, as a user would, then the rules it rests on.
public class JobTests
{
	/// <summary>
	/// Semicolons become line breaks, so one string holds a whole input. Carriage returns are
	/// dropped so expected text written with \n matches on any platform.
	/// </summary>
	static string Run(string scene, string input)
	{
		StringWriter output = new StringWriter();
		Program.Run(scene.Split(' '), new StringReader(input.Replace(';', '\n')), output);
		return output.ToString().Replace("\r", "");
	}

	/// <summary>
	/// Searches the scene left by the last Run and gives null when no object has that name.
	/// </summary>
	static GameObject Find(string name)
	{
		return Engine.objects.Find(o => o.name == name);
	}

	[Fact]
	public void LevelStartStoresTheLevelAsAnIntAndResetsVR()
	{
		// A lone "wait 0" runs just the time-0 frame. Boxed values compare with Equals, so
		// (object)7 matches a stored int 7 but not a float 7.
		Run("ALL_CenterState ALL_CenterState.LevelNO=7 ALL_CenterState.VRState=1", "wait 0");
		Assert.Equal((object)7, ALL_CenterState.LevelState);
		Assert.Equal((object)0, ALL_CenterState.VRState);
	}

	[Theory]
	[InlineData("0 ALL_VR_CamSwtich.CAMVRL=shown", "0.00 CAMNoVR shown\n0.00 CAMVRL hidden\n")]
	[InlineData("1 ALL_VR_CamSwtich.CAMNoVR=shown", "0.00 CAMNoVR hidden\n0.00 CAMVRL shown\n0.00 CAMVRR shown\n")]
	[InlineData("2 ALL_VR_CamSwtich.CAMNoVR=shown", "")]
	public void CameraModeFollowsVRState(string state, string shown)
	{
		// Camera placeholders start hidden, so only the one set shown can print on being hidden;
		// with VRState 2 nothing changes and nothing prints.
		Assert.Equal(shown, Run("ALL_VR_CamSwtich ALL_CenterState.VRState=" + state, "wait 0"));
	}

	[Fact]
	public void LaunchGoesPastTheStartingTilt()
	{
		string scene = "ALL_State ALL_Change_Parent ALL_PandaAnimation";
		// The first two runs differ only in the second tilt, z 0.8 against 0.81: the first prints
		// nothing, the second launches.
		Assert.Equal("", Run(scene, "tilt 0 0 0.5;wait 0;tilt 0 0 0.8;wait 0.1"));
		Assert.Equal("0.02 ALL_Change_Parent under Land\n0.02 ALL_PandaAnimation sounds Scream\n" +
			"0.04 ALL_PandaAnimation plays Panda_Jump2\n0.04 ALL_PandaAnimation queues Panda_Fly\n",
			Run(scene, "tilt 0 0 0.5;wait 0;tilt 0 0 0.81;wait 0.02;wait 0.02"));
		Assert.Equal((object)2, ALL_State.PandaState);
		// The tilt drops back to 0 after one frame, so the jump animation never follows the
		// scream.
		Assert.Equal("0.02 ALL_Change_Parent under Land\n0.02 ALL_PandaAnimation sounds Scream\n",
			Run(scene, "wait 0;tilt 0 0 0.5;wait 0.02;tilt 0 0 0;wait 0.1"));
	}

	[Theory]
	[InlineData(-0.4, 0, "TouchTrigger_L")]
	[InlineData(0.4, 0, "TouchTrigger_R")]
	[InlineData(0, 0, "TouchTrigger_Ide")]
	[InlineData(0.3, 0, null)]
	[InlineData(-0.4, 1, null)]
	[InlineData(0, 3, null)]
	public void TouchPadPlaysOnlyBeforeLaunch(float x, int panda, string clip)
	{
		Run("ALL_Touch_Pad ALL_State.PandaState=" + panda, "tilt " + x + " 0 0;wait 0");
		Assert.Equal(clip, Find("ALL_Touch_Pad").animation.playing);
	}

	[Theory]
	[InlineData(-0.2, 2, 2, "Panda Fly Right")]
	[InlineData(0.2, 1, -2, "Panda Fly Left")]
	[InlineData(-0.3, 4, 4, null)]
	[InlineData(0.3, 3, -4, null)]
	[InlineData(0, 9, 0, "Panda_Fly")]
	[InlineData(0.12, 0, 0, null)]
	public void FlightSteersWithTheSidewaysTilt(float x, int state, float z, string clip)
	{
		// Entering with Tag_Panda after the time-0 frame starts the flight, and the tilt then
		// steers for one second of frames; z is checked to three decimal places.
		Run("ALL_State ALL_PandaAnimation FlyStateTrigger FlyPosition FlyPosition.Speed=2",
			"wait 0;enter FlyStateTrigger Tag_Panda;tilt " + x + " 0 0;wait 1");
		Assert.Equal((object)3, ALL_State.PandaState);
		Assert.Equal((object)state, ALL_State.FlyState);
		Assert.Equal(z, Find("FlyPosition").transform.position.z, 3);
		Assert.Equal(clip, Find("ALL_PandaAnimation").animation.playing);
	}

	[Fact]
	public void DeathShowsTheMissAndReloadsTheLevel()
	{
		// The trigger is entered after the time-0 frame, so its sound and reparenting print at
		// 0.00 and the next frame's changes at 0.02; the load shows at 6.50, inside the seven
		// seconds.
		Assert.Equal("0.00 ALL_DieTrigger sounds Die\n0.00 Panda under Land\n" +
			"0.02 ALL_PandaAnimation plays Panda_Die\n0.02 TargetCircleWolf hidden\n0.02 TargetCirclePig hidden\n" +
			"1.52 ALL_PandaAnimation plays Panda_Die2\n1.52 ALL_Change_ParentCam under Land\n1.52 Cam0 hidden\n1.52 Cam4 shown\n" +
			"2.50 GUIMissJump shown\n6.50 loads Level A11\n",
			Run("ALL_CenterState ALL_CenterState.LevelNO=11 ALL_State ALL_State.TargetCircleWolf=shown ALL_State.TargetCirclePig=shown " +
				"ALL_PandaAnimation ALL_DieTrigger ALL_Change_ParentCam ALL_SwitchCam ALL_SwitchCam.Cam0=shown",
				"wait 0;enter ALL_DieTrigger Tag_Panda;wait 7"));
	}

	[Fact]
	public void TriggersIgnoreOtherTags()
	{
		// Each trigger gets a tag it does not react to, and seven seconds pass, so nothing may
		// print.
		Assert.Equal("", Run("ALL_State FlyStateTrigger ALL_DieTrigger Wof_WinLose ALL_CenterState.LevelState=1 WolfGamePlay.WolfGameState=0",
			"wait 0;enter FlyStateTrigger Tag_Wolf;enter ALL_DieTrigger Tag_Pig;enter Wof_WinLose Tag_Wolf;wait 7"));
		Assert.Equal((object)0, ALL_State.PandaState);
		Assert.Equal((object)0, WolfGamePlay.WolfGameState);
	}

	[Theory]
	[InlineData(1, 3, "Level win4")]
	[InlineData(2, 3, "Level win4")]
	[InlineData(4, 3, "Level win3")]
	[InlineData(5, 3, "Level win2")]
	[InlineData(7, 3, "Level win2")]
	[InlineData(8, 3, null)]
	[InlineData(1, 2, null)]
	public void WinLoadsTheSceneOfTheLevel(int level, int panda, string scene)
	{
		// No frame has run before enter, yet Engine.Enter calls Start first. "wait 0" then runs
		// one frame, and the requested level loads at its end.
		Run("Wof_WinLose ALL_CenterState.LevelState=" + level + " ALL_State.PandaState=" + panda, "enter Wof_WinLose Tag_Panda;wait 0");
		Assert.Equal(scene, Application.loadedLevelName);
	}

	[Theory]
	[InlineData(0, "0.00 PigCatched shown\n0.02 WolfGamePlay plays Wolf_Catch\n4.00 loads Level A0\n")]
	[InlineData(3, "0.02 WolfGamePlay plays Wolf_Catch\n")]
	public void PigCaughtRestartsOnlyBeforeLaunch(int panda, string shown)
	{
		// Set by hand because no Pig_script object is in the scene and its static keeps its value
		// across tests.
		Pig_script.PigState = 0;
		Assert.Equal("0.00 WolfGamePlay plays Wolf_Run\n" + shown, Run("Wof_WinLose WolfGamePlay ALL_CenterState.LevelState=0 ALL_State.PandaState=" + panda,
			"wait 0;enter Wof_WinLose Tag_Pig;wait 4"));
		Assert.Equal((object)1, WolfGamePlay.WolfGameState);
		Assert.Equal((object)2, Pig_script.PigState);
	}

	[Fact]
	public void WolfRunsStandsAndDies()
	{
		Assert.Equal("0.00 WolfGamePlay plays Wolf_Run\n1.00 WolfGamePlay moved to (0.00, 0.00, 20.00)\n",
			Run("WolfGamePlay ALL_CenterState.LevelState=1", "wait 1"));
		// Works on the scene Run left: the state is set by hand and one more frame follows, in
		// which the wolf must stay at z 20.
		WolfGamePlay.WolfGameState = 2;
		Engine.Frame(0.02f);
		Assert.Equal("Wolf_Die", Find("WolfGamePlay").animation.playing);
		Assert.Equal(20, Find("WolfGamePlay").transform.position.z, 3);
	}

	[Theory]
	[InlineData(4, "Wolf_Run")]
	[InlineData(5, "Wolf WatchGard")]
	[InlineData(8, "Wolf WatchGard")]
	[InlineData(9, "Wolf_Run")]
	public void WolfStandsGuardOnLevelsFiveToEight(int level, string clip)
	{
		Run("WolfGamePlay ALL_CenterState.LevelState=" + level, "wait 0.02");
		Assert.Equal(clip, Find("WolfGamePlay").animation.playing);
	}

	[Fact]
	public void WolfWalksScreamsThenRuns()
	{
		// A first "wait 15" runs 751 frames up to 15.00. Positions print only at the end of each
		// wait, at 15.00, 17.40 and 18.40, while animation and visibility changes print at their
		// frame.
		Assert.Equal("0.00 WolfStateALL plays Wolf_Walk\n15.00 WolfStateALL moved to (0.00, 0.00, 45.00)\n" +
			"15.02 WolfStateALL plays Wolf Scream\n15.02 WolfScream shown\n17.40 WolfStateALL moved to (0.00, 0.00, 45.06)\n" +
			"17.42 WolfStateALL plays Wolf_Run\n18.40 WolfStateALL moved to (0.00, 0.00, 64.66)\n",
			Run("WolfStateALL", "wait 15;wait 2.4;wait 1"));
	}

	[Theory]
	[InlineData(2, "0.00 CageLockerLevel plays Cage Open\n")]
	[InlineData(1, "")]
	public void CageOpensWhenTheWolfDies(int wolf, string shown)
	{
		Assert.Equal(shown, Run("CageLockerLevel WolfGamePlay.WolfGameState=" + wolf, "wait 0"));
	}

	[Theory]
	[InlineData(0, 1.5, "0.00 loads Level A1\n")]
	[InlineData(8, 1.5, "0.00 loads Level A5\n")]
	[InlineData(1, 1.5, "0.00 quits\n")]
	[InlineData(20, 1.5, "0.00 quits\n")]
	[InlineData(10, 1.5, "")]
	[InlineData(0, 1, "")]
	public void ShakeLeavesTheLevel(int level, float y, string shown)
	{
		// The time reads 0.00 because the load or quit comes from the time-0 frame that "wait 0"
		// runs.
		Assert.Equal(shown, Run("ALL_State ALL_CenterState.LevelState=" + level, "tilt 0 " + y + " 0;wait 0"));
	}

	[Theory]
	[InlineData(7, "4.00 loads Level A7\n")]
	[InlineData(12, "")]
	public void LoadingScreenLoadsTheLevelAfterFourSeconds(int level, string shown)
	{
		Assert.Equal(shown, Run("DelayedLevelLoader ALL_CenterState.LevelState=" + level, "wait 5"));
	}

	[Fact]
	public void FadeInHoldAndOut()
	{
		// Alpha prints only at the end of a wait and only when changed: at 1.00, 5.00, 8.00 and
		// 13.00, but not at 6.00, where it still reads 1.00.
		Assert.Equal("1.00 GuiFader alpha 0.20\n5.00 GuiFader alpha 1.00\n8.00 GuiFader alpha 0.80\n13.00 GuiFader alpha 0.00\n",
			Run("GuiFader", "wait 1;wait 4;wait 1;wait 2;wait 5"));
	}

	[Fact]
	public void EndingShowsTheCardsAndQuits()
	{
		// The position prints at 35.00, after the quit at 34.00, because positions wait for the
		// report at the end of the command.
		Assert.Equal("1.50 WordCard01 shown\n4.50 WordCard02 shown\n10.00 WordCard03 shown\n" +
			"12.00 PanPanAnimator plays Panda3Qending\n34.00 quits\n35.00 PigObject moved to (0.00, 0.00, 21.00)\n",
			Run("IntroSequence", "wait 35"));
	}

	[Theory]
	[InlineData(4, "35.02 loads Level A5\n")]
	[InlineData(0, "35.02 loads Level A1\n")]
	[InlineData(2, "")]
	public void OpeningPlaysThenMovesOn(int level, string load)
	{
		// "wait 36" runs to 36.00, so a load at 35.02 falls inside it.
		Assert.Equal("0.00 PanPanAnimator plays Panda_Kunfu\n3.00 GUIMusic shown\n21.00 PanPanAnimator plays Panda_Stand\n" +
			"27.50 PanPanAnimator plays Panda_Kunfu\n" + load,
			Run("OpeningMusicController ALL_CenterState.LevelState=" + level, "wait 36"));
	}

	[Fact]
	public void SloganThenMenu()
	{
		Assert.Equal("3.00 Slogan shown\n6.00 loads Menu\n", Run("SloganScreen", "wait 6"));
	}

	[Fact]
	public void FollowCameraStaysBehindAndAboveItsTarget()
	{
		// The target placeholder stands at 0,0,10. After 20 seconds it is turned 90 degrees about
		// y, and 1000 more frames of 0.02 seconds follow.
		Run("SmoothFollow SmoothFollow.target=0,0,10", "wait 20");
		Transform camera = Find("SmoothFollow").transform;
		Find("target").transform.rotation = Quaternion.Euler(0, 90, 0);
		for (int i = 0; i < 1000; i++)
			Engine.Frame(0.02f);
		// The camera ends 10 behind the target along its new facing, +x, and 5 above it, so its
		// pitch is atan(5/10) = 26.57 degrees.
		Assert.Equal(-10, camera.position.x, 2);
		Assert.Equal(5, camera.position.y, 2);
		Assert.Equal(10, camera.position.z, 2);
		Assert.Equal(90, camera.eulerAngles.y, 2);
		Assert.Equal(26.57, camera.eulerAngles.x, 2);
		// With no target, one more frame must leave the camera where it is.
		Find("SmoothFollow").GetComponent<SmoothFollow>().target = null;
		Engine.Frame(0.02f);
		Assert.Equal(-10, camera.position.x, 2);
	}

	[Theory]
	[InlineData("true", "0.02 SmoothLookAt turned to (0.00, 5.40, 0.00)\n")]
	[InlineData("false", "0.02 SmoothLookAt turned to (0.00, 45.00, 0.00)\n")]
	public void LookAtCameraTurnsToItsTarget(string smooth, string shown)
	{
		// The target at 10,0,10 seen from the origin is atan2(10,10) = 45 degrees about y. The
		// smooth case turns only 5.40 of that in the single 0.02-second step after the time-0
		// frame.
		Assert.Equal(shown, Run("SmoothLookAt SmoothLookAt.target=10,0,10 SmoothLookAt.smooth=" + smooth, "wait 0.02"));
		// Run adds the Rigidbody with freezeRotation false, so true here must come from the
		// script.
		Assert.True(Find("SmoothLookAt").GetComponent<Rigidbody>().freezeRotation);
	}
}
