// The battle's end and time: win or lose (after a delay, then the end panel), pause, continue and the time scale.
using System;
using System.Collections;
using UnityEngine;

public class GameCtrl : MonoBehaviour
{
	private static GameCtrl mInstance;
	public static bool isPause;
	/// <summary>
	/// The speed Continue restores after a pause; SetTimeScale writes it even while paused, so
	/// unpausing picks up the newest value.
	/// </summary>
	private static float normalTimeScale = 1f;

	private Action eventStart;
	private Action eventWin;
	private Action eventLose;

	public bool isOver { get; private set; }
	public bool isWin { get; private set; }

	public static GameCtrl instance
	{
		get
		{
			// Falls back to a scene search when the getter is used before Awake has run.
			if (mInstance == null)
				mInstance = FindObjectOfType(typeof(GameCtrl)) as GameCtrl;
			return mInstance;
		}
	}

	void Awake()
	{
		// The statics outlive a scene, so each new battle resets them and starts unpaused at speed
		// 1.
		mInstance = this;
		isPause = false;
		normalTimeScale = 1f;
		Time.timeScale = 1f;
	}

	void OnDestroy()
	{
		// Clears the static only if it still points here, so a newer instance is not dropped.
		if (mInstance == this)
			mInstance = null;
	}

	// Callbacks for the fight's start, a win and a loss.
	public void ListenGameState(Action start, Action win, Action lose)
	{
		// Handlers accumulate with each call and nothing here removes them.
		eventStart += start;
		eventWin += win;
		eventLose += lose;
	}

	public void GameStart()
	{
		if (eventStart != null)
			eventStart();
	}

	public void GameWin(float delay)
	{
		GameOver(true, delay);
	}

	public void GameLose(float delay)
	{
		GameOver(false, delay);
	}

	private void GameOver(bool win, float delay)
	{
		// The first result wins; a later GameWin or GameLose call, such as a loss after a win,
		// changes nothing.
		if (isOver)
			return;
		isOver = true;
		isWin = win;
		if (LevelFlowCtrl.instance != null)
			LevelFlowCtrl.instance.OnGameOver();
		StartCoroutine(ShowEnd(delay));
	}

	private IEnumerator ShowEnd(float delay)
	{
		// Real time ignores Time.timeScale, so a 2-second delay lasts 2 real seconds even at scale
		// 0 or 0.2.
		float end = Time.realtimeSinceStartup + delay;
		while (Time.realtimeSinceStartup < end)
			yield return null;
		// Normal speed comes back before the result callbacks and the end panel run.
		RecoverTimeScale();
		Action ev = isWin ? eventWin : eventLose;
		if (ev != null)
			ev();
		if (UIBattleManager.instance != null)
			UIBattleManager.instance.ShowGameEnd(isWin);
		if (LevelFlowCtrl.instance != null)
			LevelFlowCtrl.instance.isFinishByUI = true;
	}

	public static void Pause()
	{
		isPause = true;
		Time.timeScale = 0f;
	}

	public static void Continue()
	{
		isPause = false;
		Time.timeScale = normalTimeScale;
	}

	// A slow-motion or stopped time, kept until RecoverTimeScale.
	public static void SetTimeScale(float scale)
	{
		normalTimeScale = scale;
		// While paused, Time.timeScale stays 0 until Continue applies the stored value.
		if (!isPause)
			Time.timeScale = scale;
	}

	public static void RecoverTimeScale()
	{
		normalTimeScale = 1f;
		if (!isPause)
			Time.timeScale = 1f;
	}
}
