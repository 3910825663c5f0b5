/*
 * Shows a modal screen that introduces an enemy. Init pauses the game, halves the music volume,
 * builds a mirrored animation for the enemy and blocks mouse input. ShowIdle counts down, then
 * starts the dialog in the chat view; the A key or the buttons then advance or close the screen.
 * Refresh switches between the skip/next buttons and the play button, depending on whether the
 * dialog has finished. Destroy unpauses the game, releases the animation, runs endCallback and
 * restores the saved volume.
 */
using System;

[Serializable]
public class NewEnemyScreen : SK_Screen
{
	private QuoteListView _chatView;

	private ModelEnemy _modelEnemy;

	private AnimationView _newEnemyView;

	private FlashAnimation _animationNewEnemy;

	private MetaDialog _metaDialog;

	/// <summary>
	/// Countdown in game-speed units, consumed in ShowIdle before the dialog starts.
	/// </summary>
	private double _waitBeforeChatStart;

	public Callback endCallback;

	private double _volume;

	private double _halfVolume;

	public override void Init(MetaObject metaObject, Game context)
	{
		base.Init(metaObject, context);
		_chatView = new QuoteListView(chatGroup);
		// When the dialog ends, Refresh runs so that the play button replaces skip and next.
		_chatView.endDialogCallback = new Callback(new ActionCallable(Refresh), this, null);
		AddViews(_chatView);
		SK_Game.getinstance().Pause(true);
		playBtn.addEventListener(MouseEvent.MOUSE_DOWN, new MouseEventCallable(onPlay));
		skipBtn.addEventListener(MouseEvent.MOUSE_DOWN, new MouseEventCallable(onSkip));
		nextBtn.addEventListener(MouseEvent.MOUSE_DOWN, new MouseEventCallable(onNext));
		playBtn.visible = false;
		animation.playChildren = false;
		newEnemy.visible = false;
		InitOkBtn(playBtn);
		_animationNewEnemy = AnimationManager.getinstance().CreateAnimation(0);
		_animationNewEnemy.AddAnimationAssetGroup(string.Empty, 0);
		_animationNewEnemy.AddAnimationAssetGroup(string.Empty, 1);
		_animationNewEnemy.AddAnimationAssetGroup(string.Empty, 2);
		_animationNewEnemy.AddAnimationAssetGroup(string.Empty, 3);
		_animationNewEnemy.AddAnimationAssetGroup(string.Empty, 4);
		_animationNewEnemy.SetFrameOfAssets(45, 0);
		_animationNewEnemy.SetFrameOfAssets(45, 1);
		_animationNewEnemy.SetFrameOfAssets(45, 2);
		_animationNewEnemy.SetFrameOfAssets(45, 3);
		_animationNewEnemy.SetFrameOfAssets(45, 4);
		panelEnemy.addChild(_animationNewEnemy);
		_animationNewEnemy.x = newEnemy.x - 20;
		_animationNewEnemy.y = newEnemy.y + 5;
		_newEnemyView = new AnimationView(_animationNewEnemy);
		newEnemy.visible = false;
		// A negative horizontal scale mirrors the enemy animation.
		_animationNewEnemy.scaleX = -1f;
		panel.gotoAndStop(1);
		_waitBeforeChatStart = 15.0;
		// Converts the percentage preference to a 0–1 factor. For example, 80 gives 0.8, so the
		// music plays at 0.4 while this screen is open.
		_volume = (FileManager.getinstance().gamePrefs as SK_GamePrefs).musicVolume * 0.01f;
		_halfVolume = _volume * 0.5;
		Jukebox.getinstance().SetMusicVolume((float)_halfVolume);
		BlockMouseInput();
	}

	public void onSkip(MouseEvent @event)
	{
		Close(true, null, false);
	}

	private void onNext(MouseEvent @event)
	{
		if (!_chatView.hasFinishedDialog)
		{
			// If the dialog has not started yet, shortens the wait to 1.0. The dialog then starts
			// once ShowIdle has subtracted a total speed of at least 1.
			if (_waitBeforeChatStart > 0.0)
			{
				_waitBeforeChatStart = 1.0;
			}
			else
			{
				_chatView.QuickNext();
			}
			Refresh();
		}
	}

