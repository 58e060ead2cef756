/*
 * Turns player input into MyPlayer actions each frame. A stored setting chooses between the
 * UIJoyStick axes and mouse or keyboard input. With the mouse, holding a key raycasts the cursor
 * onto the "ground" collider and moves the player toward the hit point. A second press soon after
 * a release dodges, and a quick swipe triggers SlideScreen, which grabs or sprints. Tutorial steps
 * from GuideLocalData block or redirect some of these actions. In auto-fight, manual input takes
 * control from the AI and schedules a return to AI after 3 seconds.
 */
using UnityEngine;
using System.Collections.Generic;

public class UserCursorControl : MonoBehaviour
{
	public static UserCursorControl instance;

	/// <summary>
	/// Set to 0 on release and grows by 2 per RealTime second. A held press dodges while it is
	/// below 0.3, which is about 0.15 s after the last release.
	/// </summary>
	float m_dubbleClick = 1;

	bool m_keyDown = false;
	
	Vector3 m_lastTouchPos;
	bool m_bSaveTouchPos;

	RaycastHit m_mouseCastHit;
	Ray m_ray;
	Vector3 m_currentTouchPos;
	/// <summary>
	/// Time the current press has hit the ground. A slide counts only when it is under 0.2.
	/// </summary>
	float m_pressdelay;

	Collider m_mapCollider;
	
	MyPlayer m_player;
	
	bool m_escKeyDown = false;
	
	void Awake()
	{
		if (instance == null)
			instance = this;
	}
	
    public void Start()
    {
        // Needs a scene object named "ground" that has a collider.
        m_mapCollider = GameObject.Find("ground").collider;
        m_player = GetComponent<MyPlayer>();
        m_dubbleClick = 1;
        m_keyDown = false;
        m_pressdelay = 1.0f;
    }
	
    public void Update()
    {
        // Input is ignored entirely while the control state is cutscene.
        if (m_player && m_player.GetCurControlState() == enStat.STAT_CONTROL_CUTSCENES)
        {
            return;
        }

        // InputMode 1 selects the joystick. Any other value uses the mouse and keyboard.
        if (LocalInt<LocalData29, ED_29>.instance.GetData(ED_29.InputMode) == 1)
        {
            UpdateJoy_Axis();
        }
        else
        {
            ProcessKeyDown();
        }
    }

    public void ProcessKeyDown()
    {
        if (LevelData.IsPVPMode)
            return;

		// Pressing Esc sets a flag and ends the frame. While the flag is set, the checks below
		// stop all other input.
		if(Input.GetKeyDown(KeyCode.Escape))
		{
			m_escKeyDown = true;
			return;
		}
		else if(Input.GetKeyUp(KeyCode.Escape))
		{
			m_escKeyDown = false;
		}

        if (m_player.IsDead())
            return;
		
		if(m_escKeyDown)	//ESC按下不响应刷技能等操作
			return;
		
        // The first frame of a press only resets the press state. Movement starts on the following
        // held frames.
        if ( Input.anyKeyDown) 
		{
			m_keyDown = true;
			m_bSaveTouchPos = false;
			m_pressdelay = 0.0f;
				
		}
        else if (Input.anyKey)
		{
			// During guide module 0 before step 6, and during module 1, held input is ignored
			// while a tip is shown.
			if(MonoInstancePool.getInstance<GuideLocalData>(true, (string)null).curGuideModule==0
						&&GuideManager._instance.showTip()
						&&MonoInstancePool.getInstance<GuideLocalData>(true, (string)null).curGuideModuleStep<6)
			{
				return;
			}
			else if(MonoInstancePool.getInstance<GuideLocalData>(true, (string)null).curGuideModule==1
						&&GuideManager._instance.showTip())
			{
				return;
			}
					
        	m_ray = Camera.main.ScreenPointToRay(Input.mousePosition);
        	// Only hits within 4 units on the ground collider count, and only when the cursor is
        	// not over UI.
        	if (m_mapCollider.Raycast(m_ray, out m_mouseCastHit, 4.0f) &&
				!UICamera.isOverUI)
        	{
            	m_currentTouchPos = m_mouseCastHit.point;
            	m_pressdelay += Time.deltaTime;

         		// The first ground hit of a press becomes the slide start point and shows the
         		// click marker.
         		if (!m_bSaveTouchPos)
        		{
            		m_lastTouchPos = m_currentTouchPos;
            		m_bSaveTouchPos= true;
					
					ShowClickEffect(m_currentTouchPos);
        		}	

				OneTouch(m_currentTouchPos);
			
				if (m_dubbleClick < 0.3f)
					DoubleTouch();
	
            	// The length includes height, but the direction is flattened to the horizontal
            	// plane.
            	Vector3 temp = m_currentTouchPos - m_lastTouchPos;
            	float fSlideLen = temp.magnitude;
            	temp.y = 0;
				
            	Vector3 slideDir =  temp.normalized;
            	// For example, a press held 0.1 s that has moved 0.3 units from its start counts
            	// as a slide.
            	if (m_pressdelay < 0.2f && fSlideLen >= 0.2f)
            	{
                	SlideScreen(slideDir);
            	}
        	}
			

        }
        else if (m_keyDown)
        {
            m_dubbleClick = 0.0f;

			// 松开了鼠标左键

			m_keyDown = false;
        }
        
        m_dubbleClick += 2.0f * RealTime.deltaTime;
    }

