using System;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// A sort of body servant that ensures that all managers are set up.
/// Is a singleton because it deals with the main camera which is a
/// singleton in its own right.
/// </summary>
internal class RenderManager : MonoBehaviour
{
    /// <summary>
    /// Parallel to registeredRenderTextureDelegates: index i in one matches index i in the other,
    /// so both lists must always be added to and removed from together.
    /// </summary>
    private static List<RenderTexture> registeredRenderTextures;
    private static List<Action> registeredRenderTextureDelegates;

    /// <summary>
    /// A list of objects to render to the same texture. The objects should all have
    /// equal widths and heights, and they should overlap pretty exactly. DO NOT TRY
    /// TO RENDER THE XP BAR LIKE THIS.
    /// </summary>
    private static List<DDGameObjectRTT> renderList = new List<DDGameObjectRTT>();

    /// <summary>
    /// Guards SetupFullSceneRender so it only builds cameras, textures and bezels once per
    /// instance.
    /// </summary>
    private bool setupComplete = false;

    /// <summary>
    /// I should be able to set this between FilterModes. The ShaderFilter
    /// is supposed to make picture upscaling work a lot better. But it's slow.
    /// </summary>
    private FilterModeEnum currentFilterMode;

    /// <summary>
    /// The position of the render. The normal coordinates should be fine..
    /// </summary>
    private static float startingDist = 100f;

    /// <summary>
    /// The spacing of the render. A value of 30f is from that of the previous one
    /// shifted whatever value quantity to the left.
    /// </summary>
    private static float seperatorDist = 30f;

    /// <summary>
    /// Whether to render to the entire screen (as opposed to the current 800x600) area.
    /// </summary>
    private static bool renderEntireScene = false;

    /// <summary>
    /// These statics are shared across instances; the last RenderManager to run setup owns them.
    /// </summary>
    private static GameObject fullSceneCamera;
    private static GameObject mainCamera;
    private static GameObject renderCamera;
    private static SpriteBase fullSceneSprite;
    private static RenderTexture fullSceneTexture;

    private static SpriteBase leftBezel;
    private static SpriteBase rightBezel;

    private static RenderManager instance;

    public static RenderTexture FullscreenTexture
    {
        get
        {
            return fullSceneTexture;
        }
    }

    /// <summary>
    /// Adds a DDGameObject to be rendered.
    /// </summary>
    /// <param name="_newRenderObject"></param>
    public static void AddToRenderList(DDGameObjectRTT _newRenderObject)
    {
        // Duplicates are ignored, so an object keeps its first slot. Every change re-runs
        // ReorderRenderObjects, which shifts all later objects along by one slot.
        if (!renderList.Contains(_newRenderObject))
        {
            renderList.Add(_newRenderObject);
            ReorderRenderObjects();
        }
    }

    /// <summary>
    /// Adds a DDGameObject to be rendered at a certain position.
    /// </summary>
    /// <param name="_newRenderObject"></param>
    public static void AddToRenderList(DDGameObjectRTT _newRenderObject, int _renderIndex)
    {
        if (!renderList.Contains(_newRenderObject))
        {
            // Insert throws if _renderIndex is negative or greater than the current count.
            renderList.Insert(_renderIndex, _newRenderObject);
            ReorderRenderObjects();
        }
    }

    /// <summary>
    /// Removes a DDGameObject from the render.
    /// </summary>
    /// <param name="_removeRenderObject"></param>
    public static void RemoveFromRenderList(DDGameObjectRTT _removeRenderObject)
    {
        if (renderList.Contains(_removeRenderObject))
        {
            renderList.Remove(_removeRenderObject);
            ReorderRenderObjects();
        }
    }

    /// <summary>
    /// Returns the index of the object in the render list, or -1.
    /// </summary>
    /// <param name="_renderObject"></param>
    /// <returns></returns>
    public static int GetRenderIndex(DDGameObjectRTT _renderObject)
    {
        if (renderList.Contains(_renderObject))
        {
            return renderList.IndexOf(_renderObject);
        }
        return -1;
    }

    public static Camera GetRenderCamera()
    {
        // Throws if Awake has not run yet, because the RTT camera is only created there.
        return renderCamera.camera;
    }

