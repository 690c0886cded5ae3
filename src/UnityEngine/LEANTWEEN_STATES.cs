/*
 * Names screens and popups in order. NONE comes first, so it is 0 and the enum's default.
 */
namespace UnityEngine {

	public enum LEANTWEEN_STATES 
	{
		NONE,
		SPLASH,
		MAIN_MENU,
		GAME_MODE,
		GAME_POPUP,
		LEVELCLEARED_POPUP,
		LEVELFAILD_POPUP,
		LEVELCLEARED_BIKE_POPUP,
		LEVELFAILED_BIKE_POPUP,
		LEVELCLEARED_FIGHT_POPUP,
		GAMEOVER_FIGHT_SURVIVAL,
		GAMEOVER_CHASE_SURVIVAL,
		GAME_COMPLETE,
		STORE,
		SETTINGS,
		PAUSE_MENU
	}
}