	public override void Refresh()
	{
		base.Refresh();
		if (_chatView.hasFinishedDialog)
		{
			skipBtn.visible = false;
			nextBtn.visible = false;
			playBtn.visible = true;
		}
		else
		{
			skipBtn.visible = true;
			nextBtn.visible = true;
			playBtn.visible = false;
		}
	}

	private void onPlay(MouseEvent @event)
	{
		Close(true, null, false);
	}

	public override void Destroy()
	{
		base.Destroy();
		SK_Game.getinstance().Pause(false);
		_newEnemyView.Destroy();
		AnimationManager.getinstance().Destroy(_animationNewEnemy);
		Utils.LazyRemoveFromParent(_animationNewEnemy);
		// The full volume is restored after endCallback runs, undoing the halving done in Init.
		Jukebox.getinstance().FadeAllMusicToDestroy(72);
		if (endCallback != null)
		{
			endCallback.DoCallback();
		}
		Jukebox.getinstance().SetMusicVolume((float)_volume);
		// The prefab is unloaded only after the first wave.
		if (SK_Game.instance.levelEvent1.waveManager.wave > 1)
		{
			PrefabManager.getInstance().Unload(new string[1] { "LB_Interface_NewEnemy" });
		}
	}

	public void SetDialog(MetaDialog m)
	{
		_metaDialog = m;
	}

	public override void ShowIdle(MainGame context)
	{
		base.ShowIdle(context);
		if (_waitBeforeChatStart > 0.0)
		{
			_waitBeforeChatStart -= SK_Game.getinstance().speedManager.GetSpeed();
			// Triggers only once, on the tick where the countdown reaches zero or below. After
			// that, the outer check keeps it from firing again.
			if (!(_waitBeforeChatStart > 0.0))
			{
				_chatView.StartDialog(_metaDialog);
				Refresh();
			}
		}
		// The A key acts like the visible button: play when the dialog has finished, otherwise
		// next.
		if (KeyManager.isButtonPressed(KeyManager.A))
		{
			if (_chatView.hasFinishedDialog)
			{
				onPlay(null);
			}
			else
			{
				onNext(null);
			}
		}
	}

	public override void Update(MainGame context)
	{
		base.Update(context);
		// Requires SetNewEnemy to have been called first, because _modelEnemy is read here. The
		// panel follows the visual's frame, offset by 50 frames when the enemy model is null.
		if (_modelEnemy.isNull)
		{
			panel.gotoAndStop(visual.currentFrame + 50);
		}
		else
		{
			panel.gotoAndStop(visual.currentFrame);
		}
	}

	public void SetNewEnemy(ModelEnemy modelEnemy)
	{
		_modelEnemy = modelEnemy;
		_newEnemyView.SetAnim(modelEnemy.animIdle);
	}

	public override FlashAnimation CreateVisual()
	{
		return AnimationManager.getinstance().CreateAnimation(SK_AnimationFactory.ID_NEWENEMY_SCREEN);
	}

	/// <summary>
	/// Each of these accessors looks up its child by name on every call. It yields null if the
	/// child is missing or is not a MovieClip.
	/// </summary>
	public MovieClip playBtn
	{
		get { return panelChat.getChildByName("playBtn") as MovieClip; }
	}

	public MovieClip nextBtn
	{
		get { return panelChat.getChildByName("nextBtn") as MovieClip; }
	}

	public MovieClip skipBtn
	{
		get { return panelChat.getChildByName("skipBtn") as MovieClip; }
	}

	public MovieClip chatGroup
	{
		get { return panelChat.getChildByName("chatGroup") as MovieClip; }
	}

	public MovieClip newEnemy
	{
		get { return panelEnemy.getChildByName("newEnemy") as MovieClip; }
	}

	public MovieClip panelChat
	{
		get { return panel.getChildByName("panelChat") as MovieClip; }
	}

	public MovieClip panelEnemy
	{
		get { return panel.getChildByName("panelEnemy") as MovieClip; }
	}
}
