/*
 * Shows a smoothed frame time and frame rate in the top-left corner using immediate-mode GUI.
 */
using UnityEngine;

public class FPSDisplay : MonoBehaviour
{
	private float deltaTime;

	private void Update()
	{
		// Exponential moving average: each frame moves 10% toward the latest frame time, so at a
		// steady 60 fps it settles near 0.0167 s.
		deltaTime += (Time.deltaTime - deltaTime) * 0.1f;
	}

	private void OnGUI()
	{
		int width = Screen.width;
		int height = Screen.height;
		GUIStyle style = new GUIStyle();
		Rect position = new Rect(0f, 0f, width, height * 2 / 100);
		style.alignment = TextAnchor.UpperLeft;
		style.fontSize = height * 10 / 100;
		style.normal.textColor = new Color(0f, 0f, 0.5f, 1f);
		float msec = deltaTime * 1000f;
		float fps = 1f / deltaTime;
		string text = string.Format("{0:0.0} ms ({1:0.} fps)", msec, fps);
		GUI.Label(position, text, style);
	}
}
