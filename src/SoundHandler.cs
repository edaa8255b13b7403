/*
 * Turns audio events into sound effects. Each handler picks a clip name, sometimes by a flag on
 * the event, and calls PlaySound. PlaySound looks up the SoundBase for "sounds/" plus that name in
 * SoundManager, creates one if none is found, sets its volume to the asked volume times the shared
 * effects volume, and starts it. The two volume events set AudioListener.volume or the static
 * effectsVolume, each clamped to 0..1. The fireball loop keeps its own looping SoundBase in a
 * field; the load event starts it and the end event stops it.
 */
using UnityEngine;

/// <summary>
/// Plays the game's sound effects: each audio event names a clip under "sounds/", played through a
/// SoundBase kept by SoundManager (one per clip, started again when it is asked for again). The
/// master volume goes to the listener; the effects volume scales every effect.
/// </summary>
public class SoundHandler : GameEventHandler
{
    public const string SoundFolder = "sounds/";

    /// <summary>
    /// Static, so one value is shared by every handler instance and by the static PlaySound; it
    /// starts at 1.
    /// </summary>
    protected static float effectsVolume = 1f;
    /// <summary>
    /// Created on the first fireball load and kept for reuse, so each handler makes at most one
    /// loop.
    /// </summary>
    protected SoundBase fireballLoop;

    public static float EffectsVolume
    {
        get { return effectsVolume; }
    }

    /// <summary>
    /// Each event type listed here has a matching ProcessGameEvent overload below.
    /// </summary>
    public SoundHandler() : base((int)HandlerType.CommandHandler)
    {
        typeList.Add(typeof(VolumeSetEvent));
        typeList.Add(typeof(EffectsVolumeSetEvent));
        typeList.Add(typeof(AudioBloodpowerEvent));
        typeList.Add(typeof(AudioBuffEvent));
        typeList.Add(typeof(AudioBuildingEvent));
        typeList.Add(typeof(AudioClickEvent));
        typeList.Add(typeof(AudioConvertFullEvent));
        typeList.Add(typeof(AudioConvertItemEvent));
        typeList.Add(typeof(AudioCorrosionEvent));
        typeList.Add(typeof(AudioCursedEvent));
        typeList.Add(typeof(AudioDeathProtectOn));
        typeList.Add(typeof(AudioDeathProtectOff));
        typeList.Add(typeof(AudioEnemyHitEvent));
        typeList.Add(typeof(AudioFireballEndLoopEvent));
        typeList.Add(typeof(AnimFireballLoadEvent));
        typeList.Add(typeof(AudioGoldPickupEvent));
        typeList.Add(typeof(AudioItemChargeEvent));
        typeList.Add(typeof(AudioItemUnableToUseEvent));
        typeList.Add(typeof(AudioListLevelUpEvent));
        typeList.Add(typeof(AudioMightCastEvent));
        typeList.Add(typeof(AudioPaperShuffleEvent));
        typeList.Add(typeof(AudioPickupEvent));
        typeList.Add(typeof(AudioPickupItemEvent));
        typeList.Add(typeof(AudioPietyGainEvent));
        typeList.Add(typeof(AudioPietyLossEvent));
        typeList.Add(typeof(AudioPotionQuaffEvent));
        typeList.Add(typeof(AudioSealCancelEvent));
        typeList.Add(typeof(AudioSealCastEvent));
        typeList.Add(typeof(AudioSealLoadEvent));
        typeList.Add(typeof(AudioTeleportCancelEvent));
        typeList.Add(typeof(AudioWallBreakEvent));
    }

    /// <summary>
    /// Starts the clip once more; a clip already playing is started over unless noOverlap asks to
    /// let it finish.
    /// </summary>
    public static SoundBase PlaySound(string _clip, float _volume, bool _noOverlap)
    {
        // With neither manager present, no sound is made and null is returned, so callers must
        // allow for null.
        if (GameManager.soundManager == null && ScoreScreenManager.soundManager == null)
            return null;
        string path = SoundFolder + _clip;
        // Lookup is by full path, so one SoundBase serves each clip, and a repeat call restarts it
        // rather than layering a second copy.
        SoundBase sound = SoundManager.GetSound(path);
        if (sound == null)
        {
            // The new SoundBase registers itself with SoundManager in its constructor, so the next
            // GetSound for this path finds it.
            sound = new SoundBase(path, false, _volume * effectsVolume);
        }
        else if (_noOverlap && sound.IsPlaying)
        {
            // With noOverlap, a sound that is still playing is returned as it is, neither
            // restarted nor given a new volume.
            return sound;
        }
        // Volume is set on every play, so a changed effects volume or asked volume takes hold;
        // e.g. 0.5 at effects volume 0.8 plays at 0.4.
        sound.Volume = _volume * effectsVolume;
        sound.Play();
        return sound;
    }

    public static SoundBase PlaySound(string _clip)
    {
        return PlaySound(_clip, 1f, false);
    }

    public virtual void ProcessGameEvent(VolumeSetEvent _event)
    {
        // Clamp01 keeps the listener volume between 0 and 1; e.g. 1.3 becomes 1 and -0.2 becomes
        // 0.
        AudioListener.volume = Mathf.Clamp01(_event.volume);
    }

    public virtual void ProcessGameEvent(EffectsVolumeSetEvent _event)
    {
        // Only later plays use the new value; sounds already playing keep their volume until they
        // are next played.
        effectsVolume = Mathf.Clamp01(_event.volume);
    }

