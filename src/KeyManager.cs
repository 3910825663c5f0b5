/*
 * A static input hub. Init runs once: it fills 256-entry key-state arrays, listens to the stage
 * for mouse and focus events, and picks controller axis and button names for the platform. Update
 * must run once per frame. It saves the last mouse state, releases the touched colliders, reads
 * the mouse or the touches, raycasts into the scene to call OnTouchDown and OnTouchUp, and works
 * out movement, pinch distance and D-pad release. Key queries go straight to Unity's Input, while
 * the mouse pressed and released queries compare state across Update calls.
 */
using Boo.Lang;
using Boo.Lang.Runtime;
using UnityEngine;
using UnityScript.Lang;

[System.Serializable]
public class KeyManager {
    /// <summary>
    /// Created lazily by GetInstance. All the state lives in static fields, so the instance itself
    /// holds none.
    /// </summary>
    [System.NonSerialized]
    public static KeyManager m_Instance;
    [System.NonSerialized]
    private static UnityScript.Lang.Array tabOldState =
        new UnityScript.Lang.Array();
    /// <summary>
    /// Filled by Init and written by Deactivate and ByPassKeyDown. The key queries read Unity's
    /// Input instead of this array; its length sets the range the IsAny scans cover, and that
    /// length is 0 before Init.
    /// </summary>
    [System.NonSerialized]
    private static UnityScript.Lang.Array tabState =
        new UnityScript.Lang.Array();
    [System.NonSerialized]
    private static bool _isInit = false;
    [System.NonSerialized]
    private static Stage _stage;
    [System.NonSerialized]
    private static MainGame _main;
    /// <summary>
    /// The stage handlers set this flag, but on desktop each Update overwrites it with the state of
    /// mouse button 0.
    /// </summary>
    [System.NonSerialized]
    private static bool _mouseDown = false;
    /// <summary>
    /// Holds the value _mouseDown had when the last Update began. Pressed and released are the
    /// edges between the two values.
    /// </summary>
    [System.NonSerialized]
    private static bool _oldMouseDown = false;
    /// <summary>
    /// At the start of Update this holds the previous pointer position. While the pointer is down
    /// it is turned into the movement since then.
    /// </summary>
    [System.NonSerialized]
    private static Point _mouseMove = new Point();
    /// <summary>
    /// Pointer position in reference coordinates: y is counted from the top of the screen, and both
    /// axes are divided by GetHighestRatio.
    /// </summary>
    [System.NonSerialized]
    public static Point mousePos = new Point();
    /// <summary>
    /// A list of listeners with a count in _touchedCollidersIndex. It grows by five slots and
    /// always leaves a free slot after the last entry.
    /// </summary>
    [System.NonSerialized]
    private static ColliderListener[] _touchedColliders =
        new ColliderListener[5];
    [System.NonSerialized]
    private static int _touchedCollidersIndex = 0;
    [System.NonSerialized]
    private static double _pinchLength;
    /// <summary>
    /// Start distance minus current distance of a two-finger pinch. It is positive when the fingers
    /// move together and reset to 0 at each Update.
    /// </summary>
    [System.NonSerialized]
    private static double _deltaLength;
    /// <summary>
    /// While this is set, Update watches the D-pad axes until they return near the centre, then
    /// marks them released.
    /// </summary>
    [System.NonSerialized]
    private static bool _needToReleaseAxisDpad = false;
    [System.NonSerialized]
    private static bool _axisReleasedDpad = true;
    [System.NonSerialized]
    private static bool _joyStickLeft = false;
    [System.NonSerialized]
    private static bool _joyStickRight = false;
    [System.NonSerialized]
    private static bool _joyStickUp = false;
    [System.NonSerialized]
    private static bool _joyStickDown = false;
    /// <summary>
    /// These hold Unity input axis and button names. They stay empty until Init fills them for the
    /// platform.
    /// </summary>
    [System.NonSerialized]
    public static string A = string.Empty;
    [System.NonSerialized]
    public static string B = string.Empty;
    [System.NonSerialized]
    public static string X = string.Empty;
    [System.NonSerialized]
    public static string Y = string.Empty;
    [System.NonSerialized]
    public static string SELECT = string.Empty;
    [System.NonSerialized]
    public static string START = string.Empty;
    [System.NonSerialized]
    public static string DPADX = string.Empty;
    [System.NonSerialized]
    public static string DPADY = string.Empty;
    [System.NonSerialized]
    public static string LEFTJX = string.Empty;
    [System.NonSerialized]
    public static string LEFTJY = string.Empty;
    [System.NonSerialized]
    public static string RIGHTJX = string.Empty;
    [System.NonSerialized]
    public static string RIGHTJY = string.Empty;
    /// <summary>
    /// Set by CalibratreAcc. Until then it is the default all-zero matrix, so FixAcceleration
    /// returns the zero vector.
    /// </summary>
    [System.NonSerialized]
    public static Matrix4x4 calibMatrix;

