/*
 * Declares the set of named enemy fight states as a plain enum with implicit integer values
 * counting up from 0, so inserting or reordering members renumbers every later one.
 */
using UnityEngine;

namespace UnityEngine
{
    public enum ENEMY_FIGHT_STATES
    {
        /// <summary>
        /// IDLE is 0, the default for any unassigned field of this type.
        /// </summary>
        IDLE,
        MOVE,
        RIGHTPUNCH,
        LEFTPUNCH,
        PUNCH_KICK,
        KICK,

        HURT,
        KICK_HURT,
        FRONT_KICK_HURT,
        COMBO_HURT,
        FLYING_JUMP_KICK_HURT,
        COMBO_DEATH,
        DEATH,
        DEATH_BACK,
        PUNCH_KICK_HURT,
        COMBO_KICK_FALL,
        BLOCK,
        COMBO_GRAB_HURT,
        MOVE_TO_SPAWN_POINT,
        MOVE_SIDEWAYS,
        FRONT_GETUP,
        BACK_GETUP,
        COMBO_PUNCH_HURT,
        ROUND_KICK,
        DOUBLE_PUNCH,
        STUN,
        FALL_GETUP,
        BACK_KICK_HURT,
        /// <summary>
        /// NONE is last, with value 28.
        /// </summary>
        NONE
    }
}