    public void OneTouch(Vector3 touchPos)
    {
        // move
        Vector3 temp = m_currentTouchPos - m_player.GetCurPos();
        // Height is dropped so the player turns only horizontally. The distance is also stored on
        // the player.
        temp[1] = 0;
        float fMoveLen = temp.magnitude;
		m_player.m_touchLen = fMoveLen;
        temp /= fMoveLen;

		// Targets within 0.08 units of the player are ignored, so no move is issued.
		if(fMoveLen < 0.08f)
			return;

        m_player.SetCurDir(temp);
		m_player.SetCurActionState(enStat.STAT_ACTION_MOVE, null, false, true);
        
        // ai和user切换
        if (m_player.AutoFight)
        {
            if (!m_player.IsSkilling)
            {
                if (m_player.GetCurControlState() == enStat.STAT_CONTROL_USER)
                {
                    CancelInvoke("EnterAutoFight_CB");
                    Invoke("EnterAutoFight_CB", 3);
                }
                else if(m_player.GetCurControlState() == enStat.STAT_CONTROL_AI)
                {
                    m_player.SetCurControlState(enStat.STAT_CONTROL_USER);
                }
		    }
        }
    }

    public void DoubleTouch()
    {
		// Dodging needs the guide to allow it and CheckSp to return true.
		if(MonoInstancePool.getInstance<GuideLocalData>(true).canNotUseDodge)
			return;
		 
		bool bHasSpine = m_player.CheckSp();		
		
		if(!bHasSpine)
			return;
		
		// fake guide
		if(MonoInstancePool.getInstance<GuideLocalData>(true).curGuideModule==0)
		{
			int eStep = MonoInstancePool.getInstance<GuideLocalData>(true).curGuideModuleStep;
			// At guide module 0 steps 6 and 8, the dodge follows the guide arrow and advances the
			// guide.
			if(eStep==6||eStep==8)
			{
				GuideManager guideMng = (GuideManager)FindObjectOfType(typeof(GuideManager));
		       	if(guideMng!=null)
				{
					GuiModuleBase guideEventCur = guideMng.getCurEvent();
					if(guideEventCur!=null)
					{
						m_player.SetCurDir(((GuideModuleSceneNew)guideEventCur).getArrowDir());
						guideEventCur.next();
					}
				}
			}
		}
		
		m_player.SetCurActionState(enStat.STAT_ACTION_DODGE, null, false, false);
    }

    public void Combo()
    {
        SlideScreen(m_player.GetCurDir());
    }

