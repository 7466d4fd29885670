/*
 * Each test drives the menu through Scene's text commands and checks printed lines, the menu's
 * fields and saved prefs. Prefs are seeded first, then come presses, taps and waits. Start returns
 * the output of a fresh menu start followed by its commands, and Run returns the output of more
 * commands on the same menu. Saved prefs outlive a Start, so a later Start sees what an earlier
 * one saved.
 */
using UnityEngine;
using UnityEngine.Purchasing;
using UnityEngine.UI;
using Xunit;

public class JobTests : MenuTest
{
	/// <summary>
	/// In the unlock string 101000000000000, a 1 marks an unlocked car, so cars 1 and 3 are open
	/// and picking car 3 shows no lock.
	/// </summary>
	[Fact]
	public void Start_restores_progress_and_the_first_touch_opens_the_main_panel()
	{
		PlayerPrefs.SetInt("money", 5000);
		PlayerPrefs.SetString("hangiarabalaracik", "101000000000000");
		PlayerPrefs.SetString("aracrenkleri1", "10000000");
		PlayerPrefs.SetInt("kacinciharitaacik", 3);
		PlayerPrefs.SetFloat("mSlider", 0.5f);
		PlayerPrefs.SetFloat("sSlider", 0.4f);
		PlayerPrefs.SetInt("kontrolsensor", 1);
		PlayerPrefs.SetInt("language", 1);
		PlayerPrefs.SetInt("kacvideo", 7);
		// Start's output must include the banner being hidden.
		Assert.Contains("ads: banner hidden", Start());
		Assert.Equal("5000", menu.moneytext.text);
		Assert.False(menu.renkkilitleri[0].activeSelf);
		Assert.True(menu.renkkilitleri[1].activeSelf);
		Assert.Equal(menu.gpssprite, menu.sehirkilitleri[1].GetComponent<Image>().sprite);
		Assert.Equal(menu.playsprite, menu.sehirkilitleri[2].GetComponent<Image>().sprite);
		Assert.Equal(0.5f, menu.musicobject.GetComponent<AudioSource>().volume);
		Assert.Equal(0.4f, menu.clicksound.volume);
		// Sensor icon colour for kontrolsensor 1; the Color32 converts implicitly to Color for the
		// comparison.
		Assert.Equal(new Color32(251, 165, 0, 255), menu.accimage.GetComponent<Image>().color);
		Assert.Equal(menu.dilflags[1], menu.dilbutton.GetComponent<Image>().sprite);
		Assert.Equal("7", menu.textvideoust.text);
		Assert.DoesNotContain("kilitresmi: shown", Run("arabadegistir 3"));
		// No paid purchase is queued, so the store answers unpaid.
		Assert.Contains("store: allcars unpaid", Run("inappallcars"));
		// wait 1 runs 50 frames before the countdown is read.
		Assert.Contains("gerisayimtextcanvas: text \"05:59:59\"", Run("wait 1"));
		// Only the first tap opens the main panel; the second must not replay its animation.
		Assert.Contains("anim: plays girispanelduzu", Run("tap"));
		Assert.DoesNotContain("girispanelduzu", Run("tap"));
	}

	/// <summary>
	/// The first garage visit plays motorsesi1. After back, car in use 2 is arabalar[2] and the
	/// engine sound is motorsesi3, because menuaracsesleri plays motorsesleri[kacinciarac - 1].
	/// </summary>
	[Fact]
	public void Garage_shows_each_car_and_back_shows_the_car_in_use()
	{
		PlayerPrefs.SetInt("kullanilanaraba", 2);
		Start();
		Assert.Contains("motorsesi1: plays", Run("garagebutton"));
		// Car 5 costs arabafiyatlari[4] = 13000, printed with a dot between thousands.
		Assert.Contains("aracfiyatlaritextobject: text \"13.000\"", Run("arabadegistir 5"));
		// Car 14 is priced in watched videos instead: 0 of 100 here.
		Assert.Contains("videoimagetext: text \"0/100\"", Run("arabadegistir 14"));
		var back = Run("backbutton");
		Assert.Contains("motorsesi1: stops", back);
		Assert.Contains("kilitresmi: hidden", back);
		Assert.True(clicksolsag.Instance.arabalar[2].activeSelf);
		Assert.False(clicksolsag.Instance.arabalar[0].activeSelf);
		Assert.Contains("motorsesi3: plays", Run("garagebutton"));
		Assert.Contains("haritalar[7]: shown", Run("garagebutton"));
	}

