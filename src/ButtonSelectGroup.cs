/*
 * Keeps an ordered list of ButtonSelect items with at most one of them selected. SelectButton
 * deselects the previous choice before selecting the new one, and SelectNext and SelectPrev step
 * through the list with wrap-around. The group registers no mouse handlers of its own; selection
 * changes only through these calls.
 */
using Boo.Lang;
using Boo.Lang.Runtime;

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
        // Only indexes 0 to length-1 are accepted. For example, with three buttons, GetButton(3)
        // throws an Error with the message "index error : 3".
        if (i < 0 || i >= _btns.length)
            throw new Error("index error : " + i);
        return (ButtonSelect)_btns[i];
    }

    public virtual int GetButtonIndex(ButtonSelect b) {
        for (int index = 0; index < _btns.length; index++)
        {
            // Returns the first matching position, or -1 if b is not in the list.
            if (RuntimeServices.EqualityOperator(_btns[index], b))
                return index;
        }
        return -1;
    }

    public virtual void Destroy() {
        // Each button is shifted off the front and destroyed. Afterwards _btns is null, so any
        // later call that touches the list throws.
        while (_btns.length > 0)
        {
            ButtonSelect button = (ButtonSelect)_btns.shift();
            button.Destroy();
        }
        _btns = null;
    }

    public virtual void Deselect() {
        for (int index = 0; index < _btns.length; index++)
            (_btns[index] as ButtonSelect).Deselect();
        _selectedButton = null;
    }

    public virtual bool Contains(ButtonSelect b) {
        return Utils.IsInArray(_btns, b);
    }

    public virtual void SelectButtonFromIndex(int i) {
        SelectButton(GetButton(i));
    }

    public virtual void SelectButton(ButtonSelect b) {
        // A button outside the group is ignored. Reselecting the current button runs Deselect and
        // then Select on it, so it ends up selected again.
        if (!Contains(b))
            return;
        if (_selectedButton != null)
            _selectedButton.Deselect();
        _selectedButton = b;
        _selectedButton.Select();
    }

    public virtual void SelectNext() {
        if (_selectedButton == null)
            return;
        // The index wraps around. With three buttons and index 2 selected, (2 + 1) % 3 gives 0. If
        // the selected button is no longer in the list, GetButtonIndex returns -1, so the first
        // button is chosen.
        SelectButton((ButtonSelect)_btns[(GetButtonIndex(_selectedButton) + 1) % _btns.length]);
    }

    public virtual void SelectPrev() {
        if (_selectedButton == null)
            return;
        // With index 0 selected, this gives -1, which wraps to the last button. A selected button
        // that is not in the list gives -2, which also wraps to the last button.
        int index = GetButtonIndex(_selectedButton) - 1;
        if (index < 0)
            index = _btns.length - 1;
        SelectButton((ButtonSelect)_btns[index]);
    }

    public virtual int length {
        get => _btns.length;
    }

    public virtual ButtonSelect selectedButton {
        get => _selectedButton;
    }
}
