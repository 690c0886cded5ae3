/*
 * Sniper states in order, from ENTERTOSCREEN as 0 to AFTERSCOPE as 6.
 */
namespace UnityEngine {

	public enum SNIPER_STATES 
	{
		ENTERTOSCREEN,
		IDLE,
		SHOOT,
		RELOAD,
		MAGAZINERELOAD,
		BEFORESCOPE,
		AFTERSCOPE
	}
}