	/// <summary>
	/// Car 2 costs 4000, so 5000 leaves 1000 and the second character of the unlock string becomes
	/// 1. Car 3 costs 7000, more than 1000, so buying it only plays the error sound and money
	/// animation and money stays 1000.
	/// </summary>
	[Fact]
	public void Buying_a_car_unlocks_saves_and_pays_it_or_gives_the_error()
	{
		PlayerPrefs.SetInt("money", 5000);
		Start("arabadegistir 2", "buybutton");
		Assert.Equal(1000, PlayerPrefs.GetInt("money"));
		Assert.Equal("110000000000000", PlayerPrefs.GetString("hangiarabalaracik"));
		Assert.False(UIManagerMenu.kilitresmiobject.activeSelf);
		var error = Run("arabadegistir 3", "buybutton");
		Assert.Contains("errorsound: plays", error);
		Assert.Contains("moneyanimation: plays moneyanimationduzu", error);
		Assert.Equal(1000, menu.money);
	}

	/// <summary>
	/// The three colour presses take 200 in all (250 down to 50) and leave black on material 0;
	/// with 50 left, orange gives the error sound.
	/// </summary>
	[Fact]
	public void Paint_opens_its_panels_and_buys_a_colour_once()
	{
		PlayerPrefs.SetInt("money", 250);
		var panels = Start("renkbutton", "motorbutton", "farbutton");
		Assert.Contains("renkanim: plays renklerduzu", panels);
		Assert.Contains("manevraanim: plays manevraduzu", panels);
		Assert.Contains("kornaanim: plays kornaduzu", panels);
		Run("siyahrenk", "beyazrenk", "siyahrenk");
		Assert.Equal(Color.black, menu.arabarenkmaterials[0].GetColor("_Color"));
		Assert.Equal(50, menu.money);
		Assert.False(menu.renkkilitleri[0].activeSelf);
		Assert.Contains("errorsound: plays", Run("turuncurenk"));
	}

	/// <summary>
	/// slider hSlider 0.5 only sets the value; reflectiveslider turns it into grey 0.5 with alpha
	/// 1. After wait 0.5, which is 25 frames, both headlights are off again.
	/// </summary>
	[Fact]
	public void Reflection_follows_the_slider_and_headlights_flash()
	{
		Start("slider hSlider 0.5", "reflectiveslider");
		Assert.Equal(new Color(0.5f, 0.5f, 0.5f), menu.arabarenkmaterials[0].GetColor("_ReflectColor"));
		var lit = Run("far");
		Assert.Contains("far1: brightness 0.2", lit);
		Assert.Contains("lightbeam2: lit", lit);
		var dark = Run("wait 0.5");
		Assert.Contains("far2: brightness 0", dark);
		Assert.Contains("lightbeam1: dark", dark);
	}

