/*
 * Names the states an enemy can be in. No member has an explicit value, so each takes its position
 * as its integer, with STANDINGIDLE as 0.
 */
namespace UnityEngine {

	public enum ENEMY_STATES 
	{
		STANDINGIDLE,
		STANDINGSHOOT,
		STANDINGHURT,
		STANDINGDEATH,
		CROUCHWALK,
		CROUCHIDLE,
		CROUCHTOSTAND,
		STANDINGTOCROUCH,
		STANDINGHEADSHOT,
		SITTINGIDLE,
		SITTINGSHOOT,
		SITTINGHURT,
		SITTINGDEATH,
		STANDINGTOSIT,
		CROUCHTOSIT,
		GRENADETHROW,
		
		/// <summary>
		/// Numbering carries on past the blank line, so RIGHTPUNCH is 16.
		/// </summary>
		RIGHTPUNCH,
		LEFTPUNCH,
		HEELKICK,
		FIGHTINGIDLE,
		WALK,
		WALKTOIDLE,
		IDLETOWALK,
		HURT,
		BLOCK,
		JUMP,
		TROSSHURT,
		STANDINGDEATH2,
		CROUCHSPEEWALK,
		CROUCHSPEEDWALKTOSIT,
		SITTOCROUCHSPEEDWALK,
		RUN,
		FIGHTINGHURT,
		ATTACKWITHKNIFE,
		RUNWITHKNIFE,
		HURTWITHKNIFE,
		DEATHWITHKNIFE,
		JUMPONSALMANIDLE,
		SITTOBLINDFIRE,
		BLINDFIRE,
		BLINDFIRETOSIT
	}
}