    public virtual void ProcessGameEvent(AudioBloodpowerEvent _event) { PlaySound("Bloodpower"); }
    public virtual void ProcessGameEvent(AudioBuffEvent _event) { PlaySound("Buff"); }
    public virtual void ProcessGameEvent(AudioBuildingEvent _event) { PlaySound("Building"); }
    public virtual void ProcessGameEvent(AudioClickEvent _event) { PlaySound("Click"); }
    public virtual void ProcessGameEvent(AudioConvertFullEvent _event) { PlaySound("ConvertFull"); }
    public virtual void ProcessGameEvent(AudioConvertItemEvent _event) { PlaySound("ConvertItem"); }

    public virtual void ProcessGameEvent(AudioCorrosionEvent _event)
    {
        PlaySound(_event.onPlayer ? "CorrosionPlayer" : "Corrosion");
    }

    public virtual void ProcessGameEvent(AudioCursedEvent _event) { PlaySound("Cursed"); }
    public virtual void ProcessGameEvent(AudioDeathProtectOn _event) { PlaySound("DeathProtectOn"); }

    public virtual void ProcessGameEvent(AudioDeathProtectOff _event)
    {
        PlaySound(_event.onPlayer ? "DeathProtectOffPlayer" : "DeathProtectOff");
    }


    /// <summary>
    /// Nine hit sounds, picked by number.
    /// </summary>
    public virtual void ProcessGameEvent(AudioEnemyHitEvent _event)
    {
        // Clamping to 1..9 keeps the name within EnemyHit01 to EnemyHit09; e.g. hitNumber 0 plays
        // EnemyHit01 and 12 plays EnemyHit09.
        int number = Mathf.Clamp(_event.hitNumber, 1, 9);
        // The event's own volume is used, still scaled by effectsVolume, and a hit that is already
        // sounding is restarted.
        PlaySound("EnemyHit0" + number, _event.volume, false);
    }

    /// <summary>
    /// The armed fireball hums in a loop until it is cast or cancelled.
    /// </summary>
    public virtual void ProcessGameEvent(AnimFireballLoadEvent _event)
    {
        // Only GameManager.soundManager is checked here, while PlaySound also accepts the score
        // screen's manager.
        if (GameManager.soundManager == null)
            return;
        if (fireballLoop == null)
        {
            // The loop is built directly rather than through PlaySound, with loop set to true, so
            // SoundBase.Process never stops it when the clip runs out.
            fireballLoop = new SoundBase(SoundFolder + "FireballLoop", true, effectsVolume);
        }
        // Volume is reapplied on each load, so an effects volume set since the last load takes
        // hold.
        fireballLoop.Volume = effectsVolume;
        fireballLoop.Play();
    }

    public virtual void ProcessGameEvent(AudioFireballEndLoopEvent _event)
    {
        // A null field means no load has happened yet, so there is nothing to stop.
        if (fireballLoop != null)
        {
            fireballLoop.Stop();
        }
    }

    public virtual void ProcessGameEvent(AudioGoldPickupEvent _event) { PlaySound("GoldPickup"); }
    public virtual void ProcessGameEvent(AudioItemChargeEvent _event) { PlaySound("ItemCharge"); }
    public virtual void ProcessGameEvent(AudioItemUnableToUseEvent _event) { PlaySound("ItemUnableToUse"); }
    public virtual void ProcessGameEvent(AudioListLevelUpEvent _event) { PlaySound("LevelUp"); }
    public virtual void ProcessGameEvent(AudioMightCastEvent _event) { PlaySound("MightCast"); }
    public virtual void ProcessGameEvent(AudioPaperShuffleEvent _event) { PlaySound("PaperShuffle"); }
    public virtual void ProcessGameEvent(AudioPickupEvent _event) { PlaySound("Pickup"); }

    public virtual void ProcessGameEvent(AudioPickupItemEvent _event)
    {
        // Glyph is checked before potion, so an event with both flags plays PickupGlyph.
        if (_event.isGlyph)
            PlaySound("PickupGlyph");
        else if (_event.isPotion)
            PlaySound("PickupPotion");
        else
            PlaySound("PickupItem");
    }

    public virtual void ProcessGameEvent(AudioPietyGainEvent _event) { PlaySound("PietyGain"); }

    public virtual void ProcessGameEvent(AudioPietyLossEvent _event)
    {
        // isBoonCost chooses BoonTaken over PietyLoss.
        PlaySound(_event.isBoonCost ? "BoonTaken" : "PietyLoss");
    }

    public virtual void ProcessGameEvent(AudioPotionQuaffEvent _event) { PlaySound("PotionQuaff"); }
    public virtual void ProcessGameEvent(AudioSealCancelEvent _event) { PlaySound("SealCancel"); }
    public virtual void ProcessGameEvent(AudioSealCastEvent _event) { PlaySound("SealCast"); }
    public virtual void ProcessGameEvent(AudioSealLoadEvent _event) { PlaySound("SealLoad"); }
    public virtual void ProcessGameEvent(AudioTeleportCancelEvent _event) { PlaySound("TeleportCancel"); }

    public virtual void ProcessGameEvent(AudioWallBreakEvent _event)
    {
        // WallBreak is the only clip whose overlap the event chooses; with noOverlap set, a
        // wall-break sound still playing is left to finish.
        PlaySound("WallBreak", 1f, _event.noOverlap);
    }
}
