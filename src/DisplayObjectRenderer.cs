/*
 * Renders a Flash-style display tree through Unity objects. DrawRecur2 walks the tree from
 * displayObject depth-first without recursion, using a stack linked through tempNext. On the way
 * down it passes concatenated matrices and color transforms from each parent to its children, and
 * it hands each visible leaf to DrawBitmap, DrawShape or DrawTextField. Bitmaps, text fields and
 * shapes that still add depth each lower the shared _depth by one, so later objects get a smaller
 * z. All working state is static and shared by every instance, and Start must run before the first
 * draw because it sets the root matrix.
 */
using UnityEngine;
using System;
using System.Collections;
using UnityScript.Lang;

[System.Serializable]
public class DisplayObjectRenderer : UnityEngine.MonoBehaviour
{
    /// <summary>
    /// Root of the walk; its concatenated matrix is reset to _startMatrix at the start of every
    /// pass.
    /// </summary>
    public DisplayObject displayObject;
    [System.NonSerialized]
    private static UnityEngine.Vector3 _tempVecSE = new Vector3(0, 0, 0);
    [System.NonSerialized]
    private static UnityEngine.Vector3 _tempVecNW = new Vector3(0, 0, 0);
    [System.NonSerialized]
    private static UnityEngine.Matrix4x4 _startMatrix;
    [System.NonSerialized]
    private static UnityEngine.Color _startColor;
    [System.NonSerialized]
    private static int _depth;
    [System.NonSerialized]
    private static TextField[] _txtField = new TextField[150];
    [System.NonSerialized]
    private static int _txtFieldIndex = -1;
    [System.NonSerialized]
    private static ShapeObjectArray _allShapes = new ShapeObjectArray();
    [System.NonSerialized]
    private static ShapeObjectArray _allShapesToStopDepth = new ShapeObjectArray();
    [System.NonSerialized]
    private static bool _hasShapeToDrawOnTexture;

    public virtual void Start()
    {
        // Identity with its translation column set to (-480, 320). A child with local translation
        // (10, 20) and no rotation or scale therefore gets a concatenated translation of (-470,
        // 340).
        _startMatrix = Matrix4x4.identity;
        _startColor = Color.white;
        UnityEngine.Vector4 translation = _startMatrix.GetColumn(3);
        translation.x = -480;
        translation.y = 320;
        _startMatrix.SetColumn(3, translation);
    }

    /// <summary>
    /// Resets depth and redraws the whole tree once per frame, yielding null between passes, until
    /// the coroutine is stopped.
    /// </summary>
    public virtual IEnumerator DrawCoRoute()
    {
        while (true)
        {
            _depth = 0;
            DrawRecur2();
            yield return null;
        }
    }

    public virtual void Draw()
    {
        _depth = 0;

        DrawRecur2();
    }

