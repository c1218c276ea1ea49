/*
 * Opens the store with a chosen money balance, then browses, buys and selects ATV and rider skins.
 * It checks that an unaffordable purchase changes nothing, that the rewarded video pays, and that
 * leaving returns to level selection.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class StoreTests {
	/// <summary>
	/// Money is written after the menu start and before the store loads, so the store reads this
	/// balance when it opens.
	/// </summary>
	static Store Open (int money) {
		Play.Menu ();
		PlayerPrefs.SetInt ("Current_Money", money);
		Play.Run ("call MainMenu.On_Store", "wait 1");
		return Object.FindObjectOfType<Store> ();
	}

	[Fact]
	public void BrowsingWrapsAndBuyingTakesThePrice () {
		Store store = Open (250);
		// Going back from the selected skin wraps to skin 9, the last one. Two Next calls return
		// to "Selected" and then reach skin 1, which costs $100: 250 − 100 = 150 is saved, and
		// Atv_Bought_1 is set to 1.
		Play.Run ("call Store.OnPrevious_ATV");
		Assert.Equal ("Buy skin 9 for $100", store.T_PriceATV.text);
		Play.Run ("call Store.OnNext_ATV");
		Assert.Equal ("Selected", store.T_PriceATV.text);
		Play.Run ("call Store.OnNext_ATV");
		Assert.True (store.ButtonBuyATV.activeSelf);
		Play.Run ("call Store.Purchase_ATV", "wait 0.02");
		Assert.Equal ("Skin 1 Purchased", store.T_PriceATV.text);
		Assert.True (store.ButtonSelectATV.activeSelf);
		Assert.False (store.ButtonBuyATV.activeSelf);
		Assert.Equal ("You Have : $150", store.T_Money.text);
		Assert.Equal (150, PlayerPrefs.GetInt ("Current_Money", 0));
		Assert.Equal (1, PlayerPrefs.GetInt ("Atv_Bought_1", 0));
	}

	[Fact]
	public void SelectedSkinsAreWornInTheRace () {
		Store store = Open (250);
		// Buys and selects ATV skin 1 and, by wrapping back, rider skin 9. In the race the bike
		// wears Col_ATV[1] on its third material, Col_Helmet[9] on the helmet and Tex_Player[9] on
		// the rider.
		Play.Run ("call Store.OnNext_ATV", "call Store.Purchase_ATV", "call Store.Select_ATV", "call Store.OnPrevious_Player", "call Store.Purchase_Player", "call Store.Select_Player");
		Assert.Equal ("Selected", store.T_PriceATV.text);
		Assert.Equal ("Selected", store.T_PricePlayer.text);
		Play.Run ("call Store.On_MainMenu", "wait 1");
		Play.Race ("0");
		Colors_Textures skins = Camera.main.GetComponent<Colors_Textures> ();
		MySkin bike = Play.Find<MySkin> ("Player");
		Assert.Equal (skins.Col_ATV [1], bike.rATV.materials [2].color);
		Assert.Equal (skins.Col_Helmet [9], bike.rHelmet.materials [2].color);
		Assert.Equal (skins.Tex_Player [9], bike.rPlayer.material.mainTexture);
	}

	[Fact]
	public void TooLittleMoneyOpensThePromptAndSavesNothing () {
		// With 50 against a $100 price the prompt opens, and neither the money nor the bought flag
		// changes.
		Store store = Open (50);
		Play.Run ("call Store.OnNext_ATV", "call Store.Purchase_ATV");
		Assert.True (Play.Active ("Prompt"));
		Assert.Equal (50, store.Money);
		Assert.Equal (50, PlayerPrefs.GetInt ("Current_Money", 0));
		Assert.Equal (0, PlayerPrefs.GetInt ("Atv_Bought_1", 0));
		Assert.Equal ("Buy skin 1 for $100", store.T_PriceATV.text);
	}

	[Fact]
	public void TheRewardedVideoShowsWhenReadyAndPays () {
		Store store = Open (10);
		// "Watch Video" appears only after 1.5 seconds. Advertisement.Show reports Finished at
		// once, so watching adds 150 (10 → 160), saves it and shows "Reward".
		Assert.False (Play.Active ("Watch Video"));
		Play.Run ("wait 1.5");
		Assert.True (Play.Active ("Watch Video"));
		Play.Run ("call Video_Ad_Store.Show_Ad_For_Money");
		Assert.Equal (160, store.Money);
		Assert.Equal (160, PlayerPrefs.GetInt ("Current_Money", 0));
		Assert.True (Play.Active ("Reward"));
	}

	[Fact]
	public void BackToTheMenuOpensLevelSelection () {
		Open (0);
		// Leaving the store lands on level selection rather than the main panel.
		Play.Run ("call Store.On_MainMenu", "wait 1");
		Assert.Equal ("MainMenu", Application.loadedLevelName);
		Assert.True (Play.Active ("Panel_Level_Selection"));
		Assert.False (Play.Active ("Panel_Main_Menu"));
	}
}
