/*
 * Manages hero model slots. setFreeAnimationByIdx calls setStandFreeAni on the Hero found under
 * one slot. creatModel swaps a parent's children for a prefab loaded from Resources, placed at the
 * parent's origin with unit scale.
 */
using UnityEngine;


public class CreateListHeros : MonoBehaviour {

	public GameObject[] listHeros;
	
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

    public void refresh()
    {
        
    }

    public void setFreeAnimationByIdx(int idx)
    {
        // An index outside listHeros is ignored, so callers may pass any int without checking
        // first.
        if (idx < 0 || idx >= listHeros.Length) { return; }
        Hero m_Hero = listHeros[idx].GetComponentInChildren<Hero>();
        m_Hero.setStandFreeAni();
    }

    GameObject creatModel(string resName, GameObject parent)
    {
        // Existing children are destroyed first so the parent ends up holding only the new model;
        // Destroy takes effect at the end of the frame.
        clear(parent.transform);
        GameObject prefabObj = Resources.Load("Prefab/Player/" + resName) as GameObject;
        GameObject obj = (GameObject)Instantiate(prefabObj, Vector3.zero, parent.transform.localRotation);
        obj.transform.parent = parent.transform;
        SafeGameObject.SetActiveSafe(obj.gameObject, true);
        obj.transform.localPosition = Vector3.zero;
        obj.transform.localScale = Vector3.one;

        if (obj == null)
            return null;

        return obj;
    }


    void clear(Transform obj)
    {
        for (int i = obj.childCount - 1; i >= 0; i--)
        {
            Destroy(obj.GetChild(i).gameObject);
        }
    }
}