    public KeyManager() {
    }

    public static KeyManager GetInstance() {
        if (m_Instance == null)
            m_Instance = new KeyManager();
        return m_Instance;
    }

    public static void Init(MainGame main) {
        // Repeated calls return here. A second call with another MainGame keeps the first stage
        // and its handlers.
        if (_isInit)
            return;
        _isInit = true;
        for (int key = 0; key < 256; key++)
        {
            tabOldState.Push(false);
            tabState.Push(false);
        }
        _stage = main.stage;
        _main = main;
        _stage.addEventListener(
            MouseEvent.MOUSE_UP,
            new MouseEventCallable(MouseUpHandler),
            false,
            0,
            true
        );
        _stage.addEventListener(
            MouseEvent.MOUSE_DOWN,
            new MouseEventCallable(MouseDownHandler),
            false,
            0,
            true
        );
        // Both deactivation and loss of focus clear the key states and the mouse flag, so no input
        // stays stuck down while the window is inactive.
        _stage.addEventListener(
            FlashEvent.DEACTIVATE,
            new UnityEventCallable(Deactivate)
        );
        _stage.addEventListener(
            FocusEvent.FOCUS_OUT,
            new UnityEventCallable(Deactivate)
        );
        if (Application.platform != RuntimePlatform.Android
            && Application.platform != RuntimePlatform.IPhonePlayer)
        {
            A = "Button0";
            B = "Button1";
            X = "Button2";
            Y = "Button3";
            SELECT = "Button6";
            START = "Button7";
            DPADX = "Axis1";
            DPADY = "Axis2";
            LEFTJX = "Axis6";
            LEFTJY = "Axis7";
            RIGHTJX = "Axis4";
            RIGHTJY = "Axis5";
        } else
        {
            // On Android and iPhone, X uses a different button, the left stick uses different
            // axes, and Y, SELECT and START stay empty.
            A = "Button0";
            B = "Button1";
            X = "Button3";
            Y = string.Empty;
            SELECT = string.Empty;
            START = string.Empty;
            DPADX = "Axis1";
            DPADY = "Axis2";
            LEFTJX = "Axis7";
            LEFTJY = "Axis8";
            RIGHTJX = "Axis4";
            RIGHTJY = "Axis5";
        }
    }

    /// <summary>
    /// _isInit stays true after this, so calling Init again does not register the handlers again.
    /// </summary>
    public static void Destroy() {
        _stage.removeEventListener(
            MouseEvent.MOUSE_UP,
            new MouseEventCallable(MouseUpHandler)
        );
        _stage.removeEventListener(
            MouseEvent.MOUSE_DOWN,
            new MouseEventCallable(MouseDownHandler)
        );
        _stage.removeEventListener(
            FlashEvent.DEACTIVATE,
            new UnityEventCallable(Deactivate)
        );
        _stage.removeEventListener(
            FocusEvent.FOCUS_OUT,
            new UnityEventCallable(Deactivate)
        );
    }

    private static void Deactivate(global::UnityEngine.Event e) {
        for (int key = 0; key < 256; key++)
            tabState[key] = false;
        _mouseDown = false;
    }

    private static void MouseUpHandler(MouseEvent evt) {
        _mouseDown = false;
    }

    private static void MouseDownHandler(MouseEvent evt) {
        _mouseDown = true;
    }

    /// <summary>
    /// key must lie within 0 to 255, which Init created. Before Init, the array is empty.
    /// </summary>
    public static void ByPassKeyDown(int key, bool down) {
        tabState[key] = down;
    }

