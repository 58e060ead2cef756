/*
 * Animates a combat-power change. The panel slides in from the right, the number counts from the
 * old to the new value, and the difference slides in with an up or down sprite; then the panel
 * slides off to the left. The steps chain through Unity invokes: beginAni starts startNumAni
 * repeating, which schedules showChangeValue, which schedules endAni, which schedules reset.
 * beginAni cancels all four pending invokes first, so restarting mid-animation does not leave an
 * earlier chain running.
 */
using UnityEngine;
public class FightChange : MonoBehaviour
{
    public UILabel fightNum;
    public UILabel changeNum;
    public UISprite upSprite;
    public UISprite downSprite;
    public UISprite backGround;
    public Transform effect;
    public Transform effect2;
    /// <summary>
    /// Design-time positions of changeNum, upSprite and downSprite, captured in Awake so reset can
    /// undo the slide-in offset that showChangeValue applies.
    /// </summary>
    private Vector3 origin1;
    private Vector3 origin2;
    private Vector3 origin3;
    private Vector3 startPos = Vector3.zero;
    private Vector3 centerPos = Vector3.zero;
    private Vector3 endPos = Vector3.zero;
    private int oldFightNum = 0;
    private int newFightNum = 0;
    private int changeFightNum = 0;
    private int speed = 1;
    private int tempTimes = 0;
    private bool isplaying = false;
    void Awake()
    {
        origin1 = changeNum.transform.localPosition;
        origin2 = upSprite.transform.localPosition;
        origin3 = downSprite.transform.localPosition;
        // Parks the panel off-screen and hides the change widgets before first use.
        reset();
    }
    // Use this for initialization
    void Start()
    {
    }
    // Update is called once per frame
    void Update()
    {
        // Pressing A plays the animation with fixed values 1000 and 5040.
        if (Input.GetKeyDown(KeyCode.A))
        {
            beginAni(1000, 5040);
        }
    }
    public void beginAni(int oldFight, int newFight)
    {
        reset();
        isplaying = true;
        this.gameObject.SetActive(true);
        oldFightNum = oldFight;
        newFightNum = newFight;
        changeFightNum = newFight - oldFight;
        fightNum.text = "" + oldFightNum;
        changeNum.text = "" + Mathf.Abs(changeFightNum);
        if (UITweener.current != null)
        {
            UITweener.current.ResetToBeginning();
        }
        UITweener t = UITweener.current;
        if (t != null)
        {
            t.ResetToBeginning();
        }
        TweenPosition.Begin(this.gameObject, 0.3f, centerPos);
        TweenAlpha.Begin(backGround.gameObject, 0.3f, 1f);
        this.CancelInvoke("startNumAni");
        this.CancelInvoke("showChangeValue");
        this.CancelInvoke("endAni");
        this.CancelInvoke("reset");
        // Step per tick is one fiftieth of the gain, at least 1; e.g. 1000 to 5040 gives 4040 / 50
        // = 80.
        speed = changeFightNum / 50;
        if (speed <= 0)
        {
            speed = 1;
        }
        // First tick after 0.5 s, then every 0.01 s.
        this.InvokeRepeating("startNumAni", 0.5f, 0.01f);
    }
    public void startNumAni()
    {
        if (effect != null)
        {
            // Toggled off and on so the effect restarts on every tick.
            effect.gameObject.SetActive(false);
            effect.gameObject.SetActive(true);
        }
        // tempTimes caps the count at 50 ticks: with step 80 from 1000, tick 50 reaches 5000 and
        // tick 51 snaps to 5040.
        tempTimes++;
        if (tempTimes > 50)
        {
            oldFightNum = newFightNum;
            this.fightNum.text = "" + oldFightNum;
            this.CancelInvoke("startNumAni");
            this.Invoke("showChangeValue", 0.1f);
            return;
        }
        if (changeFightNum > 0)
        {
            // Clamped so the last step never overshoots the target.
            oldFightNum += speed;
            if (oldFightNum > newFightNum)
            {
                oldFightNum = newFightNum;
            }
            fightNum.text = "" + oldFightNum;
            if (oldFightNum >= newFightNum)
            {
                this.CancelInvoke("startNumAni");
                this.Invoke("showChangeValue", 0.1f);
            }
        }
        else if (changeFightNum <= 0)
        {
            // Drops count down by 1 per tick whatever their size, so large drops rely on the
            // 50-tick cap to snap to the final value.
            oldFightNum--;
            this.fightNum.text = "" + oldFightNum;
            if (oldFightNum <= newFightNum)
            {
                this.CancelInvoke("startNumAni");
                this.Invoke("showChangeValue", 0.1f);
            }
        }
    }
    public void showChangeValue()
    {
        // Widgets start transparent and fade in over 0.2 s; only the sprite matching the sign of
        // the change is activated, so the other sprite's tween plays on an inactive object.
        changeNum.alpha = 0;
        upSprite.alpha = 0;
        downSprite.alpha = 0;
        if (changeFightNum > 0)
        {
            changeNum.color = Color.green;
            changeNum.gameObject.SetActive(true);
            upSprite.gameObject.SetActive(true);
        }
        else if (changeFightNum <= 0)
        {
            changeNum.color = Color.red;
            changeNum.gameObject.SetActive(true);
            downSprite.gameObject.SetActive(true);
        }
        TweenAlpha.Begin(changeNum.gameObject, 0.2f, 1);
        TweenAlpha.Begin(upSprite.gameObject, 0.2f, 1);
        TweenAlpha.Begin(downSprite.gameObject, 0.2f, 1);
        Vector3 change = this.changeNum.transform.localPosition;
        Vector3 up = this.upSprite.transform.localPosition;
        Vector3 down = this.downSprite.transform.localPosition;
        // Each widget jumps 200 units right, then tweens back to its position, giving a slide-in
        // from the right.
        change.x += 200;
        up.x += 200;
        down.x += 200;
        changeNum.transform.localPosition = change;
        upSprite.transform.localPosition = up;
        downSprite.transform.localPosition = down;
        change.x -= 200;
        up.x -= 200;
        down.x -= 200;
        TweenPosition.Begin(changeNum.gameObject, 0.2f, change);
        TweenPosition.Begin(upSprite.gameObject, 0.2f, up);
        TweenPosition.Begin(downSprite.gameObject, 0.2f, down);
        // The change value stays on screen for 1 s before the exit.
        this.Invoke("endAni", 1.0f);
    }
    public void endAni()
    {
        if (effect2 != null)
        {
            SafeGameObject.SetActiveSafe(effect2.gameObject, false);
            SafeGameObject.SetActiveSafe(effect2.gameObject, true);
        }
        TweenPosition.Begin(this.gameObject, 0.3f, endPos);
        TweenAlpha.Begin(backGround.gameObject, 0.3f, 0);
        // reset runs once the 0.3 s exit tween has finished.
        this.Invoke("reset", 0.3f);
    }
    public void reset()
    {
        isplaying = false;
        tempTimes = 0;
        oldFightNum = 0;
        newFightNum = 0;
        changeFightNum = 0;
        startPos.z = -230;
        centerPos.z = -230;
        endPos.z = -230;
        backGround.alpha = 0;
        // Start is half the screen width to the right, end the same distance to the left, and
        // center stays at x = 0; z is -230 for all three. Screen.width / 2 is integer division.
        startPos.x = Screen.width / 2;
        endPos.x = -1 * Screen.width / 2;
        this.transform.localPosition = startPos;
        this.changeNum.gameObject.SetActive(false);
        this.upSprite.gameObject.SetActive(false);
        this.downSprite.gameObject.SetActive(false);
        this.changeNum.transform.localPosition = origin1;
        this.upSprite.transform.localPosition = origin2;
        this.downSprite.transform.localPosition = origin3;
        if (effect != null)
        {
            effect.gameObject.SetActive(false);
        }
        if (effect2 != null)
        {
            SafeGameObject.SetActiveSafe(effect2.gameObject, false);
        }
    }
}
