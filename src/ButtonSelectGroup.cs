using Boo.Lang;
using Boo.Lang.Runtime;

/// <summary>
/// Keeps a list of ButtonSelect objects with at most one selected through this group, like a radio
/// group.
/// </summary>
[System.Serializable]
public class ButtonSelectGroup {
    private UnityScript.Lang.Array _btns;
    private ButtonSelect _selectedButton;

    public ButtonSelectGroup() {
        Init();
    }

    private void Init() {
        _btns = new UnityScript.Lang.Array();
    }

    public virtual void Clear() {
        RemoveAllButton();
    }

    public virtual void AddButton(ButtonSelect b) {
        // A button already in the group is not added a second time, so indexes stay unique.
        Utils.AddInArrayIfNotIn(_btns, b);
    }

    public virtual void RemoveButton(ButtonSelect b) {
        Utils.RemoveFromArray(_btns, b);
    }

    public virtual void RemoveAllButton() {
        Utils.ClearArray(_btns);
        _selectedButton = null;
    }

    public virtual ButtonSelect GetButton(int i) {
        if (i < 0 || i >= _btns.length)
            throw new Error("index error : " + i);
        object button = _btns[i];
        if (!(button is ButtonSelect))
            button = RuntimeServices.Coerce(button, typeof(ButtonSelect));
        return (ButtonSelect)button;
    }

    public virtual int GetButtonIndex(ButtonSelect b) {
        for (int index = 0; index < _btns.length; index++)
        {
            if (RuntimeServices.EqualityOperator((object)_btns[index], (object)b))
                return index;
        }
        return -1;
    }

    /// <summary>
    /// Destroys every member button, not just the group; _btns is null afterwards, so the group
    /// cannot be used again.
    /// </summary>
    public virtual void Destroy() {
        while (_btns.length > 0)
        {
            object item = _btns.shift();
            if (!(item is ButtonSelect))
                item = RuntimeServices.Coerce(item, typeof(ButtonSelect));
            ButtonSelect button = (ButtonSelect)item;
            button.Destroy();
        }
        _btns = null;
    }

    public virtual void Deselect() {
        for (int index = 0; index < _btns.length; index++)
            (_btns[index] as ButtonSelect).Deselect();
        // Every member is deselected, including any that were selected directly rather than
        // through SelectButton.
        _selectedButton = null;
    }

    public virtual bool Contains(ButtonSelect b) {
        return Utils.IsInArray(_btns, b);
    }

    public virtual void SelectButtonFromIndex(int i) {
        SelectButton(GetButton(i));
    }

    public virtual void SelectButton(ButtonSelect b) {
        // Buttons that are not in the group are ignored, so the group's selection always stays one
        // of its own members.
        if (!Contains(b))
            return;
        if (!RuntimeServices.EqualityOperator((object)_selectedButton, (object)null))
            _selectedButton.Deselect();
        _selectedButton = b;
        _selectedButton.Select();
    }

    public virtual void SelectNext() {
        if (RuntimeServices.EqualityOperator((object)_selectedButton, (object)null))
            return;
        // Wraps around to the first button: with 3 buttons and index 2 selected, (2 + 1) % 3
        // selects index 0.
        object next = _btns[(GetButtonIndex(_selectedButton) + 1) % _btns.length];
        if (!(next is ButtonSelect))
            next = RuntimeServices.Coerce(next, typeof(ButtonSelect));
        SelectButton((ButtonSelect)next);
    }

    public virtual void SelectPrev() {
        if (RuntimeServices.EqualityOperator((object)_selectedButton, (object)null))
            return;
        int index = GetButtonIndex(_selectedButton) - 1;
        // Wraps to the last button when the first one is selected.
        if (index < 0)
            index = _btns.length - 1;
        object prev = _btns[index];
        if (!(prev is ButtonSelect))
            prev = RuntimeServices.Coerce(prev, typeof(ButtonSelect));
        SelectButton((ButtonSelect)prev);
    }

    public virtual int length {
        get => _btns.length;
    }

    public virtual ButtonSelect selectedButton {
        get => _selectedButton;
    }
}
