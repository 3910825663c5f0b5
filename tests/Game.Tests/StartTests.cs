/*
 * Boots the game in full. One test waits through the loading screen for the title and its music;
 * the other saves prefs and a slot into a temporary PlayerPrefs file, then boots again to read
 * them back.
 */
using System.IO;
using UnityEngine;

[Collection("Unity")]
public class StartTests
{
	[Fact]
	public void TheStartShowsTheLoadingScreenThenTheTitleWithItsMusic()
	{
		Host.Reset();
		GameStart.Begin();
		bool sawLoading = GameStart.Find<LoadingScreen>() != null;
		// Up to 300 frames, noting whether the loading screen was ever shown on the way.
		for (int i = 0; i < 300 && GameStart.Find<TitleScreen>() == null; i++)
		{
			Host.Frame();
			sawLoading |= GameStart.Find<LoadingScreen>() != null;
		}
		Assert.True(sawLoading);
		Assert.NotNull(GameStart.Find<TitleScreen>());
		Assert.Null(GameStart.Find<LoadingScreen>());
		AudioSource music = GameObject.Find("Jukebox").GetComponent<AudioSource>();
		Assert.Equal("MUSIC_UI", music.clip.name);
		Assert.True(music.isPlaying);
	}

	[Fact]
	public void PrefsAndProgressSavedInOneStartAreThereAtTheNext()
	{
		string file = Path.GetTempFileName();
		try
		{
			Host.Reset();
			// Pointing PlayerPrefs at the same file after each Reset is what carries the save to
			// the second boot.
			Host.playerPrefsPath = file;
			GameStart.Boot();
			SK_GamePrefs prefs = (SK_GamePrefs)FileManager.getinstance().gamePrefs;
			prefs.musicVolume = 30;
			prefs.NextLanguage();
			FileManager.getinstance().SelectGameProgress(1);
			((SK_GameProgress)FileManager.getinstance().crntGameProgress).metaHeroProgress.waveCompleted = 7;
			FileManager.getinstance().SaveToExternalAPI();

			Host.Reset();
			Host.playerPrefsPath = file;
			GameStart.Boot();
			prefs = (SK_GamePrefs)FileManager.getinstance().gamePrefs;
			Assert.Equal(30, prefs.musicVolume);
			Assert.Equal("DE", TextFactory.getinstance().language.code);
			Assert.Equal(7, ((SK_GameProgress)FileManager.getinstance().GetGameProgress(1)).metaHeroProgress.waveCompleted);
			Assert.True(FileManager.getinstance().GetGameProgress(0).isEmpty);
		}
		finally
		{
			// The temporary file is removed even if an assert fails.
			File.Delete(file);
		}
	}
}
