using System;
using System.Reflection;

/// <summary>
/// Holds the effects a boon (or an item) shows in its panels. The effects are only displayed: they are
/// stored without being applied, so none of their Apply work (handlers, sounds) runs.
/// </summary>
public class BoonEffectManager : EffectManager
{
    public BoonEffectManager()
        : base(Affects.None)
    {
    }

    public override void AddEffect(Type _effectType)
    {
        if (effects.ContainsKey(_effectType))
            return;
        ConstructorInfo constructor = _effectType.GetConstructor(new Type[] { typeof(EffectManager) });
        AddEffectInstance(_effectType, (AppliedEffect)constructor.Invoke(new object[] { this }));
    }

    public override void AddEffectInstance(Type _effectType, AppliedEffect _effect)
    {
        if (_effect == null)
            return;
        if (effects.ContainsKey(_effectType))
        {
            ((AppliedEffect)effects[_effectType]).CombineEffect(_effect);
            return;
        }
        effects.Add(_effectType, _effect);
        if (_effect.Visible)
        {
            if (portrait != null)
                AddSprite(_effect);
            if (!additionOrder.Contains(_effectType))
                additionOrder.Add(_effectType);
        }
    }
}
