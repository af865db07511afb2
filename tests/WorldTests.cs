/*
 * Tests of the world zones, driven through Play: the ladder, doors, map and secret cameras, secret
 * pieces, the luti zones, dancing, the camera wall, the scRo patrol, the sayad topics and player
 * movement. Each test enters zones, presses or holds keys, or waits, then checks active objects,
 * the player position and engine lines. Those lines include "plays", "stops" and animator reports
 * such as "secAnim: goup". Several checks use Count over the whole test, so a repeated action must
 * not report its line again.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class WorldTests : Play
{
	[Fact]
	public void LadderMovesThePlayerUnderTheLadderCamera()
	{
		var player = Get<scPlayer>();
		// The ladder press moves the player to pointLadertop and locks movement under camLader for
		// less than 4 seconds. usePlaceLader2 moves the player to pointLaderdn.
		var lines = Do("enter usePlaceLader\nkey T");
		Assert.Contains("plays auLader", lines);
		Assert.Contains("laderAnim: isUp", lines);
		Assert.Equal(player.pointLadertop.position, game.scene.player.transform.position);
		Assert.True(player.camLader.activeSelf && player._fps.stopMove);
		Do("wait 4");
		Assert.False(player.camLader.activeSelf || player._fps.stopMove);
		Do("enter usePlaceLader2\nkey T");
		Assert.Equal(player.pointLaderdn.position, game.scene.player.transform.position);
	}

	[Fact]
	public void DoorsOpenOnceOrStayLocked()
	{
		// A second dorM talk does not report isDorM again. dorS and dorE2 play auDorLock until
		// endNumber is 1, and then dorS reports isDor.
		Talk("dorM", 1);
		Talk("dorM", 1);
		Assert.Equal(1, Count("animDorM: isDorM"));
		Assert.Contains("plays auDorLock", Talk("dorS", 1));
		Assert.Contains("plays auDorLock", Talk("dorE2", 1));
		Get<scMenu>().endNumber = 1;
		Assert.Contains("animDorS: isDor", Talk("dorS", 1));
		Assert.Contains("plays auDorMetal", Talk("dorG", 1));
	}

	[Fact]
	public void MapAndSecretCamerasShowForFourSeconds()
	{
		var player = Get<scPlayer>();
		// camMap and camSec are each turned off within 4 seconds.
		Do("enter map\nkey T");
		Assert.True(player.camMap.activeSelf);
		Do("exit map\nenter scTrigSec\nkey T");
		Assert.True(player.camSec.activeSelf);
		Do("wait 4");
		Assert.False(player.camMap.activeSelf || player.camSec.activeSelf);
	}

	[Fact]
	public void BothSecretPiecesRaiseTheSecretAndScoreOnce()
	{
		// secValu2 alone raises nothing. With secValu1 as well, goup is reported once, and a
		// repeat leaves the score at 250, stored along with SVsecFind 1.
		Talk("secValu2", 3);
		Assert.Equal(0, Count("secAnim: goup"));
		Talk("secValu1", 3);
		Assert.Equal(1, Count("secAnim: goup"));
		Talk("secValu1", 3);
		Assert.Equal(250, Get<scMenu>().score);
		Assert.Equal(1, PlayerPrefs.GetInt("SVsecFind"));
		Assert.Equal(250, PlayerPrefs.GetInt("SVscore"));
	}

	[Fact]
	public void LutiTalksAgainOnlyTwoMinutesAfterHeStarted()
	{
		// A press at about 25 seconds does not replay auL1, and neither does one at about 120
		// seconds minus the 95-second wait. The press at about 120 seconds does replay it.
		Talk("luti", 25);
		Assert.Equal(1, Count("plays auL1"));
		Talk("luti", 95);
		Assert.Equal(1, Count("plays auL1"));
		Talk("luti", 4);
		Assert.Equal(2, Count("plays auL1"));
	}

	[Fact]
	public void LutiMachineGatesForEightSecondsAndStopsWhenLeft()
	{
		// A second T within 8 seconds plays auError instead of lkmk. After 8 seconds lkmk plays
		// again, and leaving the zone stops lk3.
		var lines = Do("enter kalamLuti\nkey T\nkey T");
		Assert.Equal(1, lines.Count(l => l == "plays lkmk"));
		Assert.Contains("plays auError", lines);
		Do("wait 8\nkey T");
		Assert.Equal(2, Count("plays lkmk"));
		Get<scPlayer>().lk3.Play();
		Assert.Contains("stops lk3", Do("exit kalamLuti"));
	}

	[Fact]
	public void DanceZoneOpensAfterHalvaAndPlaysOnce()
	{
		var player = Get<scPlayer>();
		// demoDanceTrig cannot be entered at first. With farmanTalk 1 set, a halvaTrig talk makes
		// it enterable, and entering it hides it.
		Assert.Throws<System.ArgumentException>(() => Do("enter demoDanceTrig"));
		player.farmanTalk = 1;
		Talk("halvaTrig", 28);
		Do("enter demoDanceTrig");
		Assert.True(player.pirDancing.activeSelf && player.camDance.activeSelf);
		Assert.False(player.demoDanceTrig.activeSelf);
		// The dance ends within 22 seconds, and pirSit is shown afterwards.
		Do("wait 22");
		Assert.False(player.pirDancing.activeSelf);
		Assert.True(player.pirSit.activeSelf);
	}

	[Fact]
	public void CameraWallIntroVoiceAndLutiEvents()
	{
		var wall = Get<scCamWallTest>();
		// Entering the camera wall shows Ncam and hides Pcam, and leaving swaps them back.
		Assert.Contains("shown Ncam", Do("enter scCamWallTest"));
		Assert.False(wall.Pcam.activeSelf);
		Do("exit scCamWallTest");
		Assert.True(wall.Pcam.activeSelf);
		Assert.False(wall.Ncam.activeSelf);

		// OBtrigStartVoice plays auT1 on entry and cannot be entered again.
		Assert.Contains("plays auT1", Do("enter OBtrigStartVoice"));
		Assert.Throws<System.ArgumentException>(() => Do("enter OBtrigStartVoice"));
		Assert.Contains("plays auLutiFreeston", Do("click scLuti.lutiSondInAnimator_freeston"));
	}

	[Fact]
	public void PatrolVisitsEveryWaypointInOrderAndLoops()
	{
		// The first four "agent reaches" lines must be the waypoints in order followed by the
		// first one again. Since Take(4) is compared with the count plus one, this holds only for
		// exactly three waypoints.
		var points = Get<scRo>().wayPoints.Select(p => "agent reaches " + p.position).ToList();
		var reached = Do("wait 40").Where(l => l.StartsWith("agent reaches")).Take(4);
		Assert.Equal(points.Append(points[0]), reached);
	}

	[Fact]
	public void SayadTopicsPlayAndReturnToThePanel()
	{
		var player = Get<scPlayer>();
		// sayadTrig moves the player to pointSayadHome and opens panelSayad with movement locked.
		// Each topic hides the panel until it finishes, and for sayadTalk1 the panel is back
		// within 36 seconds.
		Do("enter sayadTrig\nkey T\nwait 2");
		Assert.Equal(player.pointSayadHome.position, game.scene.player.transform.position);
		Assert.True(player.panelSayad.activeSelf && player._fps.stopMove);
		var lines = Do("click scPlayer.sayadTalk1\nwait 3");
		Assert.Contains("plays auS5", lines);
		Assert.False(player.panelSayad.activeSelf);
		Do("wait 33");
		Assert.True(player.panelSayad.activeSelf);
		// sayadTalk4 shows buttStalking. StopStalking stops auS8 and returns to panelSayad.
		Do("click scPlayer.sayadTalk4\nwait 5");
		Assert.True(player.buttStalking.activeSelf);
		Assert.Contains("stops auS8", Do("click scPlayer.StopStalking"));
		Assert.True(player.panelSayad.activeSelf);
		Assert.False(player.buttStalking.activeSelf);
		// After 230 seconds of sayadTalk4, the panel is still hidden.
		Do("click scPlayer.sayadTalk4\nwait 230");
		Assert.False(player.panelSayad.activeSelf);
		Do("click scPlayer.StopStalking");
		// StopSayad unlocks movement, restores camMain and keeps panelSayad closed, even 130
		// seconds later.
		Do("click scPlayer.sayadTalk2\nwait 5\nclick scPlayer.StopSayad");
		Assert.False(player.panelSayad.activeSelf || player._fps.stopMove);
		Assert.True(player.camMain.activeSelf);
		Do("wait 130");
		Assert.False(player.panelSayad.activeSelf);
	}

	[Fact]
	public void WalkingRunningAndJumpingSetTheirFlagsAndSounds()
	{
		var player = Get<scPlayer>();
		var anim = player.GetComponent<Animator>();
		// Vertical 1 sets isWalk with auStep, holding LeftShift switches to isRun with auRun, and
		// Vertical -1 sets isWalkb.
		Do("axis Vertical 1");
		Assert.True(anim.GetBool("isWalk") && player.auStep.isPlaying);
		Do("hold LeftShift");
		Assert.True(anim.GetBool("isRun") && player.auRun.isPlaying);
		Assert.False(player.auStep.isPlaying);
		Do("release LeftShift\naxis Vertical -1");
		Assert.True(anim.GetBool("isWalkb") && player.auStep.isPlaying);
		Assert.False(anim.GetBool("isWalk") || player.auRun.isPlaying);
		Do("axis Vertical 0");
		Assert.False(anim.GetBool("isWalkb") || player.auStep.isPlaying);

		// Two Space presses in a row report isJump once, and holding 3 in the air does not show
		// camFace. One second after the jump, holding 3 shows camFace, and releasing it hides
		// camFace.
		Do("key Space\nkey Space\nhold 3");
		Assert.Equal(1, Count("scPlayer: isJump"));
		Assert.False(player.camFace.activeSelf);
		Do("release 3\nwait 1\nkey Space\nhold 3");
		Assert.Equal(2, Count("plays auJump"));
		Do("wait 1\nhold 3");
		Assert.True(player.camFace.activeSelf);
		Do("release 3");
		Assert.False(player.camFace.activeSelf);

		Do("axis Vertical 1\nhold LeftShift");
		// A jump while running stops auRun and starts it again on landing, with no auStep line in
		// between.
		var air = Do("key Space\nwait 1").Where(l => l.EndsWith("auRun") || l.EndsWith("auStep"));
		Assert.Equal(new[] { "stops auRun", "plays auRun" }, air);
	}
}
