/// <summary>
/// Extends Button with a selected state. Select shows the "selected" frame and sets canGoto to
/// false, so Button's hover and press handlers leave that frame alone. Deselect restores canGoto
/// and returns to "up". Turning toggleButtonMode on adds a MOUSE_DOWN handler that flips between
/// the two states.
/// </summary>
[System.Serializable]
public class ButtonSelect : Button {
    private bool _isSelected;
    private bool _toggleButtonMode;

    public ButtonSelect() {
    }

    /// <summary>
    /// This also removes the toggle handler, whether or not toggle mode was ever switched on.
    /// </summary>
    public override void Destroy() {
        base.Destroy();
        removeEventListener(
            MouseEvent.MOUSE_DOWN,
            new MouseEventCallable(onToggleDown)
        );
    }

    public virtual void Select() {
        _isSelected = true;
        canGoto = false;
        gotoAndPlay("selected");
    }

    public virtual void Deselect() {
        _isSelected = false;
        canGoto = true;
        gotoUp();
    }

    public virtual bool isSelected {
        get => _isSelected;
    }

    public virtual bool toggleButtonMode {
        get => _toggleButtonMode;
        set {
            _toggleButtonMode = value;
            if (_toggleButtonMode)
                addEventListener(
                    MouseEvent.MOUSE_DOWN,
                    new MouseEventCallable(onToggleDown),
                    false,
                    0,
                    true
                );
            else
                removeEventListener(
                    MouseEvent.MOUSE_DOWN,
                    new MouseEventCallable(onToggleDown)
                );
        }
    }

    /// <summary>
    /// The choice rests only on _isSelected. A selected button is deselected and shown at "up"; any
    /// other button is selected.
    /// </summary>
    public virtual void Toggle() {
        if (_isSelected)
            Deselect();
        else
            Select();
    }

    private void onToggleDown(MouseEvent e) => Toggle();
}