    /// <summary>
    /// Returns true if any listed key is down; an empty array gives false. Once a match is found,
    /// the remaining keys are not queried. Each element is unboxed as an int.
    /// </summary>
    public static bool IsKeyDownAtLeast(UnityScript.Lang.Array keys) {
        bool result = false;
        for (int index = 0; index < keys.length; index++)
        {
            if (!result)
            {
                result = IsKeyDown(
                    RuntimeServices.UnboxInt32(
                        keys[index]
                    )
                );
            }
        }
        return result;
    }

    public static bool IsKeyPressedAtLeast(UnityScript.Lang.Array keys) {
        bool result = false;
        for (int index = 0; index < keys.length; index++)
        {
            if (!result)
            {
                result = IsKeyPressed(
                    RuntimeServices.UnboxInt32(
                        keys[index]
                    )
                );
            }
        }
        return result;
    }

    /// <summary>
    /// Scans codes 0 to 255 after Init. Higher KeyCode values, such as Mouse0 (323) or the joystick
    /// buttons, are never checked here.
    /// </summary>
    public static bool IsAnyKeyDown() {
        for (int key = 0; key < tabState.length; key++)
            if (IsKeyDown(key))
                return true;
        return false;
    }

    public static bool IsAnyKeyPressed() {
        for (int key = 0; key < tabState.length; key++)
            if (IsKeyPressed(key))
                return true;
        return false;
    }

    public static bool IsAnyKeyReleased() {
        for (int key = 0; key < tabState.length; key++)
            if (IsKeyReleased(key))
                return true;
        return false;
    }

    /// <summary>
    /// The int is cast straight to Unity's KeyCode, so 32 is KeyCode.Space. IsKeyPressed and
    /// IsKeyReleased are true only in the frame the key went down or up.
    /// </summary>
    public static bool IsKeyDown(int i) {
        return Input.GetKey((KeyCode)i);
    }

    public static bool IsKeyPressed(int i) {
        return Input.GetKeyDown((KeyCode)i);
    }

    public static bool IsKeyReleased(int i) {
        return Input.GetKeyUp((KeyCode)i);
    }

    public static bool IsKeyReleasedAtLeast(UnityScript.Lang.Array keys) {
        bool result = false;
        for (int index = 0; index < keys.length; index++)
        {
            if (!result)
            {
                result = IsKeyReleased(
                    RuntimeServices.UnboxInt32(
                        keys[index]
                    )
                );
            }
        }
        return result;
    }

    public static bool IsMouseDown() {
        return _mouseDown;
    }

    public static bool IsMousePressed() {
        // True only between two Updates. For example, if one Update saves false into _oldMouseDown
        // and then reads the button as down, this stays true until the next Update.
        return !_oldMouseDown && _mouseDown;
    }

    public static bool IsMouseReleased() {
        return _oldMouseDown && !_mouseDown;
    }

    public static Point GetMousePos() {
        return mousePos;
    }

    public static Point GetMouseMove() {
        return _mouseMove;
    }

    public static bool HasNoTouches() {
        return !_mouseDown;
    }