    /// <summary>
    /// Recomputes every object's x offset from its list index. After a removal, all objects after
    /// the removed one move one slot to the left.
    /// </summary>
    private static void ReorderRenderObjects()
    {
        foreach (DDGameObjectRTT renderable in renderList)
        {
            if (renderable != null)
            {
                renderable.ReorderRenderStaplePos(RenderManager.GetRenderXOffset(renderable));
            }
        }
    }

    /// <summary>
    /// Gets the position to assign to the object
    /// </summary>
    /// <param name="_renderObject"></param>
    /// <returns></returns>
    public static float GetRenderXOffset(DDGameObjectRTT _renderObject)
    {
        // Registers the object as a side effect, so asking for an offset also adds it to the
        // render list. With startingDist 100 and seperatorDist 30, index 0 gives 100 and index 2
        // gives 160.
        AddToRenderList(_renderObject);
        int objectOffset = renderList.IndexOf(_renderObject);
        return startingDist + (seperatorDist * objectOffset);
    }

    public static Texture2D GetScreenshot()
    {
        //Cache the current render texture so that we can still use the thing afterwards.
        RenderTexture current = RenderTexture.active;
        // ReadPixels reads from RenderTexture.active, so the scene texture has to be made active
        // before the copy.
        RenderTexture.active = fullSceneTexture;

        // The result is a new Texture2D. Apply() is never called, so the pixels live only on the
        // CPU side until the caller applies them.
        Texture2D screenshot = new Texture2D(fullSceneTexture.width, fullSceneTexture.height);
        screenshot.ReadPixels(new Rect(0, 0, fullSceneTexture.width, fullSceneTexture.height), 0, 0);

        //replace with cache
        RenderTexture.active = current;

        return screenshot;
    }

    public static void SetRenderScaling(FilterModeEnum _filterMode)
    {
        if (instance == null)
            return;

        instance.SetScaling(_filterMode);
    }

    /// <summary>
    /// Only the transitions shown are handled. Leaving Shader restores the plain unlit shader, and
    /// entering Shader from Bilinear forces Point filtering first.
    /// </summary>
    private void SetScaling(FilterModeEnum _filterMode)
    {
        if (_filterMode != currentFilterMode)
        {
            switch (_filterMode)
            {
                case FilterModeEnum.Bilinear:
                    {
                        fullSceneTexture.filterMode = FilterMode.Bilinear;

                        if (currentFilterMode == FilterModeEnum.Shader)
                            fullSceneSprite.Material.shader = Shader.Find("Custom/Unlit/Texture");

                        break;
                    }
                case FilterModeEnum.Point:
                    {
                        fullSceneTexture.filterMode = FilterMode.Point;

                        if (currentFilterMode == FilterModeEnum.Shader)
                            fullSceneSprite.Material.shader = Shader.Find("Custom/Unlit/Texture");

                        break;
                    }
                case FilterModeEnum.Shader:
                    {
                        if (currentFilterMode == FilterModeEnum.Bilinear)
                            fullSceneTexture.filterMode = FilterMode.Point;

                        fullSceneSprite.Material.shader = Shader.Find("Custom/Custom-Upscale");

                        break;
                    }
            }

            // Recorded last, because each case above branches on the previous mode.
            currentFilterMode = _filterMode;
        }
    }

