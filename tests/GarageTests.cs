/*
 * Exercises the garage: bike and rider previews, purchases paid from the PUR balance, and the Next
 * buttons that store a choice and start a race. Bike choices live in the keys Bike1 to Bike5 and
 * rider choices in Biker1 to Biker5, and exactly one of each set is expected to hold 1. Owned
 * items are flagged in P1–P4 and CP1–CP4. Every purchase follows one path: the purchase button
 * opens its panel only when PUR covers the price and otherwise shows NotEnoughBalance. Agree then
 * deducts the price and swaps the purchase button for the item's Next button.
 */
using System.Linq;
using UnityEngine;
using Xunit;

/// <summary>Bikes and riders in the garage, and the start of a race.</summary>
public class GarageTests : Play
{
	/// <summary>
	/// Key names for the stored bike and rider choice, read through Chosen.
	/// </summary>
	static readonly string[] BikeKeys = { "Bike1", "Bike2", "Bike3", "Bike4", "Bike5" };
	static readonly string[] BikerKeys = { "Biker1", "Biker2", "Biker3", "Biker4", "Biker5" };

	/// <summary>
	/// Joins every key set to 1, in order, so a single name means exactly one choice is stored and
	/// an empty string means none.
	/// </summary>
	static string Chosen(string[] keys) { return string.Join(",", keys.Where(k => PlayerPrefs.GetInt(k) == 1)); }

	[Fact]
	public void BuyingTheGreyBikeTakesFiftyAndShowsItsNext()
	{
		// With the starting balance the grey bike can't be bought, and NotEnoughBalance shows.
		Start("Garage", "wait 0.1", "tap GarageCode.SelectBike1Grey", "tap GarageCode.PurchaseBikeGrey");
		Assert.True(On("GarageCode.NotEnoughBalance"));
		Run("tap GarageCode.Close", "tap GarageCode.Later2Bike");
		Assert.False(On("GarageCode.NotEnoughBalance"));
		Assert.False(On("GarageCode.PurchasePannel2"));

		// A balance of 120 covers the price of 50. After Agree the balance is 120 − 50 = 70, P1 is
		// set, and Next2PP replaces the purchase button.
		PlayerPrefs.SetInt("PUR", 120);
		Off("GarageCode.Next2PP");
		Run("tap GarageCode.PurchaseBikeGrey");
		Assert.True(On("GarageCode.PurchasePannel2"));
		Run("tap GarageCode.Agree2", "tap GarageCode.SelectBike1Grey", "wait 0.04");

		Assert.Equal(70, PlayerPrefs.GetInt("PUR"));
		Assert.Equal(1, PlayerPrefs.GetInt("P1"));
		Assert.False(On("GarageCode.PurchasePannel2"));
		Assert.False(On("GarageCode.Purchase2"));
		Assert.True(On("GarageCode.Next2PP"));
		Assert.Equal("70", Text("GarageCode.FullScore"));
	}

	[Theory]
	[InlineData("PurchaseBikeGrey", 50, "PurchasePannel2", "Agree2", "P1", "Purchase2", "Next2PP")]
	[InlineData("PurchaseBikeYellow", 100, "PurchasePannel3", "Agree3", "P2", "Purchase3", "Next3PP")]
	[InlineData("PurchaseBikeRed", 150, "PurchasePannel4", "Agree4", "P3", "Purchase4", "Next4PP")]
	[InlineData("PurchaseBikeBlue", 200, "PurchasePannel5", "Agree5", "P4", "Purchase5", "Next5PP")]
	[InlineData("PurchaseBikerParrotGreen", 50, "Purchase2PannelC", "Agree2C", "CP1", "Purchase2C", "Next2PPC")]
	[InlineData("PurchaseBikerSkyBlue", 50, "Purchase3PannelC", "Agree3C", "CP2", "Purchase3C", "Next3PPC")]
	[InlineData("PurchaseBikerRed", 50, "Purchase4PannelC", "Agree4C", "CP3", "Purchase4C", "Next4PPC")]
	[InlineData("PurchaseBikerBrown", 50, "Purchase5PannelC", "Agree5C", "CP4", "Purchase5C", "Next5PPC")]
	public void PurchasesOpenOnlyWithThePriceAndAgreeDeductsIt(string purchase, int price, string pannel, string agree, string owned, string button, string next)
	{
		Start("Garage", "wait 0.1");
		Off("GarageCode.NotEnoughBalance", "GarageCode." + pannel, "GarageCode." + next);
		// One coin short must be refused, while a balance equal to the price is accepted and
		// leaves PUR at 0.
		PlayerPrefs.SetInt("PUR", price - 1);
		Run("tap GarageCode." + purchase);
		Assert.True(On("GarageCode.NotEnoughBalance"));
		Assert.False(On("GarageCode." + pannel));

		PlayerPrefs.SetInt("PUR", price);
		Run("tap GarageCode.Close", "tap GarageCode." + purchase);
		Assert.True(On("GarageCode." + pannel));
		Assert.False(On("GarageCode.NotEnoughBalance"));

		Run("tap GarageCode." + agree, "wait 0.04");
		Assert.Equal(0, PlayerPrefs.GetInt("PUR"));
		Assert.Equal(1, PlayerPrefs.GetInt(owned));
		Assert.False(On("GarageCode." + pannel));
		Assert.False(On("GarageCode." + button));
		Assert.True(On("GarageCode." + next));
	}

