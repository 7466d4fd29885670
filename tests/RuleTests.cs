/*
 * Rule tests for the menu: each drives it with command lines and checks PlayerPrefs, menu fields
 * or the printed output.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class RuleTests : MenuTest
{
	[Fact]
	public void Each_colour_is_saved_at_its_own_place_and_price()
	{
		PlayerPrefs.SetInt("money", 5000);
		Start();
		var colours = new[] { "siyahrenk", "turuncurenk", "pemberenk", "kirmizirenk", "mavirenk", "turkuazrenk", "yesilrenk", "sarirenk" };
		// Buys from the last colour back to the first. After index i the string holds i zeros then
		// 8 - i ones, so i = 5 gives 00000111, and 4400 of the 5000 is spent in all.
		for (var i = 7; i >= 0; i--)
		{
			Run(colours[i]);
			Assert.Equal(new string('0', i) + new string('1', 8 - i), PlayerPrefs.GetString("aracrenkleri1"));
			Assert.False(menu.renkkilitleri[i].activeSelf);
		}
		Assert.Equal(600, menu.money);
	}

	[Fact]
	public void Colours_are_bought_for_each_car_apart()
	{
		PlayerPrefs.SetInt("money", 1000);
		PlayerPrefs.SetString("hangiarabalaracik", "110000000000000");
		Start("siyahrenk", "arabadegistir 2");
		Assert.True(menu.renkkilitleri[0].activeSelf);
		// Switching to car 2 relocks the first colour, and the purchase is saved only in
		// aracrenkleri2, leaving 500 of the 1000.
		Run("turuncurenk");
		Assert.Equal("10000000", PlayerPrefs.GetString("aracrenkleri1"));
		Assert.Equal("01000000", PlayerPrefs.GetString("aracrenkleri2"));
		Assert.Equal(500, menu.money);
	}

	[Fact]
	public void Car_14_is_not_sold_for_gold()
	{
		PlayerPrefs.SetInt("money", 500000);
		Assert.Contains("errorsound: plays", Start("arabadegistir 14", "buybutton"));
		Assert.Equal(500000, menu.money);
	}

	[Fact]
	public void Hundred_videos_saved_unlock_car_14_at_start()
	{
		PlayerPrefs.SetInt("kacvideo", 100);
		Start();
		// The ones sit at positions 0 and 13 of the 15 characters.
		Assert.Equal("100000000000010", PlayerPrefs.GetString("hangiarabalaracik"));
	}

	[Fact]
	public void Back_from_the_maps_returns_where_they_were_opened()
	{
		// Pressing garagebutton twice and then backbutton is compared with backbutton after
		// bolumegirisdeneme; only the garage path plays motorsesi1.
		Start("garagebutton", "garagebutton");
		var garage = Run("backbutton");
		Assert.Contains("haritalar[7]: hidden", garage);
		Assert.Contains("motorsesi1: plays", garage);
		Start("bolumegirisdeneme");
		var main = Run("backbutton");
		Assert.Contains("anim: plays girispanelduzu", main);
		Assert.DoesNotContain("motorsesi1", main);
	}

	[Fact]
	public void Each_country_button_shows_its_own_map()
	{
		Start("bolumegirisdeneme");
		var countries = new[] { "haritauk", "haritaus", "haritabrazil", "haritafrance", "haritaindia", "haritajapan", "haritagermany", "haritaturkey", "haritamoscow" };
		for (var i = 0; i < 9; i++)
		{
			Run(countries[i]);
			Assert.True(menu.haritalar[i].activeSelf);
			// The selected country button turns grey 116,116,116, and Assert.Single proves every
			// other map is hidden.
			Assert.Equal(new Color32(116, 116, 116, 255), menu.ulkebutonlar[i].GetComponent<Image>().color);
			Assert.Single(menu.haritalar, m => m.activeSelf);
		}
	}

	[Fact]
	public void Wheel_slice_of_all_cars_asks_the_store()
	{
		Yesterday();
		Start("wait 1", "zarbutton");
		// Forcing the wheel to 250 degrees before waiting 16 seconds must end on the slice that
		// opens the allcars5dolar product, with no money given and the music left unmuted.
		menu.wheelfortuneici.transform.localEulerAngles = new Vector3(0, 0, 250);
		Assert.Contains("store: allcars5dolar unpaid", Run("wait 16"));
		Assert.Equal(0, menu.money);
		Assert.False(menu.musicobject.GetComponent<AudioSource>().mute);
	}

	[Fact]
	public void Headlight_flares_stay_dark_with_the_camera_turned_away()
	{
		Start();
		// With the camera turned 180 degrees, the beam must be lit but no brightness line may be
		// printed.
		menu.kameratakip.transform.localEulerAngles = new Vector3(0, 180, 0);
		var lit = Run("wait 0.1", "far");
		Assert.DoesNotContain("brightness", lit);
		Assert.Contains("lightbeam1: lit", lit);
	}

	[Fact]
	public void Gift_buttons_stay_off_when_the_answer_is_not_google()
	{
		Google.answer = "<html><body>Sign in to this network</body></html>";
		Start("hediyebutton");
		// Waits until no job routine remains before checking both gift buttons.
		Answered();
		Assert.False(menu.facebookbutton.GetComponent<Button>().interactable);
		Assert.False(menu.hediyevideobutton.GetComponent<Button>().interactable);
	}

	[Fact]
	public void Previous_flag_from_the_first_goes_round_to_the_last()
	{
		Start("dilsola");
		Assert.Equal(menu.dilflags[1], menu.dilbutton.GetComponent<Image>().sprite);
		Assert.Equal("Ayarlar", menu.localizetextler[1].text);
		Run("dilsola");
		Assert.Equal("Settings", menu.localizetextler[1].text);
	}

	[Fact]
	public void Closing_during_the_countdown_ends_the_multiplayer_race()
	{
		PlayerPrefs.SetInt("money", 1000);
		// Closing five seconds after join must hide the countdown and stop the engine. The next 21
		// seconds must neither print scene 8 nor take any money.
		var ended = Start("multiplayerbutton 1", "join", "wait 5", "multiplayercarpi");
		Assert.Contains("countdownmultiplayer: hidden", ended);
		Assert.Contains("motorsesi1: stops", ended);
		Assert.DoesNotContain("scene 8", Run("wait 21"));
		Assert.Equal(1000, menu.money);
	}
}
