/*
 * Lists the game's screens and top-level states, numbered in order with SPLASHSCREEN as 0.
 */
namespace UnityEngine {

	public enum GAME_STATE {
	
		SPLASHSCREEN,
		NIF_SCREEN,
		MAINMENU,
		GAMEMODE,
		LOADING,
		OBJECTIVE,
		INGAME,
		PAUSEMENU,
		CREDITS,
		HELP,
		STORE,
		EXIT,
		SETTINGS,
		PLAY_VIDEO,
		SELECT_LEVEL,
		SELECTED_LEVEL,
		GAMEDECISION,
		STORY_BOARD,
		INGAMEROBERY,
		ACHIEVEMENTS
	}
}