    public static void Update() {
        // This must come before _mouseDown is read again below. Otherwise the pressed and released
        // edges would be lost.
        _oldMouseDown = _mouseDown;
        ColliderListener touched = null;
        // The previous position is kept here so the difference can be taken once the new position
        // is known.
        _mouseMove.x = mousePos.x;
        _mouseMove.y = mousePos.y;
        // Each pass takes the first entry and removes it, which shifts the rest down and lowers
        // the count. It then calls OnTouchUp on that entry, until the list is empty.
        while (_touchedCollidersIndex > 0)
        {
            touched = _touchedColliders[0];
            RemoveColliderListener(touched);
            touched.OnTouchUp();
        }
        Ray ray = new Ray();
        RaycastHit hit = new RaycastHit();
        ColliderListener listener = null;
        Vector3 downPoint;
        Vector3 upPoint;
        float axisX;
        float axisY;
        if (Application.platform != RuntimePlatform.Android
            && Application.platform != RuntimePlatform.IPhonePlayer)
        {
            // Unity's mousePosition counts y from the bottom, so y is flipped to count from the
            // top. Example: on a 1440x960 screen, a pointer at (720, 240) becomes (720, 720), then
            // (360, 360) after dividing by the ratio of 2.
            mousePos.x = Input.mousePosition.x;
            mousePos.y = -Input.mousePosition.y;
            mousePos.y += Screen.height;
            mousePos.x /= GetHighestRatio();
            mousePos.y /= GetHighestRatio();
            _mouseDown = Input.GetMouseButton(0);
            // In the frame the button goes down, a ray from Camera.main through the pointer is
            // cast up to 1000 units. The collider it hits gets OnTouchDown if it carries a
            // ColliderListener, and the release frame does the same for OnTouchUp. The collider
            // hit on release can differ from the one that was pressed.
            if (Input.GetMouseButtonDown(0))
            {
                downPoint = new Vector3(
                    Input.mousePosition.x,
                    Input.mousePosition.y,
                    0
                );
                ray = Camera.main.ScreenPointToRay(downPoint);
                if (Physics.Raycast(ray, out hit, 1000))
                {
                    listener = (ColliderListener)hit.collider
                        .gameObject.GetComponent(typeof(ColliderListener));
                    if (listener != null)
                        listener.OnTouchDown();
                }
            } else
                if (Input.GetMouseButtonUp(0))
                {
                    upPoint = new Vector3(
                        Input.mousePosition.x,
                        Input.mousePosition.y,
                        0
                    );
                    ray = Camera.main.ScreenPointToRay(upPoint);
                    if (Physics.Raycast(ray, out hit, 1000))
                    {
                        listener = (ColliderListener)hit.collider
                            .gameObject.GetComponent(typeof(ColliderListener));
                        if (listener != null)
                            listener.OnTouchUp();
                    }
                }
        } else
        {
            // On touch devices, the pointer counts as down whenever at least one touch exists this
            // frame.
            _mouseDown = false;
            foreach (Touch touch in Input.touches)
            {
                _mouseDown = true;
                if (touch.phase == TouchPhase.Began)
                {
                    ray = Camera.main.ScreenPointToRay(touch.position);
                    if (Physics.Raycast(ray, out hit, 1000))
                    {
                        listener = (ColliderListener)hit.collider
                            .gameObject.GetComponent(typeof(ColliderListener));
                        if (listener != null)
                            listener.OnTouchDown();
                    }
                    // A touch that has just begun sets the previous position to its own point. The
                    // movement computed below is therefore zero for that frame, with no jump from
                    // the last pointer position.
                    _mouseMove.x = touch.position.x;
                    _mouseMove.y = -touch.position.y + Screen.height;
                    _mouseMove.x /= GetHighestRatio();
                    _mouseMove.y /= GetHighestRatio();
                } else
                    if (touch.phase == TouchPhase.Ended)
                    {
                        ray = Camera.main.ScreenPointToRay(touch.position);
                        if (Physics.Raycast(ray, out hit, 1000))
                        {
                            listener = (ColliderListener)hit.collider
                                .gameObject.GetComponent(typeof(ColliderListener));
                            if (listener != null)
                                listener.OnTouchUp();
                        }
                    }
                // Each touch overwrites the position, so the last touch in Input.touches wins. The
                // scaling after the loop runs only when a touch existed; otherwise mousePos keeps
                // its last scaled value.
                mousePos.x = touch.position.x;
                mousePos.y = -touch.position.y;
                mousePos.y += Screen.height;
            }
            if (_mouseDown)
            {
                mousePos.x /= GetHighestRatio();
                mousePos.y /= GetHighestRatio();
            }
            _deltaLength = 0;
            // The start distance is measured only when the second finger lands. The delta below is
            // therefore cumulative since then: for example, 300 at the start and 200 now gives
            // 100.
            if (Input.touchCount == 2)
                if (Input.GetTouch(1).phase == TouchPhase.Began)
                    _pinchLength = Vector2.Distance(
                        Input.GetTouch(0).position,
                        Input.GetTouch(1).position
                    );
            if (Input.touchCount == 2)
                if (Input.GetTouch(0).phase == TouchPhase.Moved
                    || Input.GetTouch(1).phase == TouchPhase.Moved)
                    _deltaLength = _pinchLength - Vector2.Distance(
                        Input.GetTouch(0).position,
                        Input.GetTouch(1).position
                    );
        }
        // Example: a previous position of (100, 50) and a current one of (110, 45) give a movement
        // of (10, -5). When nothing is down, _mouseMove keeps the copied position rather than a
        // difference.
        if (_mouseDown)
        {
            _mouseMove.x = mousePos.x - _mouseMove.x;
            _mouseMove.y = mousePos.y - _mouseMove.y;
        }
        _joyStickLeft = false;
        _joyStickRight = false;
        _joyStickUp = false;
        _joyStickDown = false;
        if (_needToReleaseAxisDpad)
        {
            axisX = Input.GetAxis(DPADX);
            axisY = Input.GetAxis(DPADY);
            // The D-pad counts as released once its squared length is below 0.1, that is, a length
            // under about 0.32. For example, axes of (0.2, 0.2) give 0.08, which is released.
            if (!(axisX * axisX + axisY * axisY >= 0.1f))
            {
                _needToReleaseAxisDpad = false;
                _axisReleasedDpad = true;
            }
        }
    }

