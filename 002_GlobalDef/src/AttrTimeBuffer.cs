// A buff that raises or lowers one property (buffType is a GlobalDef.ProType) while it lasts.
public class AttrTimeBuffer : DBaseBuffer
{
}
