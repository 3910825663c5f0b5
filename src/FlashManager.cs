using System;
using UnityEngine;

/// <summary>
/// The component of the FlashManager prefab that InitGame instantiates: it builds the Stage and the
/// game, then runs them every frame (input, game, screens, sound, drawing).
/// </summary>
[Serializable]
public class FlashManager : MonoBehaviour
{
	private Stage _stage;
	private SK_Main _main;
	private SK_Game _game;
	private SK_ScreenManager _screenManager;
	private DisplayObjectRenderer _renderer;
	private Point _lastMousePos = new Point();

	public virtual void Start()
	{
		_stage = new Stage();
		_main = new SK_Main();
		_stage.addChild(_main);

		SymbolManager.getInstance();
		new AnimationManager(new SK_AnimationFactory());
		new Jukebox(new SK_SfxFactory());
		new SK_TextFactory();
		SK_ScreenFactory screenFactory = new SK_ScreenFactory();

		KeyManager.Init(_main);
		new FileManager(new SK_GameProgressFactory(), _main);
		new ExternalAPIManager();

		_game = new SK_Game();
		new SK_MetaManager(_game, new SK_MetaFactory());
		_screenManager = new SK_ScreenManager(_main, _main, screenFactory, _game);

		_renderer = (DisplayObjectRenderer)GetComponent(typeof(DisplayObjectRenderer));
		_renderer.displayObject = _stage;

		_screenManager.ShowScreen(SK_ScreenFactory.ID_LOADING_SCREEN);
	}

	public virtual void Update()
	{
		KeyManager.Update();
		UpdateStageMouse();
		if (Input.GetKeyDown(KeyCode.Escape))
			_screenManager.AndroidBack();
		_game.Update();
		_screenManager.Update();
		Jukebox.getinstance().Update();
		_renderer.Draw();
	}

	/// <summary>
	/// Leaving the game: the stage says so (input state is dropped) and the lost-focus screen pauses.
	/// </summary>
	public virtual void OnApplicationFocus(bool focus)
	{
		if (focus || _screenManager == null)
			return;
		_stage.dispatchEvent(new FlashEvent(FlashEvent.DEACTIVATE));
		LostFocusScreen.Show();
	}

	/// <summary>
	/// The stage follows the pointer: MOUSE_MOVE when it moved, MOUSE_UP when the button was let go
	/// (a drag started on a clip ends wherever it is released).
	/// </summary>
	private void UpdateStageMouse()
	{
		Point p = KeyManager.GetMousePos();
		_stage.mouseX = p.x;
		_stage.mouseY = p.y;
		if (p.x != _lastMousePos.x || p.y != _lastMousePos.y)
			_stage.dispatchEvent(new MouseEvent(MouseEvent.MOUSE_MOVE));
		_lastMousePos.x = p.x;
		_lastMousePos.y = p.y;
		if (KeyManager.IsMouseReleased())
			_stage.dispatchEvent(new MouseEvent(MouseEvent.MOUSE_UP));
	}
}
