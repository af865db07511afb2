/*
 * Tests of story mode, driven through Play: the first-run panels, the conversation order, the
 * pickups, saving and loading, and deleting the story. Most steps use Talk, which enters a zone,
 * presses T, waits the given number of seconds and exits. The checks read the scPlayer talk
 * counters, the scBag take flags and the clip lines the engine reports. A zone talked to before
 * its step plays a filler clip instead, at most once in 20 seconds. The save tests call saveGame,
 * Restart and loadGame to check which flags and scene objects come back.
 */
using UnityEngine;
using Xunit;

public class StoryTests : Play
{
	[Fact]
	public void FirstStoryGoesThroughItsPanelsThenLaterStartsContinueAtOnce()
	{
		// The first BtnStroyGame goes through four panels before panelLoading and stores
		// SvPanelStarttxt 1, score 20 and SvGraphic 1. panelLoading is gone 5 seconds later.
		var shown = Do("click scMenu.BtnStroyGame\nclick scMenu.buttpftTxt\nclick scMenu.buttpftTxt2\nclick scMenu.buttpftLanguage\nclick scMenu.buttpftGraphic");
		Assert.Equal(new[] { "shown pftTxt", "shown pftTxt2", "shown pftLanguage", "shown pftGraphic", "shown panelLoading" },
			shown.FindAll(l => l.StartsWith("shown")).GetRange(0, 5));
		Assert.Equal(1, PlayerPrefs.GetInt("SvPanelStarttxt"));
		Assert.Equal(20, PlayerPrefs.GetInt("SVscore"));
		Assert.Equal(1, PlayerPrefs.GetInt("SvGraphic"));
		Do("wait 5");
		Assert.False(Get<scMenu>().panelLoading.activeSelf);

		// After Restart, the stored SvPanelStarttxt makes BtnStroyGame skip the first-run panels
		// and show panelLoading at once.
		Restart();
		Do("click scMenu.BtnStroyGame");
		Assert.False(Get<scMenu>().pftTxt.activeSelf);
		Assert.False(Get<scMenu>().panelMainMenu.activeSelf);
		Assert.True(Get<scMenu>().panelLoading.activeSelf);
	}

	[Fact]
	public void ConversationsFollowTheStoryOrder()
	{
		NewStory();
		var player = Get<scPlayer>();
		// Each Talk waits long enough for its clips to finish. The first pirTrig talk plays auT2,
		// sets pirTalk to 1 and frees movement again when it ends.
		Assert.Contains("plays auT2", Talk("pirTrig", 21));
		Assert.Equal(1, player.pirTalk);
		Assert.False(player._fps.stopMove);
		Assert.Contains("plays auB2", Talk("babagoliTrig", 17));
		Assert.Equal(1, player.babaTalk);
		// naame is taken between the two pir steps. After the second pirTrig talk, pirTalk is 2
		// and takeNaame is back to 0.
		Talk("naame", 4);
		Assert.Contains("plays auP3", Talk("pirTrig", 48));
		Assert.Equal(2, player.pirTalk);
		Assert.Equal(0, Get<scBag>().takeNaame);
		Assert.Contains("plays auF2", Talk("farmanTrig", 30));
		Assert.Contains("plays auHL1", Talk("halvaTrig", 28));
		Assert.True(player.demoDanceTrig.activeSelf);
		Assert.Contains("plays auH3", Talk("hasanTrig", 55));
		Assert.Equal(1, player.hasanTalk);
		// With hasanTalk 1 and no car parts set, another hasanTrig talk does not play auT17.
		Assert.DoesNotContain("plays auT17", Talk("hasanTrig", 1));

		var bag = Get<scBag>();
		// With all three car parts, hasanTrig plays auH4, sets hasanTalk to 2 and activates
		// houseEndTrig.
		bag.carHasBattery = bag.carHasGos = bag.carHasTire = true;
		Assert.Contains("plays auH4", Talk("hasanTrig", 33));
		Assert.Equal(2, player.hasanTalk);
		Assert.True(player.houseEndTrig.activeSelf);
	}

