/*
 * Connects the menu to ads: Start loads a rewarded video and calls the menu's videohaziradmobad
 * once loaded, and showing it passes the menu's watched and closed callbacks.
 */
using UnityEngine;
using UnityEngine.Advertisements;

public class AdmobAds : MonoBehaviour {
	public int bolum;
	void Start(){
		RewardedVideo.Load(UIManagerMenu.Instance.videohaziradmobad);
	}
	public void bannerac(){
		Banner.Show();
	}
	public void bannerkapat(){
		Banner.Hide();
	}
	public void bolumayarla(int sayi){
		bolum=sayi;
	}
	public bool rewardedhazirmi(){
		return RewardedVideo.isLoaded;
	}
	public void rewardedgoster(){
		RewardedVideo.Show(UIManagerMenu.Instance.videoizlendiadmobad, UIManagerMenu.Instance.videokapatildi);
	}
}