	[Theory]
	[InlineData("SelectBike1Black", "1B", "1")]
	[InlineData("SelectBike1Grey", "2G", "2")]
	[InlineData("SelectBike1Yellow", "3Y", "3")]
	[InlineData("SelectBike1Red", "4R", "4")]
	[InlineData("SelectBike1Blue", "5BL", "5")]
	public void EachBikeSelectShowsOnePreviewNextAndPurchaseButton(string select, string preview, string bike)
	{
		Start("Garage", "wait 0.1", "tap GarageCode." + select);

		// Each selection must show exactly one preview, one bike, one Next button and at most one
		// purchase button; bike 1 has no purchase button at all.
		string[] Shown(params string[] names) { return names.Where(n => On("GarageCode." + n)).ToArray(); }
		Assert.Equal(new[] { "Bike" + preview }, Shown("Bike1B", "Bike2G", "Bike3Y", "Bike4R", "Bike5BL"));
		Assert.Equal(new[] { "Bike" + bike + "P" }, Shown("Bike1P", "Bike2P", "Bike3P", "Bike4P", "Bike5P"));
		Assert.Equal(new[] { "Next" + bike }, Shown("Next1", "Next2", "Next3", "Next4", "Next5"));
		Assert.Equal(bike == "1" ? new string[0] : new[] { "Purchase" + bike }, Shown("Purchase2", "Purchase3", "Purchase4", "Purchase5"));
	}

	[Fact]
	public void BikeListOpensAndClosesBackToTheFirstBike()
	{
		// Opening the list hides FreeCash and SelectBiker. Closing it, even after choosing the red
		// bike, returns the view to the black bike with no purchase button.
		Start("Garage", "wait 0.1", "tap GarageCode.SelectBike1Red", "tap GarageCode.SelectBikeButtonDown");
		Assert.True(On("GarageCode.SelectBikePannel1"));
		Assert.False(On("GarageCode.FreeCash"));
		Assert.False(On("GarageCode.SelectBiker"));

		Run("tap GarageCode.SelectBikeButtonUP");
		Assert.False(On("GarageCode.SelectBikePannel1"));
		Assert.True(On("GarageCode.FreeCash"));
		Assert.True(On("GarageCode.Bike1B"));
		Assert.False(On("GarageCode.Bike4R"));
		Assert.False(On("GarageCode.Purchase4"));

		// FreeCash with no coins only shows NotEnoughBalance, and PUR stays 0.
		Off("GarageCode.NotEnoughBalance");
		Run("tap GarageCode.FreeCashButton");
		Assert.True(On("GarageCode.NotEnoughBalance"));
		Assert.Equal(0, PlayerPrefs.GetInt("PUR"));
	}

