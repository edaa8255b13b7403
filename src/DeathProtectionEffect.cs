/*
 * Keeps a stackable death-protection effect's label and corner count in step with its stack count,
 * and queues audio and game events as stacks are added or removed. Apply and Remove rebuild the
 * short description only after the base class has run, so the count suffix shows whatever
 * effectCount that call left. CombineEffect and SplitEffect refresh only the corner text. Each
 * adding path ends in PlayAddSoundEffect and each removing path in PlayRemoveSoundEffect. Which
 * events are queued depends on the owning EffectManager's AffectedEntity flags.
 */
using System;
using System.Collections.Generic;


public class DeathProtectionEffect : AppliedEffect
{

    public DeathProtectionEffect(EffectManager _effectManager) :
        base(_effectManager)
    {
        Description = TextManager.getTextManager().GetText("EffectDescription_DeathProtectionEffect");
        ShortDescription = TextManager.getTextManager().GetText("EffectShortDescription_DeathProtectionEffect");
        // At construction the suffix is added only if effectCount already exceeds one; otherwise
        // the text is the bare localized short description.
        if (effectCount > 1)
        {
            string tempString = ShortDescription;
            ShortDescription = tempString + " (" + effectCount + ")";
        }
        spriteNum = 47116;
		borderStyle = 1;
    }

    public override void Apply()
    {
        base.Apply();
        
        // The plain text is reloaded before the suffix is appended, so repeated applies don't
        // chain suffixes. With effectCount 3 the label becomes the text followed by " (3)".
        ShortDescription = TextManager.getTextManager().GetText("EffectShortDescription_DeathProtectionEffect");
        if (effectCount > 1)
        {
            string tempString = ShortDescription;
            ShortDescription = tempString + " (" + effectCount + ")";
        }
        
        // A single stack leaves CornerText as it was here; Remove and SplitEffect are the paths
        // that blank it.
        if (effectCount > 1)
        {
            CornerText = effectCount.ToString();
        }

        PlayAddSoundEffect();
        // AffectedEntity is tested as a flag set, so any manager carrying the Player flag queues
        // the TestRoboCopEvent, even if it also carries other flags.
        if ((effectManager.AffectedEntity & Affects.Player) > 0)
        {
			TestRoboCopEvent _event = new TestRoboCopEvent();
			EventManager.AddEvent(_event);
		}
    }

    public override void Remove()
    {
        base.Remove();

        ShortDescription = TextManager.getTextManager().GetText("EffectShortDescription_DeathProtectionEffect");
        if (effectCount > 1)
        {
            string tempString = ShortDescription;
            ShortDescription = tempString + " (" + effectCount + ")";
        }

        // Falling to one stack or none clears the corner badge, so a lone protection shows no
        // number.
        if (effectCount > 1)
        {
            CornerText = effectCount.ToString();
        }
		else
		{
			CornerText = String.Empty;
		}

        PlayRemoveSoundEffect();       
        if ((effectManager.AffectedEntity & Affects.Player) > 0)
        {
            // A protection spent or taken off the player counts for the kingdom's task.
            EventManager.AddEvent(new DeathProtectionRemoveEvent(GameManager.player));
        }
    }

    public override void CombineEffect(AppliedEffect _effect)
    {
        base.CombineEffect(_effect);

        if (effectCount > 1)
        {
            CornerText = effectCount.ToString();
        }

        PlayAddSoundEffect();
    }

    public override void SplitEffect(AppliedEffect _effect)
    {
        base.SplitEffect(_effect);

        if (effectCount > 1)
        {
            CornerText = effectCount.ToString();
        }
        else
        {
            CornerText = String.Empty;
        }

        PlayRemoveSoundEffect();
    }

    /// <summary>
    /// Queues the protection-on audio event only for a manager with the Player flag.
    /// </summary>
    protected void PlayAddSoundEffect()
    {
        if ((effectManager.AffectedEntity & Affects.Player) > 0)
        {
            AudioDeathProtectOn _event = new AudioDeathProtectOn(0, true);
            EventManager.AddEvent(_event);
        }

        if ((effectManager.AffectedEntity & Affects.Enemy) > 0)
        {
        }
    }

    protected void PlayRemoveSoundEffect()
    {
        if ((effectManager.AffectedEntity & Affects.Player) > 0)
        {
            AudioDeathProtectOff _event = new AudioDeathProtectOff(0, true);
            EventManager.AddEvent(_event);
        }

        // Unlike the add sound, the off sound is also queued for enemy managers. That call passes
        // false as its second argument, where the player call passes true.
        if ((effectManager.AffectedEntity & Affects.Enemy) > 0)
        {
            AudioDeathProtectOff _event = new AudioDeathProtectOff(0, false);
            EventManager.AddEvent(_event);
        }
    }

}