    public virtual void DrawRecur2()
    {
        displayObject.transform.concatenedMatrix = _startMatrix;

        int curStackCounter = 0;
        int stackLength = 1;
        // The root starts as both the current node and the bottom link of the stack. After the
        // last child is popped, the root comes up again, and popping it only clears its tempNext;
        // the counter ends the loop before the root would be visited twice.
        DisplayObject stackTop = displayObject;
        DisplayObject currAddr = stackTop;
        bool hasStartedTextFieldBatch = false;
        ShapeObject shapeTemp;
        DisplayObjectContainer dispObjCont;
        DisplayObject child;
        TextField txtField;
        bool dirtyTransform;
        Transform2D childTransform;
        Transform2D parentTransform;

        _txtFieldIndex = -1;
        // stackLength counts nodes still on the stack; it starts at 1 for the root and grows by one
        // per pushed child.
        while (stackLength-- > 0)
        {
            if (currAddr.visible)
            {
                // A node flagged here follows a batched range in visit order, so the held text
                // fields are drawn before it to keep their z order.
                if (currAddr.endTextFieldBatch)
                {
                    DrawTextFieldBatch();
                    hasStartedTextFieldBatch = false;
                }
                if (currAddr.startTextFieldBatch)
                {
                    hasStartedTextFieldBatch = true;
                    // stackTop is the node visited right after this node's subtree, because this
                    // node's children are pushed above it. Flagging it closes the batch there, and
                    // since the flag is never cleared here, the batch closes at that node on later
                    // passes too.
                    if (stackTop != null)
                        stackTop.endTextFieldBatch = true;
                }
                // The collider's z comes from _depth as it stands before this node draws.
                if (currAddr.hasMouseEvent && currAddr.mouseEnabled)
                    AddMouseCollider(currAddr, currAddr.transform.concatenedMatrix);

                if (currAddr.isBitmap)
                {
                    var bmp = (currAddr as Bitmap);
                    DrawBitmap(bmp, bmp.transform.concatenedMatrix, bmp.transform.colorTransform);
                }
                else if (currAddr.isShapeObject)
                {
                    shapeTemp = (currAddr as ShapeObject);
                    DrawShape(shapeTemp, shapeTemp.transform.concatenedMatrix, shapeTemp.transform.colorTransform);
                }
                else if (currAddr.isTextField)
                {
                    txtField = (currAddr as TextField);
                    if (hasStartedTextFieldBatch)
                    {
                        // Held instead of drawn; DrawTextFieldBatch draws it when the batch closes
                        // or when the walk ends.
                        _txtFieldIndex++;
                        _txtField[_txtFieldIndex] = txtField;
                    }
                    else
                    {
                        DrawTextField(txtField, txtField.transform.concatenedMatrix, txtField.transform.colorTransform);
                    }

                    // Runs for batched and directly drawn fields alike. Invisible nodes and their
                    // whole subtrees get no onEnterFrame.
                    txtField.onEnterFrame();
                }
                else
                {
                    // Any visible node that is not a bitmap, shape or text field is taken to be a
                    // DisplayObjectContainer. Its onEnterFrame runs before its children are read.
                    currAddr.onEnterFrame();
                    dispObjCont = currAddr as DisplayObjectContainer;
                    curStackCounter = dispObjCont.numChildren;
                    parentTransform = currAddr.transform;
                    dirtyTransform = parentTransform.mustUpdateConcatened;
                    // Children are pushed from last to first, so the first child ends on top and
                    // is visited next, which keeps visit order the same as sibling order.
                    child = dispObjCont.lastChild;

                    while (curStackCounter > 0)	//push all children into the stack
                    {
                        stackLength++;
                        child.tempNext = stackTop;
                        stackTop = child;

                        childTransform = child.transform;

                        // A child's concatenated matrix is rebuilt when either it or its parent
                        // changed. Marking it dirty passes the change on to its own children and
                        // makes DrawShape rebuild its quad.
                        if (dirtyTransform || childTransform.mustUpdateConcatened)
                        {
                            if (childTransform._isDirty)
                                childTransform.CalcMatrix();

                            childTransform.concatenedMatrix = parentTransform.concatenedMatrix * childTransform._matrix;
                            childTransform.concatenedRot = parentTransform.concatenedRot + childTransform.rotation;
                            childTransform.mustUpdateConcatened = true;
                        }

                        // Color transforms are concatenated on every pass, whether or not the
                        // matrix changed.
                        childTransform.colorTransform.Concat(parentTransform.colorTransform);
                        curStackCounter--;
                        child = child.prevSibling;
                    }

                    // The container's own flag is cleared once its children have taken the new
                    // matrix; leaves keep theirs for their draw method, which DrawShape clears.
                    parentTransform.mustUpdateConcatened = false;
                }
            }

            // Pops the next node and clears its link, so no stale tempNext is left for the next
            // pass.
            currAddr = stackTop;
            stackTop = currAddr.tempNext;
            currAddr.tempNext = null;
        }

        // Flushes text fields still held when the walk ends, then renders any queued shapes to the
        // texture.
        DrawTextFieldBatch();

        DrawTextureFromCamBatch();
    }