    public static double DeltaPinchLength() {
        return _deltaLength;
    }

    public static void CalibratreAcc() {
        Vector3 acceleration = Input.acceleration;
        // The rotation carries (0, 0, -1) onto the current reading. Its inverse, stored below,
        // maps that reading's direction back onto (0, 0, -1) while keeping the magnitude, so the
        // device's current pose becomes the reference.
        Quaternion rotation = Quaternion.FromToRotation(
            new Vector3(0, 0, -1f),
            acceleration
        );
        calibMatrix = Matrix4x4.TRS(
            Vector3.zero,
            rotation,
            new Vector3(1f, 1f, 1f)
        ).inverse;
    }

    public static Vector3 FixAcceleration(Vector3 acc) {
        return calibMatrix.MultiplyVector(acc);
    }

    private static void AddColliderListener(ColliderListener listener) {
        // The listener is stored at the current count. When the count reaches capacity, the array
        // is copied into one five slots longer; 5 entries, for example, give a 10-slot array. This
        // keeps the final slot empty, which RemoveColliderListener's loop depends on.
        _touchedColliders[_touchedCollidersIndex] = listener;
        _touchedCollidersIndex++;
        if (_touchedCollidersIndex >= _touchedColliders.Length)
        {
            ColliderListener[] grown =
                new ColliderListener[_touchedColliders.Length + 5];
            for (int index = 0; index < _touchedColliders.Length; index++)
                grown[index] = _touchedColliders[index];
            _touchedColliders = grown;
        }
    }

    private static void RemoveColliderListener(ColliderListener listener) {
        bool found = false;
        int index = 0;
        // The first match and every later entry are shifted down by one, and the final slot is
        // cleared. Example: [a, b, c, null, null] minus b gives [a, c, null, null, null] with a
        // count of 2. If no entry matches, the array is left as it was.
        for (;
            index < _touchedColliders.Length - 1;
            index++)
        {
            if (!found)
                if (_touchedColliders[index] == listener)
                    found = true;
            if (found)
                _touchedColliders[index] = _touchedColliders[index + 1];
        }
        if (found)
        {
            _touchedColliders[index] = null;
            _touchedCollidersIndex--;
        }
    }

    public static bool isInit {
        get => _isInit;
    }

    public static Point myLocalToMain(MovieClip mc, Point p) {
        p = mc.localToGlobal(p);
        return p;
    }

    public static float accY() {
        return Input.acceleration.y;
    }

    /// <summary>
    /// Compares the screen with a 720 by 480 reference and returns the larger ratio. At 1920 by
    /// 1080 the ratios are 2.67 and 2.25, so 2.67 is returned. Dividing by it gives positions
    /// within 720 by 405.
    /// </summary>
    public static float GetHighestRatio() {
        float widthRatio = (float)Screen.width / 720f;
        float heightRatio = (float)Screen.height / 480f;
        return widthRatio <= heightRatio ? heightRatio : widthRatio;
    }

    public static bool isButtonPressed(object key) {
        return false;
    }

    public static bool isButtonDown(object key) {
        return false;
    }

    public static bool isButtonReleased(object key) {
        return false;
    }

    public static bool isButtonLeftPressed() {
        return false;
    }

    public static bool isButtonRightPressed() {
        return false;
    }

    public static bool isButtonUpPressed() {
        return false;
    }

    public static bool isButtonDownPressed() {
        return false;
    }
}
