/*
 * Moves this object through its positions list using the TargetMover on the same object, advancing
 * every changeTime seconds or at once on any key press. Past the last entry, it jumps to
 * positions[0] and slides toward positions[1].
 */
using UnityEngine;
using System.Collections.Generic;

public class UpsellPanel : MonoBehaviour {

	float timer = 0;
	
	public int currentPosIndex = 0;
	public float transitionTime = 1.0f;
	public float changeTime = 5.0f;
	
	public List<Vector3> positions = new List<Vector3>();
	
	// Use this for initialization
	public void Start () {
		timer = 0.0f;
	}
	
	// Update is called once per frame
	public void Update () {
		timer += Time.deltaTime;
		
		if(Input.anyKeyDown)
		{
			timer = changeTime;
		}
		
		if(timer > changeTime)
		{
			timer = 0;
			currentPosIndex ++;
			if(currentPosIndex >= positions.Count)
			{
				currentPosIndex = 1;
				this.transform.position = positions[0];
			}
			TargetMover targetMover = this.GetComponent<TargetMover>();
			targetMover.SetTarget(positions[currentPosIndex], transitionTime);
		}
	}
}