    /// <summary>
    /// Draws held text fields grouped by font. Each outer pass takes the font of the first field
    /// still present, then draws and empties every held field with that font in array order, while
    /// j counts down the fields left. For fields A(x), B(y) and C(x), the first pass draws A and C
    /// and the second draws B.
    /// </summary>
    public virtual void DrawTextFieldBatch()
    {
        TextField txtField = null;
        string fontName = null;
        bool canStartToDraw;
        int i = 0;
        for (int j = _txtFieldIndex; j >= 0; )
        {
            canStartToDraw = false;
            i = 0;
            for (; i <= _txtFieldIndex; i++)
            {
                txtField = _txtField[i];
                if (txtField != null)
                {
                    if (!canStartToDraw)
                    {
                        fontName = txtField.fontNameUsed;
                        canStartToDraw = true;
                    }
                    if (txtField.fontNameUsed == fontName)
                    {
                        DrawTextField(txtField, txtField.transform.concatenedMatrix, txtField.transform.colorTransform);
                        _txtField[i] = null;
                        j--;
                    }
                }
            }
        }

        _txtFieldIndex = -1;
    }

    /// <summary>
    /// Fits the node's BoxCollider over its hit area in stage space. The hit area's corners, offset
    /// by the registration point, go through the concatenated matrix, and the size and center come
    /// from the transformed corners. Corners at x = -470 and -370 give a width of 100 and a center
    /// x of -420. Sizes are truncated to whole units, and z is _depth * 0.01, so after five draws
    /// it is -0.05.
    /// </summary>
    public virtual void AddMouseCollider(DisplayObject d, Matrix4x4 matrix)
    {
        ColliderListener colliderListener = ColliderListener.GetColliderListener(d);
        float colliderX = -d.regX + d.hitArea.x;
        float colliderY = d.regY - d.hitArea.y;
        float colliderZ = _depth * 0.01f;
        float colliderW = d.hitArea.width;
        float colliderH = d.hitArea.height;
        // The two static scratch vectors are reused across calls; only their x and y are written
        // here.
        _tempVecNW.x = colliderX;
        _tempVecNW.y = colliderY;
        _tempVecSE.x = colliderX + colliderW;
        _tempVecSE.y = colliderY + colliderH;
        _tempVecSE = matrix.MultiplyPoint3x4(_tempVecSE);
        _tempVecNW = matrix.MultiplyPoint3x4(_tempVecNW);


        int mouseCollideWidth = (int)(_tempVecSE.x - _tempVecNW.x);
        int mouseCollideHeight = (int)(_tempVecNW.y - _tempVecSE.y);

        var sizeTemp2 = colliderListener.boxCollider.size;
        sizeTemp2.x = mouseCollideWidth;
        sizeTemp2.y = mouseCollideHeight;
        colliderListener.boxCollider.size = sizeTemp2;

        var collisionCenterTemp = colliderListener.boxCollider.center;
        collisionCenterTemp.x = _tempVecSE.x - mouseCollideWidth * 0.5f;
        collisionCenterTemp.y = _tempVecNW.y + mouseCollideHeight * 0.5f;
        collisionCenterTemp.z = colliderZ;
        colliderListener.boxCollider.center = collisionCenterTemp;
    }

    /// <summary>
    /// Writes the bitmap's stage-space quad straight into its mesh. The local corners (0, 0), (0,
    /// -h), (w, -h) and (w, 0), with y negated, go through the matrix. For w = 100, h = 50 and a
    /// translation of (-480, 320), they become (-480, 320), (-480, 270), (-380, 270) and (-380,
    /// 320). The mesh needs at least four vertices.
    /// </summary>
    public virtual void DrawBitmap(Bitmap s, Matrix4x4 matrix, ColorTransform color)
    {
        _depth -= 1;
        PackedSprite packedSprite = (PackedSprite)s.go.GetComponent(typeof(PackedSprite));
        Color colorTotal = color.concatColor;

        #region tempTransformable stuff

        var position = s.go.transform.position;
        position.z = _depth;
        s.go.transform.position = position;

        #endregion

        // SetColor runs only when some channel differs from the concatenated color.
        if (packedSprite.color.r != colorTotal.r
            || packedSprite.color.g != colorTotal.g
            || packedSprite.color.b != colorTotal.b
            || packedSprite.color.a != colorTotal.a) packedSprite.SetColor(colorTotal);
        float width = s.width;
        float heigth = -s.height;
        // Mesh.vertices returns a copy, so the edited array has to be assigned back afterwards.
        var meshVertices = ((MeshFilter)s.go.GetComponent(typeof(MeshFilter))).mesh.vertices;

        meshVertices[0].x = meshVertices[0].y = meshVertices[0].z = 0;
        meshVertices[1].x = meshVertices[1].z = 0;
        meshVertices[2].z = 0;
        meshVertices[3].y = meshVertices[3].z = 0;
        meshVertices[1].y = meshVertices[2].y = heigth;
        meshVertices[2].x = meshVertices[3].x = width;
        meshVertices[0] = matrix.MultiplyPoint3x4(meshVertices[0]);
        meshVertices[1] = matrix.MultiplyPoint3x4(meshVertices[1]);
        meshVertices[2] = matrix.MultiplyPoint3x4(meshVertices[2]);
        meshVertices[3] = matrix.MultiplyPoint3x4(meshVertices[3]);
        ((MeshFilter)s.go.GetComponent(typeof(MeshFilter))).mesh.vertices = meshVertices;
    }

