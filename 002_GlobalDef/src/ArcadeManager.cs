/*
 * Stores the arcade mode's best run (score, revives, dungeon, skin, score level) and an upload
 * flag as ObscuredInt values in a dictionary, saved as one JSON object under a single PlayerPrefsX
 * key. LoadLocalData must run before any property read, because the dictionary starts empty and
 * the getters index it directly. UpdateData replaces the record only on a higher score, clears the
 * upload flag and saves. CheckUpload then asks HttpMsgHandler to send while the flag is 0 and a
 * score exists, and UploadSuccess sets the flag back to 1.
 */
using UnityEngine;
using System.Collections.Generic;
using CodeStage.AntiCheat.ObscuredTypes;

public class ArcadeManager : MonoBehaviour
{
	private const string KEY = "ArcadeDatas";
	/// <summary>
	/// Member names double as JSON field names, and save and load walk every member, so a new
	/// member becomes a stored field; older saves lacking it load as 0 with a warning.
	/// </summary>
	public enum DataKey
	{
		highScore,
		reviveCount,
		dungeon,
		skinIndex,
		scoreLevel,
		isUpload,
	}

	public HeroDataArcade player{ get { return mPlayer; } }
	HeroDataArcade mPlayer;

	private static ArcadeManager mInstance;

	public static ArcadeManager instance
	{
		get
		{
			if (mInstance == null)
			{
				mInstance = MonoInstancePool.getInstance<ArcadeManager> ();
			}
			return mInstance;
		}
	}

	public static void DestroyInstance()
	{
		mInstance = null;
	}


	private Dictionary<DataKey, ObscuredInt> dict = new Dictionary<DataKey, ObscuredInt> ();
	public ObscuredInt highScore{ 
		get
		{
			return dict [DataKey.highScore];
		}
		private set
		{
			dict [DataKey.highScore] = value;
		}
	}

	public ObscuredInt reviveCount{ 
		get
		{
			return dict [DataKey.reviveCount];
		}
		private set
		{
			dict [DataKey.reviveCount] = value;
		}
	}

	public ObscuredInt dungeon{ 
		get
		{
			return dict [DataKey.dungeon];
		}
		private set
		{
			dict [DataKey.dungeon] = value;
		}
	}

	public ObscuredInt skinIndex{ 
		get
		{
			return dict [DataKey.skinIndex];
		}
		private set
		{
			dict [DataKey.skinIndex] = value;
		}
	}

	public ArcadeScore.Level scoreLevel{ 
		get
		{
			return (ArcadeScore.Level)(int)dict [DataKey.scoreLevel];
		}
		private set
		{
			dict [DataKey.scoreLevel] = (ObscuredInt)(int)value;
		}
	}

	/// <summary>
	/// Builds a fresh hero for selection index idx, initialising skills before properties, and
	/// makes it the current player.
	/// </summary>
	public void SetDataByIdx(int idx)
	{
		HeroDataArcade data = new HeroDataArcade ();
		data.selectIdx = idx;
		data.InitSkill ();
		data.refreshProperty ();
		SetData (data);
	}

	public void SetData(HeroDataArcade data)
    {
        mPlayer = data;
    }

    public void SaveLocalData()
    {
		string str = ConvertDataToJson ();
		PlayerPrefsX.SetString (KEY, str);
    }

	string ConvertDataToJson()
	{
		string r = string.Empty;
		LitJson.JSONClass jsonClass = new LitJson.JSONClass ();
		DataKey[] keys = KMTools.EnumConvertArray<DataKey> ();
		foreach (DataKey key in keys)
		{
			jsonClass.Add (key.ToString (), new LitJson.JSONData ((int)dict [key]));
		}
		r = jsonClass.ToString ();
		return r;
	}

    public void LoadLocalData()
    {
		string str = PlayerPrefsX.GetString (KEY, string.Empty);
		DataKey[] keys = KMTools.EnumConvertArray<DataKey> ();
		// Cleared first because Add throws on a key that is already present when loading a second
		// time.
		dict.Clear ();
		if (string.IsNullOrEmpty (str))
		{
			foreach (DataKey key in keys)
			{
				dict.Add (key, GetDefaultUserValue (key));
			}
			// Writes the defaults straight away, so the key exists on the next load.
			SaveLocalData ();
		}
		else
		{
			LitJson.JSONNode node = LitJson.JSON.Parse (str);
			LitJson.JSONClass jsonClass = node.AsObject;
			foreach (DataKey key in keys)
			{
				if (jsonClass.hasKey (key.ToString ()))
				{
					dict.Add (key, jsonClass [key.ToString ()].AsInt);
				}
				else
				{
					dict.Add (key, GetDefaultUserValue (key));
					Debug.LogWarning (" Don't this key " + key.ToString ());
				}
			}
		}

		CheckUpload ();
    }

	private int GetDefaultUserValue(DataKey key)
	{
		return 0;
	}

	public void UpdateData(int score, int reviveC, int curLevel, ArcadeScore.Level scoreLevel)
	{
		// Only a strictly higher score replaces the record: with a best of 500, a new 500 keeps
		// the old run, though CheckUpload still runs.
		if (score > highScore)
		{
			this.highScore = score;
			this.reviveCount = reviveC;
			this.dungeon = curLevel;
            // Reads player, so SetData or SetDataByIdx must have been called first.
            this.skinIndex = player.selectIdx;
			this.scoreLevel = scoreLevel;
			dict [DataKey.isUpload] = 0;
			SaveLocalData ();
		}

		CheckUpload ();
	}

	public void CheckUpload()
	{
		if (dict [DataKey.isUpload] == 0 && highScore != 0)
		{
			HttpMsgHandler.SendArcadeUpdateData ();
		}
	}

	public void ClearData()
	{
		this.highScore = 0;
		this.reviveCount = 0;
		this.dungeon = 0;
		this.skinIndex = 1;
		this.scoreLevel = ArcadeScore.Level.None;
		// Marked as uploaded so CheckUpload does not send the cleared record.
		dict [DataKey.isUpload] = 1;
		SaveLocalData ();
	}

	public void UploadSuccess()
	{
		dict [DataKey.isUpload] = 1;
		SaveLocalData ();
	}
}
