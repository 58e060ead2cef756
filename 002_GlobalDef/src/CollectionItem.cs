/*
 * Exposes one row of the static collection table as string properties, each read from
 * StaticCollection_sys by the current templateID on every access.
 */
using UnityEngine;
using CodeStage.AntiCheat.ObscuredTypes;

public class CollectionItem : BaseItem {
    private static CollectionItem mInstance = null;
    private StaticCollection_sys data
    {
        get
        {
            return StaticCollection_sys.Instance();
        }
    }
    
    public string name { get { return data.getStr((int)templateID, "name"); } }
    public string contect { get { return data.getStr((int)templateID, "contect"); } }
    public string res { get { return data.getStr((int)templateID, "res"); } }
    public string idle { get { return data.getStr((int)templateID, "idle"); } }
    public string finish { get { return data.getStr((int)templateID, "finish"); } }

        
    /// <summary>
    /// Returns a single shared instance with its templateID overwritten, so any reference kept from
    /// an earlier call now reads the row for the latest id.
    /// </summary>
    public static CollectionItem GetData(int id)
    {
        if (mInstance == null)
        {
            mInstance = new CollectionItem();
        }
        mInstance.templateID = id;

        return mInstance;
    }
}
