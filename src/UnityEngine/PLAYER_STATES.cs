/*
 * Names the player's idle, movement, attack, hurt and fall states, numbered in order with IDLE as
 * 0.
 */
namespace UnityEngine {

	public enum PLAYER_STATES 
	{
		IDLE,
		HERO_IDLE,
		HERO_TO_ATTACK_IDLE,
		ATTACK_IDLE,
		ATTACK_TO_HERO_IDLE,
		MOVE,
		PUNCH,
		DOUBLE_PUNCH,
		PUNCH_KICK,
		FLYING_KICK,
		KICK,
		KICK_PRO,
		COMBO_ATTACK,
		COMBO_ATTACK_2,
		ROUND_KICK,
		/// <summary>
		/// COMBO_3_1 is 15.
		/// </summary>
		COMBO_3_1,
		COMBO_3_2,
		COMBO_3_3,
		COMBO_3_1_TO_IDLE,
		COMBO_3_2_TO_IDLE,
		HURT,
		KICK_HURT,
		FLYING_JUMP_KICK,
		COMBO_KICK,
		COMBO_GRAB,
		SIDE_KICK,
		COMBO_GROUND_LIFT,
		COMBO_PUNCH_HIT,
		DOUBLE_PUNCH_HURT,
		FALL,
		JUMP_KICK,
		BOSS_HIT_FALL,
		/// <summary>
		/// Adding a member before this one shifts every later value by one.
		/// </summary>
		BOSS_HIT_FALL_GETUP
	}
}
