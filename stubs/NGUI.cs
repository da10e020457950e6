// Stands in for the NGUI widgets that the game's scripts use (no renderer, no input here): the
// host reports a click with SendMessage("OnClick").
using System;
using UnityEngine;

public class UILabel : MonoBehaviour
{
	public string text;
}

public class UISlider : MonoBehaviour
{
	public float value;
}

public class UISprite : MonoBehaviour
{
}

public class UIPanel : MonoBehaviour
{
}

public class UIButton : MonoBehaviour
{
	public bool isEnabled = true;

	public Action onClick;

	/// <summary>A disabled button ignores the click.</summary>
	private void OnClick()
	{
		if (isEnabled && onClick != null)
		{
			onClick();
		}
	}
}

public class TweenPosition : MonoBehaviour
{
	public Vector3 from;

	public Vector3 to;

	public float duration = 1f;

	private float elapsed = -1f;

	public void PlayForward()
	{
		elapsed = 0f;
	}

	private void Update()
	{
		if (elapsed < 0f)
		{
			return;
		}
		elapsed = Math.Min(elapsed + Time.deltaTime, duration);
		transform.position = from + (to - from) * (elapsed / duration);
		if (elapsed >= duration)
		{
			elapsed = -1f;
		}
	}
}
