/*
 * Shows a row of skill-stone sprites, lighting as many as SkillCtrl reports through Refresh.
 */
using UnityEngine;

public class UISkillStone : MonoBehaviour {

    [SerializeField]
    UISprite[] sprsStone;
    // Use this for initialization
    void Start()
    {

        SkillCtrl.instance.LoginEventOnSkillStone(Refresh);
    }

    void Init()
    {
        // Rebuilds the array from the direct children in order; a child without a UISprite leaves
        // a null entry.
        sprsStone = new UISprite[ transform.childCount ];
        for( int i = 0; i < sprsStone.Length; i++ )
        {
            sprsStone[ i ] = transform.GetChild( i ).GetComponent<UISprite>();
        }
    }

    void Refresh( int count )
    {
        for( int i = 0; i < sprsStone.Length; i++ )
        {
            // The first count sprites are enabled: 5 sprites with count 3 light indices 0 to 2.
            sprsStone[ i ].enabled = ( i < count );
        }
    }

    void KMDebug()
    {
        // Rebuilds when the array is missing, empty or sized differently from the children, or
        // when any entry is null or not the child at its index.
        if( sprsStone == null )
        {
            Init();
        }
        else if( sprsStone.Length < 1 || sprsStone.Length != transform.childCount )
        {
            Init();
        }
        else
        {
            for( int i = 0; i < sprsStone.Length; i++ )
            {
                if( sprsStone[ i ] == null )
                {
                    Init();
                    return;
                }

                    if( sprsStone[i].transform != transform.GetChild (i))
                    {
                        Init();
                        return;
                    }
            }
        }


    }
}