    /// <summary>
    /// Sets up the full scene render.
    /// </summary>
    public void SetupFullSceneRender()
    {
        if (!setupComplete)
        {
            //Set up the separate camera to render the full scene. A lot of the parameters here 
            //SHOULD be moved to the inspector rather than manually specified.
            //Don't do this at home kids.. 
            fullSceneCamera = new GameObject();
            fullSceneCamera.name = "Full Scene Camera";
            fullSceneCamera.AddComponent(typeof(Camera));

            fullSceneCamera.camera.orthographic = true;
            fullSceneCamera.camera.orthographicSize = 10f;
            fullSceneCamera.camera.backgroundColor = new Color(0f, 0f, 0f, 1f);
            fullSceneCamera.camera.useOcclusionCulling = false;
            // Layers 10, 11 and 13 are left out of the full-scene render.
            fullSceneCamera.camera.cullingMask = ~(1 << 10 | 1 << 11 | 1 << 13);

            // 800x600 is the fixed virtual resolution. At 30 pixels per unit the sprite below is
            // 26.67 x 20 units, which matches orthographicSize 10 (20 units tall) and the 4:3
            // aspect.
            fullSceneTexture = new RenderTexture(800, 600, 24);
            fullSceneTexture.filterMode = FilterMode.Bilinear;

            fullSceneCamera.transform.position = new Vector3(13.34f, 10.005f, -20f);
            fullSceneCamera.camera.aspect = 1.3333334f;
            fullSceneCamera.camera.targetTexture = fullSceneTexture;

            //Set up The Full Scene Sprite
            fullSceneSprite = SpriteLoader.GetSpriteLoader().CreateBlankSprite((800f / 30f), (600f / 30f), true);
            fullSceneSprite.Material.mainTexture = fullSceneTexture;
            fullSceneSprite.Material.color = new Color(1f, 1f, 1f, 1f); //Set to 1
            // Sits in front of the scene at z -18, so the render texture covers the world it was
            // rendered from.
            fullSceneSprite.transform.position = new Vector3(-0.033333335f, 0f, -18f);

            //okay there's no content before 450.
            //it might not matter but since we're planning on making the game
            //less cartooney anyway, it might mean that we should assign the area 
            //from 450 to 850 instead.

            leftBezel = SpriteLoader.GetSpriteLoader().CreateSprite("textures/UI/BezelSheet",
                new Vector4(0f, 0f, 250f, 600f), 250f / 30, 600f / 30);
            leftBezel.gameObject.AddComponent<BoxCollider>();
            // Each bezel is 250 pixels wide (8.33 units). The left one ends at x 0 and the right
            // one starts at x 26.67, so together they frame the 800-pixel area.
            leftBezel.transform.position = new Vector3(-(250f / 30), 0f, -18f);
            leftBezel.gameObject.layer = 8;

            rightBezel = SpriteLoader.GetSpriteLoader().CreateSprite("textures/UI/BezelSheet",
                new Vector4(251f, 0f, 501f, 600f), 250f / 30, 600f / 30);
            rightBezel.gameObject.AddComponent<BoxCollider>();
            rightBezel.transform.position = new Vector3((800f / 30), 0f, -18f);
            rightBezel.gameObject.layer = 8;

            fullSceneSprite.name = "FullSceneSprite";
            // Hidden by default; Update turns it on only when the full-scene path is in use.
            fullSceneSprite.renderer.enabled = false;
            fullSceneCamera.camera.enabled = false;
            fullSceneSprite.gameObject.layer = 8;

            mainCamera = GameObject.Find("Main Camera");
            mainCamera.AddComponent(typeof(MainCameraAttach));

            // (400/30, 299/30) = (13.333, 9.967) snaps to (13.34, 9.97), the centre of the 800x600
            // area on the 30-pixel grid.
            mainCamera.transform.position = NormalisePixels(new Vector3(400f / 30, 299f / 30, -20f));

            // Must match the Bilinear filterMode set on the texture above, since SetScaling
            // compares against this value.
            currentFilterMode = FilterModeEnum.Bilinear; //Heh... Get it?
            setupComplete = true;
        }
    }

    /// <summary>
    /// A convenient function to work with vector positions.
    /// </summary>
    /// <param name="value"></param>
    /// <returns></returns>
    protected Vector3 NormalisePixels(Vector3 value)
    {
        // Snaps to the nearest whole pixel (1/30 unit), then truncates to two decimals. Example:
        // 13.333 becomes 13.34 because of the +0.01 before truncating.
        float pixelsToUnits = (1 / 30f);

        float xVal = Mathf.Round(value.x / pixelsToUnits);
        xVal *= pixelsToUnits;
        xVal = ((int)((xVal + 0.01f) * 100f)) / 100f;

        float yVal = Mathf.Round(value.y / pixelsToUnits);
        yVal *= pixelsToUnits;
        yVal = ((int)((yVal + 0.01f) * 100f)) / 100f;

        Vector3 temp = new Vector3(xVal, yVal, value.z);
        return temp;
    }

