using UnityEngine;

/// <summary>
/// Adjusts the main camera's view distance around each render.
/// </summary>
class MainCameraAttach : MonoBehaviour {
	/// <summary>
	/// Runs before culling each frame, so the far clip plane chosen here applies to this render
	/// only.
	/// </summary>
	public void  OnPreCull () {
		// Shorten the view distance of the main camera if a new full-scene render is required.
		if (RenderManager.GetFullSceneRender()) {
			// A far plane of 3 culls everything beyond that distance for this frame.
			camera.farClipPlane = 3.0f;
		}
		else {
			camera.farClipPlane = 50.0f;
		}
	}

	public void OnPostRender () {
		// As soon as the camera has been rendered the view distance is set back to normal.
		camera.farClipPlane = 50.0f;
	}
}
