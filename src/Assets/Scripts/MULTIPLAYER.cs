/*
 * Starts a Google Play Games real-time quick match when RACING_MANAGMENT's search button is
 * clicked. A failed room re-enables the button. A connected room spawns the chosen free-ride car
 * at the race start and tells GAME_MANAGMENT to FIND_CAR. Leaving the room drops the static CAR.
 */
using UnityEngine;
using GooglePlayGames;
using GooglePlayGames.BasicApi.Multiplayer;

public class MULTIPLAYER : MonoBehaviour, RealTimeMultiplayerListener {
	public static GameObject CAR;
	public static bool IN_WATER_PLAYER, IN_DAMAGE_PLAYER, IN_BENZIN_PLAYER;
	public static uint minimumOpponents = 1, maximumOpponents = 1, gameVariation = 0;
	public static bool INCOME_;
	public static string NAME_INCOME;

	private RACING_MANAGMENT RACING;

	void Start () {
		RACING = GameObject.Find("RACING_MANAGMENT").GetComponent<RACING_MANAGMENT>();
		RACING.START_SEARCH.onClick.AddListener(SEARCH);
	}

	public void SEARCH () {
		RACING.START_SEARCH.interactable = false;
		PlayGamesPlatform.Instance.RealTime.CreateQuickGame(minimumOpponents, maximumOpponents, gameVariation, this);
	}

	public void OnRoomSetupProgress (float percent) {
	}

	public void OnRoomConnected (bool success) {
		if (!success) {
			RACING.START_SEARCH.interactable = true;
			return;
		}
		// FREE_RIDE_SEL_CAR counts from 1: selection 1 picks PLAYER_CAR_PREFAB[0].
		CAR = Instantiate(RACING.PLAYER_CAR_PREFAB[MENU_MANAGER.FREE_RIDE_SEL_CAR-1], RACE_DATA.CAR_POSITION, transform.rotation);
		CAR.transform.rotation = Quaternion.Euler(0.0f, RACE_DATA.CAR_ROTATION, 0.0f);
		GameObject.Find("GAME_MANAGMENT").SendMessage("FIND_CAR");
	}

	public void OnLeftRoom () {
		CAR = null;
	}
}
