/*
 * Tests of the main menu, driven through Play. Each test clicks, types and waits through Do, then
 * checks which panels are active, PlayerPrefs values and engine lines such as "plays music1" or
 * "quality level N". Restart builds a new Game on the same per-test PlayerPrefs file, so whatever
 * survives it was written to PlayerPrefs. The tests cover the settings buttons and their stored
 * load, the profile name, the cheat codes, the ending and reward flow, the extras with the golden
 * cup, and the link, panel and exit buttons.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class MenuTests : Play
{
	[Fact]
	public void StartShowsTheMenuThenAppliesTheSavedSettingsAndRestoresTheRest()
	{
		// On a fresh prefs file the game starts on the main menu, playing music1 at quality level
		// 1.
		Assert.True(Get<scMenu>().panelMainMenu.activeSelf);
		Assert.Contains("plays music1", lines);
		Assert.Contains("quality level 1", lines);
		// These choices reach later starts only because buttSaveSetting writes them, which the
		// checks after Restart rely on.
		Do("click scMenu.buttTurki\nclick scMenu.buttGrfGood\nclick scMenu.buttMus2\nclick scMenu.buttSaveSetting");
		// The fullchmp cheat removes the purchase wall, so wallBuy is expected to stay hidden
		// after Restart.
		Do("type scMenu.textFromInput Sara\nclick scMenu.buttProfile\ntype scMenu.cheatTxt fullchmp\nclick scMenu.buttCheckCheat");
		// The score is set directly and stored through saveReward, without any menu action.
		Get<scMenu>().score = 70;
		Get<scSave>().saveReward();

		Restart();
		Assert.Equal("Sara", Get<scOnline>().playerName);
		Assert.Equal(70, Get<scMenu>().score);
		Assert.False(Get<scSave>().wallBuy.activeSelf);
		// Right after Restart, Language is still 1. The stored 2, quality 5 and music2 are applied
		// only once 1.5 seconds of game time have passed.
		Assert.Equal(1, Get<scPlayer>().Language);
		var later = Do("wait 1.5");
		Assert.Equal(2, Get<scPlayer>().Language);
		Assert.Contains("quality level 5", later);
		Assert.True(Get<scMenu>().music2.isPlaying);
		Assert.False(Get<scMenu>().music1.isPlaying);
	}

	[Fact]
	public void SettingsButtonsSwapTheirMarksAndApply()
	{
		var menu = Get<scMenu>();
		// Each language button hides itself and shows the other one, and it swaps the imgTr and
		// imgFa marks the same way.
		Do("click scMenu.buttTurki");
		Assert.Equal(2, Get<scPlayer>().Language);
		Assert.True(menu.buttFa.activeSelf && menu.imgTr.activeSelf);
		Assert.False(menu.buttTr.activeSelf || menu.imgFa.activeSelf);
		// DbuttFarsi sets Language back to 1, and buttMuoFast sets the mouse X sensitivity to 6
		// and shows imgMuFast.
		Do("click scMenu.DbuttFarsi\nclick scMenu.buttMuoFast");
		Assert.Equal(1, Get<scPlayer>().Language);
		Assert.Equal(6f, Get<scPlayer>()._fps.mouseLook.XSensitivity);
		Assert.True(menu.imgMuFast.activeSelf);
		// Reflection collects every public scMenu field whose name starts with Cam, and there are
		// 11 of them. The graphics buttons add or remove a ReflectionProbe on each one.
		var cams = typeof(scMenu).GetFields().Where(f => f.Name.StartsWith("Cam")).Select(f => (GameObject)f.GetValue(menu)).ToList();
		Assert.Equal(11, cams.Count);
		// DbuttGrfGood applies quality level 5 and gives every Cam object a probe, while
		// buttGrfMed applies level 2 and removes them all.
		Assert.Contains("quality level 5", Do("click scMenu.DbuttGrfGood"));
		Assert.All(cams, c => Assert.NotNull(c.GetComponent<ReflectionProbe>()));
		Assert.Contains("quality level 2", Do("click scMenu.buttGrfMed"));
		Assert.All(cams, c => Assert.Null(c.GetComponent<ReflectionProbe>()));
		// buttMus3 leaves neither music1 nor music2 playing.
		Do("click scMenu.buttMus3");
		Assert.False(menu.music1.isPlaying || menu.music2.isPlaying);
		// buttDefault restores sensitivity 4, music1 and SvGraphic 1 in one click.
		Do("click scMenu.buttDefault");
		Assert.Equal(4f, Get<scPlayer>()._fps.mouseLook.XSensitivity);
		Assert.True(menu.music1.isPlaying);
		Assert.Equal(1, Get<scSave>().SvGraphic);
	}

	/// <summary>
	/// Each row stores three settings and runs SettingLoad. Graphic 1, 2 and 3 give quality levels
	/// 1, 2 and 5, and graphic 0 gives no quality line. Music 2 plays music2, music 0 or 1 leaves
	/// music1 playing, and music 3 plays neither.
	/// </summary>
	[Theory]
	[InlineData(0, 0, 0, null)]
	[InlineData(1, 2, 1, "quality level 2")]
	[InlineData(2, 3, 2, "quality level 5")]
	[InlineData(1, 1, 3, "quality level 1")]
	public void SettingLoadAppliesEachStoredValueAndNothingForZero(int language, int graphic, int music, string quality)
	{
		// Language is set to 0 first, so the zero row expects the reset value, because a stored 0
		// is not applied.
		Get<scPlayer>().Language = 0;
		PlayerPrefs.SetInt("SvLanguage", language);
		PlayerPrefs.SetInt("SvGraphic", graphic);
		PlayerPrefs.SetInt("SvMusic", music);
		var loaded = Do("click scSave.SettingLoad");
		Assert.Equal(language, Get<scPlayer>().Language);
		// FirstOrDefault yields null when no quality line is reported, which is what the zero row
		// expects.
		Assert.Equal(quality, loaded.FirstOrDefault(l => l.StartsWith("quality")));
		Assert.Equal(music == 2, Get<scMenu>().music2.isPlaying);
		Assert.Equal(music < 2, Get<scMenu>().music1.isPlaying);
	}

	[Fact]
	public void ProfileNameFillsBothFieldsAndTheOnlineNameAndIsKept()
	{
		Do("click scMenu.buttOpenPanelProfile");
		Assert.True(Get<scMenu>().PanelProfile.activeSelf);
		// buttProfile copies the typed name into both name labels and scOnline.playerName, and
		// closes PanelProfile.
		Do("type scMenu.textFromInput Ali\nclick scMenu.buttProfile");
		Assert.False(Get<scMenu>().PanelProfile.activeSelf);
		Assert.Equal("Ali", Get<scMenu>().txtYourName.text);
		Assert.Equal("Ali", Get<scMenu>().txtYourName2.text);
		Assert.Equal("Ali", Get<scOnline>().playerName);
		// txtYourName2 still shows the name after Restart, so the name is stored and read back at
		// start.
		Restart();
		Assert.Equal("Ali", Get<scMenu>().txtYourName2.text);
	}

	[Fact]
	public void CheatCodesOpenTheListUnlockAndReward()
	{
		var save = Get<scSave>();
		// Each code is typed into cheatTxt and then checked with buttCheckCheat. listchmp opens
		// panelListcheat.
		Do("type scMenu.cheatTxt listchmp\nclick scMenu.buttCheckCheat");
		Assert.True(Get<scMenu>().panelListcheat.activeSelf);
		// helpchmp hides buttBuyWlh but leaves the wall in place.
		Do("type scMenu.cheatTxt helpchmp\nclick scMenu.buttCheckCheat");
		Assert.False(save.buttBuyWlh.activeSelf);
		Assert.True(save.wallBuy.activeSelf);
		// fullchmp hides the wall and buttBuyFull and stores SVfullgame as 1.
		Do("type scMenu.cheatTxt fullchmp\nclick scMenu.buttCheckCheat");
		Assert.False(save.wallBuy.activeSelf || save.buttBuyFull.activeSelf);
		Assert.Equal(1, PlayerPrefs.GetInt("SVfullgame"));
		// endchmp opens the reward panel with endNumber 1.
		Do("type scMenu.cheatTxt endchmp\nclick scMenu.buttCheckCheat");
		Assert.True(Get<scMenu>().panelReward.activeSelf);
		Assert.Equal(1, Get<scMenu>().endNumber);
		Do("type scMenu.cheatTxt nothing\nclick scMenu.buttCheckCheat");
		// Count spans every line reported in this test, so these four auFind plays come from the
		// five checks above.
		Assert.Equal(4, Count("plays auFind"));
	}

	[Fact]
	public void EndingPlaysTitlesThenRewardsAndReturnsToTheMenu()
	{
		var bag = Get<scBag>();
		Get<scPlayer>().hasanTalk = 1;
		bag.carHasBattery = bag.carHasGos = bag.carHasTire = true;
		// houseEndTrig cannot be entered yet. The second hasanTrig talk, with all three car parts
		// set, makes it enterable.
		Assert.Throws<System.ArgumentException>(() => Do("enter houseEndTrig"));
		Talk("hasanTrig", 33);
		// pirTalk 1 is saved so that the ending can be seen resetting IntPir to 0.
		Get<scPlayer>().pirTalk = 1;
		Get<scSave>().saveGame();
		Do("enter houseEndTrig\nwait 39");
		Assert.True(Get<scMenu>().panelEndTitr.activeSelf);
		Assert.True(Get<scMenu>().auEndTitr.isPlaying);
		// btnMassEndTitr shows titrText, and panelReward appears only between 9 and 12 seconds
		// later.
		Do("click scMenu.btnMassEndTitr");
		Assert.True(Get<scMenu>().titrText.activeSelf);
		Do("wait 9");
		Assert.False(Get<scMenu>().panelReward.activeSelf);
		Do("wait 3");
		Assert.True(Get<scMenu>().panelReward.activeSelf);
		Assert.Equal(1, Get<scMenu>().endNumber);
		// The ending sets endNumber 1 and score 100 and shows txtOpenSayad.
		Assert.Equal(100, Get<scMenu>().score);
		Assert.True(Get<scMenu>().txtOpenSayad.activeSelf);
		// Closing the reward panel loads scene 1, stores SVendNumber and zeroes IntPir. The
		// reloaded menu still has endNumber 1.
		var closed = Do("click scMenu.buttCloseRewardPanel");
		Assert.Contains("loads scene 1", closed);
		Assert.Equal(1, PlayerPrefs.GetInt("SVendNumber"));
		Assert.Equal(0, PlayerPrefs.GetInt("IntPir"));
		Assert.True(Get<scMenu>().panelMainMenu.activeSelf);
		Assert.Equal(1, Get<scMenu>().endNumber);
	}

	[Fact]
	public void EndRewardMessagesExtrasAndTheGoldenCupOnce()
	{
		var menu = Get<scMenu>();
		// At the starting endNumber, cheakEndReward shows txtOpenSayad but not txtOpenTN.
		menu.cheakEndReward();
		Assert.True(menu.txtOpenSayad.activeSelf);
		Assert.False(menu.txtOpenTN.activeSelf);
		menu.endNumber = 8;
		menu.cheakEndReward();
		Assert.True(menu.txtOpenTN.activeSelf);
		// After txtOpenTN is hidden, another call leaves it hidden, so that message is shown once.
		// The score is 300 after the three calls.
		menu.txtOpenTN.SetActive(false);
		menu.cheakEndReward();
		Assert.False(menu.txtOpenTN.activeSelf);
		Assert.Equal(300, menu.score);

		menu.endNumber = 3;
		// BtnExtra writes endNumber and score, each with a leading space, into the extras labels
		// and picks fbutt buttons by endNumber. With 3, fbutt2, fbutt5 and fbutt11 are shown.
		Do("click scMenu.BtnExtra");
		Assert.Equal(" 3", menu.uiEndNumber.text);
		Assert.Equal(" 300", menu.uiEscore.text);
		Assert.False(menu.fbutt1.activeSelf || menu.fbutt3.activeSelf || menu.fbutt4.activeSelf);
		Assert.True(menu.fbutt5.activeSelf && menu.fbutt2.activeSelf && menu.fbutt11.activeSelf);

		menu.endNumber = 9;
		// endNumber 9 alone gives no golden cup. With secFind 1 as well, two BtnExtra clicks add
		// 500 only once (300 to 800), store SVgoldCup, show jam and hide three fbutt buttons.
		menu.checkGoldenCup();
		Assert.Equal(300, menu.score);
		menu.secFind = 1;
		Do("click scMenu.BtnExtra\nclick scMenu.BtnExtra");
		Assert.Equal(800, menu.score);
		Assert.Equal(1, PlayerPrefs.GetInt("SVgoldCup"));
		Assert.True(Get<scPlayer>().jam.activeSelf);
		Assert.False(menu.fbutt11.activeSelf || menu.fbutt2.activeSelf || menu.fbutt10.activeSelf);
		// The score of 800 survives Restart, so the cup reward is written to PlayerPrefs.
		Restart();
		Assert.Equal(800, Get<scMenu>().score);
	}

	[Fact]
	public void LinksPanelsAndExit()
	{
		// Distinct makes the count of 5 require five different opened addresses, one per button.
		Assert.Equal(5, Do("click scMenu.BtnVote\nclick scMenu.btnOtherGames\nclick scMenu.btnAd_nfhm\nclick scMenu.btnSite\nclick scMenu.btnWeblog")
			.Distinct().Count(l => l.StartsWith("opens http")));
		var menu = Get<scMenu>();
		// Each tuple holds an open button, its close button and the panel they toggle.
		var pairs = new[] { ("BtnHelp", "btnCloseHelp", menu.panelHelp), ("BtnMaker", "btnCloseMaker", menu.panelMaker),
			("BtnExtra", "btnCloseExtra", menu.panelExtra), ("BtnMainmenuSetting", "btnCloseSetting", menu.panelSetting),
			("buttOpenwlkhelp", "buttClosewlkhelp", menu.panelWlkHelp), ("buttOpenSettingP2", "buttCloseSettingP2", menu.panelSettingPage2),
			("BtnStore", "btnCloseStore", menu.panelStore), ("buttOpenE7", "buttCloseE7", menu.panelE7) };
		foreach (var (open, close, panel) in pairs)
		{
			Do("click scMenu." + open);
			Assert.True(panel.activeSelf, open);
			Do("click scMenu." + close);
			Assert.False(panel.activeSelf, close);
		}
		// Without a profile name, BtnOnlineGame opens PanelMassage, and buttCloseMassagePanel
		// closes it.
		Do("click scMenu.BtnOnlineGame\nclick scMenu.buttCloseMassagePanel");
		Assert.False(menu.PanelMassage.activeSelf);

		// button is read before the scene load, which replaces the scene objects, so the Get after
		// it returns a different scMenu.
		var button = Get<scScene1>().button;
		Assert.Contains("loads scene 0", Do("click scScene1.gamescene"));
		Assert.False(button.activeSelf);
		Assert.NotSame(menu, Get<scMenu>());
		// btnExitOfGame ends the game, which shows up as game.over.
		Do("click scMenu.btnExitOfGame");
		Assert.True(game.over);
	}
}