	[Fact]
	public void BuyingARiderMakesItCurrentAndTheRaceWearsIt()
	{
		// SkyBlue shows its rider preview and Purchase2C; after Pink, Purchase2C is hidden.
		Start("Garage", "wait 0.1", "tap GarageCode.SkyBlue");
		Assert.True(On("GarageCode.Biker3SB"));
		Assert.True(On("GarageCode.Purchase2C"));
		Run("tap GarageCode.Pink");
		Assert.False(On("GarageCode.Purchase2C"));
		Run("tap GarageCode.SkyBlue");
		Off("GarageCode.NotEnoughBalance", "GarageCode.Purchase2PannelC");
		PlayerPrefs.SetInt("PUR", 49);
		Run("tap GarageCode.PurchaseBikerParrotGreen");
		Assert.True(On("GarageCode.NotEnoughBalance"));
		Assert.False(On("GarageCode.Purchase2PannelC"));

		// 60 − 50 leaves 10. Buying makes Biker2 the only chosen rider key and removes its
		// purchase button.
		PlayerPrefs.SetInt("PUR", 60);
		Run("tap GarageCode.PurchaseBikerParrotGreen", "tap GarageCode.Agree2C", "wait 0.04");
		Assert.Equal(10, PlayerPrefs.GetInt("PUR"));
		Assert.Equal(1, PlayerPrefs.GetInt("CP1"));
		Assert.Equal("Biker2", Chosen(BikerKeys));
		Assert.False(On("GarageCode.Purchase2C"));

		// Rider 3 followed by bike 1 must give the race rider Texture[2].
		Run("tap GarageCode.BNext3C", "tap GarageCode.BNext1", "wait 0.04");
		Assert.Equal("ChangeColorScript2.Texture[2]", Script<ChangeColorScript2>().GetComponent<Renderer>().sharedMaterial.name);
	}

	[Theory]
	[InlineData("BNext1C", "Biker1")]
	[InlineData("BNext2C", "Biker2")]
	[InlineData("BNext3C", "Biker3")]
	[InlineData("BNext4C", "Biker4")]
	[InlineData("BNext5C", "Biker5")]
	[InlineData("Agree3C", "Biker3")]
	[InlineData("Agree4C", "Biker4")]
	[InlineData("Agree5C", "Biker5")]
	public void ChoosingARiderLeavesExactlyOneBikerKey(string handler, string biker)
	{
		// Rider 5 is chosen first, so every handler must clear that key and leave only its own.
		Start("Garage", "wait 0.1", "tap GarageCode.BNext5C", "tap GarageCode." + handler);

		Assert.Equal(biker, Chosen(BikerKeys));
	}

	[Fact]
	public void NextStartsTheRaceOnTheChosenBikeAndBackReturnsToTheMenu()
	{
		// BNext2 loads Environment, sets Restart to 1 and paints the race bike with Texture[1].
		Start("Garage", "wait 0.1", "tap GarageCode.BNext2", "wait 0.04");

		Assert.Equal("Environment", Scene);
		Assert.Equal(1, PlayerPrefs.GetInt("Restart"));
		Assert.Equal("Bike2", Chosen(BikeKeys));
		Assert.Equal("ChangeColorScript.Texture[1]", Script<ChangeColorScript>().GetComponent<Renderer>().sharedMaterial.name);

		Start("Garage", "wait 0.1");
		// Back from the garage loads MainMenu.
		Assert.Contains("scene MainMenu", Run("tap GarageCode.Back"));
	}

	[Theory]
	[InlineData("BNext1", "Bike1", 0)]
	[InlineData("BNext3", "Bike3", 2)]
	[InlineData("BNext4", "Bike4", 3)]
	[InlineData("BNext5", "Bike5", 4)]
	public void EachBikeNextLeavesExactlyOneBikeKeyAndPaintsIt(string handler, string bike, int texture)
	{
		// Bike 2 is stored first, so each handler must clear it. The texture index is the bike
		// number minus one: BNext4 gives Texture[3].
		Start("Garage", "wait 0.1", "tap GarageCode.BNext2", "wait 0.04");
		Start("Garage", "wait 0.1", "tap GarageCode." + handler, "wait 0.04");

		Assert.Equal(bike, Chosen(BikeKeys));
		Assert.Equal("ChangeColorScript.Texture[" + texture + "]", Script<ChangeColorScript>().GetComponent<Renderer>().sharedMaterial.name);
	}
}
