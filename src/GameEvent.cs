/*
 * Base event type; its constructor defaults storeEvent to true and isLoadEvent to false.
 */
using UnityEngine;

public class GameEvent {
	public bool isLoadEvent;
	public bool storeEvent;
	public System.Guid sceneGuid;
	public bool simulated;
	
	public GameEvent(){	
		storeEvent = true;
		isLoadEvent = false;
	}
	
}
