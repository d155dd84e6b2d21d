// Stands in for the outside screen-placement extension: puts a transform at a screen anchor,
// moved inwards by the given pixels, in world units through the main camera.
using UnityEngine;

public enum ScreenPosition { TopRight, TopCenter, MiddleLeft }

public static class ScreenPlacementExtension
{
	public static void ScreenPlacement(this Transform t, ScreenPosition where, Vector2 inset)
	{
		Vector3 p;
		switch (where)
		{
			case ScreenPosition.TopRight: p = new Vector3(Screen.width - inset.x, Screen.height - inset.y); break;
			case ScreenPosition.TopCenter: p = new Vector3(Screen.width / 2f, Screen.height - inset.y); break;
			default: p = new Vector3(inset.x, Screen.height / 2f); break;
		}
		Vector3 w = Camera.main.ScreenToWorldPoint(p);
		t.position = new Vector3(w.x, w.y, t.position.z);
	}
}
