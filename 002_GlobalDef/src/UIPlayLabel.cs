using UnityEngine;

/// <summary>
/// Types a text into its label a few characters at a time (speed: characters per second).
/// </summary>
public class UIPlayLabel : MonoBehaviour
{
	public UILabel label;
	public bool isPlaying;

	private string fullText = string.Empty;
	private float shown;
	private int speed;

	public void Play(string text, int speed)
	{
		fullText = text ?? string.Empty;
		this.speed = speed > 0 ? speed : 20;
		shown = 0f;
		label.text = string.Empty;
		isPlaying = fullText.Length > 0;
	}

	void Update()
	{
		if (!isPlaying)
		{
			return;
		}
		shown += speed * Time.deltaTime;
		int count = Mathf.Min((int)shown, fullText.Length);
		label.text = fullText.Substring(0, count);
		if (count >= fullText.Length)
		{
			isPlaying = false;
		}
	}

	public void StopAndFinish()
	{
		isPlaying = false;
		label.text = fullText;
	}
}