    public void SlideScreen(Vector3 dir)
    {
		// Guide module 0 steps 7 to 10 block sliding.
		if(MonoInstancePool.getInstance<GuideLocalData>(true).curGuideModule==0)
		{
			int eStep = MonoInstancePool.getInstance<GuideLocalData>(true).curGuideModuleStep;
			if(eStep>=7&&eStep<=10)
				return;
		}
		if(m_player.CaocaoCloud)
			return;

        // Outside super mode, an available grab runs unless buff state 121 is active, and it costs
        // the SP given by parameter 850048. In super mode the player sprints along the flattened
        // swipe from the press start.
        if (!m_player.SuperMode && !m_player.GrabStart && m_player.IsGrabAtkAvailble())
        {
            if (m_player.m_data.HasBuffState(121))
                return;

            m_player.DoGrab(dir, 200);
            m_player.OnSp(-StaticGlobal_parameter.Instance().getInt(850048,"parameter"));
        }
        else if (m_player.SuperMode)
        {
            Vector3 dir1 = Vector3.Normalize(m_currentTouchPos - m_lastTouchPos);
            dir1.y = 0.0f;
            Dictionary<string, object> hashParams = new Dictionary<string, object>();
            hashParams.Add("dir", dir1);
            m_player.SetCurActionState(enStat.STAT_ACTION_SUPERSPRINT, hashParams, false, false);
        }
	}
	
	GameObject mEffMove = null;
	/// <summary>
	/// The click marker is created on first use and reused after that.
	/// </summary>
	GameObject effMove
	{
		get
		{
			if(mEffMove == null)
				mEffMove = KMTools.AddGameObj(null, GetPrefab.effClickMap, false, true);		
			
			return mEffMove;
		}
	}	
	private void ShowClickEffect(Vector3 m_currentTouchPos)
	{
		SafeGameObject.SetActiveSafe(effMove, false);
		Vector3 pos = m_currentTouchPos;
		// The marker's height is fixed at 0.02 whatever the height of the hit point.
		pos.y = 0.02f;
		effMove.transform.position = pos;

		SafeGameObject.SetActiveSafe(effMove,true);
	}
	
	/// <summary>
	/// A guide-driven move that uses the same raycast as ProcessKeyDown. It skips the UI, guide,
	/// double-click and slide checks, and moves only beyond 0.08 units.
	/// </summary>
	public void processKeyDownForGuide(Vector3 mousePosition)
	{
		m_ray = Camera.main.ScreenPointToRay(mousePosition);
        if (m_mapCollider.Raycast(m_ray, out m_mouseCastHit, 4.0f))
        {
            m_currentTouchPos = m_mouseCastHit.point;

            m_currentTouchPos = m_mouseCastHit.point;
         	if (!m_bSaveTouchPos)
        	{
            	m_lastTouchPos = m_currentTouchPos;
            	m_bSaveTouchPos= true;
        	}	
			 //移动
        	Vector3 temp = m_currentTouchPos - m_player.GetCurPos();
        	temp[1] = 0;
        	float fMoveLen = temp.magnitude;
			m_player.m_touchLen = fMoveLen;
        	temp /= fMoveLen;

			if(fMoveLen > 0.08f)
			{
        		m_player.SetCurDir(temp);
				m_player.SetCurActionState(enStat.STAT_ACTION_MOVE, null, false, true);
			}
		}
	}
	
	void EnterAutoFight_CB()
	{
		// Control returns to the AI only if auto-fight is still on when the timer fires.
		if(m_player.AutoFight)
            m_player.SetCurControlState(enStat.STAT_CONTROL_AI);

		CancelInvoke("EnterAutoFight_CB");
	}
	
	public void UpdateJoy_Axis()
    {
		float joyStickPosX = UIJoyStick.joyStickPosX;
		float joyStickPosY = UIJoyStick.joyStickPosY;

		// A centred stick means no input this frame.
		if (joyStickPosX == 0 && joyStickPosY == 0)
			return;

        // Atan2(x, y) measures the angle from the stick's up direction, and 57.29578 converts
        // radians to degrees. For example, x=1, y=0 gives 90.
        float newAngel = Mathf.Atan2(joyStickPosX, joyStickPosY);
        newAngel *= 57.29578f;

        m_player.SetDirByAngle(newAngel, 40f);
        m_player.SetCurDir(m_player.myTransform.forward);
        m_player.SetCurActionState(enStat.STAT_ACTION_MOVE, null, false, true);

        if (m_player.AutoFight)
        {
            if (!m_player.IsSkilling)
            {
                if (m_player.GetCurControlState() == enStat.STAT_CONTROL_USER)
                {
                    CancelInvoke("EnterAutoFight_CB");
                    Invoke("EnterAutoFight_CB", 3);
                }
                else if (m_player.GetCurControlState() == enStat.STAT_CONTROL_AI)
                {
                    m_player.SetCurControlState(enStat.STAT_CONTROL_USER);
                }
            }
        }
    }
}
