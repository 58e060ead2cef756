/*
 * Keeps an on-screen log of hits on the player; static calls route to the most recently awakened
 * instance, and lines accumulate in one label whose visibility follows a static flag.
 */
using UnityEngine;


public class LevelGM : MonoBehaviour {
	public UILabel labText;
	int hitCount = 0;

	static bool isLog = false;

	static LevelGM self;

	void Awake()
	{
		self = this;
		if (labText) {
			labText.text = string.Empty;
		}
	}

	public static void SetLog(bool isActive)
	{
		// Without a live instance the flag stays unchanged, so calls made before Awake are
		// ignored.
		if (self) {
			isLog = isActive;
		}
	}

	public static void ClearLog()
	{
		if (self && self.labText) {
			self.labText.text = string.Empty;
		}
	}

	public static void RecordPlayerHit(int hit, string targetName, float playerHp)
	{
		if (self) {
			++self.hitCount;
			string loglabel = string.Empty;
			loglabel = "time " + KMTools.RoundToDecimal (Time.time, 1) + " damage: " + hit + " by " + targetName + " cur HP: " + playerHp + " sum: " + self.hitCount;
			self.AddToLabel (loglabel);
		}
	}

	void AddToLabel(string str)
	{
		if (labText) {
			labText.text += str + "\n";
			// Visibility is reapplied only when a line is added, so SetLog alone neither shows nor
			// hides the label.
			labText.enabled = isLog;
		}
	}
}
