using UnityEngine;

/// <summary>
/// The online round: entering it, leaving it by the pause menu or at arrowEndPoint, and the
/// device's connection for the store panel. There is no game server behind it.
/// </summary>
public class scOnline : MonoBehaviour {

	public scPlayer _scPlayer;
	public scMenu _scMenu;
	public Transform playerHomeTrig;
	public string playerName = "";
	public bool activeOnlineGame;
	/// <summary>
	/// 1 to 10; a 10 makes this a long round, after which entering again waits 300 s, not 120 s.
	/// </summary>
	public int randonOneBigTime;
	public bool connect;

	public void DooAwake(){
		randonOneBigTime = Random.Range(1, 11);
	}

	public void DooEnterOnline(){
		activeOnlineGame = true;
	}

	/// <summary>
	/// Undoes what scMenu.BtnOnlineGame showed and hid, and starts the wait before the next round.
	/// </summary>
	public void buttExitOnline(){
		activeOnlineGame = false;
		_scMenu.OnlineMap.SetActive(false);
		_scPlayer.fps.transform.position = playerHomeTrig.position;
		_scMenu.panelMainMenu.SetActive(true);
		_scMenu.camMain.SetActive(true);
		_scMenu.bagFromUi.SetActive(true);
		_scMenu.music3.Stop();
		_scMenu.StartCoroutine(_scMenu.onlineEnterAgainTimer());
	}

	public void endHomeTrig(){
		if(activeOnlineGame){
			buttExitOnline();
		}
	}

	public void testConnection(){
		connect = Application.internetReachability != NetworkReachability.NotReachable;
	}
}
