/*
 * Runs every registered animation once per frame from Update, passing Time.deltaTime. Other code
 * never touches the live list: AddAnim and RemoveAnim queue into buffers, and the bulk calls store
 * one pending command. UpdateAnimList applies both at the start of the next frame, before any
 * Animate call. The lists are static but are created in Awake, so the static calls depend on an
 * instance having woken first.
 */
using UnityEngine;
using System.Collections.Generic;


/// <summary>
/// Pending bulk command for the next frame; none means nothing is queued.
/// </summary>
enum AnimControl
{
    playAll,
    none,
    stopAll,
    pauseAll,
    killAll
}


public class AnimationManager : MonoBehaviour 
{
    #region Variables...

    private static List<AnimBase> animations;
    private static List<AnimBase> addedAnimationBuffer;
    private static List<AnimBase> removedAnimationsBuffer;

    /// <summary>
    /// Holds one command only, so the latest PlayAll, PauseAll, StopAll or KillAll call before a
    /// frame is the one that runs.
    /// </summary>
    private static AnimControl nextFrame = AnimControl.none;

    #endregion


    #region Methods...

    public AnimationManager()
	{ }


    private void Awake()
    {
        animations = new List<AnimBase>();
        addedAnimationBuffer = new List<AnimBase>();
        removedAnimationsBuffer = new List<AnimBase>();
    }


    private void Update()
    {
        UpdateAnimList();

        // List changes happen only in UpdateAnimList, so the set of animations is fixed for this
        // loop.
        var count = animations.Count;
        for(int i = 0; i < count; i++)
            animations[i].Animate(Time.deltaTime);
    }


    private void UpdateAnimList()
    {
        // Adds are applied before removes, and the bulk command comes after both, so animations
        // added this frame also receive it.
        for (int i = 0; i < addedAnimationBuffer.Count; i++)
            animations.Add(addedAnimationBuffer[i]);
        for (int i = 0; i < removedAnimationsBuffer.Count; i++)
            animations.Remove(removedAnimationsBuffer[i]);

        addedAnimationBuffer.Clear();
        removedAnimationsBuffer.Clear();


        // Each branch resets nextFrame to none, so at most one command runs per frame.
        if (nextFrame == AnimControl.playAll)
        {
            for (int i = 0; i < animations.Count; i++)
                animations[i].Play();
            nextFrame = AnimControl.none;
        }
        if(nextFrame == AnimControl.stopAll)
        {
            for (int i = 0; i < animations.Count; i++)
                animations[i].Stop();
            nextFrame = AnimControl.none;
        }
        if (nextFrame == AnimControl.pauseAll)
        {
            for (int i = 0; i < animations.Count; i++)
                animations[i].Pause();
            nextFrame = AnimControl.none;
        }
        if (nextFrame == AnimControl.killAll)
        {
            for (int i = 0; i < animations.Count; i++)
                animations[i].Destroy();
            nextFrame = AnimControl.none;
        }
    }


    #region Calls that shouldn't be called every frame...

    public static void AddAnim(AnimBase _newAnim)
    {
        // A pending removal and an add cancel out: calling RemoveAnim(a) and then AddAnim(a)
        // before the next frame leaves a in the list untouched.
        if (removedAnimationsBuffer.Contains(_newAnim))
            removedAnimationsBuffer.Remove(_newAnim);
        else if (addedAnimationBuffer != null)
            addedAnimationBuffer.Add(_newAnim);
    }


    public static void RemoveAnim(AnimBase _anim)
    {
        // Mirrors AddAnim: removing an animation that is still waiting to be added only drops it
        // from the buffer, so it never reaches the list.
        if (addedAnimationBuffer.Contains(_anim))
            addedAnimationBuffer.Remove(_anim);
        else if (removedAnimationsBuffer != null)
            removedAnimationsBuffer.Add(_anim);
    }


    public static void PlayAll()
    {
        nextFrame = AnimControl.playAll;
    }


    public static void PauseAll()
    {
        nextFrame = AnimControl.pauseAll;
    }


    public static void StopAll()
    {
        nextFrame = AnimControl.stopAll;
    }


    public static void KillAll()
    {
        nextFrame = AnimControl.killAll;
    }
    #endregion

    #endregion
}
