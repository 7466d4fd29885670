/*
 * Sends a two-player invitation whose variant is read from the hangimulti pref; a connection
 * starts the menu's race or cancels its progress.
 */
using UnityEngine;
using PlayGames;

public class multiplayer : IRoomListener {
	private static multiplayer dinleyici=new multiplayer();
	public static void CreateWithInvitationScreen(){
		RealTime.Invite(2, PlayerPrefs.GetInt("hangimulti"), dinleyici);
	}
	public static void multiplayercarpi(){
		RealTime.LeaveRoom();
		UIManagerMenu.Instance.multiplayerkontrol();
	}
	public void OnRoomConnected(bool basarili){
		if(basarili){
		UIManagerMenu.Instance.multiplayerbaslat();
		}else{
		UIManagerMenu.Instance.multiplayerprogressiptal();
		}
	}
}
