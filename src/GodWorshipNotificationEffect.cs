/*
 * Notification effect for the god being worshipped. The description template takes the god's Name,
 * the short description is that Name, and the sprite is picked by the god's exact runtime type. It
 * is kept out of the codex and uses border style 128. The one-argument constructor, the form
 * AddEffect's reflection lookup calls, builds a placeholder with an empty short description and
 * the base sprite.
 */
using System;


public class GodWorshipNotificationEffect : AppliedEffect
{
    public GodWorshipNotificationEffect(EffectManager _effectManager, GodBase _currentGod) :
        base(_effectManager)
    {
        Description = String.Format(TextManager.getTextManager().GetText("EffectDescription_GodWorshipNotificationEffect"), _currentGod.Name);
        ShortDescription = _currentGod.Name;

        int _index = 0;

        // Each check compares exact types, so a subclass of a listed god matches none of them and
        // keeps index 0; at most one check can match.
        if (_currentGod.GetType() == typeof(GodBinlor))
        {
            _index = 6;
        }
        if (_currentGod.GetType() == typeof(GodDracul))
        {
            _index = 7;
        }
        if (_currentGod.GetType() == typeof(GodEarthmother))
        {
            _index = 8;
        }
        if (_currentGod.GetType() == typeof(GodGlowingGuardian))
        {
            _index = 9;
        }
        if (_currentGod.GetType() == typeof(GodJehoraJeheyu))
        {
            _index = 10;
        }
        if (_currentGod.GetType() == typeof(GodMysteraAnnur))
        {
            _index = 11;
        }
        if (_currentGod.GetType() == typeof(GodPactmaker))
        {
            _index = 12;
        }
        if (_currentGod.GetType() == typeof(GodTaurog))
        {
            _index = 13;
        }
        if (_currentGod.GetType() == typeof(GodTikkiTooki))
        {
            _index = 14;
        }

        // An unlisted god keeps index 0 and gets the base number itself.
        spriteNum = 0xCC00 + _index;
		borderStyle = 128;

        showCodex = false;
    }

    public GodWorshipNotificationEffect(EffectManager _effectManager) :
        base(_effectManager)
    {
        Description = String.Format(TextManager.getTextManager().GetText("EffectDescription_GodWorshipNotificationEffect"), "GAH!");
        ShortDescription = String.Empty;

        int _index = 0;

        spriteNum = 0xCC00 + _index;
        borderStyle = 128;

        showCodex = false;
    }

}
