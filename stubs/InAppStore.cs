// Stand-in for the in-app purchase plug-in (the store's billing service): there is no store here, so every purchase answers unpaid.
using System.Runtime.CompilerServices;
using UnityEngine;

[assembly: InternalsVisibleTo("Game.Tests")]

public static class InAppStore {

	// Only a test sets this, to have the store answer paid.
	internal static bool answersPaid;

	public static bool Purchase(string pack) {
		Debug.Log("In-app purchase of " + pack + ": " + (answersPaid ? "paid" : "unpaid"));
		return answersPaid;
	}
}
