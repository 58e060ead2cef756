/*
 * On click, asks ActivityManager to draw the activity with this activityId, unless its content in
 * ActivityDataManager is already marked as drawn. Null content counts as not drawn.
 */
using UnityEngine;

public class ActivityGo : MonoBehaviour
{
    public int activityId;
    // Use this for initialization
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {

    }

    void OnClick()
    {
        Content content = ActivityDataManager.getInstance().activityContent[this.activityId];

        bool drawed = false;

        if (content != null)
        {
            drawed = content.drawed;
            if (drawed)
            {
                return;
            }
        }


        ActivityManager.Instance.draw(this.activityId);

    }

}
