/*
 * Declares the Yerler enum; its five members, Home through Game, take values zero through four.
 */
using UnityEngine;

public enum Yerler
{
	Home,
	Who,
	How,
	Wow,
	Game
}