	/// <summary>
	/// Closing music and sound, fast graphics and the acceleration control save 0, 0, 0, 1 and
	/// quality level 0. Opening them and touch control save 1, 1, 1, 0 and quality level 1. The
	/// error sound follows the sound slider to 0.6.
	/// </summary>
	[Fact]
	public void Settings_are_saved()
	{
		var set = Start("settingbuton", "slider mSlider 0.3", "musicslider", "slider sSlider 0.6", "soundslider",
			"musicclose", "soundclose", "graphicfast", "acclerationbutton", "settingbutontersi");
		Assert.Contains("panel2setting: plays panel2settingsduzu", set);
		Assert.Contains("quality level 0", set);
		Assert.Contains("panel2setting: plays panel2settingstersi", set);
		Assert.True(menu.musicobject.GetComponent<AudioSource>().mute);
		Assert.Equal(0.6f, menu.errorsound.volume);
		Assert.Equal((0.3f, 0.6f), (PlayerPrefs.GetFloat("mSlider"), PlayerPrefs.GetFloat("sSlider")));
		string[] keys = { "muzikacikmi", "sesacikmi", "goruntukalitesiiyimi", "kontrolsensor" };
		Assert.Equal(new[] { 0, 0, 0, 1 }, System.Array.ConvertAll(keys, PlayerPrefs.GetInt));
		Assert.Contains("quality level 1", Run("musicopen", "soundopen", "graphicgood", "touchbutton"));
		Assert.Equal(new[] { 1, 1, 1, 0 }, System.Array.ConvertAll(keys, PlayerPrefs.GetInt));
	}

	/// <summary>
	/// The flag choice is kept in prefs, so a second Start keeps the Turkish text until dilorta
	/// brings English back.
	/// </summary>
	[Fact]
	public void Next_flag_relabels_the_menu_and_stays_at_the_next_start()
	{
		Start("dilsaga");
		Assert.Equal("Başlamak için dokun", menu.localizetextler[0].text);
		Start();
		Assert.Equal("Başlamak için dokun", menu.localizetextler[0].text);
		Assert.Equal(menu.dilflags[1], menu.dilbutton.GetComponent<Image>().sprite);
		Run("dilorta");
		Assert.Equal("Click to start", menu.localizetextler[0].text);
	}

	/// <summary>
	/// After Yesterday, one second shows Spin. The wheel is set to 47 degrees before the 16-second
	/// spin ends, and that stop must pay 10000. A second spin must then fail.
	/// </summary>
	[Fact]
	public void Daily_wheel_spins_when_the_countdown_is_over_and_pays_its_slice()
	{
		Yesterday();
		var ready = Start("wait 1", "gunlukgiris");
		Assert.Contains("gerisayimtextcanvas: text \"Spin\"", ready);
		Assert.Contains("gunlukpanelanim: plays gunlukpanelduzu", ready);
		Run("zarbutton");
		Assert.True(menu.wheelfortune.activeSelf);
		menu.wheelfortuneici.transform.localEulerAngles = new Vector3(0, 0, 47);
		Run("wait 16");
		Assert.False(menu.wheelfortune.activeSelf);
		Assert.Equal(10000, menu.money);
		Assert.Contains("errorsound: plays", Run("zarbutton"));
		Assert.Contains("gunlukpanelanim: plays gunlukpaneltersi", Run("gunlukgiristersi"));
	}

	/// <summary>
	/// Gift buttons stay off until Answered replies to the connection check. The two likes open
	/// their pages and leave money at 8000. On the next visit both like buttons stay off, so each
	/// like pays once.
	/// </summary>
	[Fact]
	public void Gifts_find_the_internet_and_pay_each_like_once()
	{
		Google.answer = "<!doctype html><html itemscope=\"\" itemtype=\"http://schema.org/WebPage\" lang=\"en\">";
		Start("hediyebutton");
		Assert.False(menu.facebookbutton.GetComponent<Button>().interactable);
		Answered();
		Assert.True(menu.facebookbutton.GetComponent<Button>().interactable);
		Assert.True(menu.youtubebutton.GetComponent<Button>().interactable);
		Assert.True(menu.hediyevideobutton.GetComponent<Button>().interactable);
		var liked = Run("facebooklike", "youtobebutton", "hediyebuttontersi");
		Assert.Contains("url opened: fb://page/", liked);
		Assert.Contains("url opened: https://www.youtube.com/", liked);
		Assert.Contains("hediyepanelianim: plays hediyepanelitersi", liked);
		Assert.Equal(8000, menu.money);
		Start("hediyebutton");
		Answered();
		Assert.False(menu.facebookbutton.GetComponent<Button>().interactable);
		Assert.False(menu.youtubebutton.GetComponent<Button>().interactable);
	}

