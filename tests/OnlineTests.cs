/*
 * Tests of the online round and the store, driven through Play. An online round opens only after a
 * profile name is set. After a round ends, BtnOnlineGame refuses a new one for a time that depends
 * on scOnline.randonOneBigTime: 120 seconds for 1 and 300 for 10. The store tests switch
 * Engine.online and Billing.Store.answerPaid, which the Play constructor resets. They check the
 * no-connection message and that purchases are kept over Restart only when paid.
 */
using UnityEngine;
using Xunit;

public class OnlineTests : Play
{
	/// <summary>
	/// Sets the profile name that BtnOnlineGame requires before it opens OnlineMap.
	/// </summary>
	void Named() => Do("type scMenu.textFromInput Ali\nclick scMenu.buttProfile");

	[Fact]
	public void OnlineRoundNeedsANameAndWaitsBeforeTheNext()
	{
		var menu = Get<scMenu>();
		Do("click scMenu.BtnOnlineGame");
		Assert.True(menu.PanelMassage.activeSelf);
		Assert.False(menu.OnlineMap.activeSelf);
		Named();
		// key 1 during a round shows PanelpauseOnline rather than Panelpause.
		var entered = Do("click scMenu.BtnOnlineGame\nkey 1");
		Assert.Contains("plays music3", entered);
		Assert.True(menu.OnlineMap.activeSelf && menu.PanelpauseOnline.activeSelf);
		Assert.False(menu.panelMainMenu.activeSelf || menu.bagFromUi.activeSelf || menu.Panelpause.activeSelf);
		// With randonOneBigTime set to 1, the next round opens 120 seconds after this one ends but
		// not at 119.5.
		Get<scOnline>().randonOneBigTime = 1;
		Assert.Contains("stops music3", Do("click scMenu.BtnGoMainMenuFromOnline"));
		Assert.False(menu.OnlineMap.activeSelf || menu.PanelpauseOnline.activeSelf);
		Assert.True(menu.panelMainMenu.activeSelf && menu.camMain.activeSelf && menu.bagFromUi.activeSelf);
		Assert.False(Get<scOnline>().activeOnlineGame);
		Do("click scMenu.BtnOnlineGame");
		Assert.True(menu.panelMassage2.activeSelf);
		Do("click scMenu.buttCloseOnlineAgainPanel\nwait 119.5\nclick scMenu.BtnOnlineGame");
		Assert.False(menu.OnlineMap.activeSelf);
		Do("wait 0.5\nclick scMenu.BtnOnlineGame");
		Assert.True(menu.OnlineMap.activeSelf);
	}

	[Fact]
	public void ArrowEndPointEndsALongRoundThatWaitsFiveMinutes()
	{
		var menu = Get<scMenu>();
		// Entering arrowEndPoint outside a round leaves the main menu as it is.
		Do("enter arrowEndPoint");
		Assert.True(menu.panelMainMenu.activeSelf);
		Named();
		Do("click scMenu.BtnOnlineGame\nclick scMenu.buttStopMusi3");
		Assert.False(menu.buttStopMusic3.activeSelf || menu.music3.isPlaying);
		Do("click scMenu.buttPlayMusi3");
		Assert.True(menu.buttStopMusic3.activeSelf && menu.music3.isPlaying);
		// With randonOneBigTime set to 10, arrowEndPoint ends the round, and the next round opens
		// at 300 seconds but not at 299.
		Get<scOnline>().randonOneBigTime = 10;
		Do("enter arrowEndPoint");
		Assert.False(menu.OnlineMap.activeSelf);
		Do("wait 299\nclick scMenu.BtnOnlineGame");
		Assert.False(menu.OnlineMap.activeSelf);
		Do("wait 1\nclick scMenu.BtnOnlineGame");
		Assert.True(menu.OnlineMap.activeSelf);
	}

	[Fact]
	public void StoreSaysNoInternetForFourSecondsWithoutAConnection()
	{
		var menu = Get<scMenu>();
		Do("click scMenu.BtnStore");
		Assert.True(menu.panelStore.activeSelf);
		Assert.False(menu.txtInternetDisconnect.activeSelf);
		// Once offline, key 2 still reopens the store, but the next BtnStore shows
		// txtInternetDisconnect for 4 seconds.
		Engine.online = false;
		Do("click scMenu.btnCloseStore\nkey 2");
		Assert.True(menu.panelStore.activeSelf);
		Do("click scMenu.BtnStore");
		Assert.True(menu.txtInternetDisconnect.activeSelf);
		Do("wait 4");
		Assert.False(menu.txtInternetDisconnect.activeSelf);
	}

	[Fact]
	public void UnpaidPurchasesLeaveTheWallAndButtons()
	{
		var save = Get<scSave>();
		var lines = Talk("buyWallTrig", 1);
		// Three requests are answered unpaid here, fullgame twice and walkhelp once, so the wall
		// and both buttons stay, even after Restart.
		lines.AddRange(Do("click scPg.payment 0\nclick scPg.payment 1"));
		Assert.Equal(2, lines.FindAll(l => l == "store: fullgame answered unpaid").Count);
		Assert.Contains("store: walkhelp answered unpaid", lines);
		Assert.True(save.wallBuy.activeSelf && save.buttBuyFull.activeSelf && save.buttBuyWlh.activeSelf);
		Restart();
		Assert.True(Get<scSave>().wallBuy.activeSelf);
		Assert.Equal(0, Get<scSave>().SVfullgame);
	}

	[Fact]
	public void PaidPurchaseUnlocksAndIsKept()
	{
		// Once answerPaid is set, buyWallTrig removes the wall and buttBuyFull but leaves
		// buttBuyWlh, which payment 1 then hides.
		Billing.Store.answerPaid = true;
		Talk("buyWallTrig", 1);
		Assert.False(Get<scSave>().wallBuy.activeSelf || Get<scSave>().buttBuyFull.activeSelf);
		Assert.True(Get<scSave>().buttBuyWlh.activeSelf);
		Do("click scPg.payment 1");
		Assert.False(Get<scSave>().buttBuyWlh.activeSelf);
		// answerPaid is cleared before Restart, so the checks after it rest only on the stored
		// SVfullgame.
		Billing.Store.answerPaid = false;
		Restart();
		Assert.Equal(1, Get<scSave>().SVfullgame);
		Assert.False(Get<scSave>().wallBuy.activeSelf || Get<scSave>().buttBuyWlh.activeSelf);
	}
}
