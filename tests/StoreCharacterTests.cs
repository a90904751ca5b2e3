/*
 * Checks StoreCharacter's buying rules on scenes built by Program.Scene, seeding coins first in
 * the static PlayerPrefs dictionary that later reads and reloaded scenes share. Notices are
 * checked again after sleeping 2.5 seconds, because they are hidden through the delayed Invoke.
 */
using System.Linq;
using System.Threading;
using UnityEngine;
using Xunit;

public class StoreCharacterTests {
	static StoreCharacter Scene(int coins){
		PlayerPrefs.SetInt("coins", coins);
		return Program.Scene();
	}

	[Fact]
	public void PressStoreShowsThePanel(){
		StoreCharacter store = Scene(0);
		store.PressStore();
		Assert.True(store.StorePanel.activeSelf);
	}

	[Fact]
	public void ButtonOneSpendsExactlyThePriceAndHidesTheNotice(){
		StoreCharacter store = Scene(250);
		store.ButtonOne();
		store.SendMessage("Update");
		// A balance of 250 against a price of 250 must leave exactly 0.
		Assert.Equal("0", store.Coins.text);
		Assert.True(store.Powersone[0].activeSelf);
		Assert.True(store.LevelUprade.activeSelf);
		Thread.Sleep(2500);
		Assert.False(store.LevelUprade.activeSelf);
	}

	[Fact]
	public void ShortCoinsAreRefusedAndSpendNothing(){
		StoreCharacter store = Scene(249);
		store.ButtonOne();
		Assert.Equal(249, PlayerPrefs.GetInt("coins"));
		Assert.False(store.Powersone[0].activeSelf);
		Assert.True(store.InsufficientGerm.activeSelf);
		Thread.Sleep(2500);
		Assert.False(store.InsufficientGerm.activeSelf);
	}

	[Fact]
	public void EveryLevelIsBoughtOnceAndStaysOnAfterReload(){
		StoreCharacter store = Scene(3250);
		// Five rounds press each button past its last level; the 3250 coins must be used up
		// exactly.
		for(int press = 0; press < 5; press++){
			store.ButtonOne();
			store.Buttontwo();
			store.Buttonthree();
			store.Buttonfour();
		}
		Assert.Equal(0, PlayerPrefs.GetInt("coins"));
		StoreCharacter reloaded = Program.Scene();
		reloaded.SendMessage("Start");
		foreach(StoreCharacter shown in new[] { store, reloaded }){
			// THREEthree is not checked. These six arrays hold fourteen objects, and all of them
			// must be on in both scenes.
			GameObject[][] levels = { shown.Powersone, shown.Powerstwo, shown.Powersthree, shown.Powersfour, shown.THREEfirst, shown.THREEtwo };
			Assert.All(levels.SelectMany(level => level), level => Assert.True(level.activeSelf));
		}
	}
}
