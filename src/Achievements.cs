/*
 * Defines the achievement identifiers as enum members: a general set, then a gravity series with
 * numeric suffixes.
 */
using UnityEngine;

// NEVER use space in achievement name.
public enum Achievements
{
	achievement_welcome_to_obvonix_game,
	achievement_you_are_a_good_player,
	achievement_you_are_the_great_player,
	achievement_wow_you_are_the_best_players,
	achievement_a_social_player,

	achievement_gravity_welcome,
	achievement_gravity_50,
	achievement_gravity_120,
	achievement_gravity_200,
	achievement_gravity_600
}
