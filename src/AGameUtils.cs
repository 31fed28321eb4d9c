using UnityEngine;

/// <summary>
/// The game's own small helpers.
/// </summary>
public static class AGameUtils
{
	/// <summary>
	/// Opens the game's page in the store, so the player can rate it.
	/// </summary>
	public static void rateUsLink()
	{
		Application.OpenURL("market://details?id=" + Application.identifier);
	}
}
