/*
 * Runs the main menu scene of a car game. Awake loads coins, settings, car and colour unlock
 * strings, map progress and the prize-wheel cooldown from PlayerPrefs. Start registers the store
 * products with Unity Purchasing. After that, UI button callbacks play Animator states and write
 * PlayerPrefs. Each frame, Update drives the multiplayer start countdown, the prize-wheel spin and
 * its payout, and the first-touch intro. Coins are held both in the money field and in the "money"
 * key, and moneydatabase and moneydatabaseeksilt change the two together. A level is launched by
 * writing keys such as kacinciaraba and hangibolumyuklenecek before scene 8 is loaded.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Net;
using System.IO;
using System.Text;
using System.Threading.Tasks;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
using UnityEngine.Purchasing;
using UnityEngine.Advertisements;

/// <summary>
/// Implements IStoreListener, so Unity Purchasing calls back OnInitialized, OnInitializeFailed,
/// ProcessPurchase and OnPurchaseFailed on this component after the Initialize call in Start.
/// </summary>
public class UIManagerMenu : MonoBehaviour, IStoreListener
{

	private IStoreController controller; // The Unity Purchasing system.
    private IExtensionProvider extensions; // The store-specific Purchasing subsystems.

	public GameObject haritaarkaplan; 
	public GameObject hediyevideobutton;
	public GameObject inappvideobutton;
	/// <summary>
	/// Set by the first garagebutton press. While it is true, the next press goes straight on to
	/// the map via bolumegirisdeneme. backbutton clears it.
	/// </summary>
	private bool hangiileri;
	private AdmobAds admobscript;
	private GameObject AdMobadobject;
	public GameObject hediyebuttonobject;
	/// <summary>
	/// Stays true until a rewarded video finishes or is closed. Every place that offers a video
	/// button checks it together with admobscript.rewardedhazirmi().
	/// </summary>
	private bool videoreklambikere = true;
	public GameObject menuvideobutton;
	private bool menuvideohazirmi;
    private bool internetvarmi;
    private bool shareiconacikmi;
	/// <summary>
	/// Multiplier for the video reward. videoizlendiadmobad grants 1000 times this value, so the 1
	/// set by both video buttons gives 1000 coins.
	/// </summary>
	private int hangivideoizlendi = 1;
    public GameObject loadingbar;
	public GameObject solbuton;
	public GameObject sagbuton;
	private bool videoizlendimi;
	public GameObject videoimagebuy;
	public GameObject goldimagebuy;
	public Text videoimagetext;
	public Text textvideoust;
	/// <summary>
	/// Lifetime count of watched rewarded videos, persisted under "kacvideo". Reaching 100 unlocks
	/// the car at index 13.
	/// </summary>
	private int kacvideoizlendi;
	/// <summary>
	/// Stake chosen in multiplayerbutton. When the countdown runs out, Update deducts 1000 times
	/// this value, so a stake of 3 costs 3000.
	/// </summary>
	private int kacparalikmulti = 1;
	/// <summary>
	/// Mode code mirrored into the "multiplayeroyunmu" key: 0 is set before a single-player launch,
	/// 1 by multiplayerbaslat, 2 on the menu and on every cancel, and 3 when the multiplayer
	/// countdown expires. The next and share animations are replayed only while it is 2.
	/// </summary>
	private int multiplayeroyunmu = 2;
	private bool digeroyuncugeldimi;
	/// <summary>
	/// Seconds left in the multiplayer countdown. Update counts it down, and multiplayerbitir
	/// resets it to 20.
	/// </summary>
	private float digeroyuncuzaman = 20.0f;
	private bool waitingimageacikmi;
	public GameObject backbuttonmultiplayer;
	public GameObject inappbuttonmultiplayer;
	public GameObject waitingimage;
    public bool multiplayerprogressbikere;
    public Text waitingtext;
    public GameObject inappobject;
    public GameObject countdownmultiplayer;
	public GameObject nexttext;
	/// <summary>
	/// Tells backbutton which panel to close: 0 is the garage, 1 the map scroll view, 2 the share
	/// panel.
	/// </summary>
	private int hangimenu;
	public GameObject boyabutton;
    public GameObject accimage;
    public GameObject touchimage;
    public Sprite[] dilflags;
    public string[] dilcodes;
    public GameObject dilbutton;
    private int dilkacta;
    public GameObject[] sehirkilitleri;
    public Sprite playsprite;
    public Sprite gpssprite;
    public GameObject youtubebutton;
    public GameObject facebookbutton;
    public GameObject wheelfortuneici;
    public GameObject wheelfortune;
    public GameObject kucukwheelfortune;
    /// <summary>
    /// Set by zarbutton. Update spins the wheel while it is true and settles the prize when the
    /// speed reaches zero.
    /// </summary>
    private bool wheelfortunehazirmi;
    private int kacinciwheelfortune;
    /// <summary>
    /// Wheel speed in degrees per frame. Update lowers it by deltaTime/5, so from 3 it stops after
    /// about 15 seconds of play time.
    /// </summary>
    private float wheelfortunehiz = 3.0f;
    public Text[] localizetextler;
    public Animator multiplayeranim;
    public Animator inappplusanim;
    public Animator moneyanimation;
    public Animator anim;
	public Animator anim2;
	public Animator solbutonsaga;
	public Animator sagbutonsola;
	public Animator panel2setting;
	public Animator panel1trasparan;
	public Animator coloranim;
	public Animator nextanim;
	public Animator backbutonanim;
	public Animator renkanim;
	public Animator manevraanim;
	public Animator reflectiveanim;
	public Animator kornaanim;
	public Animator gunlukgirisanim;
	public Animator hediyeanim;
	public Animator gunlukpanelanim;
	public Animator menukameraanim;
	public Animator hediyepanelianim;
	public Animator sharebuttonanim;
    public Animator zartextanim;
	public Animator scroolviewanim;
    public Animator sharebutton2anim;
    public GameObject[] renkkilitleri;
    /// <summary>
    /// One 0/1 flag per paint colour (8 colours) for the current car. It is filled from the
    /// eight-character string saved under "aracrenkleri" plus the car number.
    /// </summary>
    private int[] aracrenkleriacikolanlar;
    private string aracrenkleristring = "00000000";
	public Text moregametext;
    /// <summary>
    /// Numeric car prices checked by buybutton, indexed by hangiaraba-1. The aracfiyatlari strings
    /// filled in Awake are only the display text.
    /// </summary>
    public int[] arabafiyatlari;
    public GameObject[] haritalar;
    private int dakika;
    private int saat;
    private int saniye;
    private string gerisayimtext;
    /// <summary>
    /// Seconds already elapsed on the wheel cooldown at load. gerisayim is 21600 minus this value.
    /// </summary>
    private int gerisayimsaniye;
    /// <summary>
    /// Remaining wheel cooldown in seconds. sayim lowers it once per second, and the wheel can be
    /// spun when it is 0 or below.
    /// </summary>
    private int gerisayim;
    private string sistemsaati;
    private string sistemtarihi;
    private string eskisistemsaati;
    private string eskisistemtarihi;
    public Text gerisayimtextcanvas;
    public Button gerisayimbutton;
    public AudioSource cashsound;
    public AudioSource clicksound;
    public AudioSource errorsound;
    public AudioSource casinosound;
    public AudioSource award1sound;
    public AudioSource award2sound;
    public GameObject touchtostart;
    /// <summary>
    /// Becomes 1 after the first screen touch has dismissed the touch-to-start prompt, so the intro
    /// animations play once per scene load.
    /// </summary>
    private int bikeregirismenu = 0;
    /// <summary>
    /// Which garage sub-panel is open: 1 colours plus reflection, 2 maneuver, 3 horn, 0 none. Each
    /// opener first plays the closing animation of the previous one.
    /// </summary>
    private int sonmenu = 0;
    public Material[] arabarenkmaterials;
    public Color reflectivecolor;
    /// <summary>
    /// Selected car number, 1-based from 1 to 15. All per-car arrays are indexed with hangiaraba-1.
    /// It is static, so it keeps its value across scene reloads.
    /// </summary>
    public static int hangiaraba = 1;
    public LensFlare solfar;
    public LensFlare sagfar;
    public Slider hSlider;
    public Slider mSlider;
    public Slider sSlider;
    GameObject[] farlar;
    GameObject[] farizleri;
    public GameObject kameratakip;
    private bool faryansinmi;
    public GameObject musicobject;
    static AudioSource music;
    private int kacincidil;
	/// <summary>
	/// In-memory coin balance shown in moneytext. It should change only through moneydatabase and
	/// moneydatabaseeksilt, which also update the "money" key.
	/// </summary>
	public int money;
    public Text moneytext;
    public GameObject aracfiyatlaritextobject;
	public static Text aracfiyatlaritext;
	/// <summary>
	/// Unlock flags for 15 cars, persisted as a 15-digit string of 0 and 1 under
	/// "hangiarabalaracik".
	/// </summary>
	private static int[] hangiarabalaracik;
	private static string hangiarabalaracikstring;
	public static GameObject kilitresmiobject;
    private static string[] aracfiyatlari;
    /// <summary>
    /// Zero-based index of the car in use, read from "kullanilanaraba". backbutton restores
    /// hangiaraba to this value plus one.
    /// </summary>
    private static int kullanilanaraba;
    private bool muzikacikmi = true;
    private bool sesacikmi = true;
    private bool goruntukalitesiiyimi = true;
    private bool digersesler = true;
	
	void Awake(){
		// Every menu load starts in mode 2, so a stale multiplayer mode from the previous scene is
		// not carried into the game.
		PlayerPrefs.SetInt("multiplayeroyunmu", 2);
		
		if(!PlayerPrefs.HasKey("money")){
		PlayerPrefs.SetInt("money", 0);
		
		}
		// Instance is set here, so other scripts can reach this menu from their own Start or
		// later, but not from an Awake that runs first.
		Instance=this;
		aracfiyatlaritext=aracfiyatlaritextobject.GetComponent<Text>();
		// Display price strings for the 15 cars, shown in the lock overlay by arabadegistir.
		aracfiyatlari=new string[15];
		aracfiyatlari[0]="0";
		aracfiyatlari[1]="4.000";
		aracfiyatlari[2]="7.000";
		aracfiyatlari[3]="10.000";
		aracfiyatlari[4]="13.000";
		aracfiyatlari[5]="20.000";
		aracfiyatlari[6]="30.000";
		aracfiyatlari[7]="35.000";
		aracfiyatlari[8]="50.000";
		aracfiyatlari[9]="60.000";
		aracfiyatlari[10]="70.000";
		aracfiyatlari[11]="90.000";
		aracfiyatlari[12]="110.000";
		aracfiyatlari[13]="120.000";
		aracfiyatlari[14]="150.000";
		kilitresmiobject=GameObject.FindGameObjectWithTag("kilitresmi");
		hangiarabalaracik=new int[15];
		// With no saved string, only car 1 is unlocked. Otherwise each of the first 15 characters
		// is parsed as one digit, so a shorter saved string would throw here.
		if(!PlayerPrefs.HasKey("hangiarabalaracik")){
		hangiarabalaracik[0]=1;
		for(var i=1; i<15; i++){
		hangiarabalaracik[i]=0;
		}
		}else{
		hangiarabalaracikstring=PlayerPrefs.GetString("hangiarabalaracik");
		for(var y=0; y<15; y++){
		hangiarabalaracik[y]=int.Parse(hangiarabalaracikstring.Substring(y,1));
		}
		}
		if(PlayerPrefs.HasKey("money")){
		money=PlayerPrefs.GetInt("money");
		moneytext.text=money.ToString();
		}
		// Each saved flag is stored as 0 or 1. A missing key keeps the field initialiser's default
		// of true.
		if(PlayerPrefs.HasKey("muzikacikmi")){
		if(PlayerPrefs.GetInt("muzikacikmi")==0){
		muzikacikmi=false;
		}else{
		muzikacikmi=true;
		}
		}
		if(PlayerPrefs.HasKey("sesacikmi")){
		if(PlayerPrefs.GetInt("sesacikmi")==0){
		sesacikmi=false;
		}else{
		sesacikmi=true;
		}
		}
		if(PlayerPrefs.HasKey("goruntukalitesiiyimi")){
		if(PlayerPrefs.GetInt("goruntukalitesiiyimi")==0){
		goruntukalitesiiyimi=false;
		}else{
		goruntukalitesiiyimi=true;
		}
		}
        // Loads the colour unlocks of whichever car hangiaraba points to at this moment and hides
        // the lock icon over every colour already bought.
        aracrenkleriacikolanlar=new int[8];
		if(PlayerPrefs.HasKey("aracrenkleri"+hangiaraba.ToString())){
		aracrenkleristring=PlayerPrefs.GetString("aracrenkleri"+hangiaraba.ToString());
		for(var a=0; a<8; a++){
		aracrenkleriacikolanlar[a]=int.Parse(aracrenkleristring.Substring(a,1));
		}
		}else{
		for(var i=0; i<8; i++){
		aracrenkleriacikolanlar[i]=0;
		}
		}
		for(var x=0; x<8; x++){
		if(aracrenkleriacikolanlar[x]==1){
		renkkilitleri[x].SetActive(false);
		}
		}
		// kacinciharitaacik is the 1-based count of unlocked cities. Cities before it get the gps
		// sprite and the current one gets the play sprite. With the default of 1, only
		// sehirkilitleri[0] is changed.
		if(PlayerPrefs.HasKey("kacinciharitaacik")){
		kacinciharitaacik=PlayerPrefs.GetInt("kacinciharitaacik");
		}
		for(var y=0; y<(kacinciharitaacik-1); y++){
		sehirkilitleri[y].GetComponent<Image>().sprite=gpssprite;
		}
		sehirkilitleri[kacinciharitaacik-1].GetComponent<Image>().sprite=playsprite;
		if(PlayerPrefs.HasKey("kullanilanaraba")){
		kullanilanaraba=PlayerPrefs.GetInt("kullanilanaraba");
		}
		kilitresmiobject.SetActive(false);
		music=musicobject.GetComponent<AudioSource>();
		music.mute=!muzikacikmi;
		
		
		

		// Works out how many cooldown seconds passed since the last spin, from the saved
		// "eskisistemsaati" (HH:mm:ss) and "eskisistemtarihi" (MM/dd/yyyy) strings.
		sistemsaati= System.DateTime.Now.ToString("HH:mm:ss");
		sistemtarihi= System.DateTime.Now.ToString("MM/dd/yyyy");
		if(PlayerPrefs.HasKey("eskisistemsaati")){
		eskisistemsaati=PlayerPrefs.GetString("eskisistemsaati");
		eskisistemtarihi=PlayerPrefs.GetString("eskisistemtarihi");
		// Substring(0,2) of the date is the month field. If it moved on by more than 1, the whole
		// 21600-second cooldown is treated as elapsed.
		if(int.Parse(sistemtarihi.Substring(0,2))-int.Parse(eskisistemtarihi.Substring(0,2))>1){
		gerisayimsaniye=21600;
		}else if(sistemtarihi!=eskisistemtarihi){
		// On a different date, the time gap is taken as today's seconds plus one day minus the
		// saved seconds. Example: saved 23:00:00, now 01:00:00 gives 86400+3600-82800=7200
		// elapsed, leaving 14400.
		gerisayimsaniye=86400+((int.Parse(sistemsaati.Substring(0,2))*3600)+(int.Parse(sistemsaati.Substring(3,2))*60)+(int.Parse(sistemsaati.Substring(6,2))))-((int.Parse(eskisistemsaati.Substring(0,2))*3600)+(int.Parse(eskisistemsaati.Substring(3,2))*60)+(int.Parse(eskisistemsaati.Substring(6,2))));
		}else{
		// On the same date, the gap is the plain difference in seconds. Example: saved 10:00:00,
		// now 12:30:00 gives 36000 and 45000, so 9000 elapsed and gerisayim becomes 12600.
		gerisayimsaniye=((int.Parse(sistemsaati.Substring(0,2))*3600)+(int.Parse(sistemsaati.Substring(3,2))*60)+(int.Parse(sistemsaati.Substring(6,2))))-((int.Parse(eskisistemsaati.Substring(0,2))*3600)+(int.Parse(eskisistemsaati.Substring(3,2))*60)+(int.Parse(eskisistemsaati.Substring(6,2))));
		}
		}else{
		// On the first run the reference time is saved and gerisayim starts at the full 21600
		// seconds (6 × 3600).
		gerisayimsaniye=0;
		PlayerPrefs.SetString("eskisistemsaati", System.DateTime.Now.ToString("HH:mm:ss"));
		PlayerPrefs.SetString("eskisistemtarihi", System.DateTime.Now.ToString("MM/dd/yyyy"));
		}
		// If more than 21600 seconds have passed, gerisayim becomes negative, which sayim treats
		// the same as 0: the wheel is ready.
		gerisayim=21600-gerisayimsaniye;
		// sayim ticks every second, starting one second after Awake.
		InvokeRepeating("sayim", 1, 1);
		
		
		dilayarla(); 

		// The saved language index only picks the flag sprite here. dilayarla has already filled
		// the texts from whatever language Language currently holds.
		if(PlayerPrefs.HasKey("language")){
		kacincidil=PlayerPrefs.GetInt("language");
		dilbutton.GetComponent<Image>().sprite=dilflags[kacincidil];
		}else{
		
		}

		// Slider values saved by musicslider and soundslider are reapplied to the sources and to
		// the sliders.
		if(PlayerPrefs.HasKey("mSlider")){
		music.volume=PlayerPrefs.GetFloat("mSlider");
		mSlider.value=PlayerPrefs.GetFloat("mSlider");
		}
		
		if(PlayerPrefs.HasKey("sSlider")){
		cashsound.volume=PlayerPrefs.GetFloat("sSlider");
		clicksound.volume=PlayerPrefs.GetFloat("sSlider");
		errorsound.volume=PlayerPrefs.GetFloat("sSlider");
		casinosound.volume=PlayerPrefs.GetFloat("sSlider");
		award1sound.volume=PlayerPrefs.GetFloat("sSlider");
		award2sound.volume=PlayerPrefs.GetFloat("sSlider");
		sSlider.value=PlayerPrefs.GetFloat("sSlider");
		}

		// Highlights the saved control mode in orange (251,165,0): 0 means touch, any other value
		// means accelerometer.
		if(PlayerPrefs.HasKey("kontrolsensor")){
		if(PlayerPrefs.GetInt("kontrolsensor")==0){
		touchimage.GetComponent<Image>().color=new Color32(251,165,0,255);
		accimage.GetComponent<Image>().color=new Color32(255,255,255,255);
		}else{
		touchimage.GetComponent<Image>().color=new Color32(255,255,255,255);
		accimage.GetComponent<Image>().color=new Color32(251,165,0,255);

		}
		}

		// An existing video count of 100 or more re-unlocks car index 13 and rewrites the full
		// 15-digit unlock string. A missing key is created as 0.
		if(PlayerPrefs.HasKey("kacvideo")){
		 kacvideoizlendi=PlayerPrefs.GetInt("kacvideo");
		textvideoust.text=kacvideoizlendi.ToString();
		if(kacvideoizlendi>=100){
		hangiarabalaracik[13]=1;
		hangiarabalaracikstring=string.Empty;
		for(var i=0; i<15; i++){
		hangiarabalaracikstring+=hangiarabalaracik[i].ToString();
		}
		PlayerPrefs.SetString("hangiarabalaracik",hangiarabalaracikstring);
		}
		
		}else{
		PlayerPrefs.SetInt("kacvideo",0);
		}
		
	}
	/// <summary>
	/// The banner is hidden first. The seven store products are then registered, each mapped to the
	/// same id on Google Play.
	/// </summary>
	void Start(){
		AdMobadobject = GameObject.FindGameObjectWithTag("admobads");
		admobscript = AdMobadobject.GetComponent<AdmobAds>();
		admobscript.bannerkapat();

		
		var builder = ConfigurationBuilder.Instance(StandardPurchasingModule.Instance());
		builder.AddProduct("10.000gold",ProductType.Consumable,
		new IDs(){
		{"10.000gold",GooglePlay.Name}
		});
		builder.AddProduct("100.000gold",ProductType.Consumable,
		new IDs(){
		{"100.000gold",GooglePlay.Name}
		});
		builder.AddProduct("50.000gold",ProductType.Consumable,
		new IDs(){
		{"50.000gold",GooglePlay.Name}
		});
		builder.AddProduct("500.000gold",ProductType.Consumable,
		new IDs(){
		{"500.000gold",GooglePlay.Name}
		});
		builder.AddProduct("1.000.000gold",ProductType.Consumable,
		new IDs(){
		{"1.000.000gold",GooglePlay.Name}
		});
		builder.AddProduct("allcars",ProductType.NonConsumable,
		new IDs(){
		{"allcars",GooglePlay.Name}
		});
		builder.AddProduct("allcars5dolar",ProductType.NonConsumable,
		new IDs(){
		{"allcars5dolar",GooglePlay.Name}
		});

        // Initialization runs asynchronously. controller stays null until OnInitialized, so the
        // purchase buttons depend on that callback having arrived.
        UnityPurchasing.Initialize(this, builder);
	}

	public void OnPurchaseFailed (UnityEngine.Purchasing.Product product, PurchaseFailureReason reason) {
   }
   
   public void OnInitializeFailed (UnityEngine.Purchasing.InitializationFailureReason error) {
      
   }
   public void OnInitialized (IStoreController controller, IExtensionProvider extensions) {
     // Purchasing has succeeded initializing. Collect our Purchasing references.
        // Overall Purchasing system, configured with products for this application.
        this.controller = controller;
        // Store specific subsystem, for accessing device-specific store features.
        this.extensions = extensions;

   }
   
    /// <summary>
    /// Maps the purchased product id to its grant method. Both car-pack ids call inapp7tamam.
    /// Returning Complete tells Unity Purchasing the purchase has been delivered.
    /// </summary>
    public PurchaseProcessingResult ProcessPurchase(PurchaseEventArgs e) {
		string urunid = e.purchasedProduct.definition.id;

		if(urunid=="10.000gold"){
		inapp1tamam();
		}else if(urunid=="100.000gold"){
		inapp3tamam();
		}else if(urunid=="50.000gold"){
		inapp2tamam();
		}else if(urunid=="1.000.000gold"){
		inapp5tamam();
		}else if(urunid=="500.000gold"){
		inapp4tamam();
		}else if(urunid=="allcars"){
		inapp7tamam();
        }else if(urunid=="allcars5dolar"){
        inapp7tamam();
        }
		return PurchaseProcessingResult.Complete;

    }


     
	void Update () {
		// Runs only after multiplayerbaslat. The on-screen number is the truncated remaining
		// seconds.
		if(digeroyuncugeldimi){
		digeroyuncuzaman-=Time.deltaTime;
		if(digeroyuncuzaman>=0){
		countdownmultiplayer.GetComponent<Text>().text=((int)digeroyuncuzaman).ToString();
		}else{
		// When the countdown runs out, mode 3 is saved, the stake is deducted, and a random level
		// key from 3 to 7 is written before scene 8 loads. Random.Range with ints excludes 8.
		admobscript.bolumayarla(3);
		 multiplayeroyunmu=3;
		PlayerPrefs.SetInt("multiplayeroyunmu", 3);
        PlayerPrefs.SetInt("kacinciaraba", hangiaraba);
		digeroyuncugeldimi=false;
		moneydatabaseeksilt(1000*kacparalikmulti);
		PlayerPrefs.SetInt("hangibolumyuklenecek", UnityEngine.Random.Range(3,8));
		SceneManager.LoadSceneAsync(8, LoadSceneMode.Single);
		}
		}
        // The small decorative wheel turns 2 degrees every frame, whatever the spin state.
        kucukwheelfortune.transform.Rotate(0, 0, 2);
		if(wheelfortunehazirmi){
		
		// The big wheel slows linearly and rotates by the current speed each frame. The payout is
		// read only once the speed has reached zero or below.
		wheelfortunehiz-=Time.deltaTime/5;
        wheelfortuneici.transform.Rotate(0, 0, wheelfortunehiz);
		if(wheelfortunehiz<=0.0f){
        // The wheel has 16 slices of 22.5 degrees with edges at 11.6 + 22.5k. This slice wraps
        // past 0, covering above 349.1 and up to 11.6. The ranges do not overlap, so one branch
        // pays. Example: z = 100 falls in 79.1–101.6 and pays 10000.
        if(wheelfortuneici.transform.localEulerAngles.z>349.1 || wheelfortuneici.transform.localEulerAngles.z<=11.6){
        kacinciwheelfortune=16;
        award1sound.Play();
        moneydatabase(2500);
        wheelfortune.SetActive(false);
        	wheelfortunehazirmi=false;
        }
        if(wheelfortuneici.transform.localEulerAngles.z>11.6){
        if(wheelfortuneici.transform.localEulerAngles.z<=34.1){
        kacinciwheelfortune=1;
        award1sound.Play();
        moneydatabase(1500);
        wheelfortune.SetActive(false);
        	wheelfortunehazirmi=false;
        }
        }
        if(wheelfortuneici.transform.localEulerAngles.z>34.1){
        if(wheelfortuneici.transform.localEulerAngles.z<=56.6){
        kacinciwheelfortune=2;
        award1sound.Play();
        moneydatabase(2000);
        wheelfortune.SetActive(false);
        	wheelfortunehazirmi=false;
        }
        }
        if(wheelfortuneici.transform.localEulerAngles.z>56.6){
        if(wheelfortuneici.transform.localEulerAngles.z<=79.1){
        kacinciwheelfortune=3;
        award1sound.Play();
        moneydatabase(3000);
        wheelfortune.SetActive(false);
        	wheelfortunehazirmi=false;
        }
        }
        if(wheelfortuneici.transform.localEulerAngles.z>79.1){
        if(wheelfortuneici.transform.localEulerAngles.z<=101.6){
        kacinciwheelfortune=4;
        award1sound.Play();
        moneydatabase(10000);
        wheelfortune.SetActive(false);
        	wheelfortunehazirmi=false;
        }
        }
        if(wheelfortuneici.transform.localEulerAngles.z>101.6){
        if(wheelfortuneici.transform.localEulerAngles.z<=124.1){
        kacinciwheelfortune=5;
        award1sound.Play();
        moneydatabase(5000);
        wheelfortune.SetActive(false);
        	wheelfortunehazirmi=false;
        }
        }
        if(wheelfortuneici.transform.localEulerAngles.z>124.1){
        if(wheelfortuneici.transform.localEulerAngles.z<=146.6){
        kacinciwheelfortune=6;
        award1sound.Play();
        moneydatabase(500);
        wheelfortune.SetActive(false);
        	wheelfortunehazirmi=false;
        }
        }
        if(wheelfortuneici.transform.localEulerAngles.z>146.6){
        if(wheelfortuneici.transform.localEulerAngles.z<=169.1){
        kacinciwheelfortune=7;
        award1sound.Play();
        moneydatabase(5000);
        wheelfortune.SetActive(false);
        	wheelfortunehazirmi=false;
        }
        }
        if(wheelfortuneici.transform.localEulerAngles.z>169.1){
        if(wheelfortuneici.transform.localEulerAngles.z<=191.6){
        kacinciwheelfortune=8;
        award1sound.Play();
        moneydatabase(1000);
        wheelfortune.SetActive(false);
        	wheelfortunehazirmi=false;
        }
        }
        if(wheelfortuneici.transform.localEulerAngles.z>191.6){
        if(wheelfortuneici.transform.localEulerAngles.z<=214.1){
        kacinciwheelfortune=9;
        award1sound.Play();
        moneydatabase(50);
        wheelfortune.SetActive(false);
        	wheelfortunehazirmi=false;
        }
        }
        if(wheelfortuneici.transform.localEulerAngles.z>214.1){
        if(wheelfortuneici.transform.localEulerAngles.z<=236.6){
        kacinciwheelfortune=10;
        award1sound.Play();
        moneydatabase(300);
        wheelfortune.SetActive(false);
        	wheelfortunehazirmi=false;
        }
        }
        if(wheelfortuneici.transform.localEulerAngles.z>236.6){
        if(wheelfortuneici.transform.localEulerAngles.z<=259.1){
        kacinciwheelfortune=11;
        award1sound.Play();
        moneydatabase(20000);
        wheelfortune.SetActive(false);
        	wheelfortunehazirmi=false;
        }
        }
        if(wheelfortuneici.transform.localEulerAngles.z>259.1){
        if(wheelfortuneici.transform.localEulerAngles.z<=281.6){
        kacinciwheelfortune=12;
        award1sound.Play();
        moneydatabase(1000);
        wheelfortune.SetActive(false);
        	wheelfortunehazirmi=false;
        }
        }
        // This slice starts the non-consumable car-pack purchase instead of paying coins. It
        // relies on the store controller being initialized.
        if(wheelfortuneici.transform.localEulerAngles.z>281.6){
        if(wheelfortuneici.transform.localEulerAngles.z<=304.1){
        kacinciwheelfortune=13;
        award2sound.Play();
        controller.InitiatePurchase("allcars5dolar");
        wheelfortune.SetActive(false);
        	wheelfortunehazirmi=false;
        }
        }
        if(wheelfortuneici.transform.localEulerAngles.z>304.1){
        if(wheelfortuneici.transform.localEulerAngles.z<=326.6){
        kacinciwheelfortune=14;
        award1sound.Play();
        moneydatabase(900);
        wheelfortune.SetActive(false);
        	wheelfortunehazirmi=false;
        }
        }
        if(wheelfortuneici.transform.localEulerAngles.z>326.6){
        if(wheelfortuneici.transform.localEulerAngles.z<=349.1){
        kacinciwheelfortune=15;
        award1sound.Play();
        moneydatabase(10);
        wheelfortune.SetActive(false);
        	wheelfortunehazirmi=false;
        }
        }
        // Restores the music mute from the setting, since zarbutton muted it for the spin. It also
        // clears the spin flag after any payout.
        music.mute=!muzikacikmi;
		wheelfortunehazirmi=false;
        }
		}

		

         if (Input.GetKeyDown(KeyCode.Escape))
         {
         }
         // The first touch of any finger after the scene loads hides the prompt and brings in the
         // main menu panels.
         if (Input.touchCount > 0)
         {
             // Bütün temasları sırayla dolaşıyoruz
             for(int i = 0; i < Input.touchCount; i++)
             {
                Touch t = Input.touches[i];

                if (t.phase == TouchPhase.Began)
                {
				if(bikeregirismenu==0){
				touchtostart.SetActive(false);
				anim.Play("girispanelduzu");
				anim2.Play("ustimageduzu");
				nextanim.Play("nextbuttonduzu");
				hediyeanim.Play("hediyebuttonduzu");
				bikeregirismenu=1;
				}
                 } 
             } 
         }

		// The headlight flare is allowed only while the follow camera's yaw is within 70 degrees
		// either side of 0.
		if(kameratakip.transform.localEulerAngles.y<70 || kameratakip.transform.localEulerAngles.y>290){
		faryansinmi=true;
		}else{
		faryansinmi=false;
		}
		 
	}
    	/// <summary>
    	/// Singleton handle assigned in Awake. The last UIManagerMenu to wake wins.
    	/// </summary>
    	public static UIManagerMenu Instance { get; private set; }
    

	/// <summary>
	/// The first press opens the garage: music drops to a quarter, the left arrow is disabled, and
	/// engine sound starts. The second press goes on to the map. backbutton undoes the volume
	/// change with ×4.
	/// </summary>
	public void garagebutton(){
		if(!hangiileri){
		// The menu video button replaces the banner only while a rewarded ad is ready and no video
		// has been used this scene.
		if(admobscript.rewardedhazirmi() && videoreklambikere){
		menuvideobutton.SetActive(true);
		}else{
		admobscript.bannerac();
		}
		
		
		solbuton.GetComponent<Button>().interactable=false;
		sagbuton.GetComponent<Button>().interactable=true;
		hangimenu=0;
		hanginext=false;
		music.volume=music.volume/4;
		clicksound.Play();
		solbutonsaga.Play("solbutonsagaduzu");
		sagbutonsola.Play("sagbutonsoladuzu");
		coloranim.Play("colorbuttonduzu");
		anim.Play("girispaneltersi");
		hediyeanim.Play("hediyebuttontersi");
		backbutonanim.Play("backbuttonduzu");
		sharebuttonanim.Play("sharebuttonduzu");
		menuaracsesleri.Instance.ilkmotorsesi();
		hangiileri=true;
		}else{
		admobscript.bannerkapat();
		menuvideobutton.SetActive(false);
		bolumegirisdeneme();
		}
	}
	public void settingbuton(){
		admobscript.bannerac();
		clicksound.Play();
		panel2setting.Play("panel2settingsduzu");
		anim.Play("girispaneltersi");
		anim2.Play("ustimagetersi");
		nextanim.Play("nextbuttontersi");
		hediyeanim.Play("hediyebuttontersi");
	}
	public void settingbutontersi(){
		admobscript.bannerkapat();
		clicksound.Play();
		panel2setting.Play("panel2settingstersi");
		anim.Play("girispanelduzu");
		anim2.Play("ustimageduzu");
		nextanim.Play("nextbuttonduzu");
		hediyeanim.Play("hediyebuttonduzu");
	}
	/// <summary>
	/// While gerisayim is still positive, the press only shows the wait text. Otherwise the wheel
	/// starts from a random angle, music is muted, and the cooldown restarts at once through
	/// gunlukgiristakemoney.
	/// </summary>
	public void zarbutton(){
		if(gerisayim>0){
        zartextanim.Play("zartextduzu");
		errorsound.Play();
		}else{
        wheelfortuneici.transform.Rotate(0, 0, UnityEngine.Random.Range(0, 360));
        casinosound.Play();
		clicksound.Play();
		music.mute=true;
        wheelfortune.SetActive(true);
        wheelfortunehazirmi=true;
		gunlukgiristakemoney();
		}
	}
	/// <summary>
	/// Every exit first resets the mode to 2, then branches on hangimenu to reverse whichever panel
	/// is open.
	/// </summary>
	public void backbutton(){

        PlayerPrefs.SetInt("multiplayeroyunmu", 2);
        multiplayeroyunmu=2;

        if(hangimenu==0){
		haritaarkaplan.SetActive(false);
		menuvideobutton.SetActive(false);
		admobscript.bannerkapat();
		menukameraanim.Play("menukameraanimationtersi");
		hanginext=true;
		music.volume=music.volume*4;
		clicksound.Play();
		solbutonsaga.Play("solbutonsagatersi");
		sagbutonsola.Play("sagbutonsolatersi");
		coloranim.Play("colorbuttontersi");
		nextanim.Play("nextbuttonduzu");
		anim.Play("girispanelduzu");
		backbutonanim.Play("backbuttontersi");
		hediyeanim.Play("hediyebuttonduzu");
		hangiileri=false;

		sharebuttonanim.Play("sharebuttontersi");
		// Leaving the garage discards the browsed car: the car in use is shown again and
		// hangiaraba goes back to kullanilanaraba+1.
		clicksolsag.Instance.kullanilanaraciayarla(kullanilanaraba);
		menuaracsesleri.Instance.motorsesikapat();
		hangiaraba=kullanilanaraba+1;
		kilitresmiobject.SetActive(false);
		menuaracsesleri.Instance.aracsayisi(hangiaraba);
		// Closes whichever garage sub-panel sonmenu says is open, so its animation does not stay
		// on screen.
		if(sonmenu==1){
		renkanim.Play("renklertersi");
		reflectiveanim.Play("reflectivetersi");
		}else if(sonmenu==2){
		manevraanim.Play("manevratersi");
		}else if(sonmenu==3){
		kornaanim.Play("kornatersi");
		}
		sonmenu=0;
		boyabutton.GetComponent<Button>().interactable=true;
		}else if(hangimenu==1){
		// hanginext false means the map was reached from the garage, so back returns to the garage
		// with reduced music. true means it came from the main next button, so back returns to the
		// main panel.
		if(!hanginext){
		clicksound.Play();
		 haritalar[haritakacta].SetActive(false);
		haritaarkaplan.SetActive(false);
		scroolviewanim.Play("scroolviewtersi");
		if(admobscript.rewardedhazirmi() && videoreklambikere){
		menuvideobutton.SetActive(true);
		}else{
		admobscript.bannerac();
		}
		hangimenu=0;
		menuaracsesleri.Instance.ilkmotorsesi();
		music.volume=music.volume/4;
		scroolviewanim.Play("scroolviewtersi");
		solbutonsaga.Play("solbutonsagaduzu");
		sagbutonsola.Play("sagbutonsoladuzu");
		coloranim.Play("colorbuttonduzu");
		sharebuttonanim.Play("sharebuttonduzu");
		nextanim.Play("nextbuttonduzu");
		anim2.Play("ustimageduzu");
		
		}else{
		clicksound.Play();
		 haritalar[haritakacta].SetActive(false);
		haritaarkaplan.SetActive(false);
		scroolviewanim.Play("scroolviewtersi");
		hangimenu=0;
		backbutonanim.Play("backbuttontersi");
		nextanim.Play("nextbuttonduzu");
		anim2.Play("ustimageduzu");
		anim.Play("girispanelduzu");
		hediyeanim.Play("hediyebuttonduzu");
		}
		boyabutton.GetComponent<Button>().interactable=true;
		}else if(hangimenu==2){
		haritaarkaplan.SetActive(false);
		if(admobscript.rewardedhazirmi() && videoreklambikere){
		menuvideobutton.SetActive(true);
		}else{
		admobscript.bannerac();
		}
		// If the share panel is open it is closed. Otherwise the paint button is enabled again.
		if(shareiconacikmi){
		sharebutton2anim.Play("sharebutton2tersi");
		shareiconacikmi=false;
		}else{
		 boyabutton.GetComponent<Button>().interactable=true;
		}
		hangimenu=0;
		solbutonsaga.Play("solbutonsagaduzu");
		sagbutonsola.Play("sagbutonsoladuzu");
		coloranim.Play("colorbuttonduzu");
		sharebuttonanim.Play("sharebuttonduzu");
		nextanim.Play("nextbuttonduzu");
		anim2.Play("ustimageduzu");
		}
		
  		
	}
	
	/// <summary>
	/// Each of these three openers closes the other two sub-panels first and then records its own
	/// number in sonmenu.
	/// </summary>
	public void renkbutton(){
	clicksound.Play();
	if(sonmenu==2){
	manevraanim.Play("manevratersi");
	}else if(sonmenu==3){
	kornaanim.Play("kornatersi");
	}
	sonmenu=1;
	renkanim.Play("renklerduzu");
	reflectiveanim.Play("reflectiveduzu");

	}

	public void motorbutton(){
	clicksound.Play();
	if(sonmenu==1){
	renkanim.Play("renklertersi");
	reflectiveanim.Play("reflectivetersi");
	}else if(sonmenu==3){
	kornaanim.Play("kornatersi");
	}
	sonmenu=2;
	manevraanim.Play("manevraduzu");
	}

	public void farbutton(){
	clicksound.Play();
	if(sonmenu==1){
	renkanim.Play("renklertersi");
	reflectiveanim.Play("reflectivetersi");
	}else if(sonmenu==2){
	manevraanim.Play("manevratersi");
	}
	sonmenu=3;
	kornaanim.Play("kornaduzu");
	}

	/// <summary>
	/// White is free and needs no unlock. The chosen colour is saved as code 1 to 9 under
	/// "arabarengi", and the material of the current car is changed in place.
	/// </summary>
	public void beyazrenk(){
	clicksound.Play();
    arabarenkmaterials[hangiaraba-1].SetColor("_Color", Color.white);
    arabarenkmaterials[hangiaraba-1].SetColor("_SpecColor", new Color32(62,62,62,128));
	PlayerPrefs.SetInt("arabarengi", 1);
    }

	/// <summary>
	/// Each paid colour follows the same steps: apply it if already unlocked; otherwise buy it if
	/// money covers the price; otherwise play the out-of-money animations. Black costs 200 and uses
	/// flag index 0.
	/// </summary>
	public void siyahrenk(){
    if(aracrenkleriacikolanlar[0]==1){
    clicksound.Play();
    arabarenkmaterials[hangiaraba-1].SetColor("_Color", Color.black);
    arabarenkmaterials[hangiaraba-1].SetColor("_SpecColor", Color.black);
    PlayerPrefs.SetInt("arabarengi", 2);
    }else if(money>=200){
    cashsound.Play();
    renkkilitleri[0].SetActive(false);
    // Sets character 0 of the eight-flag string to "1" and saves it per car, for example
    // "00000000" becomes "10000000".
    aracrenkleristring="1"+aracrenkleristring.Substring(1,7);
                PlayerPrefs.SetString("aracrenkleri"+hangiaraba.ToString(),aracrenkleristring);
                aracrenkleriacikolanlar[0]=1;
    arabarenkmaterials[hangiaraba-1].SetColor("_Color", Color.black);
    arabarenkmaterials[hangiaraba-1].SetColor("_SpecColor", Color.black);
    moneydatabaseeksilt(200);
    PlayerPrefs.SetInt("arabarengi", 2);
    }else if(money<200){
               inappplusanim.Play("inappplusanimationduzu");
                moneyanimation.Play("moneyanimationduzu");
                errorsound.Play();
    }
    }
    /// <summary>
    /// Orange costs 300. The string is rebuilt with index 1 set, for example "00000000" gives
    /// "0"+"1"+"000000" = "01000000".
    /// </summary>
    public void turuncurenk(){
    if(aracrenkleriacikolanlar[1]==1){
    clicksound.Play();
    arabarenkmaterials[hangiaraba-1].SetColor("_Color", new Color32(255,154,0,255));
    arabarenkmaterials[hangiaraba-1].SetColor("_SpecColor", new Color32(255,154,0,255));
    PlayerPrefs.SetInt("arabarengi", 3);
    }else if(money>=300){
    cashsound.Play();
    renkkilitleri[1].SetActive(false);
    aracrenkleristring=aracrenkleristring.Substring(0,1)+"1"+aracrenkleristring.Substring(2,6);
                PlayerPrefs.SetString("aracrenkleri"+hangiaraba.ToString(),aracrenkleristring);
                aracrenkleriacikolanlar[1]=1;
    arabarenkmaterials[hangiaraba-1].SetColor("_Color", new Color32(255,154,0,255));
    arabarenkmaterials[hangiaraba-1].SetColor("_SpecColor", new Color32(255,154,0,255));
    moneydatabaseeksilt(300);
    PlayerPrefs.SetInt("arabarengi", 3);
    }else if(money<300){
               inappplusanim.Play("inappplusanimationduzu");
                moneyanimation.Play("moneyanimationduzu");
                errorsound.Play();
    }
    }
    /// <summary>
    /// Pink costs 400 and uses flag index 2.
    /// </summary>
    public void pemberenk(){
    if(aracrenkleriacikolanlar[2]==1){
    clicksound.Play();
    arabarenkmaterials[hangiaraba-1].SetColor("_Color", new Color32(199,0,255,255));
    arabarenkmaterials[hangiaraba-1].SetColor("_SpecColor", new Color32(199,0,255,255));
    PlayerPrefs.SetInt("arabarengi", 4);
    }else if(money>=400){
    cashsound.Play();
    renkkilitleri[2].SetActive(false);
    aracrenkleristring=aracrenkleristring.Substring(0,2)+"1"+aracrenkleristring.Substring(3,5);
                PlayerPrefs.SetString("aracrenkleri"+hangiaraba.ToString(),aracrenkleristring);
                aracrenkleriacikolanlar[2]=1;
    arabarenkmaterials[hangiaraba-1].SetColor("_Color", new Color32(199,0,255,255));
    arabarenkmaterials[hangiaraba-1].SetColor("_SpecColor", new Color32(199,0,255,255));
    moneydatabaseeksilt(400);
    PlayerPrefs.SetInt("arabarengi", 4);
    }else if(money<400){
               inappplusanim.Play("inappplusanimationduzu");
                moneyanimation.Play("moneyanimationduzu");
                errorsound.Play();
    }
    }
    /// <summary>
    /// Red costs 500 and uses flag index 3. Its specular colour differs from its base colour.
    /// </summary>
    public void kirmizirenk(){
    if(aracrenkleriacikolanlar[3]==1){
    clicksound.Play();
    arabarenkmaterials[hangiaraba-1].SetColor("_Color", new Color32(122,3,0,255));
    arabarenkmaterials[hangiaraba-1].SetColor("_SpecColor", new Color32(223,53,49,255));
    PlayerPrefs.SetInt("arabarengi", 5);
    }else if(money>=500){
    cashsound.Play();
    renkkilitleri[3].SetActive(false);
    aracrenkleristring=aracrenkleristring.Substring(0,3)+"1"+aracrenkleristring.Substring(4,4);
                PlayerPrefs.SetString("aracrenkleri"+hangiaraba.ToString(),aracrenkleristring);
                aracrenkleriacikolanlar[3]=1;
    arabarenkmaterials[hangiaraba-1].SetColor("_Color", new Color32(122,3,0,255));
    arabarenkmaterials[hangiaraba-1].SetColor("_SpecColor", new Color32(223,53,49,255));
    moneydatabaseeksilt(500);
    PlayerPrefs.SetInt("arabarengi", 5);
    }else if(money<500){
               inappplusanim.Play("inappplusanimationduzu");
                moneyanimation.Play("moneyanimationduzu");
                errorsound.Play();
    }
    }
    /// <summary>
    /// Blue costs 600 and uses flag index 4.
    /// </summary>
    public void mavirenk(){
    if(aracrenkleriacikolanlar[4]==1){
    clicksound.Play();
    arabarenkmaterials[hangiaraba-1].SetColor("_Color", new Color32(0,2,255,255));
    arabarenkmaterials[hangiaraba-1].SetColor("_SpecColor", new Color32(124,124,124,124));
    PlayerPrefs.SetInt("arabarengi", 6);
    }else if(money>=600){
    cashsound.Play();
    renkkilitleri[4].SetActive(false);
    aracrenkleristring=aracrenkleristring.Substring(0,4)+"1"+aracrenkleristring.Substring(5,3);
                PlayerPrefs.SetString("aracrenkleri"+hangiaraba.ToString(),aracrenkleristring);
                aracrenkleriacikolanlar[4]=1;
    arabarenkmaterials[hangiaraba-1].SetColor("_Color", new Color32(0,2,255,255));
    arabarenkmaterials[hangiaraba-1].SetColor("_SpecColor", new Color32(124,124,124,124));
    moneydatabaseeksilt(600);
    PlayerPrefs.SetInt("arabarengi", 6);
    }else if(money<600){
               inappplusanim.Play("inappplusanimationduzu");
                moneyanimation.Play("moneyanimationduzu");
                errorsound.Play();
    }
    }
    /// <summary>
    /// Turquoise costs 700 and uses flag index 5.
    /// </summary>
    public void turkuazrenk(){
    if(aracrenkleriacikolanlar[5]==1){
    clicksound.Play();
    arabarenkmaterials[hangiaraba-1].SetColor("_Color", new Color32(0,255,255,255));
    arabarenkmaterials[hangiaraba-1].SetColor("_SpecColor", new Color32(0,255,255,255));
    PlayerPrefs.SetInt("arabarengi", 7);
    }else if(money>=700){
    cashsound.Play();
    renkkilitleri[5].SetActive(false);
    aracrenkleristring=aracrenkleristring.Substring(0,5)+"1"+aracrenkleristring.Substring(6,2);
                PlayerPrefs.SetString("aracrenkleri"+hangiaraba.ToString(),aracrenkleristring);
                aracrenkleriacikolanlar[5]=1;
    arabarenkmaterials[hangiaraba-1].SetColor("_Color", new Color32(0,255,255,255));
    arabarenkmaterials[hangiaraba-1].SetColor("_SpecColor", new Color32(0,255,255,255));
    moneydatabaseeksilt(700);
    PlayerPrefs.SetInt("arabarengi", 7);
    }else if(money<700){
               inappplusanim.Play("inappplusanimationduzu");
                moneyanimation.Play("moneyanimationduzu");
                errorsound.Play();
    }
    }
    /// <summary>
    /// Green costs 900 and uses flag index 6.
    /// </summary>
    public void yesilrenk(){
    if(aracrenkleriacikolanlar[6]==1){
    clicksound.Play();
    arabarenkmaterials[hangiaraba-1].SetColor("_Color", new Color32(0,255,0,255));
    arabarenkmaterials[hangiaraba-1].SetColor("_SpecColor", new Color32(0,255,0,255));
    PlayerPrefs.SetInt("arabarengi", 8);
    }else if(money>=900){
    cashsound.Play();
    renkkilitleri[6].SetActive(false);
    aracrenkleristring=aracrenkleristring.Substring(0,6)+"1"+aracrenkleristring.Substring(7,1);
                PlayerPrefs.SetString("aracrenkleri"+hangiaraba.ToString(),aracrenkleristring);
                aracrenkleriacikolanlar[6]=1;
    arabarenkmaterials[hangiaraba-1].SetColor("_Color", new Color32(0,255,0,255));
    arabarenkmaterials[hangiaraba-1].SetColor("_SpecColor", new Color32(0,255,0,255));
    moneydatabaseeksilt(900);
    PlayerPrefs.SetInt("arabarengi", 8);
    }else if(money<900){
               inappplusanim.Play("inappplusanimationduzu");
                moneyanimation.Play("moneyanimationduzu");
                errorsound.Play();
    }
    }
    /// <summary>
    /// Yellow costs 800 and uses flag index 7, the last character of the string.
    /// </summary>
    public void sarirenk(){
    if(aracrenkleriacikolanlar[7]==1){
    clicksound.Play();
    arabarenkmaterials[hangiaraba-1].SetColor("_Color", new Color32(197,130,12,255));
    arabarenkmaterials[hangiaraba-1].SetColor("_SpecColor", new Color32(143,99,22,255));
    PlayerPrefs.SetInt("arabarengi", 9);
    }else if(money>=800){
    cashsound.Play();
    renkkilitleri[7].SetActive(false);
    aracrenkleristring=aracrenkleristring.Substring(0,7)+"1";
                PlayerPrefs.SetString("aracrenkleri"+hangiaraba.ToString(),aracrenkleristring);
                aracrenkleriacikolanlar[7]=1;
    arabarenkmaterials[hangiaraba-1].SetColor("_Color", new Color32(197,130,12,255));
    arabarenkmaterials[hangiaraba-1].SetColor("_SpecColor", new Color32(143,99,22,255));
    moneydatabaseeksilt(800);
    PlayerPrefs.SetInt("arabarengi", 9);
    }else if(money<800){
               inappplusanim.Play("inappplusanimationduzu");
                moneyanimation.Play("moneyanimationduzu");
                errorsound.Play();
    }
    }

	/// <summary>
	/// sayi is the new 1-based car number. The camera animates forward when moving from 14 to 15
	/// and back when moving from 15 to 14. The arrows are disabled at the ends of the range 1 to
	/// 15.
	/// </summary>
	public void arabadegistir(int sayi){
		if(admobscript.rewardedhazirmi() && videoreklambikere){
		menuvideobutton.SetActive(true);
		}else{
		admobscript.bannerac();
		}
	clicksound.Play();
	if(hangiaraba==14&&sayi-hangiaraba==1){
	menukameraanim.Play("menukameraanimationduzu");
	}else if(hangiaraba==15&&hangiaraba-sayi==1){
	menukameraanim.Play("menukameraanimationtersi");
	}
	hangiaraba=sayi;
	if(hangiaraba==1){
	solbuton.GetComponent<Button>().interactable=false;
	}else if(hangiaraba==15){
	sagbuton.GetComponent<Button>().interactable=false;
	}else{
	solbuton.GetComponent<Button>().interactable=true;
	sagbuton.GetComponent<Button>().interactable=true;

	}
	// For a locked car the lock overlay is shown. Car 14 shows video progress as count/100; the
	// others show their price string. Colour, next and share are hidden.
	if(hangiarabalaracik[hangiaraba-1]==0){
    if(hangiaraba==14){
    videoimagebuy.SetActive(true);
    goldimagebuy.SetActive(false);
    kilitresmiobject.SetActive(true);
    videoimagetext.text=kacvideoizlendi.ToString()+"/100";
    coloranim.Play("colorbuttontersi");
    nextanim.Play("nextbuttontersi");
    sharebuttonanim.Play("sharebuttontersi");
    nextanim.Play("nextbuttontersi");
    }else{
	videoimagebuy.SetActive(false);
    goldimagebuy.SetActive(true);
	kilitresmiobject.SetActive(true);
	aracfiyatlaritext.text=aracfiyatlari[hangiaraba-1];
	coloranim.Play("colorbuttontersi");
	nextanim.Play("nextbuttontersi");
	sharebuttonanim.Play("sharebuttontersi");
	nextanim.Play("nextbuttontersi");
    
	}
	}else{
    // For an unlocked car, that car's colour unlocks are reloaded and every lock icon is shown or
    // hidden to match. Cars without a saved string get "00000000".
    if(PlayerPrefs.HasKey("aracrenkleri"+hangiaraba.ToString())){
		aracrenkleristring=PlayerPrefs.GetString("aracrenkleri"+hangiaraba.ToString());
		for(var a=0; a<8; a++){
		aracrenkleriacikolanlar[a]=int.Parse(aracrenkleristring.Substring(a,1));
		if(aracrenkleriacikolanlar[a]==1){
		renkkilitleri[a].SetActive(false);
		}else{
		renkkilitleri[a].SetActive(true);
		}
		}
		}else{
        aracrenkleristring="00000000";
		for(var i=0; i<8; i++){
		aracrenkleriacikolanlar[i]=0;
		renkkilitleri[i].SetActive(true);
		}
		}
    // Cars 14 and 15 cannot be painted, so the paint button is disabled for them.
    if(sayi>=14){
    boyabutton.GetComponent<Button>().interactable=false;
    }else{
    boyabutton.GetComponent<Button>().interactable=true;
    }
	kilitresmiobject.SetActive(false);
	coloranim.Play("colorbuttonduzu");
	if(multiplayeroyunmu==2){
	nextanim.Play("nextbuttonduzu");
	sharebuttonanim.Play("sharebuttonduzu");
	}
}
	// Changing car closes any open garage sub-panel and resets sonmenu.
	if(sonmenu==1){
	renkanim.Play("renklertersi");
	reflectiveanim.Play("reflectivetersi");
	sonmenu=0;
	}else if(sonmenu==2){
	manevraanim.Play("manevratersi");
	sonmenu=0;
	}else if(sonmenu==3){
	kornaanim.Play("kornatersi");
	sonmenu=0;
	}
    }
	public void korna(){
    if(money<500){
    
    }else{
    
    }
	}
	/// <summary>
	/// Flashes the headlights for 0.3 s. The flare brightness is raised only when Update allowed it
	/// from the camera angle. Exactly two objects are expected under each tag.
	/// </summary>
	public void far(){
	if(faryansinmi){
	farlar=GameObject.FindGameObjectsWithTag("farlar");
	farlar[0].GetComponent<LensFlare>().brightness=0.2f;
	farlar[1].GetComponent<LensFlare>().brightness=0.2f;
	}
	farizleri=GameObject.FindGameObjectsWithTag("lightbeam");
	farizleri[0].GetComponent<MeshRenderer>().enabled=true;
	farizleri[1].GetComponent<MeshRenderer>().enabled=true;
	StartCoroutine(farkapat());
	}
    /// <summary>
    /// Finds the flares again after the wait and sets their brightness back to 0. It reuses the
    /// beam renderers that far found.
    /// </summary>
    IEnumerator farkapat()
    {
        yield return new WaitForSeconds(.3f);
	farlar=GameObject.FindGameObjectsWithTag("farlar");
	farlar[0].GetComponent<LensFlare>().brightness=0f;
	farlar[1].GetComponent<LensFlare>().brightness=0f;
	farizleri[0].GetComponent<MeshRenderer>().enabled=false;
	farizleri[1].GetComponent<MeshRenderer>().enabled=false;
    }
	/// <summary>
	/// The slider value becomes an equal RGB grey, used as the reflection colour of the current
	/// car's material.
	/// </summary>
	public void reflectiveslider(){
	reflectivecolor=new Color(hSlider.value,hSlider.value,hSlider.value);
    arabarenkmaterials[hangiaraba-1].SetColor("_ReflectColor", reflectivecolor);
	}
	/// <summary>
	/// The saved value is reapplied in Awake.
	/// </summary>
	public void musicslider(){
	music.volume=mSlider.value;
	PlayerPrefs.SetFloat("mSlider",mSlider.value);
	}
	/// <summary>
	/// One slider sets the volume of all six effect sources, and Awake reapplies the saved value to
	/// the same six.
	/// </summary>
	public void soundslider(){
	cashsound.volume=sSlider.value;
	clicksound.volume=sSlider.value;
	errorsound.volume=sSlider.value;
	casinosound.volume=sSlider.value;
	award1sound.volume=sSlider.value;
	award2sound.volume=sSlider.value;
	PlayerPrefs.SetFloat("sSlider",sSlider.value);
	}
	public void soundopen(){
	digersesler=true;
	PlayerPrefs.SetInt("sesacikmi",1);
	}
	public void soundclose(){
	digersesler=false;
	PlayerPrefs.SetInt("sesacikmi",0);
	}
	public void musicopen(){
	music.mute=false;
	muzikacikmi=true;
	PlayerPrefs.SetInt("muzikacikmi",1);
	}
	public void musicclose(){
	music.mute=true;
	muzikacikmi=false;
	PlayerPrefs.SetInt("muzikacikmi",0);
	}
	/// <summary>
	/// Quality level 0 or 1 is applied at once. Awake reads the saved flag back into
	/// goruntukalitesiiyimi.
	/// </summary>
	public void graphicfast(){
	QualitySettings.SetQualityLevel(0);
	PlayerPrefs.SetInt("goruntukalitesiiyimi",0);
	}
	public void graphicgood(){
	QualitySettings.SetQualityLevel(1);
	PlayerPrefs.SetInt("goruntukalitesiiyimi",1);
	}

	/// <summary>
	/// Steps to the next language and wraps to 0 after the last one. dilcodes must run parallel to
	/// dilflags; with 3 flags, index 2 goes to 0. dilayarla then refreshes every label.
	/// </summary>
	public void dilsaga(){
	if(kacincidil<dilflags.Length-1){
	kacincidil=kacincidil+1;
    Language.SwitchLanguage(dilcodes[kacincidil]);
	dilbutton.GetComponent<Image>().sprite=dilflags[kacincidil];
    PlayerPrefs.SetInt("language",kacincidil);
	}else{
	kacincidil=0;
    Language.SwitchLanguage(dilcodes[kacincidil]);
	dilbutton.GetComponent<Image>().sprite=dilflags[kacincidil];
    PlayerPrefs.SetInt("language",kacincidil);
	}
		dilayarla(); 
	}

	/// <summary>
	/// Steps back one language and wraps from 0 to the last index.
	/// </summary>
	public void dilsola(){
	if(kacincidil>0){
	kacincidil=kacincidil-1;
    Language.SwitchLanguage(dilcodes[kacincidil]);
	dilbutton.GetComponent<Image>().sprite=dilflags[kacincidil];
    PlayerPrefs.SetInt("language",kacincidil);
	}else{
	kacincidil=dilflags.Length-1;
    Language.SwitchLanguage(dilcodes[kacincidil]);
	dilbutton.GetComponent<Image>().sprite=dilflags[kacincidil];
    PlayerPrefs.SetInt("language",kacincidil);
	}
		dilayarla(); 
	}
	/// <summary>
	/// Same stepping as dilsaga, with the sprite set before the language switch.
	/// </summary>
	public void dilorta(){
	if(kacincidil<dilflags.Length-1){
	kacincidil=kacincidil+1;
	dilbutton.GetComponent<Image>().sprite=dilflags[kacincidil];
	Language.SwitchLanguage(dilcodes[kacincidil]);
    PlayerPrefs.SetInt("language",kacincidil);
	}else{
		kacincidil=0;
	dilbutton.GetComponent<Image>().sprite=dilflags[0];
	Language.SwitchLanguage(dilcodes[0]);
    PlayerPrefs.SetInt("language",kacincidil);
	}
		dilayarla(); 
	}

	/// <summary>
	/// Saves accelerometer control as 1 and highlights its icon in orange.
	/// </summary>
	public void acclerationbutton(){
    PlayerPrefs.SetInt("kontrolsensor", 1);
	clickcal();
	touchimage.GetComponent<Image>().color=new Color32(255,255,225,255);
	accimage.GetComponent<Image>().color=new Color32(241,165,0,255);
	}
	public void touchbutton(){
    PlayerPrefs.SetInt("kontrolsensor", 0);
	clickcal();
	touchimage.GetComponent<Image>().color=new Color32(251,165,0,255);
	accimage.GetComponent<Image>().color=new Color32(255,255,255,255);
	}
	/// <summary>
	/// Buys the browsed car when money covers arabafiyatlari. Car 14 is excluded because it unlocks
	/// through videos. Cars below 14 are reset to white paint with a 0.7 grey reflection.
	/// </summary>
	public void buybutton(){
	if(money>=arabafiyatlari[hangiaraba-1] && hangiaraba!=14){
    cashsound.Play();
    hangiarabalaracik[hangiaraba-1]=1;
    if(hangiaraba<14){
    arabarenkmaterials[hangiaraba-1].SetColor("_Color", Color.white);
    arabarenkmaterials[hangiaraba-1].SetColor("_SpecColor", new Color32(62,62,62,128));
    reflectivecolor=new Color(0.7f,0.7f,0.7f);
    arabarenkmaterials[hangiaraba-1].SetColor("_ReflectColor", reflectivecolor);
    PlayerPrefs.SetInt("arabarengi", 1);
    }

		// After the deduction, the 15 flags are written back as digits. For example, unlocking car
		// 3 turns "100000000000000" into "101000000000000".
		moneydatabaseeksilt(arabafiyatlari[hangiaraba-1]);
		hangiarabalaracik[hangiaraba-1]=1;
		hangiarabalaracikstring=string.Empty;
		for(var i=0; i<15; i++){
		hangiarabalaracikstring+=hangiarabalaracik[i].ToString();
		}
		PlayerPrefs.SetString("hangiarabalaracik",hangiarabalaracikstring);
		kilitresmiobject.SetActive(false);
		coloranim.Play("colorbuttonduzu");
		if(multiplayeroyunmu==2){
		nextanim.Play("nextbuttonduzu");
		sharebuttonanim.Play("sharebuttonduzu");
		}
		PlayerPrefs.SetString("hangiarabalaracik",hangiarabalaracikstring);
        // Loads the new car's colour unlocks. Cars above 13 get the paint button disabled.
        if(hangiaraba<14){
        if(PlayerPrefs.HasKey("aracrenkleri"+hangiaraba.ToString())){
		aracrenkleristring=PlayerPrefs.GetString("aracrenkleri"+hangiaraba.ToString());
		for(var a=0; a<8; a++){
		aracrenkleriacikolanlar[a]=int.Parse(aracrenkleristring.Substring(a,1));
		if(aracrenkleriacikolanlar[a]==1){
		renkkilitleri[a].SetActive(false);
		}else{
		renkkilitleri[a].SetActive(true);
		}
		}
		}else{
        aracrenkleristring="00000000";
		for(var a=0; a<8; a++){
		aracrenkleriacikolanlar[a]=0;
		renkkilitleri[a].SetActive(true);
		}
		}
        }
        if(hangiaraba>13){
        boyabutton.GetComponent<Button>().interactable=false;
        }else{
        boyabutton.GetComponent<Button>().interactable=true;
		}
		}else{
                inappplusanim.Play("inappplusanimationduzu");
                moneyanimation.Play("moneyanimationduzu");
                errorsound.Play();
		}
	}
	public void gunlukgiris(){
	anim.Play("girispaneltersi");
	anim2.Play("ustimagetersi");
	nextanim.Play("nextbuttontersi");
	gunlukgirisanim.Play("gunlukgiristersi");
	hediyeanim.Play("hediyebuttontersi");
	gunlukpanelanim.Play("gunlukpanelduzu");
	}
	public void gunlukgiristersi(){
	gunlukpanelanim.Play("gunlukpaneltersi");
	anim.Play("girispanelduzu");
	anim2.Play("ustimageduzu");
	nextanim.Play("nextbuttonduzu");
	gunlukgirisanim.Play("gunlukgirisduzu");
	hediyeanim.Play("hediyebuttonduzu");
	}
	/// <summary>
	/// Opens the gift panel, then checks connectivity without blocking the frame. A thread-pool
	/// task fetches a page and the local coroutine polls it every frame until it completes.
	/// </summary>
	public void hediyebutton(){
	admobscript.bannerac();
	clicksound.Play();
	anim.Play("girispaneltersi");
	nextanim.Play("nextbuttontersi");
	hediyeanim.Play("hediyebuttontersi");
	hediyepanelianim.Play("hediyepaneliduzu");
	StartCoroutine(internetkontrol());
	IEnumerator internetkontrol(){
	Task<string> istek = Task.Run(() => GetHtmlFromUri("http://google.com"));
	while(!istek.IsCompleted){
	yield return null;
	}
	string html = istek.Result;
     if (html == string.Empty)
     {
     }
     else if (html.Contains("schema.org/WebPage"))
	 {
     internetvarmi=true;
		if(admobscript.rewardedhazirmi() && videoreklambikere){
		hediyevideobutton.GetComponent<Button>().interactable=true;
		}
     if(!PlayerPrefs.HasKey("facebookbutton")){
	facebookbutton.GetComponent<Button>().interactable=true;
	}
	if(!PlayerPrefs.HasKey("youtubebutton")){
	youtubebutton.GetComponent<Button>().interactable=true;
	}
	}
	}
	}
	public void hediyebuttontersi(){
	admobscript.bannerkapat();
	clicksound.Play();
	anim.Play("girispanelduzu");
	nextanim.Play("nextbuttonduzu");
	hediyeanim.Play("hediyebuttonduzu");
	hediyepanelianim.Play("hediyepanelitersi");
	}

	/// <summary>
	/// Captures the screen to a file and hands its path in persistentDataPath to ShareImage.
	/// ShareImage attaches the image only if the file exists when it checks.
	/// </summary>
	public void sharebutton2(){
         Application.CaptureScreenshot("racingforcarshare.jpg");
         ShareImage(Application.persistentDataPath + "/racingforcarshare.jpg", "Racing For Car", "Racing Game", "https://play.google.com/store/apps/details?id=com.racing.car.game");
	}
	/// <summary>
	/// Opens the share panel and sets hangimenu to 2 so backbutton can close it. Any garage
	/// sub-panel is closed first.
	/// </summary>
	public void sharebutton(){
	admobscript.bannerkapat();
	menuvideobutton.SetActive(false);
    shareiconacikmi=true;
	solbutonsaga.Play("solbutonsagatersi");
	sagbutonsola.Play("sagbutonsolatersi");
	coloranim.Play("colorbuttontersi");
	sharebuttonanim.Play("sharebuttontersi");
	nextanim.Play("nextbuttontersi");
	anim2.Play("ustimagetersi");
	hangimenu=2;
	sharebutton2anim.Play("sharebutton2duzu");
	if(sonmenu==1){
	renkanim.Play("renklertersi");
	reflectiveanim.Play("reflectivetersi");
	}else if(sonmenu==2){
	manevraanim.Play("manevratersi");
	}else if(sonmenu==3){
	kornaanim.Play("kornatersi");
	}
	sonmenu=0;
	
	}
	/// <summary>
	/// true while the map is reached from the main menu rather than from the garage.
	/// bolumegirisdeneme and backbutton branch on it.
	/// </summary>
	private bool hanginext=true;
	/// <summary>
	/// 1-based count of unlocked cities. citybuttons allows any city up to this number and
	/// startbutton launches this one.
	/// </summary>
	private int kacinciharitaacik=1;
/// <summary>
/// Shows the map for the country in haritakacta and sets hangimenu to 1. Coming from the garage, it
/// restores music volume ×4 and hides the garage controls. Otherwise it hides the main panel.
/// </summary>
public void bolumegirisdeneme(){
		admobscript.bannerkapat();
		menuvideobutton.SetActive(false);
	PlayerPrefs.SetInt("multiplayeroyunmu", 0);
	haritaarkaplan.SetActive(true);
	multiplayeroyunmu=0;
	clicksound.Play();
	if(!hanginext){
	music.volume=music.volume*4;
	menuaracsesleri.Instance.motorsesikapat();
	hangimenu=1;
	 haritalar[haritakacta].SetActive(true);
	scroolviewanim.Play("scroolviewduzu");
	solbutonsaga.Play("solbutonsagatersi");
	sagbutonsola.Play("sagbutonsolatersi");
	coloranim.Play("colorbuttontersi");
	sharebuttonanim.Play("sharebuttontersi");
	nextanim.Play("nextbuttontersi");
	anim2.Play("ustimagetersi");
	}else{
	nextanim.Play("nextbuttontersi");
	anim2.Play("ustimagetersi");
	anim.Play("girispaneltersi");
	hediyeanim.Play("hediyebuttontersi");
	menuaracsesleri.Instance.motorsesikapat();
	backbutonanim.Play("backbuttonduzu");
	hangimenu=1;
	 haritalar[haritakacta].SetActive(true);
	scroolviewanim.Play("scroolviewduzu");
	}
	}
	/// <summary>
	/// The video button in the purchase panel is enabled only while a rewarded ad is ready and
	/// unused this scene.
	/// </summary>
	public void inappbutton(){
     clicksound.Play();
	haritaarkaplan.SetActive(true);
    inappobject.SetActive(true);
		if(admobscript.rewardedhazirmi() && videoreklambikere){
        inappvideobutton.GetComponent<Button>().interactable=true;
		}
	}
	public void inappcarpi(){
     clicksound.Play();
	haritaarkaplan.SetActive(false);
    inappobject.SetActive(false);
	}
	/// <summary>
	/// Both video entry points set the multiplier to 1 before the ad, so the reward is 1000 coins.
	/// </summary>
	public void videoizle(){
	hangivideoizlendi=1;

    ShowRewardedAd();
	}
	public void videoizle2000(){
	hangivideoizlendi=1;
        ShowRewardedAd();
	}
	/// <summary>
	/// The product ids must match those registered in Start. Coins are granted only later, in
	/// ProcessPurchase.
	/// </summary>
	public void inapp1(){
	   controller.InitiatePurchase("10.000gold");
		clickcal();
	}
	public void inapp2(){
		controller.InitiatePurchase("50.000gold");
		clickcal();
	}
	public void inapp3(){
		clickcal();
		controller.InitiatePurchase("100.000gold");
	}
	public void inapp4(){
		clickcal();
		controller.InitiatePurchase("500.000gold");
	}
	public void inapp5(){
		clickcal();
	   controller.InitiatePurchase("1.000.000gold");
	}
	/// <summary>
	/// Plays a rewarded ad rather than starting a purchase. The reward comes through
	/// videoizlendiadmobad.
	/// </summary>
	public void inappremoveads(){
		clickcal();

		 ShowRewardedAd();
	}
	
	public void inappallcars(){
	   controller.InitiatePurchase("allcars");
	}
	/// <summary>
	/// Opens the page in the Facebook app when its package is installed, otherwise in the browser.
	/// It saves the claim key that hediyebutton checks and grants 5000 coins.
	/// </summary>
	public void facebooklike(){
	if ( IsAppInstalled("com.facebook.katana") ) {
        Application.OpenURL("fb://page/100000000000001");
     } else{
        Application.OpenURL("https://www.facebook.com/example-racing-page-100000000000001");
     }
	PlayerPrefs.SetInt("facebookbutton",1);
		facebookbutton.GetComponent<Button>().interactable=false;
				moneydatabase(5000);
	}
	/// <summary>
	/// Launches a city only if it is unlocked. The level key is (n%5)+3, so city 5 gives 3 and city
	/// 7 gives 5. Locked cities play the error sound.
	/// </summary>
	public void citybuttons(int kacincisehir){
	admobscript.bolumayarla(0);
		admobscript.bannerac();
		PlayerPrefs.SetInt("multiplayeroyunmu", 0);
		 multiplayeroyunmu=0;
	if(kacinciharitaacik>=kacincisehir){
		PlayerPrefs.SetInt("kacincisehir",kacincisehir);
    clicksound.Play();
    PlayerPrefs.SetInt("kacinciaraba", hangiaraba);
    PlayerPrefs.SetInt("hangibolumyuklenecek", (kacincisehir%5)+3);
		SceneManager.LoadSceneAsync(8, LoadSceneMode.Single);
	}else{
	errorsound.Play();

	}
	
	}
	/// <summary>
	/// Launches the highest unlocked city with the same level formula as citybuttons.
	/// </summary>
	public void startbutton(){
	admobscript.bolumayarla(0);
	PlayerPrefs.SetInt("multiplayeroyunmu", 0);
		 multiplayeroyunmu=0;
    PlayerPrefs.SetInt("kacincisehir",kacinciharitaacik);
    clicksound.Play();
    PlayerPrefs.SetInt("kacinciaraba", hangiaraba);
    PlayerPrefs.SetInt("hangibolumyuklenecek", (kacinciharitaacik%5)+3);
		SceneManager.LoadSceneAsync(8, LoadSceneMode.Single);
		admobscript.bannerac();
	}
	/// <summary>
	/// Counts down one second and shows hh:mm:ss. Example: 3725 becomes 3724, giving saat 1, dakika
	/// 2, saniye 4 and "01:02:04". At zero or below it shows the localized spin text and enables
	/// the wheel button.
	/// </summary>
	private void sayim(){
		if(gerisayim>0){
			gerisayim=gerisayim-1;
			saat=gerisayim/3600;
			dakika=(gerisayim-(saat*3600))/60;
			saniye=gerisayim-((saat*3600)+(dakika*60));
			gerisayimtext=String.Format ("{0:00}:{1:00}:{2:00}", saat, dakika, saniye);
			gerisayimtextcanvas.text=gerisayimtext;
            moregametext.text=gerisayimtext;
		}else{
			gerisayimtext=Language.Get("spin");
			gerisayimtextcanvas.text=gerisayimtext;
			gerisayimbutton.interactable=true;
            moregametext.text=gerisayimtext;
		}
	}

	/// <summary>
	/// Adds to the stored balance, or creates it, and to the field, then refreshes the label.
	/// </summary>
	public void moneydatabase(int paraekleme){
		if(PlayerPrefs.HasKey("money")){
		PlayerPrefs.SetInt("money",PlayerPrefs.GetInt("money")+paraekleme);
		}else{
		PlayerPrefs.SetInt("money",paraekleme);
		}
		money=money+paraekleme;
		moneytext.text=money.ToString();
		}
		
		/// <summary>
		/// Subtracts without checking the balance, so callers test money first.
		/// </summary>
		public void moneydatabaseeksilt(int paracikarma){
		PlayerPrefs.SetInt("money",PlayerPrefs.GetInt("money")-paracikarma);
		money=money-paracikarma;
		moneytext.text=money.ToString();
		}
	public void clickcal(){
	clicksound.Play();
	}
	public void errorcal(){
                inappplusanim.Play("inappplusanimationduzu");
                moneyanimation.Play("moneyanimationduzu");
                errorsound.Play();
	}
	public void cashcal(){
	cashsound.Play();
	}
	public void awardcal(){
	award1sound.Play();
	}
/// <summary>
/// Writes all 15 unlock flags, both in PlayerPrefs and in memory.
/// </summary>
public void butunarabalariac(){
PlayerPrefs.SetString("hangiarabalaracik","111111111111111");
    for(var i=0; i<15; i++){
    hangiarabalaracik[i]=1;
    }
}


public void ShowRewardedAd()
{
admobscript.rewardedgoster();
}
public void videohaziradmobad(){
menuvideohazirmi=true;
}
/// <summary>
/// Reward path after a finished video. Further video offers are turned off for this scene, 1000 ×
/// hangivideoizlendi coins are added, and the count is saved. At exactly 100 it unlocks car index
/// 13 and reloads scene 1 so Awake re-reads the flags.
/// </summary>
public void videoizlendiadmobad(){
videoreklambikere=false;
menuvideobutton.SetActive(false);
menuvideohazirmi=false;
    videoizlendimi=true;
	moneydatabase(1000*hangivideoizlendi);
	award1sound.Play();
	kacvideoizlendi=kacvideoizlendi+1;
	textvideoust.text=kacvideoizlendi.ToString();
	PlayerPrefs.SetInt("kacvideo",kacvideoizlendi);
	if(kacvideoizlendi==100){
	hangiarabalaracik[13]=1;
	
		hangiarabalaracikstring=string.Empty;
		for(var i=0; i<15; i++){
		hangiarabalaracikstring+=hangiarabalaracik[i].ToString();
		}
		PlayerPrefs.SetString("hangiarabalaracik",hangiarabalaracikstring);
		SceneManager.LoadSceneAsync(1, LoadSceneMode.Single);
	}
	
}
/// <summary>
/// Closing a video also turns off video offers for the rest of this scene and disables the video
/// buttons.
/// </summary>
public void videokapatildi(){
videoreklambikere=false;
menuvideobutton.SetActive(false);
menuvideohazirmi=false;
inappvideobutton.GetComponent<Button>().interactable=false;
hediyevideobutton.GetComponent<Button>().interactable=false;
}
/// <summary>
/// Android-only check through the PackageManager. A null launch intent, including one caused by an
/// exception, counts as not installed.
/// </summary>
public bool IsAppInstalled(string bundleID){
                 AndroidJavaClass up = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
                 AndroidJavaObject ca = up.GetStatic<AndroidJavaObject>("currentActivity");
                 AndroidJavaObject packageManager = ca.Call<AndroidJavaObject> ("getPackageManager");

                 Debug.Log(" ********LaunchOtherApp ");

                 AndroidJavaObject launchIntent = null;
                 try{
                 launchIntent = packageManager.Call<AndroidJavaObject>("getLaunchIntentForPackage",bundleID);

                 } catch(Exception ex){
                 Debug.Log("exception"+ex.Message);
                 }

                 if(launchIntent == null)
	return false;
                 return true;
             }


/// <summary>
/// Enters multiplayer mode 1, shows the garage controls with quieter music, and starts the
/// 20-second countdown that Update runs. Back and purchase are locked until multiplayerbitir.
/// </summary>
public void multiplayerbaslat(){
	 PlayerPrefs.SetInt("multiplayeroyunmu", 1);
		 multiplayeroyunmu=1;
	hangimenu=0;
	 hanginext=false;
	 music.volume=music.volume/4;
	waitingimage.SetActive(false);
    multiplayerprogressbikere=false;
	solbutonsaga.Play("solbutonsagaduzu");
	sagbutonsola.Play("sagbutonsoladuzu");
	coloranim.Play("colorbuttonduzu");
	backbutonanim.Play("backbuttonduzu");
    multiplayeranim.Play("multiplayeranimationtersi");
	countdownmultiplayer.SetActive(true);
	backbuttonmultiplayer.GetComponent<Button>().interactable=false;
	inappbuttonmultiplayer.GetComponent<Button>().interactable=false;
    menuaracsesleri.Instance.ilkmotorsesi();
	digeroyuncugeldimi=true;
}
public void leaderbordgoster(){
        Social.ShowLeaderboardUI();
}
public void ratebutton(){
   Application.OpenURL("market://details?id=com.racing.car.game");
}

	/// <summary>
	/// If the countdown is running, the multiplayer UI is fully torn down. Otherwise only the
	/// waiting image is hidden. Both paths return to mode 2.
	/// </summary>
	public void multiplayerkontrol(){
	if(digeroyuncugeldimi){
	multiplayerbitir();
	digeroyuncugeldimi=false;
	 PlayerPrefs.SetInt("multiplayeroyunmu", 2);
		 multiplayeroyunmu=2;
	}else{
    digeroyuncugeldimi=false;
	multiplayerprogressiptal();
    PlayerPrefs.SetInt("multiplayeroyunmu", 2);
        multiplayeroyunmu=2;
	}
    }
    
    public void multiplayerprogressiptal(){
	waitingimage.SetActive(false);
    multiplayerprogressbikere=false;
    PlayerPrefs.SetInt("multiplayeroyunmu", 2);
        multiplayeroyunmu=2;
    }
	
    /// <summary>
    /// Reverses multiplayerbaslat: music ×4, controls hidden, buttons enabled again, and the
    /// countdown reset to 20 s for the next attempt.
    /// </summary>
    public void multiplayerbitir(){
		 PlayerPrefs.SetInt("multiplayeroyunmu", 2);
		 multiplayeroyunmu=2;
	hangimenu=0;
	hanginext=false;
	multiplayerprogressiptal();
	 music.volume=music.volume*4;
	countdownmultiplayer.SetActive(false);
	solbutonsaga.Play("solbutonsagatersi");
	sagbutonsola.Play("sagbutonsolatersi");
	coloranim.Play("colorbuttontersi");
	if(sonmenu==1){
	renkanim.Play("renklertersi");
	reflectiveanim.Play("reflectivetersi");
	}else if(sonmenu==2){
	manevraanim.Play("manevratersi");
	}else if(sonmenu==3){
	kornaanim.Play("kornatersi");
	}
	nextanim.Play("nextbuttonduzu");
	anim.Play("girispanelduzu");
	hediyeanim.Play("hediyebuttonduzu");
	backbutonanim.Play("backbuttontersi");
	backbuttonmultiplayer.GetComponent<Button>().interactable=true;
	inappbuttonmultiplayer.GetComponent<Button>().interactable=true;
	menuaracsesleri.Instance.motorsesikapat();
	digeroyuncugeldimi=false;
	digeroyuncuzaman=20.0f;
    }
	public void multiplayerpaneli(){
		admobscript.bannerac();
	clickcal();
		nextanim.Play("nextbuttontersi");
		anim.Play("girispaneltersi");
		hediyeanim.Play("hediyebuttontersi");
		multiplayeranim.Play("multiplayeranimationduzu");
	}
	public void multiplayerpanelitersi(){
		admobscript.bannerkapat();
	clickcal();
		nextanim.Play("nextbuttonduzu");
		anim.Play("girispanelduzu");
		hediyeanim.Play("hediyebuttonduzu");
		multiplayeranim.Play("multiplayeranimationtersi");
	}
	
	public void multiplayercarpi(){
	multiplayer.multiplayercarpi();
	}


	/// <summary>
	/// Coin grants called from ProcessPurchase. The amounts match the product ids.
	/// </summary>
	public void inapp1tamam(){
	moneydatabase(10000);
	award1sound.Play();
	}
	public void inapp2tamam(){
	moneydatabase(50000);
	award1sound.Play();
	}
	public void inapp3tamam(){
	moneydatabase(100000);
	award1sound.Play();
	}
	public void inapp4tamam(){
	moneydatabase(500000);
	award1sound.Play();
	
	}
	public void inapp5tamam(){
	moneydatabase(1000000);
	award1sound.Play();
	}
	public void inapp6tamam(){
	
	}
	/// <summary>
	/// Unlocks all 15 cars in PlayerPrefs only and reloads scene 1, so Awake rebuilds the array
	/// from the new string.
	/// </summary>
	public void inapp7tamam(){
	PlayerPrefs.SetString("hangiarabalaracik","111111111111111");
	award2sound.Play();
	SceneManager.LoadSceneAsync(1, LoadSceneMode.Single);
	}
	/// <summary>
	/// Builds an Android ACTION_SEND intent with subject, title and text. The image stream is
	/// attached only if the file exists, and the intent is started from the current Unity activity.
	/// </summary>
	public static void ShareImage(string imageFileName, string subject, string title, string message){
         AndroidJavaClass intentClass = new AndroidJavaClass("android.content.Intent");
         AndroidJavaObject intentObject = new AndroidJavaObject("android.content.Intent");
         intentObject.Call<AndroidJavaObject> ("setAction", intentClass.GetStatic<string> ("ACTION_SEND"));

         intentObject.Call<AndroidJavaObject> ("setType", "image/*");

         intentObject.Call<AndroidJavaObject> ("putExtra", intentClass.GetStatic<string> ("EXTRA_SUBJECT"), subject);
         intentObject.Call<AndroidJavaObject> ("putExtra", intentClass.GetStatic<string> ("EXTRA_TITLE"), title);
         intentObject.Call<AndroidJavaObject> ("putExtra", intentClass.GetStatic<string> ("EXTRA_TEXT"), message);

         AndroidJavaClass uriClass = new AndroidJavaClass ("android.net.Uri");
         AndroidJavaObject fileObject = new AndroidJavaObject ("java.io.File", imageFileName);
         AndroidJavaObject uriObject = uriClass.CallStatic<AndroidJavaObject> ("fromFile", fileObject);

         bool fileExist = fileObject.Call<bool>("exists");
         Debug.Log("File exist : " + fileExist);
         if(fileExist)
         {
             intentObject.Call<AndroidJavaObject> ("putExtra", intentClass.GetStatic<string> ("EXTRA_STREAM"), uriObject);
         }

         AndroidJavaClass UnityPlayer = new AndroidJavaClass ("com.unity3d.player.UnityPlayer");
         AndroidJavaObject currentActivity = UnityPlayer.GetStatic<AndroidJavaObject> ("currentActivity");
         currentActivity.Call ("startActivity", intentObject);
     }
	/// <summary>
	/// Saves the claim key so the button stays disabled, grants 3000 coins, then opens the channel.
	/// </summary>
	public void youtobebutton(){
	PlayerPrefs.SetInt("youtubebutton",1);
		youtubebutton.GetComponent<Button>().interactable=false;
	moneydatabase(3000);
	Application.OpenURL("https://www.youtube.com/channel/UCexamplechannel00000000");
	}
	/// <summary>
	/// Returns up to the first 80 characters of a 200–298 response, or an empty string on any
	/// failure. All 80 slots are appended, so slots the reader did not fill stay as '\0'
	/// characters.
	/// </summary>
	public string GetHtmlFromUri(string resource)
     {
         string html = string.Empty;
         HttpWebRequest req = (HttpWebRequest)WebRequest.Create(resource);
         try
         {
             using (HttpWebResponse resp = (HttpWebResponse)req.GetResponse())
             {
                 bool isSuccess = (int)resp.StatusCode < 299 && (int)resp.StatusCode >= 200;
                 if (isSuccess)
                 {
                     using (StreamReader reader = new StreamReader(resp.GetResponseStream()))
                     {
                         //We are limiting the array to 80 so we don't have
                         //to parse the entire html document
                         char[] cs = new char[80];
                         reader.Read(cs, 0, cs.Length);
                         foreach(char ch in cs)
                         {
                             html +=ch;
                         }
                     }
                 }
             }
         }
         catch
         {
             return string.Empty;
         }
         return html;
     }
	 
	 /// <summary>
	 /// Fills 31 labels in a fixed order. The scene's localizetextler array must match this order,
	 /// with "next" used at both index 4 and index 30.
	 /// </summary>
	 private void dilayarla(){
	 localizetextler[0].text=Language.Get("click_to_start");
	 localizetextler[1].text=Language.Get("settings");
	 localizetextler[2].text=Language.Get("multiplayer");
	 localizetextler[3].text=Language.Get("cars");
	 localizetextler[4].text=Language.Get("next");
	 localizetextler[5].text=Language.Get("watch");
	 localizetextler[6].text=Language.Get("like");
	 localizetextler[7].text=Language.Get("allcars");
	 localizetextler[8].text=Language.Get("music");
	 localizetextler[9].text=Language.Get("turkey");
	 localizetextler[10].text=Language.Get("germany");
	 localizetextler[11].text=Language.Get("india");
	 localizetextler[12].text=Language.Get("england");
	 localizetextler[13].text=Language.Get("united_states");
	 localizetextler[14].text=Language.Get("france");
	 localizetextler[15].text=Language.Get("brazil");
	 localizetextler[16].text=Language.Get("japan");
	 localizetextler[17].text=Language.Get("russia");
	 localizetextler[18].text=Language.Get("buy");
	 localizetextler[19].text=Language.Get("watch_a_video");
	 localizetextler[20].text=Language.Get("like_facebook");
	 localizetextler[21].text=Language.Get("spin");
	 localizetextler[22].text=Language.Get("paint");
	 localizetextler[23].text=Language.Get("send");
	 localizetextler[24].text=Language.Get("send_friend");
	 localizetextler[25].text=Language.Get("power");
	 localizetextler[26].text=Language.Get("handling");
	 localizetextler[27].text=Language.Get("brake");
	 localizetextler[28].text=Language.Get("sound");
	 localizetextler[29].text=Language.Get("controls");
	 localizetextler[30].text=Language.Get("next");
	 }
	 /// <summary>
	 /// Index of the map currently shown, 7 by default. It also indexes ulkebutonlar for the
	 /// highlight.
	 /// </summary>
	 private int haritakacta=7;
	/// <summary>
	/// Each country button hides the current map, dims its button to dark grey, then shows its own
	/// map and highlights its button. The indices are uk 0, us 1, brazil 2, france 3, india 4,
	/// japan 5, germany 6, turkey 7, moscow 8.
	/// </summary>
	public void haritagermany(){
		clicksound.Play();
	 haritalar[haritakacta].SetActive(false);
	ulkebutonlar[haritakacta].GetComponent<Image>().color=new Color32(26,26,26,255);
	haritalar[6].SetActive(true);
    haritakacta=6;
    ulkebutonlar[6].GetComponent<Image>().color=new Color32(116,116,116,255);
}
	public void haritaindia(){
		clicksound.Play();
	 haritalar[haritakacta].SetActive(false);
	ulkebutonlar[haritakacta].GetComponent<Image>().color=new Color32(26,26,26,255);
	haritalar[4].SetActive(true);
    haritakacta=4;
	ulkebutonlar[4].GetComponent<Image>().color=new Color32(116,116,116,255);
}
    /// <summary>
    /// Country buttons parallel to haritalar. Both arrays need at least 9 entries.
    /// </summary>
    public Button[] ulkebutonlar;
	public void haritafrance(){
		clicksound.Play();
	 haritalar[haritakacta].SetActive(false);
	ulkebutonlar[haritakacta].GetComponent<Image>().color=new Color32(26,26,26,255);
	haritalar[3].SetActive(true);
    haritakacta=3;
	ulkebutonlar[3].GetComponent<Image>().color=new Color32(116,116,116,255);
}
	public void haritabrazil(){
		clicksound.Play();
	 haritalar[haritakacta].SetActive(false);
	ulkebutonlar[haritakacta].GetComponent<Image>().color=new Color32(26,26,26,255);
	haritalar[2].SetActive(true);
    haritakacta=2;
	ulkebutonlar[2].GetComponent<Image>().color=new Color32(116,116,116,255);
}
    public void haritajapan(){
		clicksound.Play();
	 haritalar[haritakacta].SetActive(false);
	ulkebutonlar[haritakacta].GetComponent<Image>().color=new Color32(26,26,26,255);
	haritalar[5].SetActive(true);
    haritakacta=5;
	ulkebutonlar[5].GetComponent<Image>().color=new Color32(116,116,116,255);
}
    public void haritaus(){
		clicksound.Play();
	 haritalar[haritakacta].SetActive(false);
	ulkebutonlar[haritakacta].GetComponent<Image>().color=new Color32(26,26,26,255);
	haritalar[1].SetActive(true);
    haritakacta=1;
	ulkebutonlar[1].GetComponent<Image>().color=new Color32(116,116,116,255);
}
	public void haritauk(){
		clicksound.Play();
	 haritalar[haritakacta].SetActive(false);
	ulkebutonlar[haritakacta].GetComponent<Image>().color=new Color32(26,26,26,255);
	haritalar[0].SetActive(true);
    haritakacta=0;
	ulkebutonlar[0].GetComponent<Image>().color=new Color32(116,116,116,255);
}
	public void haritaturkey(){
		clicksound.Play();
	 haritalar[haritakacta].SetActive(false);
	ulkebutonlar[haritakacta].GetComponent<Image>().color=new Color32(26,26,26,255);
	haritalar[7].SetActive(true);
    haritakacta=7;
	ulkebutonlar[7].GetComponent<Image>().color=new Color32(116,116,116,255);
}

	public void haritamoscow(){
		clicksound.Play();
	 haritalar[haritakacta].SetActive(false);
	ulkebutonlar[haritakacta].GetComponent<Image>().color=new Color32(26,26,26,255);
	haritalar[8].SetActive(true);
    haritakacta=8;
	ulkebutonlar[8].GetComponent<Image>().color=new Color32(116,116,116,255);
}
    	/// <summary>
    	/// Saves now as the new reference time that the next Awake measures from, restarts the
    	/// countdown at 21600 s, and disables the wheel button.
    	/// </summary>
    	public void gunlukgiristakemoney(){
    	gerisayimsaniye=0;
		PlayerPrefs.SetString("eskisistemsaati", System.DateTime.Now.ToString("HH:mm:ss"));
		PlayerPrefs.SetString("eskisistemtarihi", System.DateTime.Now.ToString("MM/dd/yyyy"));
		gerisayim=21600-gerisayimsaniye;
		gerisayimbutton.interactable=false;
		}

    /// <summary>
    /// Needs at least 1000 × hangimulti coins; for example a stake of 3 needs 3000. The stake is
    /// only checked and saved here. Update deducts it when the countdown expires.
    /// </summary>
    public void multiplayerbutton(int hangimulti){
    clickcal();
    kacparalikmulti=hangimulti;
    if(money>=(hangimulti*1000)){
    PlayerPrefs.SetInt("hangimulti", hangimulti);
    multiplayer.CreateWithInvitationScreen();
    waitingimage.SetActive(true);
    waitingtext.text=Language.Get("waitingplayer");
    }else{
                inappplusanim.Play("inappplusanimationduzu");
                moneyanimation.Play("moneyanimationduzu");
                errorsound.Play();
    }
    }

}
