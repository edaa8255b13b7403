using UnityEngine;

/// <summary>
/// Carries its children once from a start to an end position over _time seconds, easing out
/// (cubic, as TargetMover does), then stays at the end.
/// </summary>
public class OnceOffMover : DDGameObject
{
	protected Vector3 startPos;
	protected Vector3 endPos;
	protected float totalTime;
	protected float currentTime;
	protected bool arrived;

	public bool Arrived { get { return arrived; } }

	public static OnceOffMover CreateNew(Vector3 _startPos, Vector3 _endPos, float _time)
	{
		GameObject go = new GameObject("OnceOffMover");
		OnceOffMover mover = (OnceOffMover)go.AddComponent(typeof(OnceOffMover));
		mover.startPos = _startPos;
		mover.endPos = _endPos;
		mover.totalTime = _time;
		mover.currentTime = 0f;
		mover.arrived = false;
		mover.transform.position = _startPos;
		return mover;
	}

	public override void Update()
	{
		base.Update();
		if (arrived)
		{
			return;
		}

		currentTime += Time.deltaTime;
		if (currentTime >= totalTime || totalTime <= 0f)
		{
			transform.position = endPos;
			arrived = true;
			return;
		}

		float lerper = currentTime / totalTime - 1.0f;
		float eased = lerper * lerper * lerper + 1f;
		transform.position = startPos + (endPos - startPos) * eased;
	}
}