	/// <summary>
	/// One watched video pays 1000, counts 1 and turns the video button off.
	/// </summary>
	[Fact]
	public void Watched_video_pays_1000_and_is_counted()
	{
		Start("videoizle");
		Assert.Equal(1000, menu.money);
		Assert.Equal(1, PlayerPrefs.GetInt("kacvideo"));
		Assert.Equal("1", menu.textvideoust.text);
		Assert.False(menu.hediyevideobutton.GetComponent<Button>().interactable);
	}

	/// <summary>
	/// The 100th video asks for scene 1, which Scene rebuilds; after that, car 14 shows no lock.
	/// </summary>
	[Fact]
	public void Hundredth_video_unlocks_car_14()
	{
		PlayerPrefs.SetInt("kacvideo", 99);
		Assert.Contains("scene 1 asked for", Start("videoizle"));
		Assert.Equal("100", menu.textvideoust.text);
		Assert.DoesNotContain("kilitresmi: shown", Run("arabadegistir 14"));
	}

	/// <summary>
	/// The unpaid purchase opens and closes the store and leaves money at 0.
	/// </summary>
	[Fact]
	public void Unpaid_purchase_changes_nothing()
	{
		var store = Start("inappbutton", "inapp1", "inappcarpi");
		Assert.Contains("inappobject: shown", store);
		Assert.Contains("store: 10.000gold unpaid", store);
		Assert.Contains("inappobject: hidden", store);
		Assert.Equal(0, menu.money);
	}

	/// <summary>
	/// PayNextPurchaseInTest pays one purchase only, so it is called before each product, and each
	/// credit is measured as the change in money.
	/// </summary>
	[Fact]
	public void Each_paid_gold_product_credits_its_own_amount()
	{
		Start();
		var gold = new[] { 10000, 50000, 100000, 500000, 1000000 };
		for (var i = 0; i < 5; i++)
		{
			UnityPurchasing.PayNextPurchaseInTest();
			var before = menu.money;
			Run("inapp" + (i + 1));
			Assert.Equal(gold[i], menu.money - before);
		}
	}

	/// <summary>
	/// Paying all cars sets all 15 flags to 1 and restarts the menu through scene 1.
	/// </summary>
	[Fact]
	public void Paid_all_cars_unlocks_every_car_and_restarts_the_menu()
	{
		Start();
		UnityPurchasing.PayNextPurchaseInTest();
		Assert.Contains("scene 1 asked for", Run("inappallcars"));
		Assert.Equal("111111111111111", PlayerPrefs.GetString("hangiarabalaracik"));
		Assert.DoesNotContain("kilitresmi: shown", Run("arabadegistir 15"));
	}

	/// <summary>
	/// butunarabalariac's unlock is saved, so after a fresh Start car 15 has no lock.
	/// </summary>
	[Fact]
	public void Unlocking_all_cars_survives_a_restart()
	{
		Start("butunarabalariac");
		Assert.DoesNotContain("kilitresmi: shown", Start("arabadegistir 15"));
	}

	/// <summary>
	/// With map 3 reached, city 4 starts nothing, but city 1 asks for scene 8 and saves city 1 with
	/// level 4. startbutton then saves city 3 with level 6, so in both cases the level is the city
	/// plus 3.
	/// </summary>
	[Fact]
	public void Maps_show_one_country_and_race_in_a_reached_city()
	{
		PlayerPrefs.SetInt("kacinciharitaacik", 3);
		Assert.Contains("haritalar[7]: shown", Start("bolumegirisdeneme"));
		var germany = Run("haritagermany");
		Assert.Contains("haritalar[7]: hidden", germany);
		Assert.Contains("haritalar[6]: shown", germany);
		Assert.DoesNotContain("scene", Run("citybuttons 4"));
		Assert.Contains("scene 8 asked for", Run("citybuttons 1"));
		Assert.Equal((1, 4), (PlayerPrefs.GetInt("kacincisehir"), PlayerPrefs.GetInt("hangibolumyuklenecek")));
		Assert.Contains("scene 8 asked for", Run("startbutton"));
		Assert.Equal((3, 6), (PlayerPrefs.GetInt("kacincisehir"), PlayerPrefs.GetInt("hangibolumyuklenecek")));
	}

