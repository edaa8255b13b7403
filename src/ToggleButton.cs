/*
 * Adds an on/off state to ButtonBase. Besides the ordinary per-input events of the base, it keeps,
 * per MouseEventToggles value, parallel lists of event types and constructor arguments registered
 * through AddEvent. When FireEvent receives the input matching toggleEvent, it queues the base
 * events and then calls the toggle overload, which stores the new state, runs the OnToggledChanged
 * hook, builds and queues that state's events and redraws through MouseOut or LookDisabled.
 * MouseOver, MouseUp and MouseOut pick between plain and toggled sprites from toggledOn. The
 * CreateNew overloads differ in where sprites come from and which collider receives pointer hits.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
using System.Reflection;

public class ToggleButton : ButtonBase
{
    protected bool toggledOn;

    protected string toggleTexture;

    /// <summary>
    /// Sprites shown while on: toggleSprite at rest, mouseOverToggleSprite under the pointer; the
    /// sprite-based overloads make both the same instance.
    /// </summary>
    protected SpriteBase toggleSprite;
    protected SpriteBase mouseOverToggleSprite;

    /// <summary>
    /// Keyed by toggle state; entry i of a type list pairs with entry i of the matching argument
    /// list, and AddEvent and RemoveEvent change both together.
    /// </summary>
    protected Dictionary<MouseEventToggles, List<Type>> toggleTypes;
    protected Dictionary<MouseEventToggles, List<object[]>> toggleArgs;

    /// <summary>
    /// When true, each toggle input flips the state; when false, it always turns the button on, so
    /// turning it off needs another caller such as a group.
    /// </summary>
    protected bool toggleOffOnClick = true;
    /// <summary>
    /// The input that triggers toggling, compared in FireEvent; MouseRelease unless changed.
    /// </summary>
    protected InputEventType toggleEvent = InputEventType.MouseRelease;

    public bool ToggleOffOnClick
    {
        get { return this.toggleOffOnClick; }
        set { toggleOffOnClick = value; }
    }

    /// <summary>
    /// Setting this stores the state and runs the hook only: no toggle events are queued, and in
    /// this class the sprite stays until the next MouseOut.
    /// </summary>
    public bool ToggledOn
    {
        get { return this.toggledOn; }
        set { this.toggledOn = value; OnToggledChanged(); }
    }

    /// <summary>
    /// After the base applies visibility, each toggle sprite that is not the current sprite is
    /// hidden, so only the displayed look can show.
    /// </summary>
    public override bool Visible
    {
        set
        {
            base.Visible = value;
            if (toggleSprite != null && (toggleSprite != currentSprite))
            {
                this.toggleSprite.Visible = false;
            }
            if (mouseOverToggleSprite != null && (mouseOverToggleSprite != currentSprite))
            {
                this.mouseOverToggleSprite.Visible = false;
            }

        }

        get { return base.Visible; }
    }

    public InputEventType ToggleEventType { get { return toggleEvent; } }

    /// <summary>
    /// Starts off, with empty toggle dictionaries sized for the two states used here; AddEvent and
    /// the toggle FireEvent rely on them.
    /// </summary>
    protected override void SetupDDGameObject()
    {
        base.SetupDDGameObject();

        toggledOn = false;
        toggleTypes = new Dictionary<MouseEventToggles, List<Type>>(2);
        toggleArgs = new Dictionary<MouseEventToggles, List<object[]>>(2);
    }

    /// <summary>
    /// Uses the given sprites, parenting each at local z 0.2. A null toggle sprite falls back to
    /// the pressed sprite, and that one toggle sprite serves both on looks. Hits come through a
    /// BoxCollider and ButtonAttach on the normal sprite's GameObject, which links it back to this
    /// button.
    /// </summary>
    public static new ToggleButton CreateNew(float _width, float _height, SpriteBase _normalTexture, SpriteBase _toggleTexture, SpriteBase _mouseOverTexture, SpriteBase _clickedTexture, SpriteBase _disabledSprite)
    {
        GameObject newToggleButton = new GameObject("ToggleButton");
        ToggleButton newButton = (ToggleButton)newToggleButton.AddComponent(typeof(ToggleButton));

        newButton.normalSprite = _normalTexture;
        newButton.AddChild(newButton.normalSprite);
        newButton.normalSprite.transform.localPosition = new Vector3(0, 0, 0.2f);

        newButton.mouseOverSprite = _mouseOverTexture;
        newButton.AddChild(newButton.mouseOverSprite);
        newButton.mouseOverSprite.transform.localPosition = new Vector3(0, 0, 0.2f);

        newButton.clickedSprite = _clickedTexture;
        newButton.AddChild(newButton.clickedSprite);
        newButton.clickedSprite.transform.localPosition = new Vector3(0, 0, 0.2f);

        if (_toggleTexture == null)
        {
            _toggleTexture = _clickedTexture;
        }

        newButton.toggleSprite = _toggleTexture;
        newButton.AddChild(newButton.toggleSprite);
        newButton.toggleSprite.transform.localPosition = new Vector3(0, 0, 0.2f);

        // Sharing the toggleSprite object means the on look does not change under the pointer.
        newButton.mouseOverToggleSprite = _toggleTexture;
        newButton.AddChild(newButton.mouseOverToggleSprite);
        newButton.mouseOverToggleSprite.transform.localPosition = new Vector3(0, 0, 0.2f);

        // Disabled Sprite
        newButton.disabledSprite = _disabledSprite;
        newButton.AddChild(newButton.disabledSprite);
        newButton.disabledSprite.transform.localPosition = new Vector3(0, 0, 0.2f);

        newButton.currentSprite = newButton.normalSprite;

        ButtonAttach attach = (ButtonAttach)newButton.currentSprite.gameObject.AddComponent(typeof(ButtonAttach));
        newButton.currentSprite.gameObject.AddComponent(typeof(BoxCollider));
        
        attach.Button = newButton;

        // The given size is stored as the button's size, independent of the sprites' own sizes.
        newButton.width = _width;
        newButton.height = _height;

        return newButton;
    }

    /// <summary>
    /// Same as the overload above, except the disabled look is a copy of the normal sprite at its
    /// own size, tinted gray.
    /// </summary>
    public static new ToggleButton CreateNew(float _width, float _height, SpriteBase _normalTexture, SpriteBase _toggleTexture, SpriteBase _mouseOverTexture, SpriteBase _clickedTexture)
    {
        GameObject newToggleButton = new GameObject("ToggleButton");
        ToggleButton newButton = (ToggleButton)newToggleButton.AddComponent(typeof(ToggleButton));

        newButton.normalSprite = _normalTexture;
        newButton.AddChild(newButton.normalSprite);
        newButton.normalSprite.transform.localPosition = new Vector3(0, 0, 0.2f);

        newButton.mouseOverSprite = _mouseOverTexture;
        newButton.AddChild(newButton.mouseOverSprite);
        newButton.mouseOverSprite.transform.localPosition = new Vector3(0, 0, 0.2f);

        newButton.clickedSprite = _clickedTexture;
        newButton.AddChild(newButton.clickedSprite);
        newButton.clickedSprite.transform.localPosition = new Vector3(0, 0, 0.2f);

        if (_toggleTexture == null)
        {
            _toggleTexture = _clickedTexture;
        }

        newButton.toggleSprite = _toggleTexture;
        newButton.AddChild(newButton.toggleSprite);
        newButton.toggleSprite.transform.localPosition = new Vector3(0, 0, 0.2f);

        newButton.mouseOverToggleSprite = _toggleTexture;
        newButton.AddChild(newButton.mouseOverToggleSprite);
        newButton.mouseOverToggleSprite.transform.localPosition = new Vector3(0, 0, 0.2f);

        // Disabled Sprite
        newButton.disabledSprite = SpriteLoader.GetSpriteLoader().CloneSprite(_normalTexture, _normalTexture.Width, _normalTexture.Height);
        newButton.disabledSprite.SetColor(Color.gray);
        newButton.AddChild(newButton.disabledSprite);
        newButton.disabledSprite.transform.localPosition = new Vector3(0, 0, 0.2f);

        newButton.currentSprite = newButton.normalSprite;

        ButtonAttach attach = (ButtonAttach)newButton.currentSprite.gameObject.AddComponent(typeof(ButtonAttach));
        newButton.currentSprite.gameObject.AddComponent(typeof(BoxCollider));
        
        attach.Button = newButton;

        newButton.width = _width;
        newButton.height = _height;

        return newButton;
    }

    /// <summary>
    /// Loads every look by texture number at the button's size, each call producing its own sprite,
    /// so the two on looks are separate objects showing one texture. The disabled look is another
    /// normal sprite tinted gray, and hits come through a BoxCollider on the normal sprite.
    /// </summary>
    public static new ToggleButton CreateNew(float _width, float _height, int _normalTexture, int _toggleTexture, int _mouseOverTexture, int _clickedTexture)
    {
        GameObject newToggleButton = new GameObject("ToggleButton");
        ToggleButton newButton = (ToggleButton)newToggleButton.AddComponent(typeof(ToggleButton));

        newButton.normalSprite = SpriteLoader.GetSpriteLoader().GetSpriteFromNumber(_normalTexture, _width, _height);
        newButton.AddChild(newButton.normalSprite);
        newButton.normalSprite.transform.localPosition = new Vector3(0, 0, 0.2f);

        newButton.mouseOverSprite = SpriteLoader.GetSpriteLoader().GetSpriteFromNumber(_mouseOverTexture, _width, _height);
        newButton.AddChild(newButton.mouseOverSprite);
        newButton.mouseOverSprite.transform.localPosition = new Vector3(0, 0, 0.2f);

        newButton.clickedSprite = SpriteLoader.GetSpriteLoader().GetSpriteFromNumber(_clickedTexture, _width, _height);
        newButton.AddChild(newButton.clickedSprite);
        newButton.clickedSprite.transform.localPosition = new Vector3(0, 0, 0.2f);

        newButton.toggleSprite = SpriteLoader.GetSpriteLoader().GetSpriteFromNumber(_toggleTexture, _width, _height);
        newButton.AddChild(newButton.toggleSprite);
        newButton.toggleSprite.transform.localPosition = new Vector3(0, 0, 0.2f);

        newButton.mouseOverToggleSprite = SpriteLoader.GetSpriteLoader().GetSpriteFromNumber(_toggleTexture, _width, _height);
        newButton.AddChild(newButton.mouseOverToggleSprite);
        newButton.mouseOverToggleSprite.transform.localPosition = new Vector3(0, 0, 0.2f);

        // Disabled Sprite
        newButton.disabledSprite = SpriteLoader.GetSpriteLoader().GetSpriteFromNumber(_normalTexture, _width, _height);
        newButton.disabledSprite.SetColor(Color.gray);
        newButton.AddChild(newButton.disabledSprite);
        newButton.disabledSprite.transform.localPosition = new Vector3(0, 0, 0.2f);

        newButton.currentSprite = newButton.normalSprite;

        ButtonAttach attach = (ButtonAttach)newButton.currentSprite.gameObject.AddComponent(typeof(ButtonAttach));
        newButton.currentSprite.gameObject.AddComponent(typeof(BoxCollider));
        
        attach.Button = newButton;

        newButton.width = _width;
        newButton.height = _height;

        return newButton;
    }

    /// <summary>
    /// Like the number-based overload, but hits come through a MeshCollider with the given mesh on
    /// the button's own GameObject, together with ButtonAttach; SetGlow shapes its highlight from
    /// this collider's mesh.
    /// </summary>
    public static new ToggleButton CreateNew(float _width, float _height, Mesh _collisionMesh, int _normalTexture, int _toggleTexture, int _mouseOverTexture, int _clickedTexture)
    {
        GameObject newToggleButton = new GameObject("ToggleButton");
        ToggleButton newButton = (ToggleButton)newToggleButton.AddComponent(typeof(ToggleButton));

        newButton.normalSprite = SpriteLoader.GetSpriteLoader().GetSpriteFromNumber(_normalTexture, _width, _height);
        newButton.AddChild(newButton.normalSprite);
        newButton.normalSprite.transform.localPosition = new Vector3(0, 0, 0.2f);

        newButton.mouseOverSprite = SpriteLoader.GetSpriteLoader().GetSpriteFromNumber(_mouseOverTexture, _width, _height);
        newButton.AddChild(newButton.mouseOverSprite);
        newButton.mouseOverSprite.transform.localPosition = new Vector3(0, 0, 0.2f);

        newButton.clickedSprite = SpriteLoader.GetSpriteLoader().GetSpriteFromNumber(_clickedTexture, _width, _height);
        newButton.AddChild(newButton.clickedSprite);
        newButton.clickedSprite.transform.localPosition = new Vector3(0, 0, 0.2f);

        newButton.toggleSprite = SpriteLoader.GetSpriteLoader().GetSpriteFromNumber(_toggleTexture, _width, _height);
        newButton.AddChild(newButton.toggleSprite);
        newButton.toggleSprite.transform.localPosition = new Vector3(0, 0, 0.2f);

        newButton.mouseOverToggleSprite = SpriteLoader.GetSpriteLoader().GetSpriteFromNumber(_toggleTexture, _width, _height);
        newButton.AddChild(newButton.mouseOverToggleSprite);
        newButton.mouseOverToggleSprite.transform.localPosition = new Vector3(0, 0, 0.2f);

        // Disabled Sprite
        newButton.disabledSprite = SpriteLoader.GetSpriteLoader().GetSpriteFromNumber(_normalTexture, _width, _height);
        newButton.disabledSprite.SetColor(Color.gray);
        newButton.AddChild(newButton.disabledSprite);
        newButton.disabledSprite.transform.localPosition = new Vector3(0, 0, 0.2f);

        newButton.currentSprite = newButton.normalSprite;

        ButtonAttach attach = (ButtonAttach)newButton.gameObject.AddComponent(typeof(ButtonAttach));
        MeshCollider collider = (MeshCollider)newButton.gameObject.AddComponent(typeof(MeshCollider));
        collider.sharedMesh = _collisionMesh;

        attach.Button = newButton;

        newButton.width = _width;
        newButton.height = _height;

        return newButton;
    }

    /// <summary>
    /// Same as the mesh overload above, with a separate texture for the on look under the pointer.
    /// </summary>
    public static new ToggleButton CreateNew(float _width, float _height, Mesh _collisionMesh, int _normalTexture, int _toggleTexture, int _mouseOverTexture, int _mouseOverToggleTexture, int _clickedTexture)
    {
        GameObject newToggleButton = new GameObject("ToggleButton");
        ToggleButton newButton = (ToggleButton)newToggleButton.AddComponent(typeof(ToggleButton));

        newButton.normalSprite = SpriteLoader.GetSpriteLoader().GetSpriteFromNumber(_normalTexture, _width, _height);
        newButton.AddChild(newButton.normalSprite);
        newButton.normalSprite.transform.localPosition = new Vector3(0, 0, 0.2f);

        newButton.mouseOverSprite = SpriteLoader.GetSpriteLoader().GetSpriteFromNumber(_mouseOverTexture, _width, _height);
        newButton.AddChild(newButton.mouseOverSprite);
        newButton.mouseOverSprite.transform.localPosition = new Vector3(0, 0, 0.2f);

        newButton.clickedSprite = SpriteLoader.GetSpriteLoader().GetSpriteFromNumber(_clickedTexture, _width, _height);
        newButton.AddChild(newButton.clickedSprite);
        newButton.clickedSprite.transform.localPosition = new Vector3(0, 0, 0.2f);

        newButton.toggleSprite = SpriteLoader.GetSpriteLoader().GetSpriteFromNumber(_toggleTexture, _width, _height);
        newButton.AddChild(newButton.toggleSprite);
        newButton.toggleSprite.transform.localPosition = new Vector3(0, 0, 0.2f);

        newButton.mouseOverToggleSprite = SpriteLoader.GetSpriteLoader().GetSpriteFromNumber(_mouseOverToggleTexture, _width, _height);
        newButton.AddChild(newButton.mouseOverToggleSprite);
        newButton.mouseOverToggleSprite.transform.localPosition = new Vector3(0, 0, 0.2f);

        // Disabled Sprite
        newButton.disabledSprite = SpriteLoader.GetSpriteLoader().GetSpriteFromNumber(_normalTexture, _width, _height);
        newButton.disabledSprite.SetColor(Color.gray);
        newButton.AddChild(newButton.disabledSprite);
        newButton.disabledSprite.transform.localPosition = new Vector3(0, 0, 0.2f);

        newButton.currentSprite = newButton.normalSprite;

        ButtonAttach attach = (ButtonAttach)newButton.gameObject.AddComponent(typeof(ButtonAttach));
        MeshCollider collider = (MeshCollider)newButton.gameObject.AddComponent(typeof(MeshCollider));
        collider.sharedMesh = _collisionMesh;

        attach.Button = newButton;

        newButton.width = _width;
        newButton.height = _height;

        return newButton;
    }

    /// <summary>
    /// Creates both lists for a state on first use. Duplicates are kept, so a type added twice is
    /// built and queued twice per toggle.
    /// </summary>
    public void AddEvent(MouseEventToggles _mouseEvent, Type _eventType, params object[] _arguments)
    {
        if (!toggleTypes.ContainsKey(_mouseEvent))
        {
            toggleTypes.Add(_mouseEvent, new List<Type>());
            toggleArgs.Add(_mouseEvent, new List<object[]>());
        }

        toggleTypes[_mouseEvent].Add(_eventType);
        toggleArgs[_mouseEvent].Add(_arguments);
    }

    /// <summary>
    /// Removes the first entry of that type and the arguments at the same index, keeping the two
    /// lists paired.
    /// </summary>
    public void RemoveEvent(MouseEventToggles _mouseEvent, Type _eventType)
    {
        if (toggleTypes.ContainsKey(_mouseEvent))
        {
            int eventIndex = toggleTypes[_mouseEvent].IndexOf(_eventType);

            toggleTypes[_mouseEvent].RemoveAt(eventIndex);
            toggleArgs[_mouseEvent].RemoveAt(eventIndex);
        }
    }

    /// <summary>
    /// Example with toggleOffOnClick true: a first MouseRelease queues the base release events,
    /// then turns the button on and queues its toggledOn events; a second one turns it off. A
    /// MouseClick while on returns before any event, the base ones included.
    /// </summary>
    public override void FireEvent(InputEventType _inputEvent)
    {
        // If its a mouse click and we are alreay toggled on, ignore it
        if (_inputEvent == InputEventType.MouseClick && toggledOn)
            return;

        // Fire up the normals first
        for (int i = 0; i < eventTypes[(int)_inputEvent].Count; i++)
        {
            // Base events are rebuilt on each input from the stored type and arguments for that
            // input, so each firing queues new instances.
            GameEvent currEvent = (GameEvent)InstanceBuilder.Build(eventTypes[(int)_inputEvent][i], eventArgs[(int)_inputEvent][i]);
            EventManager.AddEvent(currEvent);
        }

        // fire up the toggles if we need to
        if (_inputEvent == toggleEvent)
        {
            if (toggleOffOnClick)
            {
                if (toggledOn)
                    FireEvent(MouseEventToggles.toggledOff);
                else
                    FireEvent(MouseEventToggles.toggledOn);
            }
            else
                FireEvent(MouseEventToggles.toggledOn);
        }
    }

    protected virtual void OnToggledChanged()
    { 
    }

    /// <summary>
    /// Any value other than toggledOn turns the button off. The state is stored and the hook run
    /// before any event is built, so the hook sees the new state first.
    /// </summary>
    public virtual void FireEvent(MouseEventToggles _mouseEvent)
    {
        if (_mouseEvent == MouseEventToggles.toggledOn)
            toggledOn = true;
        else
            toggledOn = false;

        OnToggledChanged();
        
        if (toggleTypes.ContainsKey(_mouseEvent))
        {
            for (int i = 0; i < toggleTypes[_mouseEvent].Count; i++)
            {
                ConstructorInfo[] constructors = toggleTypes[_mouseEvent][i].GetConstructors(); //we're only interested in the first constructor
                // Each stored argument array must fit the first constructor that reflection
                // returns for the type, or Invoke throws; the base events go through
                // InstanceBuilder instead.
                GameEvent currEvent = (GameEvent)constructors[0].Invoke(toggleArgs[_mouseEvent][i]);
                EventManager.AddEvent(currEvent);
            }
        }

        // Redraws for the new state; MouseOut also queues a HideMouseOverButtonEvent.
        if(ButtonEnabled)
            MouseOut();
        else
            LookDisabled();
    }

    /// <summary>
    /// The base picks its own hover sprite first; when on, it is replaced by the on hover sprite.
    /// </summary>
    public override void MouseOver()
    {
        base.MouseOver();

        if (toggledOn && mouseOverToggleSprite != null)
        {
            SwitchOutSprite(mouseOverToggleSprite);
        }
    }

    /// <summary>
    /// As in MouseOver, the look the base sets after release is overridden while the button is on.
    /// </summary>
    public override void MouseUp()
    {
        base.MouseUp();

        if (toggledOn && mouseOverToggleSprite != null)
        {
            SwitchOutSprite(mouseOverToggleSprite);
        }
    }

    /// <summary>
    /// Picks the resting look: toggle sprite when on, normal sprite when off, disabled look when
    /// the button is disabled. A missing sprite leaves the current one in place.
    /// </summary>
    public override void MouseOut()
    {
        if (buttonEnabled)
        {
            if (toggledOn)
            {
                if (toggleSprite != null)
                    SwitchOutSprite(toggleSprite);
            }
            else if (normalSprite != null)
                SwitchOutSprite(normalSprite);
        } else {
            LookDisabled();
        }

        // Queued on every call, whatever look was chosen.
        EventManager.AddEvent(new HideMouseOverButtonEvent());
    }

    /// <summary>
    /// Changes only the look; toggledOn and the registered events are untouched.
    /// </summary>
    public void LookToggledOn()
    {
        if (toggleSprite != null)
            SwitchOutSprite(toggleSprite);
    }

    public void LookToggledOff()
    {
        if(normalSprite != null)
            SwitchOutSprite(normalSprite);
    }

    /// <summary>
    /// Only buttons whose collider is a MeshCollider, made by the mesh overloads, get a highlight
    /// shaped like that mesh; others use the base glow. A second request while a glow exists
    /// creates nothing new.
    /// </summary>
    public override void SetGlow(bool _glow)
    {
        MeshCollider meshCollider = this.collider as MeshCollider;
        
        if (meshCollider != null)
        {
            if (_glow)
            {
                if (glow == null)
                {
                    glow = AnimTutorialHighlight.CreateNew(meshCollider.sharedMesh);
                    glow.Visible = true;

                    AddChild(glow);
                    // Placed at local z -1, apart from the sprites at 0.2.
                    glow.transform.localPosition = new Vector3(0, 0, -1f);
                }
            }
            else if (glow != null)
            {
                glow.Destroy();
            }
        }
        else
        {
            base.SetGlow(_glow);
        }
    }
}
