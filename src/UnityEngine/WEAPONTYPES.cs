/*
 * Defines seven weapon kinds, valued zero (PISTOL) through six (GRENADES) by declaration order.
 */
namespace UnityEngine {
	public enum WEAPONTYPES {
		PISTOL,
		SNIPER,
		UZI,
		SHOTGUN,
		RPG,
		TURRENT,
		GRENADES
	}
}
