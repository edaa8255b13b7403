/*
 * Fades a full color, or only the alpha, over a fixed time and writes the interpolated value into
 * the material of every descendant object that has a renderer. The color factory instantiates a
 * preloaded prefab. The alpha factory builds a bare GameObject with white start and end colors and
 * sets alphaBlend, so each renderer keeps its own RGB.
 */
using System;
using UnityEngine;

public class AnimColor : AnimBase
{
	private bool alphaBlend;

	private Color startColor;

	private Color endColor;

	private float changeTime;

	private float totalTime;

	public static AnimColor CreateNew(Color _startColor, Color _endColor, float _changeTime, bool _loops, bool _startsVisible, bool _regWithManager)
	{
		AnimColor animColor = ((GameObject)UnityEngine.Object.Instantiate(SingletonBehaviour<ResourcePreloader>.instance.animPrefabs.animColor)).GetComponent<AnimColor>();
		animColor.Loops = _loops;
		animColor.totalTime = 0f;
		animColor.changeTime = _changeTime;
		animColor.startColor = _startColor;
		animColor.endColor = _endColor;
		animColor.Visible = _startsVisible;
		animColor.hasEnded = false;
		animColor.alphaBlend = false;
		animColor.RegWithManager(_regWithManager);
		return animColor;
	}

	public static AnimColor CreateNew(float _startAlpha, float _endAlpha, float _changeTime, bool _loops, bool _startsVisible, bool _regWithManager)
	{
		AnimColor animColor = (AnimColor)new GameObject().AddComponent(typeof(AnimColor));
		animColor.Loops = _loops;
		animColor.totalTime = 0f;
		animColor.changeTime = _changeTime;
		animColor.startColor = new Color(1f, 1f, 1f, _startAlpha);
		animColor.endColor = new Color(1f, 1f, 1f, _endAlpha);
		animColor.Visible = _startsVisible;
		animColor.name = "AnimatedAlpha";
		animColor.hasEnded = false;
		animColor.alphaBlend = true;
		animColor.RegWithManager(_regWithManager);
		return animColor;
	}

	public override float Animate(float _deltaTime)
	{
		float deltaTimeLeft = base.Animate(_deltaTime);
		if (isPlaying && !isPaused && deltaTimeLeft > 0f)
		{
			// An anim created invisible becomes visible on its first frame past its delay.
			Visible = true;
			totalTime += deltaTimeLeft;
			// Example: changeTime 2 and totalTime 0.5 give 0.25, so an alpha going from 0 to 1
			// reads 0.25. Mathf.Lerp clamps the fraction, so frames that overshoot hold the end
			// color.
			float fadeFraction = totalTime / changeTime;
			float r = Mathf.Lerp(startColor.r, endColor.r, fadeFraction);
			float g = Mathf.Lerp(startColor.g, endColor.g, fadeFraction);
			float b = Mathf.Lerp(startColor.b, endColor.b, fadeFraction);
			float a = Mathf.Lerp(startColor.a, endColor.a, fadeFraction);
			ApplyColor(this, r, g, b, a);
			if (fadeFraction >= 1f)
			{
				AnimEnds();
			}
		}
		return deltaTimeLeft;
	}

	private void ApplyColor(DDGameObject _obj, float _r, float _g, float _b, float _a)
	{
		// Recurses through the whole child tree; the starting object's own renderer is not
		// recolored, only its descendants'.
		foreach (DDGameObject child in _obj.GetChildren)
		{
			if (child.renderer != null)
			{
				if (alphaBlend)
				{
					Color color = child.Material.color;
					child.Material.color = new Color(color.r, color.g, color.b, _a);
				}
				else
				{
					child.Material.color = new Color(_r, _g, _b, _a);
				}
			}
			ApplyColor(child, _r, _g, _b, _a);
		}
	}

	public override void Play(float _delay, bool _recurseToChildren)
	{
		base.Play(_delay, _recurseToChildren);
	}

	public override void Play()
	{
		base.Play();
	}

	public override void Stop()
	{
		base.Stop();
		// Resetting totalTime makes a replay, or a loop restart from AnimEnds, begin again at
		// startColor.
		totalTime = 0f;
	}

	public override void Pause()
	{
		base.Pause();
	}
}
