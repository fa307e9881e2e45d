using UnityEngine;

/// <summary>
/// Field groups for the GUI scripts' Inspector settings.
/// </summary>
public class _GUIClasses {

	// A screen image and where it is drawn
	[System.Serializable]
	public class TextureGUI {
		public Texture texture;
		public Vector2 offset;
	}
}