	/// <summary>
	/// Stake 2 gives invitation variant 2 through the hangimulti pref. join connects, and 1050
	/// frames cover the countdown to 0: the stake takes 3000 down to 1000, scene 8 is requested and
	/// multiplayeroyunmu is 3.
	/// </summary>
	[Fact]
	public void Multiplayer_race_takes_the_stake_after_the_countdown()
	{
		PlayerPrefs.SetInt("money", 3000);
		var waiting = Start("multiplayerpaneli", "multiplayerbutton 2");
		Assert.Contains("play games: invitation sent for 2 players, variant 2", waiting);
		Assert.Contains("waitingimage: shown", waiting);
		var race = Run("join", "wait 21");
		Assert.Contains("countdownmultiplayer: text \"0\"", race);
		Assert.Contains("scene 8 asked for", race);
		Assert.Equal(1000, menu.money);
		Assert.Equal(3, PlayerPrefs.GetInt("multiplayeroyunmu"));
	}

	/// <summary>
	/// 500 does not cover stake 1, so only the error sound plays and no invitation goes out.
	/// </summary>
	[Fact]
	public void Multiplayer_stake_without_the_money_is_an_error()
	{
		PlayerPrefs.SetInt("money", 500);
		var error = Start("multiplayerbutton 1");
		Assert.Contains("errorsound: plays", error);
		Assert.DoesNotContain("invitation", error);
	}

	/// <summary>
	/// multiplayercarpi leaves the room, so the later join finds no invitation, no race starts and
	/// the 1000 is kept.
	/// </summary>
	[Fact]
	public void Closing_the_multiplayer_wait_cancels_the_invitation()
	{
		PlayerPrefs.SetInt("money", 1000);
		Assert.Contains("waitingimage: hidden", Start("multiplayerbutton 1", "multiplayercarpi"));
		Assert.DoesNotContain("scene 8", Run("join", "wait 21"));
		Assert.Equal(1000, menu.money);
	}

	/// <summary>
	/// Sharing is traced through printed calls: the screenshot first, then the Java startActivity
	/// call with the intent.
	/// </summary>
	[Fact]
	public void Share_takes_a_screenshot_and_hands_it_to_android()
	{
		Assert.Contains("sharebutton2anim: plays sharebutton2duzu", Start("garagebutton", "sharebutton"));
		var shared = Run("sharebutton2");
		Assert.Contains("screenshot taken: racingforcarshare.jpg", shared);
		Assert.Contains("currentActivity.startActivity(android.content.Intent)", shared);
		Assert.Contains("sharebutton2anim: plays sharebutton2tersi", Run("backbutton"));
	}

	[Fact]
	public void Rate_opens_the_store_page_and_leaderboard_shows()
	{
		var shown = Start("ratebutton", "leaderbordgoster");
		Assert.Contains("url opened: market://details?id=com.racing.car.game", shown);
		Assert.Contains("leaderboard shown", shown);
	}

	/// <summary>
	/// moneydatabase 700 then moneydatabaseeksilt 200 take money from 0 to 500, both in the field
	/// and in prefs.
	/// </summary>
	[Fact]
	public void Money_buttons_save_and_sound_buttons_play()
	{
		var sounds = Start("moneydatabase 700", "moneydatabaseeksilt 200", "clickcal", "errorcal", "cashcal", "awardcal");
		Assert.Equal((500, 500), (menu.money, PlayerPrefs.GetInt("money")));
		foreach (var sound in new[] { "clicksound", "errorsound", "cashsound", "award1sound" }) Assert.Contains(sound + ": plays", sounds);
	}
}