	[Fact]
	public void ConversationLocksMovementAndSpeaksTheChosenLanguage()
	{
		// After buttTurki, pirTrig plays auaT2 and then auaP1 in place of auT2, and it sets
		// stopMove and camTalk during the talk.
		var lines = Do("click scMenu.buttTurki\nenter pirTrig\nkey T");
		Assert.Contains("plays auaT2", lines);
		Assert.DoesNotContain("plays auT2", lines);
		Assert.True(Get<scPlayer>()._fps.stopMove);
		Assert.True(Get<scPlayer>().camTalk.activeSelf);
		Assert.Contains("plays auaP1", Do("wait 4"));
		Assert.True(Get<scPlayer>().camPir.activeSelf);
		// Pressing T again during the talk does not restart it.
		Assert.DoesNotContain("plays auaT2", Do("key T"));
	}

	[Fact]
	public void ConversationsOutOfTheirStepGiveTheFillerOncePerTwentySeconds()
	{
		// babagoliTrig before its step plays the filler auT19, not auT4. A repeat 4 seconds later
		// gives nothing, and about 20 seconds after the first press auT19 plays again.
		var lines = Talk("babagoliTrig", 4);
		Assert.Contains("plays auT19", lines);
		Assert.DoesNotContain("plays auT4", lines);
		Assert.DoesNotContain("plays auT19", Talk("babagoliTrig", 4));
		Do("wait 12");
		Assert.Contains("plays auT19", Talk("babagoliTrig", 4));
	}

	[Fact]
	public void OnePressGivesOneFillerWhereTwoFillerBranchesMatch()
	{
		// The halvaTrig talk within 20 seconds of the auT20 filler plays no auT18, so the filler
		// wait is shared across zones. After waiting 20 seconds, auT18 plays once.
		Get<scPlayer>().farmanTalk = 1;
		Talk("farmanTrig", 3);
		Assert.Equal(1, Count("plays auT20"));
		Get<scPlayer>().halvaTalk = 1;
		Talk("halvaTrig", 4);
		Assert.Equal(0, Count("plays auT18"));
		Do("wait 20");
		Talk("halvaTrig", 4);
		Assert.Equal(1, Count("plays auT18"));
	}

	[Fact]
	public void PickupsWaitForTheirStepAndTakeOnce()
	{
		var player = Get<scPlayer>();
		// Before hasanTalk 1, kalon takes nothing. With hasanTalk 1, a press hides kalon1 and sets
		// both takeKalonmpty and SVkalonmpty.
		Talk("kalon", 4);
		Assert.True(player.kalon1.activeSelf);
		player.hasanTalk = 1;
		Do("enter kalon\nkey T");
		Assert.False(player.kalon1.activeSelf);
		Assert.Equal(1, Get<scBag>().takeKalonmpty);
		Assert.Equal(1, Get<scSave>().SVkalonmpty);
		// takeKalonmpty is zeroed by hand so that a second take would show. It stays 0, and kalon
		// cannot be entered afterwards.
		Get<scBag>().takeKalonmpty = 0;
		Do("key T\nexit kalon");
		Assert.Equal(0, Get<scBag>().takeKalonmpty);
		Assert.Throws<System.ArgumentException>(() => Do("enter kalon"));

		// auElectric is started so that taking boxBk can be seen stopping it.
		player.auElectric.Play();
		var lines = Talk("boxBk", 4);
		Assert.False(player.battery.activeSelf);
		Assert.False(player.light1.activeSelf || player.light2.activeSelf || player.light3.activeSelf);
		Assert.Contains("stops auElectric", lines);
		Assert.Equal(1, Get<scBag>().takeBattery);

		// After saveGame, Restart, loadGame and one second, both taken zones are no longer
		// enterable.
		Get<scSave>().saveGame();
		Restart();
		Get<scSave>().loadGame();
		Do("wait 1");
		Assert.Throws<System.ArgumentException>(() => Do("enter kalon"));
		Assert.Throws<System.ArgumentException>(() => Do("enter boxBk"));
	}

	[Fact]
	public void TheLetterCanOnlyBeTakenOnceItIsShown()
	{
		// naame cannot be entered until its object is active. One Talk then takes it, stores
		// SVname and hides it.
		Assert.Throws<System.ArgumentException>(() => Do("enter naame"));
		Get<scPlayer>().naame.SetActive(true);
		Talk("naame", 4);
		Assert.Equal(1, Get<scBag>().takeNaame);
		Assert.Equal(1, Get<scSave>().SVname);
		Assert.False(Get<scPlayer>().naame.activeSelf);
	}