    public static void SetFullSceneRender(bool _renderToTexture)
    {
        renderEntireScene = _renderToTexture;
    }

    public static bool GetFullSceneRender()
    {
        return renderEntireScene;
    }

    //an abstract way of doing it since i might make it a little more
    //variable later. For example by registering specific cameras or transforms.
    public static bool RegisterRenderTexture(RenderTexture _texture, Action _delegate)
    {
        // A texture already registered returns false and keeps its original delegate.
        if (!registeredRenderTextures.Contains(_texture))
        {
            registeredRenderTextures.Add(_texture);
            registeredRenderTextureDelegates.Add(_delegate);
            return true;
        }
        return false;
    }

    public static bool RemoveRenderTexture(RenderTexture _texture)
    {
        // Removes by the same index from both lists to keep them aligned.
        int index = registeredRenderTextures.IndexOf(_texture);
        if (index >= 0)
        {
            registeredRenderTextures.RemoveAt(index);
            registeredRenderTextureDelegates.RemoveAt(index);
            return true;
        }
        return false;
    }

    /// <summary>
    /// Another awake-on-scene-load function.
    /// </summary>
    public void Awake()
    {
        // These lists are only created here, so calling RegisterRenderTexture or
        // RemoveRenderTexture before any Awake throws.
        registeredRenderTextures = new List<RenderTexture>();
        registeredRenderTextureDelegates = new List<Action>();

        renderCamera = new GameObject();
        renderCamera.name = "RTT Camera";
        renderCamera.AddComponent(typeof(Camera));

        renderCamera.camera.orthographic = true;
        // The clear colour has zero alpha, so render-to-texture output keeps transparent
        // backgrounds.
        renderCamera.camera.backgroundColor = new Color(0f, 0f, 0f, 0f);
        renderCamera.camera.useOcclusionCulling = false;
        renderCamera.camera.farClipPlane = 50f;

        // Disabled so it never draws on its own; DDGameObjectRTT.Render drives it each frame.
        renderCamera.camera.enabled = false;

        SetupFullSceneRender();

        // Set after setup, so SetRenderScaling can reach this instance with fullSceneSprite
        // already built.
        instance = this;
        if (InfoCarrier.GetInfoCarrier() != null)
            RenderManager.SetRenderScaling(InfoCarrier.GetInfoCarrier().FilterMode);
    }

    public void Update()
    {
        //Using this to determine whether to set up new cameras.
        for (int i = 0; i < registeredRenderTextures.Count; i++)
        {
            // A render texture whose contents were lost (IsCreated false) gets its registered
            // delegate called so it can rebuild itself.
            if (!registeredRenderTextures[i].IsCreated())
            {
                registeredRenderTextureDelegates[i].Invoke();
            }
        }

        // At whole multiples of 600 pixels of screen height the scene is drawn directly. Any other
        // height goes through the 800x600 texture so it scales as one image.
        if (Screen.height % 600 == 0)
            renderEntireScene = false;
        else
            renderEntireScene = true;

        foreach (DDGameObjectRTT currentRender in renderList)
        {
            // Throws if a null entry is in renderList; only ReorderRenderObjects skips nulls.
            currentRender.Render(renderCamera.camera);
        }

        if (renderEntireScene)
        {
            if (currentFilterMode == FilterModeEnum.Shader)
            {
                // On screens wider than 4:3, x is reduced to the 4:3 width. Example: 1920x1080
                // gives x = 1440.
                Vector4 parameter = new Vector4(Screen.width, Screen.height, 800f, 600f);
                float aspectRatio = ((float)Screen.width / (float)Screen.height);

                if (aspectRatio > 4f / 3f)
                    parameter.x = Screen.height * (4f / 3f);

                fullSceneSprite.Material.SetVector("UV Scaling", parameter);
            }

            // The sprite is hidden while the camera renders, so it does not draw itself into its
            // own texture.
            fullSceneSprite.renderer.enabled = false;
            fullSceneCamera.camera.Render();
            fullSceneSprite.renderer.enabled = true;
        }
        else
        {
            fullSceneSprite.renderer.enabled = false;
        }
    }

    public void OnDestroy()
    {
        instance = null;
    }
}
