/*
 * Each test sets scBag's counters directly, drives the scene with command lines through Do, and
 * then checks which objects are shown and which counters changed.
 */
using Xunit;

public class BagTests : Play
{
	[Fact]
	public void BagOpensWithTheTakenItemsAndRepairsTheCarInOrder()
	{
		var bag = Get<scBag>();
		bag.takeBluk = 1;
		bag.takeAchar = 1;
		// Only items with a nonzero take counter appear in the opened bag: bluk was taken, jak was
		// not.
		Do("key B");
		Assert.True(bag.gameObject.activeSelf && Get<scMenu>().Bag.activeSelf);
		Assert.True(bag.Bbluk.activeSelf);
		Assert.False(bag.Bjak.activeSelf);
		// Selecting an item while inside its use zone uses it, which closes the bag.
		Do("enter usePlaceBluk\nclick scBag.selectBluke");
		Assert.False(Get<scMenu>().Bag.activeSelf);
		Assert.True(bag.hideBluk.activeSelf);
		// Each select happens inside its zone, after the step before it, in the repair order the
		// test name describes.
		Do("enter tirGari\nclick scBag.selectAchar\nenter usePlaceJak\nclick scBag.selectJak");
		Assert.Equal(1, bag.takeTayer);
		Assert.True(bag.jakOpen.activeSelf);
		Do("enter carFixTir\nclick scBag.selectAchar\nclick scBag.selectTayer");
		Assert.Equal(0, bag.takeAchar);
		Assert.True(bag.carHasTire);
		Do("enter usePlaceKalon\nclick scBag.selectKalonmpty\nenter usePlaceFalake\nclick scBag.selectFalake");
		Assert.Equal(1, bag.existFullKalon);
		Do("enter usePlaceGas\nclick scBag.selectKalonfull\nenter usePlaceBattery\nclick scBag.selectBattery");
		Assert.True(bag.carHasGos);
		Assert.True(bag.carHasBattery);
		Assert.Equal(1, Get<scSave>().SVtire);
	}

	[Fact]
	public void ItemsOnlyPreviewOutsideTheirZoneOrBeforeTheirStep()
	{
		var bag = Get<scBag>();
		// Outside usePlaceBluk the select only previews: the zone stays shown.
		Do("click scBag.selectBluke");
		Assert.True(bag.bluk.activeSelf);
		Assert.True(bag.usePlaceBluk.activeSelf);
		Do("enter tirGari\nclick scBag.selectAchar");
		Assert.Equal(0, bag.existTirGary);
		Do("enter carFixTir\nclick scBag.selectAchar\nclick scBag.selectTayer");
		Assert.Equal(0, bag.existMptyTire);
		Assert.False(bag.carHasTire);
		// Setting existJackUp outside carFixTir's step still leaves the tire off the car.
		bag.existJackUp = 1;
		Do("click scBag.selectTayer");
		Assert.False(bag.carHasTire);
		Do("enter usePlaceFalake\nclick scBag.selectFalake");
		Assert.Equal(0, bag.existFullKalon);
		Assert.True(bag.usePlaceFalake.activeSelf);
	}

	[Fact]
	public void UsePlacesOpenTheBagOnlyUntilTheirStepIsDone()
	{
		var bag = Get<scBag>();
		Do("enter usePlaceBluk\nkey T");
		Assert.True(Get<scMenu>().Bag.activeSelf);
		Do("click scMenu.btnCloseBag");
		// Once the zone's step is marked done, key T there no longer opens the bag.
		bag.existBluk = 1;
		Do("key T");
		Assert.False(Get<scMenu>().Bag.activeSelf);
	}

	[Fact]
	public void CheckBageShowsOnlyZeroOrOneAndLeavesOtherValues()
	{
		var bag = Get<scBag>();
		bag.takeJak = 1;
		bag.checkBage();
		// A value of 2 leaves Bjak shown from the earlier 1; only 0 hides it again.
		bag.takeJak = 2;
		bag.checkBage();
		Assert.True(bag.Bjak.activeSelf);
		bag.takeJak = 0;
		bag.checkBage();
		Assert.False(bag.Bjak.activeSelf);
	}
}
