/*
 * Owns the effects applied to one entity, keyed by effect type so each type has at most one live
 * instance. It mirrors the visible effects on a portrait as icons, plus short text lines in
 * verbose mode. Adding either re-applies an existing instance or registers a new one, which is
 * drawn when a portrait is set and recorded in additionOrder. Removing drops the entry only when
 * its EffectCount reaches zero. A manager with a ParentEffectManager draws copies of the parent's
 * effects instead of its own. Icons are laid out as a grid, or in verbose mode as rows that may
 * pair into double rows.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

using UnityEngine;

public class EffectManager
{

    /// <summary>
    /// Maps each effect Type to its single AppliedEffect instance.
    /// </summary>
    protected Hashtable effects;

    /// <summary>
    /// Object the effect icons are parented to; null while nothing is displayed.
    /// </summary>
    protected DDGameObject portrait;

    protected DDGameObject inGameObject;

    /// <summary>
    /// In verbose mode this list is index-aligned with effectDescriptions: text i belongs to sprite
    /// i.
    /// </summary>
    protected List<SpriteBase> effectSprites;

    protected List<TextMeshBase> effectDescriptions;

    /// <summary>
    /// Types of visible effects, in the order they were first added. Nothing in this class removes
    /// entries, so types whose effect is gone stay listed and their readers skip them.
    /// </summary>
    protected List<Type> additionOrder;

    protected bool verboseMode;

    protected bool allowDoubleLines;

    protected float spriteBorder;

    protected Affects affectedEntity;

    /// <summary>
    /// Indices into effectSprites already placed on a double row, added as left/right pairs;
    /// cleared when a verbose relayout starts.
    /// </summary>
    protected List<int> verboseModeDoubleLines;

    protected EffectManager parentEffectManager; // Specifically for Curses which are attached to monsters.

    public EffectManager(Affects _affectedEntity)
    {
        effects = new Hashtable();
        effectSprites = new List<SpriteBase>();
        effectDescriptions = new List<TextMeshBase>();
        verboseMode = false;
        allowDoubleLines = false;

        affectedEntity = _affectedEntity;

        additionOrder = new List<Type>();

        verboseModeDoubleLines = new List<int>();

        parentEffectManager = null;
    }

    public DDGameObject Portrait
    {
        get
        {
            return portrait;
        }
    }

    public DDGameObject InGameObject
    {
        get
        {
            return inGameObject;
        }
    }

    /// <summary>
    /// Fixed for the current portrait by SetPortrait.
    /// </summary>
    public bool VerboseDescriptions
    {
        get
        {
            return verboseMode;
        }
    }

    public bool AllowDoubleLines
    {
        get
        {
            return allowDoubleLines;
        }
        set
        {
            allowDoubleLines = value;
        }
    }

    /// <summary>
    /// Number of distinct effect types present, not the total of their stacks.
    /// </summary>
    public int Count
    {
        get
        {
            return effects.Count;
        }
    }

    public Affects AffectedEntity
    {
        get
        {
            return affectedEntity;
        }
    }

    /// <summary>
    /// When set, this manager draws the parent's effects rather than its own. SetPortrait,
    /// ClearPortrait, AddSprite and the grid layout all branch on it.
    /// </summary>
    public EffectManager ParentEffectManager
    {
        get
        {
            return parentEffectManager;
        }
        set
        {
            parentEffectManager = value;
        }
    }

    /// <summary>
    /// Passing the portrait that is already set does nothing, even if the verbose flag differs. A
    /// different portrait clears the old one first. Icons are then added in additionOrder when that
    /// list has entries, and otherwise in Hashtable key order. Both the order and the effects come
    /// from the parent manager when one is set.
    /// </summary>
    public virtual void SetPortrait(DDGameObject _portrait, bool _verboseDescriptions)
    {
        bool doReposition = true;
        if (portrait != null)
        {
            if (portrait != _portrait)
            {
                ClearPortrait();
            }
            else
            {
                doReposition = false;
            }
        }

        if (doReposition == true)
        {
            portrait = _portrait;
            verboseMode = _verboseDescriptions;

            int _count;
            if (parentEffectManager == null)
            {
                _count = effects.Count;
            }
            else
            {
                _count = parentEffectManager.effects.Count;
            }

            if (_count > 0)
            {
                ICollection enumeratorProvider;

                if (parentEffectManager == null)
                {
                    enumeratorProvider = effects.Keys;

                    if (additionOrder.Count > 0)
                    {
                        enumeratorProvider = additionOrder;
                    }
                }
                else
                {
                    enumeratorProvider = parentEffectManager.effects.Keys;

                    if (parentEffectManager.additionOrder.Count > 0)
                    {
                        enumeratorProvider = parentEffectManager.additionOrder;
                    }
                }

                foreach (Type _type in enumeratorProvider)
                {
                    AppliedEffect _effect;

                    if (parentEffectManager == null)
                    {
                        _effect = effects[_type] as AppliedEffect;
                    }
                    else
                    {
                        _effect = parentEffectManager.effects[_type] as AppliedEffect;
                    }

                    // A type left in additionOrder whose effect has been removed looks up as null
                    // from the Hashtable and is skipped.
                    if (_effect != null)
                    {
                        AddSprite(_effect);
                    }
                }
            }
        }
    }

    /// <summary>
    /// Icons and texts belonging to this manager's own effects are unparented, and each effect's
    /// ClearElements is called. The copies drawn for a parent's effects belong to this manager and
    /// are destroyed instead. Both lists are emptied even when no portrait was set.
    /// </summary>
    public void ClearPortrait()
    {
        if (portrait != null)
        {
            if (parentEffectManager == null)
            {
                foreach (AppliedEffect _effect in effects.Values)
                {
                    if (_effect.Visible == true)
                    {
                        SpriteBase _sprite = _effect.GetSprite(verboseMode);
                        effectSprites.Remove(_sprite);
                        portrait.RemoveChild(_sprite);

                        if (verboseMode == true)
                        {
                            TextMeshBase _textMesh = _effect.GetShortDescription();
                            effectDescriptions.Remove(_textMesh);
                            portrait.RemoveChild(_textMesh);
                        }

                        _effect.ClearElements();
                    }
                }
            }
            else
            {
                while (effectSprites.Count > 0)
                {
                    SpriteBase _sprite = effectSprites[0];
                    portrait.RemoveChild(_sprite);
                    effectSprites.RemoveAt(0);
                    _sprite.Destroy();
                }

                if (verboseMode == true)
                {
                    while (effectDescriptions.Count > 0)
                    {
                        TextMeshBase _textMesh = effectDescriptions[0];
                        portrait.RemoveChild(_textMesh);
                        effectDescriptions.RemoveAt(0);
                        _textMesh.Destroy();
                    }
                }
            }

            portrait = null;
        }

        effectSprites.Clear();
        effectDescriptions.Clear();
    }

    /// <summary>
    /// Only the first object passed in is kept; later calls are ignored while one is set.
    /// </summary>
    public void SetInGameObject(DDGameObject _inGameObject)
    {
        if (inGameObject == null)
        {
            inGameObject = _inGameObject;
        }
    }

    /// <summary>
    /// Adds one stack of an effect type. A type already present is re-applied rather than
    /// duplicated. A new one is built through its public constructor that takes an EffectManager,
    /// so any type passed here needs one. Apply runs before the instance enters the table. A codex
    /// event is queued only for a newly added effect on a Player-flagged manager, and only while
    /// GameManager.player exists.
    /// </summary>
    public virtual void AddEffect(Type _effectType)
    {
        AppliedEffect _effect;
        if (effects.ContainsKey(_effectType))
        {
            _effect = (AppliedEffect)effects[_effectType];
            _effect.Apply();
        }
        else
        {
            ConstructorInfo _constructor = _effectType.GetConstructor(new Type[] { typeof(EffectManager) });
            _effect = (AppliedEffect)_constructor.Invoke(new object[] { this });

            _effect.Apply();
            effects.Add(_effectType, _effect);
            if (_effect.Visible == true)
            {
                if (portrait != null)
                {
                    AddSprite(_effect);
                }

                if (!additionOrder.Contains(_effectType))
                {
                    additionOrder.Add(_effectType);
                }
            }

            if (GameManager.player != null)
            {
                if ((AffectedEntity & Affects.Player) > 0)
                {
                    if (_effect.ShowCodex == true)
                    {
                        CodexAddEffectPlayerEntryEvent _event = new CodexAddEffectPlayerEntryEvent(_effectType.ToString());
                        EventManager.AddEvent(_event);
                    }
                }
            }
        }
    }

    /// <summary>
    /// Adds a ready-made instance. If the type is already present, the stored instance absorbs the
    /// new one through CombineEffect, and the passed object itself is not stored. Otherwise the
    /// instance is stored before Apply runs, the reverse of AddEffect's order.
    /// </summary>
    public virtual void AddEffectInstance(Type _effectType, AppliedEffect _effect)
    {
        if (_effect == null)
        {
            Debug.Log("EFFECT IS NOOOOOL!");
        }

        if (effects.ContainsKey(_effectType))
        {
            // Borrowed from above
            AppliedEffect _appliedEffect = GetEffectInstance(_effectType);
            _appliedEffect.CombineEffect(_effect);
        }
        else
        {
            effects.Add(_effectType, _effect);
            _effect.Apply();
            if (_effect.Visible == true)
            {
                if (portrait != null)
                {
                    AddSprite(_effect);
                }

                if (!additionOrder.Contains(_effectType))
                {
                    additionOrder.Add(_effectType);
                }
            }

            if (GameManager.player != null)
            {
                if ((AffectedEntity & Affects.Player) > 0)
                {
                    if (_effect.ShowCodex == true)
                    {
                        CodexAddEffectPlayerEntryEvent _event = new CodexAddEffectPlayerEntryEvent(_effectType.ToString());
                        EventManager.AddEvent(_event);
                    }
                }
            }
        }
    }

    /// <summary>
    /// Removes one stack through the effect's own Remove. If EffectCount stays above zero, the
    /// effect remains listed and drawn. Only at zero or below is the entry dropped and its icon and
    /// text taken off the portrait.
    /// </summary>
    public virtual void RemoveEffect(Type _effectType)
    {
        if (effects.ContainsKey(_effectType))
        {
            AppliedEffect _effect = (AppliedEffect)effects[_effectType];
            _effect.Remove();
            if (_effect.EffectCount <= 0)
            {
                effects.Remove(_effectType);
                if (portrait != null)
                {
                    if (_effect.Visible == true)
                    {
                        SpriteBase _sprite = _effect.GetSprite(verboseMode);
                        effectSprites.Remove(_sprite);
                        portrait.RemoveChild(_sprite);

                        if (verboseMode == true)
                        {
                            TextMeshBase _textMesh = _effect.GetShortDescription();
                            effectDescriptions.Remove(_textMesh);
                            portrait.RemoveChild(_textMesh);
                        }
                        // Re-laying out the remaining icons closes the gap left by the one just
                        // removed.
                        RepositionSprites();
                    }
                }
                _effect.ClearElements();
                _effect = null;
            }
        }
    }

    /// <summary>
    /// Performs the same teardown as RemoveEffect, except that the stored instance takes back the
    /// passed instance's share through SplitEffect instead of running Remove.
    /// </summary>
    public virtual void RemoveEffectInstance(Type _effectType, AppliedEffect _effect)
    {
        if (effects.ContainsKey(_effectType))
        {
            AppliedEffect _appliedeffect = (AppliedEffect)effects[_effectType];
            _appliedeffect.SplitEffect(_effect);
            if (_appliedeffect.EffectCount <= 0)
            {
                effects.Remove(_effectType);
                if (portrait != null)
                {
                    if (_appliedeffect.Visible == true)
                    {
                        SpriteBase _sprite = _appliedeffect.GetSprite(verboseMode);
                        effectSprites.Remove(_sprite);
                        portrait.RemoveChild(_sprite);

                        if (verboseMode == true)
                        {
                            TextMeshBase _textMesh = _appliedeffect.GetShortDescription();
                            effectDescriptions.Remove(_textMesh);
                            portrait.RemoveChild(_textMesh);
                        }
                        RepositionSprites();
                    }
                }
                _appliedeffect.ClearElements();
                _appliedeffect = null;
            }
        }
    }

    public bool CheckEffect(Type _effectType)
    {
        if (effects.ContainsKey(_effectType))
        {
            return true;
        }
        return false;
    }

    /// <summary>
    /// Keys are copied first because RemoveEffect changes the Hashtable, and changing it would
    /// break an enumeration still running over it. Each type is then removed repeatedly until
    /// CheckEffect reports it gone, so every stack goes, not just one.
    /// </summary>
    public void ClearEffects()
    {
        List<Type> _types = new List<Type>();
        // Dump all existing effects into one list for disposal
        foreach (Type _type in effects.Keys)
        {
            _types.Add(_type);
        }

        // Dispose of all the things!
        foreach (Type _type in _types)
        {
            while (CheckEffect(_type) == true)
            {
                RemoveEffect(_type);
            }
        }
    }

    /// <summary>
    /// Returns null for an absent type rather than throwing.
    /// </summary>
    public AppliedEffect GetEffectInstance(Type _effectType)
    {
        if (effects.ContainsKey(_effectType))
        {
            return (AppliedEffect)effects[_effectType];
        }
        return null;
    }

    /// <summary>
    /// Lays out every current icon starting from index 0. In verbose mode the double-row record is
    /// cleared first, so pairing is decided afresh.
    /// </summary>
    protected void RepositionSprites()
    {
        if (verboseMode == false)
        {
            for (int i = 0; i < effectSprites.Count; ++i)
            {
                RepositionSpriteNonVerbose(i);
            }
        }
        else
        {
            verboseModeDoubleLines.Clear();
            for (int i = 0; i < effectSprites.Count; ++i)
            {
                RepositionSpriteVerbose(i);
            }
        }
    }

    /// <summary>
    /// Grid layout, filling left to right and then row by row, with a 0.05 gap. The column count is
    /// portrait width divided by (sprite width + 0.05), truncated. For example, width 2 and sprite
    /// width 0.45 give 4 columns, so index 5 lands in column 1 of row 1 at x = 0.55. A manager with
    /// a parent starts one slot later, leaving slot 0 free.
    /// </summary>
    protected virtual void RepositionSpriteNonVerbose(int _spriteNumber)
    {
        int _reposition = _spriteNumber;

        SpriteBase _sprite = effectSprites[_spriteNumber];
        if (parentEffectManager != null)
        {
            _reposition++;
        }
        Vector3 _position = new Vector3();
        int _maxWidth = (int)(portrait.Width / (_sprite.Width + 0.05f));

        _position.x = 0.05f + (_sprite.Width + 0.05f) * (_reposition % _maxWidth);
        _position.y = 0.05f + (_sprite.Height + 0.05f) * (_reposition / _maxWidth);
        _position.z = -0.5f;
        _sprite.transform.localPosition = _position;
    }

    /// <summary>
    /// One row per effect, counted down from the portrait's top, with the text to the right of the
    /// icon. Double rows come first; a single row follows them and the single rows before it, and a
    /// paired entry stays on its double row. Example: height 3 and sprite height 0.45 put index 2
    /// at y = 3 - 0.5 * 3 = 1.5.
    /// </summary>
    protected virtual void RepositionSpriteVerbose(int _spriteNumber)
    {
        SpriteBase _sprite = effectSprites[_spriteNumber];
        TextMeshBase _textMesh = effectDescriptions[_spriteNumber];
        // Index 0 begins a layout pass, so when double rows are allowed the pairs from the
        // previous pass are forgotten.
        if ((allowDoubleLines == true) && (_spriteNumber == 0))
        {
            verboseModeDoubleLines.Clear();
        }
        if (verboseModeDoubleLines.Contains(_spriteNumber))
        {
            return;
        }
        int _pairedBefore = verboseModeDoubleLines.Count(j => j < _spriteNumber);
        Vector3 _position = new Vector3();
        _position.x = 0.05f;
        // Example: with indices 0 and 1 paired, index 3 gets the factor 3 + 1 + 1 - 2 = 3. Row 1
        // holds the pair, index 2 takes row 2 and index 3 takes row 3.
        _position.y = portrait.Height - (_sprite.Height + 0.05f) * (_spriteNumber + 1 + Mathf.FloorToInt(verboseModeDoubleLines.Count / 2) - _pairedBefore);
        _position.z = -0.5f;
        _sprite.transform.localPosition = _position;
        // The text is offset from the icon by its width plus 0.02 horizontally and by its height
        // less 0.1 vertically.
        _position += new Vector3(_sprite.Width + 0.02f, _sprite.Height - 0.1f, 0);
        _textMesh.transform.localPosition = _position;
        _textMesh.NormalisePosition();
        if (allowDoubleLines == true)
        {
            // While this icon sits at y 0 or lower, more entries are paired into double rows. The
            // count bound stops the loop once fewer than two icons remain unpaired.
            while (_sprite.transform.localPosition.y <= 0 && verboseModeDoubleLines.Count < effectSprites.Count - 1)
            {
                RepositionSpritesIntoDoubleLine();
            }
        }
    }

    /// <summary>
    /// Picks the two unpaired entries with the narrowest descriptions. The narrower goes on the
    /// left of the next double row and the other at half the portrait width. Both indices are
    /// recorded, then every unpaired entry is restacked in index order below. Example: widths 1.2,
    /// 0.6 and 0.9 put index 1 left and index 2 right.
    /// </summary>
    protected void RepositionSpritesIntoDoubleLine()
    {
        if (effectSprites.Count < 2)
        {
            return;
        }

        SpriteBase _left = null;
        SpriteBase _right = null;
        float _leftWidth = 100;
        float _rightWidth = 110;

        for (int i = 0; i < effectSprites.Count; ++i)
        {
            if (verboseModeDoubleLines.Contains(i) == false)
            {
                if (_left == null)
                {
                    _left = effectSprites[i];
                    _leftWidth = effectDescriptions[i].Width;
                }
                else if (effectDescriptions[i].Width < _leftWidth)
                {
                    _right = _left;
                    _left = effectSprites[i];
                    _rightWidth = _leftWidth;
                    _leftWidth = effectDescriptions[i].Width;
                }
                else if (_right == null)
                {
                    _right = effectSprites[i];
                    _rightWidth = effectDescriptions[i].Width;
                }
                else if (effectDescriptions[i].Width < _rightWidth)
                {
                    _right = effectSprites[i];
                    _rightWidth = effectDescriptions[i].Width;
                }
            }
        }

        // With fewer than two unpaired entries, neither the layout nor the record changes.
        if (_left != null && _right != null)
        {
            int _leftIndex = effectSprites.IndexOf(_left);
            int _rightIndex = effectSprites.IndexOf(_right);
            Vector3 _position = new Vector3();
            _position.x = 0.05f;
            // The new double row goes below those already recorded; with one pair stored it takes
            // row 2.
            _position.y = portrait.Height - (_left.Height + 0.05f) * (verboseModeDoubleLines.Count / 2 + 1);
            _position.z = -0.5f;
            _left.transform.localPosition = _position;
            Vector3 _textPosition = _position + new Vector3(_left.Width + 0.02f, _left.Height - 0.1f, 0);
            effectDescriptions[_leftIndex].transform.localPosition = _textPosition;
            effectDescriptions[_leftIndex].NormalisePosition();
            _position.x = portrait.Width / 2;
            _right.transform.localPosition = _position;
            _textPosition = _position + new Vector3(_right.Width + 0.02f, _right.Height - 0.1f, 0);
            effectDescriptions[_rightIndex].transform.localPosition = _textPosition;
            effectDescriptions[_rightIndex].NormalisePosition();

            verboseModeDoubleLines.Add(_leftIndex);
            verboseModeDoubleLines.Add(_rightIndex);

            // The rows after all the double rows go to unpaired entries in index order; with two
            // pairs recorded, the first unpaired entry lands on row 3.
            int _nextRow = (verboseModeDoubleLines.Count / 2) + 1;
            for (int i = 0; i < effectSprites.Count; ++i)
            {
                if (verboseModeDoubleLines.Contains(i) == false)
                {
                    _position.x = 0.05f;
                    _position.y = portrait.Height - (effectSprites[i].Height + 0.05f) * _nextRow;
                    effectSprites[i].transform.localPosition = _position;
                    _textPosition = _position + new Vector3(effectSprites[i].Width + 0.02f, effectSprites[i].Height - 0.1f, 0);
                    effectDescriptions[i].transform.localPosition = _textPosition;
                    effectDescriptions[i].NormalisePosition();
                    _nextRow++;
                }
            }
        }
    }

    /// <summary>
    /// Parents a visible effect's icon to the portrait and places it at the end of the layout; a
    /// manager with a parent uses a copy. In verbose mode the short-description mesh is prefixed
    /// with a markup tag, added as well, and laid out together with its icon. The portrait is used
    /// without a null check, so callers set or check it first.
    /// </summary>
    protected virtual void AddSprite(AppliedEffect _effect)
    {
        if (_effect.Visible == false)
        {
            return;
        }
        SpriteBase _sprite;
        if (parentEffectManager == null)
        {
            _sprite = _effect.GetSprite(verboseMode);
        }
        else
        {
            _sprite = _effect.GetSpriteCopy(verboseMode);
        }
        portrait.AddChild(_sprite);
        effectSprites.Add(_sprite);
        if (verboseMode == false)
        {
            RepositionSpriteNonVerbose(effectSprites.Count - 1);
        }
        else
        {
            TextMeshBase _textMesh;
            if (parentEffectManager == null)
            {
                _textMesh = _effect.GetShortDescription();
            }
            else
            {
                _textMesh = _effect.GetShortDescriptionCopy();
			}
			_textMesh.Text = "!#0.24,0.12,0#!" + _textMesh.Text;
            portrait.AddChild(_textMesh);
            effectDescriptions.Add(_textMesh);
            RepositionSpriteVerbose(effectSprites.Count - 1);
        }
    }

    /// <summary>
    /// Returns a copy of all current types, including hidden effects, in the Hashtable's own order
    /// rather than the order they were added.
    /// </summary>
    public List<Type> GetEffectTypeList()
    {
        List<Type> _types = new List<Type>();
        foreach (Type _type in effects.Keys)
        {
            _types.Add(_type);
        }

        return _types;
    }

    /// <summary>
    /// Lists only visible effects, since only they enter additionOrder, in the order they were
    /// first added. Types whose effect has since been removed look up as null and are skipped.
    /// </summary>
    public List<AppliedEffect> GetEffectInstanceList()
    {
        List<AppliedEffect> _instances = new List<AppliedEffect>();
        foreach (Type _type in additionOrder)
        {
            if (effects[_type] == null)
            {
                continue;
            }
            _instances.Add((AppliedEffect)effects[_type]);
        }

        return _instances;
    }

    /// <summary>
    /// Casts the lookup result directly, so the type must be present.
    /// </summary>
    public bool ShowCodex(Type _effectType)
    {
        return ((AppliedEffect)effects[_effectType]).ShowCodex;
    }

}
