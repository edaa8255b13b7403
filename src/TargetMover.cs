/*
 * Eases this object's x and y toward a target position over a set time, and leaves z unchanged.
 * SetTarget records the current position as the start and resets the shared timer. Update then
 * moves each axis that is more than 0.05 units off target along a cubic ease-out curve, and snaps
 * that axis once time runs out or once it is within that distance. Start puts both ends at the
 * current position, so nothing moves until SetTarget is called.
 */
using UnityEngine;

public class TargetMover : DDGameObject {

	protected Vector3 startPos;
	protected Vector3 endPos;
	protected float totalTime;
	protected float currentTime;
	
	// Use this for initialization
	public void Start () {
		startPos = transform.position;
		endPos = transform.position;
		totalTime = 1;
		// Starting past totalTime means any leftover distance is snapped rather than eased.
		currentTime = 2;
	}
	
	public void SetTarget(Vector3 _targetPos, float _time)
	{
		startPos = transform.position;
		endPos = _targetPos;
		totalTime = _time;
		currentTime = 0;
	}
	
	// Update is called once per frame
	public void Update () {
		bool timeAdvanced = false;
		if (Mathf.Abs(transform.position.y - endPos.y) > 0.05f)
		{
			currentTime += Time.deltaTime;
			timeAdvanced = true;
			float yPos = transform.position.y;
			if (currentTime < totalTime && currentTime > 0)
			{
				// With lerper = t/T − 1, the factor lerper³ + 1 rises from 0 to 1 and is fastest
				// at the start; halfway (0.5) gives −0.125 + 1 = 0.875 of the distance.
				float lerper = currentTime / totalTime;
				lerper -= 1.0f;
				yPos = (endPos.y - startPos.y) * (lerper * lerper * lerper + 1) + startPos.y;
			}
			if (currentTime >= totalTime)
			{
				yPos = endPos.y;
			}
			transform.position = new Vector3(transform.position.x, yPos, transform.position.z);
		}
		else
		{
			transform.position = new Vector3(transform.position.x, endPos.y, transform.position.z);
		}
		// The shared timer advances once per frame, whichever axes are still moving.
		if (Mathf.Abs(transform.position.x - endPos.x) > 0.05f)
		{
			if (!timeAdvanced)
				currentTime += Time.deltaTime;
			float xPos = transform.position.x;
			if (currentTime < totalTime && currentTime > 0)
			{
				float lerper = currentTime / totalTime;
				lerper -= 1.0f;
				xPos = (endPos.x - startPos.x) * (lerper * lerper * lerper + 1) + startPos.x;
			}
			if (currentTime >= totalTime)
			{
				xPos = endPos.x;
			}
			transform.position = new Vector3(xPos, transform.position.y, transform.position.z);
		}
		else
		{
			transform.position = new Vector3(endPos.x, transform.position.y, transform.position.z);
		}
	}
}
