/*
 * Three in-game phases. NONE is 0, which is also the enum's default value.
 */
namespace UnityEngine {

	public enum INGAME_STATES 
	{
		NONE,
		GAMEPLAY,
		GAMEFINISHED
	}
}
