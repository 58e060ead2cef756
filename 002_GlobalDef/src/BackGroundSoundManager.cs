/*
 * Plays a scene's background music from the first StSound entry and drives every entry's start and
 * stop times from a real-time clock. Start picks the clip by scene: the entry's own clip in the
 * two menu scenes, otherwise the dungeon's music resource. It also applies the stored volume, and
 * Update then calls play each frame. Static SetVolume and PlayBossMusic reach the most recently
 * awakened instance.
 */
using UnityEngine;

public class BackGroundSoundManager : MonoBehaviour
{
	public StSound[] m_sounds;
	float m_delay;
	public float waitTimeForBoss = 1.0f;

	private static BackGroundSoundManager self = null;

	void Awake() {
		self = this;	
	}
	void OnEnable()
	{

		// Re-enabling resets the clock and lets each entry start once more.
		m_delay=0.0f;

		for(int i=0;i<m_sounds.Length;++i)
		{
			StSound st=m_sounds[i];
			st.onlyOne=false;

		}
	}

    //调用BGM的开始接口
    void Start()
    {
		if(string.Compare(Application.loadedLevelName, "Menu") == 0 || string.Compare(Application.loadedLevelName, "DemoMainScene") == 0)
		{
			// Indexes the first entry, so m_sounds must not be empty; endDelay -1 keeps the menu
			// music from being stopped.
			StSound st=m_sounds[0];
			st.audio=gameObject.AddComponent<AudioSource>();
			st.audio.clip=st.clip;
			st.audio.loop=true;
			st.endDelay=-1;
			st.audio.playOnAwake=false;
			st.onlyOne=false;
			if(st.volume>0.0f)
			{
				st.audio.volume=st.volume;
			}
		}
		else
		{
			int dungeonId = LevelData.curDungeonId;
			string tmpRourse = StaticDungeon.Instance().getStr(dungeonId, "msc");
			AudioClip audio = (AudioClip)Resources.Load("Sound/" + tmpRourse) as AudioClip;

			StSound st=m_sounds[0];
			st.audio = gameObject.AddComponent<AudioSource>();
			st.audio.clip = audio;
			st.audio.loop = st.loop;
			st.audio.playOnAwake=false;
			st.onlyOne=false;
			if(st.volume>0.0f)
			{
				st.audio.volume=st.volume;
			}
		}
		// 初始化音乐音量 
		float vol = (float)MonoInstancePool.getInstance<UserData>(true, null).backGroundVolome;
		setVolume(vol);
    }

    void Update()
    {

		play();
    }

	public void play()
	{
		
		// An entry stops once the clock passes endDelay and starts once when it passes startDelay;
		// a value of -1 turns either check off.
		m_delay+=RealTime.deltaTime;
		for(int i=0;i<m_sounds.Length;++i)
		{
			StSound st=m_sounds[i];
			if(st.audio==null)
			{
				continue;
			}
			if(st.endDelay!=-1&&m_delay>=st.endDelay)
			{
				st.audio.Stop();
			}
			if(st.startDelay!=-1&&st.onlyOne==false&&m_delay>=st.startDelay)
			{
				st.onlyOne=true;
				st.audio.Play();
			}
		}
	}

	#region 音量管理 -- 调节音量大小
	public void setVolume(float volume)
	{
		if(this.audio!=null)
		{
			this.audio.volume=volume;
		}
	}
	public static void SetVolume(float volume)
	{
		if(self)
		{
			self.setVolume(volume);
		}	
	}

	#endregion

	#region BOSS 音乐播放
	public static void PlayBossMusic()
	{
		if(self && self.m_sounds.Length > 0)
		{
			self.PlayMusicForBoss();
		}
	}

	private void PlayMusicForBoss()
	{
		if(this.audio != null)
		{
			this.audio.Stop();
		}
		
		// After waitTimeForBoss seconds, the clip is swapped to Sound/scn_black and replayed on
		// the component's audio source.
		this.Invoke("InvokePlayMusicForBoss", waitTimeForBoss);
	}
	private void InvokePlayMusicForBoss()
	{
		AudioClip audio = (AudioClip)Resources.Load("Sound/scn_black") as AudioClip;
		if(audio != null && this.audio != null)
		{
			this.audio.Stop();
			this.audio.clip = audio;

			this.audio.Play();
		}
		else
		{
			Debug.Log("---- is null ");
        }
	}
	#endregion
}