    /// <summary>
    /// Drives the cached SpriteText for a text field. On the first draw for a cache entry, it sets
    /// the text, width, alignment and a font size that fits the field's height. Later draws only
    /// update color and changed text, and every draw places the object at the node's stage
    /// translation.
    /// </summary>
    public virtual void DrawTextField(TextField txt, Matrix4x4 matrix, ColorTransform color)
    {
        _depth -= 1;
        MetaCachedGO metaExternalAcess = PrefabManager.getInstance().GetPrefabByTextField(txt);
        SpriteText text = (metaExternalAcess.packedSprite as SpriteText);
        if (metaExternalAcess.firstDrawPerCache)
        {
            text.Text = txt.GetText();

            int widthOffset = 0, heightOffset = 0, smallestSize = 10;
            txt.yOffset = 0;
            switch (txt.fontNameUsed)	//unity font position are different, so we must adjust it
            {
                case "sierra madre":
                    heightOffset = 2;
                    txt.yOffset = 2;	//hack to put it on the center
                    break;
                case "pill gothic 600mg rg":
                    heightOffset = 2;
                    txt.yOffset = 2;	//hack to put it on the center
                    break;
                default:
                    break;
            }
            text.maxWidth = (int)txt.width + widthOffset;

            // Only "l", "c" and "r" set anchor and alignment; any other value keeps what the
            // cached object already has.
            switch (txt.align)
            {
                case "l":
                    text.anchor = SpriteText.Anchor_Pos.Upper_Left;
                    text.alignment = SpriteText.Alignment_Type.Left;
                    break;
                case "c":
                    text.anchor = SpriteText.Anchor_Pos.Upper_Center;
                    text.alignment = SpriteText.Alignment_Type.Center;
                    break;
                case "r":
                    text.anchor = SpriteText.Anchor_Pos.Upper_Right;
                    text.alignment = SpriteText.Alignment_Type.Right;
                    break;
                default:
                    break;
            }

            // The loop always runs once. After that it lowers the size one step at a time while
            // the measured height exceeds txt.height and the next size is above 10, so the
            // smallest size tried is 11. For size 20 in sierra madre, it starts at 22; if 22
            // measures 30 against a height of 25, it tries 21, and so on.
            int fontSize = (int)txt.size + heightOffset;	//to get to the maximum posible height
            bool firstLoop = true;
            int heightActual = 0;
            while (!(txt.height >= heightActual) && fontSize > smallestSize || firstLoop)
            {
                firstLoop = false;
                text.SetCharacterSize(fontSize); //the only way to recalculate
                text.SetColor(txt.color);
                heightActual = (int)(text.TopLeft.y - text.BottomRight.y);
                fontSize--;
            }

            // A field height of 40 and a text height of 20 give 20 - 20 + 10 = 10.
            if (txt.centerInY)
                txt.yOffset = (int)(txt.height / 2 - heightActual + (heightActual / 2));

            metaExternalAcess.firstDrawPerCache = false;
        }
        else
        {
            // A concatenated alpha of 0 falls back to the field's own color. That color is applied
            // once and tracked by textColorUsed so it is not set every frame; any other alpha uses
            // the concatenated color.
            if (color.concatColor.a != 0)
            {
                text.SetColor(color.concatColor);
                txt.textColorUsed = false;
            }
            else if (!txt.textColorUsed)
            {
                text.SetColor(txt.color);
                txt.textColorUsed = true;
            }

            // The text is pushed to the SpriteText only when it is marked dirty.
            if (txt.textDirty)
            {
                text.Text = txt.GetText();
                txt.textDirty = false;
            }
        }

        //set the pivot correct if diffents sizes
        var position = metaExternalAcess.transform.position;
        // Translation, rotation and scale are copied only while the transform is dirty. For
        // example, m03 = -470 with an xOffset of 0 gives x = -230.
        if (txt.transform.mustUpdateConcatened)
        {
            position.x = 240 + matrix.m03 + txt.xOffset;
            position.y = -160 + matrix.m13 - txt.yOffset;
            // Flash turns clockwise on a y-down screen, Unity's z anticlockwise: 90 becomes -90 degrees.
            float rot = -txt.transform.concatenedRot;
            metaExternalAcess.transform.localRotation = Quaternion.Euler(0, 0, rot);
            float scaleX = txt.transform.scaleXFromMatrix;

            Vector3 localScale = metaExternalAcess.transform.localScale;
            localScale.x = scaleX;
            metaExternalAcess.transform.localScale = localScale;
            float scaleY = txt.transform.scaleYFromMatrix;

            localScale = metaExternalAcess.transform.localScale;
            localScale.y = scaleY;
            metaExternalAcess.transform.localScale = localScale;
        }
        // z is refreshed on every draw, even when the position is unchanged.
        position.z = _depth;
        metaExternalAcess.transform.position = position;
    }

