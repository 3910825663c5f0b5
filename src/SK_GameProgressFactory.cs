/*
 * Makes the save framework create SK_GamePrefs and SK_GameProgress objects for this game.
 */
using System;
using UnityEngine;
[Serializable]
public class SK_GameProgressFactory : GameProgressFactory {
	public SK_GameProgressFactory () {
	}

	public override GamePrefs GetNewGamePrefs(MainGame main) {
		return new SK_GamePrefs(main);
	}

	public override GameProgress GetNewInstance() {
		return new SK_GameProgress();
	}
}
