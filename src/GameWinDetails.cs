/*
 * Holds the win window and the three star objects together.
 */
using UnityEngine;

[System.Serializable]
public class GameWinDetails
{
	public GameObject gameWinWindow;

	public GameObject star1;

	public GameObject star2;

	public GameObject star3;
}