    /// <summary>
    /// Keeps a shape's cached quad current. It sets z from _depth, then rebuilds the vertices from
    /// the texture size and matrix only when the transform is dirty or the color changed. The
    /// corner layout is the same as in DrawBitmap.
    /// </summary>
    public virtual void DrawShape(ShapeObject s, Matrix4x4 matrix, ColorTransform color)
    {
        // Shapes cleared by StopDepthOnShape share the z of the object drawn before them.
        if (s.addDepth) _depth -= 1;

        MetaCachedGO metaExternal = PrefabManager.getInstance().GetPrefabByShapeObject(s);

        LitePackedSprite packedSprite = (metaExternal.packedSprite as LitePackedSprite);

        Color colorTotal = color.concatColor;

        #region tempTransformable stuff
        var position = metaExternal.transform.position;
        position.z = _depth;
        metaExternal.transform.position = position;
        #endregion

        //change GO layer
        if (s.layerGO != -1) metaExternal.go.layer = s.layerGO;

        // The very first draw only hides the renderer and marks the transform dirty, so the quad
        // is built on the next draw.
        if (metaExternal.firstDraw)
        {
            metaExternal.firstDraw = false;
            metaExternal.renderer.enabled = false;
            s.transform.mustUpdateConcatened = true;
        }
        else
        {
            // A new cache entry always takes the color and forces a rebuild; otherwise, a change
            // on any color channel forces one.
            if (metaExternal.firstDrawPerCache)
            {
                packedSprite.SetColor(colorTotal);
                metaExternal.firstDrawPerCache = false;
                s.transform.mustUpdateConcatened = true;
            }
            else if (packedSprite.color.r != colorTotal.r
                                            || packedSprite.color.g != colorTotal.g
                                            || packedSprite.color.b != colorTotal.b
                                            || packedSprite.color.a != colorTotal.a)
            {
                packedSprite.SetColor(colorTotal);
                s.transform.mustUpdateConcatened = true;
            }

            // Nothing changed: z is already updated, so the mesh is left as it is.
            if (!s.transform.mustUpdateConcatened) return;

            float width = s.textureWidth;
            float heigth = -s.textureHeight;

            if (s.transform.mustUpdateConcatened)
            {
                s.transform.mustUpdateConcatened = false;
                // The cached vertex array is edited in place and then assigned to the mesh.
                var meshVertices = metaExternal.meshVertices;

                meshVertices[0].x = meshVertices[0].y = meshVertices[0].z = 0;
                meshVertices[1].x = meshVertices[1].z = 0;
                meshVertices[2].z = 0;
                meshVertices[3].y = meshVertices[3].z = 0;
                meshVertices[1].y = meshVertices[2].y = heigth;
                meshVertices[2].x = meshVertices[3].x = width;
                meshVertices[0] = matrix.MultiplyPoint3x4(meshVertices[0]);
                meshVertices[1] = matrix.MultiplyPoint3x4(meshVertices[1]);
                meshVertices[2] = matrix.MultiplyPoint3x4(meshVertices[2]);
                meshVertices[3] = matrix.MultiplyPoint3x4(meshVertices[3]);
                metaExternal.mesh.vertices = meshVertices;
            }
        }
    }

