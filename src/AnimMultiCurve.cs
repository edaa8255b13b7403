/*
 * Wraps the legacy Animation component on a new GameObject. The listed clips are loaded from
 * Resources and played by name.
 */
using UnityEngine;
using System.Collections.Generic;

public class AnimMultiCurve : AnimBase {	
	public static AnimMultiCurve CreateNew( List<string> _animClipPaths ) {
		GameObject go = new GameObject();
		go.AddComponent(typeof(AnimMultiCurve));
		go.AddComponent(typeof(Animation));

		AnimMultiCurve self = (AnimMultiCurve)go.GetComponent("AnimMultiCurve");

		for(int i = 0; i < _animClipPaths.Count; i++){
			AnimationClip animClip = (AnimationClip)Resources.Load(_animClipPaths[i]);
			// Each clip is registered under the clip asset's own name, which is the name Play
			// expects, not the resource path.
			go.animation.AddClip(animClip, animClip.name);
		}

		self.name = "AnimMultiCurve_";
		return self;
	}

	public void Play(string _animation){
		animation.Play(_animation);
	}

	public override void Stop() {
		 animation.Stop();
	}

	/// <summary>
	/// Pausing stops the Animation in the same way Stop does.
	/// </summary>
	public override void Pause() {
		 animation.Stop();
	}
}