	[Fact]
	public void PauseSaveAndTheNextStartContinuesTheSavedStory()
	{
		NewStory();
		Talk("pirTrig", 21);
		// key 1 opens Panelpause. btnSave closes it, stores IntPir and shows txtSaved for 3
		// seconds.
		Do("key 1");
		Assert.True(Get<scMenu>().Panelpause.activeSelf);
		Do("click scMenu.btnSave");
		Assert.True(Get<scMenu>().txtSaved.activeSelf);
		Assert.False(Get<scMenu>().Panelpause.activeSelf);
		Do("wait 3");
		Assert.False(Get<scMenu>().txtSaved.activeSelf);
		Assert.Equal(1, PlayerPrefs.GetInt("IntPir"));

		Restart();
		// On the next start, BtnStroyGame continues the save, with pirTalk 1 and OBtrigStartVoice
		// hidden.
		Do("click scMenu.BtnStroyGame\nwait 1");
		Assert.Equal(1, Get<scPlayer>().pirTalk);
		Assert.False(Get<scSave>().OBtrigStartVoice.activeSelf);
		// BtnGoMainMenu shows the menu and camMain and moves the player to
		// scOnline.playerHomeTrig.
		Do("key 1\nclick scMenu.BtnGoMainMenu");
		Assert.True(Get<scMenu>().panelMainMenu.activeSelf && Get<scMenu>().camMain.activeSelf);
		Assert.Equal(Get<scOnline>().playerHomeTrig.position, game.scene.player.transform.position);
	}

	[Fact]
	public void LoadGameRestoresFlagsItemsAndSceneObjects()
	{
		var player = Get<scPlayer>();
		var bag = Get<scBag>();
		player.hasanTalk = 1;
		Talk("boxBk", 4);
		// The flags are set directly and then saved, so the checks after loadGame cover only what
		// saveGame and loadGame carry.
		player.pirTalk = 2; player.babaTalk = 1; player.farmanTalk = 1; player.halvaTalk = 1; player.hasanTalk = 2;
		bag.existBluk = 1; bag.existTirGary = 1; bag.existJackUp = 1; bag.existMptyTire = 1; bag.carHasTire = true;
		Get<scSave>().saveGame();

		Restart();
		Get<scSave>().loadGame();
		Do("wait 1");
		// player and bag are fetched again because Restart built a new scene.
		player = Get<scPlayer>();
		bag = Get<scBag>();
		Assert.Equal(2, player.pirTalk);
		Assert.Equal(1, bag.takeBattery);
		// takeAchar and takeTayer stay 0 even though existJackUp and existMptyTire were set.
		// carHasGos comes back false while carHasTire comes back true.
		Assert.Equal(0, bag.takeAchar);
		Assert.Equal(0, bag.takeTayer);
		Assert.False(player.battery.activeSelf);
		Assert.False(player.light1.activeSelf);
		Assert.False(bag.tirGari.activeSelf);
		Assert.True(bag.tirOK.activeSelf);
		Assert.False(bag.jakOpen.activeSelf);
		Assert.True(player.pirSit.activeSelf);
		Assert.False(player.demoDanceTrig.activeSelf);
		Assert.True(player.houseEndTrig.activeSelf);
		Assert.True(bag.carHasTire);
		Assert.False(bag.carHasGos);
	}

	[Fact]
	public void DeletingTheStoryKeepsSettingsNameAndRewards()
	{
		Do("click scMenu.buttTurki\nclick scMenu.buttSaveSetting\ntype scMenu.textFromInput Sara\nclick scMenu.buttProfile");
		Get<scMenu>().score = 300;
		Get<scSave>().saveReward();
		Get<scPlayer>().pirTalk = 1;
		Get<scSave>().saveGame();
		// delSaveStory zeroes IntPir and trigStartVoice and loads scene 1, while keeping
		// SvLanguage, SvYourName and SVscore.
		var lines = Do("click scSave.delSaveStory");
		Assert.Contains("loads scene 1", lines);
		Assert.Equal(0, PlayerPrefs.GetInt("IntPir"));
		Assert.Equal(0, PlayerPrefs.GetInt("trigStartVoice"));
		Assert.Equal(2, PlayerPrefs.GetInt("SvLanguage"));
		Assert.Equal("Sara", PlayerPrefs.GetString("SvYourName"));
		Assert.Equal(300, PlayerPrefs.GetInt("SVscore"));
		Assert.True(Get<scSave>().delButt.activeSelf);
	}
}