    /// <summary>
    /// Queues every shape under d for the texture render at the end of the next walk. The list is
    /// not cleared here, so several calls before one walk add up.
    /// </summary>
    public virtual void DrawAllShapeOnTexture(DisplayObjectContainer d)
    {
        d.GetAllShapeRecursively(_allShapes);
        _hasShapeToDrawOnTexture = true;
    }

    /// <summary>
    /// Stops every shape under d from lowering _depth, so each draws at the z of the object before
    /// it. The scratch list is cleared first so that only this subtree is changed.
    /// </summary>
    public virtual void StopDepthOnShape(DisplayObjectContainer d)
    {
        _allShapesToStopDepth.Clear();

        int i;
        ShapeObject shapeTmp;

        d.GetAllShapeRecursively(_allShapesToStopDepth);

        for (i = 0; i < _allShapesToStopDepth.length; i++)
        {
            shapeTmp = _allShapesToStopDepth.vectorArray[i];
            shapeTmp.addDepth = false;
        }
    }

    /// <summary>
    /// Drawn outside the walk, so the matrix is first rebuilt from the top of the tree. Layer 8
    /// lasts only until DrawTextureFromCamBatch sets the layer back to 0 after the render.
    /// </summary>
    public virtual void DrawShapeOnTexture(ShapeObject s)
    {
        CalculateMatrixFromChildToStage(s);
        DrawShape(s, s.transform.concatenedMatrix, s.transform.colorTransform);
        s.metaGo.go.layer = 8;
    }

    /// <summary>
    /// Rebuilds concatenated matrices and color transforms down the parent chain to s. Unshift
    /// builds the path top first, so path[0] has no parent and its concatenated matrix is used as
    /// it stands. Each later node gets its parent's concatenated matrix times its own local matrix,
    /// which is recalculated first if dirty.
    /// </summary>
    public virtual void CalculateMatrixFromChildToStage(DisplayObject s)
    {
        Transform2D currT;
        Transform2D childT;
        DisplayObject curr = s;
        DisplayObject child = null;

        var path = new UnityScript.Lang.Array();

        for (; curr != null; curr = curr.parent)
            path.Unshift(curr);

        var c = 0;
        for (int length = path.length - 1; c < length; c++)
        {
            curr = (DisplayObject)path[c];

            child = (DisplayObject)path[c + 1];

            childT = child.transform;
            currT = curr.transform;

            if (childT._isDirty) childT.CalcMatrix();
            if (currT._isDirty) currT.CalcMatrix();

            childT.concatenedMatrix = currT.concatenedMatrix * childT._matrix;

            childT.colorTransform.Concat(currT.colorTransform);


        }

    }

    /// <summary>
    /// Draws every queued shape, renders the camera texture while they are on layer 8, then moves
    /// them back to layer 0 and empties the queue. The flag is cleared first, so each queue is
    /// rendered only once.
    /// </summary>
    public virtual void DrawTextureFromCamBatch()
    {
        if (_hasShapeToDrawOnTexture)
        {
            ShapeObject sAtual = null;
            _hasShapeToDrawOnTexture = false;
            int i = 0;
            for (; i < _allShapes.length; i++)
            {
                sAtual = _allShapes.vectorArray[i];
                DrawShapeOnTexture(sAtual);
            }

            CamTextureRender.instance.Render();

            i = 0;
            for (; i < _allShapes.length; i++)
            {
                sAtual = _allShapes.vectorArray[i];
                sAtual.metaGo.go.layer = 0;
            }
            _allShapes.Clear();
        }
    }

    public virtual void AfterDraw(UnityEngine.GameObject prefab)
    {
    }
}
