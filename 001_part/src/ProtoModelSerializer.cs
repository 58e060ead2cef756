using System;
using ProtoBuf;
using ProtoBuf.Meta;

public sealed partial class ProtoModelSerializer : ProtoBuf.Meta.TypeModel
{
    private static void Write(VitServer.PlunderRecordData a, ProtoBuf.ProtoWriter b)
    {
        // Only the exact declared type is accepted; a derived instance would lose the fields it
        // adds, so it fails here instead of being written as its base type.
        if ((object)((object)a).GetType() != (object)typeof(VitServer.PlunderRecordData))
        {
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(VitServer.PlunderRecordData), ((object)a).GetType());
        }
        // uid, isAtk, result, gold, gem and equipMat are written every time, even when zero. A
        // reader on the other side gets an explicit 0 instead of relying on a default value.
        int c = a.uid;
        ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, b);
        ProtoBuf.ProtoWriter.WriteInt32(c, b);
        string d = a.name;
        // A null string is left out of the stream altogether. An empty string is still written as
        // a zero-length field. On reading, an absent field leaves whatever value the object
        // already held.
        if (d != null)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, b);
            ProtoBuf.ProtoWriter.WriteString(d, b);
        }
        int e = a.isAtk;
        ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, b);
        ProtoBuf.ProtoWriter.WriteInt32(e, b);
        int f = a.result;
        ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.Variant, b);
        ProtoBuf.ProtoWriter.WriteInt32(f, b);
        int g = a.gold;
        ProtoBuf.ProtoWriter.WriteFieldHeader(5, ProtoBuf.WireType.Variant, b);
        ProtoBuf.ProtoWriter.WriteInt32(g, b);
        int h = a.gem;
        ProtoBuf.ProtoWriter.WriteFieldHeader(6, ProtoBuf.WireType.Variant, b);
        ProtoBuf.ProtoWriter.WriteInt32(h, b);
        int i = a.equipMat;
        ProtoBuf.ProtoWriter.WriteFieldHeader(7, ProtoBuf.WireType.Variant, b);
        ProtoBuf.ProtoWriter.WriteInt32(i, b);
        string j = a.time;
        if (j != null)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(8, ProtoBuf.WireType.String, b);
            ProtoBuf.ProtoWriter.WriteString(j, b);
        }
        string k = a.area;
        if (k != null)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(9, ProtoBuf.WireType.String, b);
            ProtoBuf.ProtoWriter.WriteString(k, b);
        }
        // Unknown fields kept from an earlier read are written back last, so data from a newer
        // schema passes through this client without loss.
        ProtoBuf.ProtoWriter.AppendExtensionData(a, b);
    }

    /// <summary>
    /// Merges into a when it is given and creates a new record only when a is null. Because of
    /// this, a field missing from the stream keeps the caller's existing value instead of being
    /// reset.
    /// </summary>
    private static VitServer.PlunderRecordData Read(VitServer.PlunderRecordData a, ProtoBuf.ProtoReader b)
    {
        int num;
        // A field header of zero or less means this message has ended, either at the end of the
        // stream or at the end of the enclosing group or length limit.
        while ((num = b.ReadFieldHeader()) > 0)
        {
            switch (num)
            {
                case 1:
                    // The record is created lazily by whichever field arrives first, because field
                    // order on the wire is not fixed. Every case repeats this check so any order
                    // produces one shared instance.
                    if (a == null)
                    {
                        VitServer.PlunderRecordData plunderRecordData = new VitServer.PlunderRecordData();
                        // The new object is registered with the reader before any field is filled
                        // in. References to it that appear later in the same stream then resolve
                        // to this instance.
                        ProtoBuf.ProtoReader.NoteObject(plunderRecordData, b);
                        a = plunderRecordData;
                    }
                    // If a field number appears more than once, the last value read wins for a
                    // scalar like this one.
                    a.uid = b.ReadInt32();
                    break;
                case 2:
                    if (a == null)
                    {
                        VitServer.PlunderRecordData plunderRecordData2 = new VitServer.PlunderRecordData();
                        ProtoBuf.ProtoReader.NoteObject(plunderRecordData2, b);
                        a = plunderRecordData2;
                    }
                    {
                        string text = b.ReadString();
                        // A null result is not stored, so a null read cannot overwrite a name that
                        // was already present.
                        if (text != null)
                        {
                            a.name = text;
                        }
                        break;
                    }
                case 3:
                    if (a == null)
                    {
                        VitServer.PlunderRecordData plunderRecordData3 = new VitServer.PlunderRecordData();
                        ProtoBuf.ProtoReader.NoteObject(plunderRecordData3, b);
                        a = plunderRecordData3;
                    }
                    a.isAtk = b.ReadInt32();
                    break;
                case 4:
                    if (a == null)
                    {
                        VitServer.PlunderRecordData plunderRecordData4 = new VitServer.PlunderRecordData();
                        ProtoBuf.ProtoReader.NoteObject(plunderRecordData4, b);
                        a = plunderRecordData4;
                    }
                    a.result = b.ReadInt32();
                    break;
                case 5:
                    if (a == null)
                    {
                        VitServer.PlunderRecordData plunderRecordData5 = new VitServer.PlunderRecordData();
                        ProtoBuf.ProtoReader.NoteObject(plunderRecordData5, b);
                        a = plunderRecordData5;
                    }
                    a.gold = b.ReadInt32();
                    break;
                case 6:
                    if (a == null)
                    {
                        VitServer.PlunderRecordData plunderRecordData6 = new VitServer.PlunderRecordData();
                        ProtoBuf.ProtoReader.NoteObject(plunderRecordData6, b);
                        a = plunderRecordData6;
                    }
                    a.gem = b.ReadInt32();
                    break;
                case 7:
                    if (a == null)
                    {
                        VitServer.PlunderRecordData plunderRecordData7 = new VitServer.PlunderRecordData();
                        ProtoBuf.ProtoReader.NoteObject(plunderRecordData7, b);
                        a = plunderRecordData7;
                    }
                    a.equipMat = b.ReadInt32();
                    break;
                case 8:
                    if (a == null)
                    {
                        VitServer.PlunderRecordData plunderRecordData8 = new VitServer.PlunderRecordData();
                        ProtoBuf.ProtoReader.NoteObject(plunderRecordData8, b);
                        a = plunderRecordData8;
                    }
                    {
                        string text2 = b.ReadString();
                        if (text2 != null)
                        {
                            a.time = text2;
                        }
                        break;
                    }
                case 9:
                    if (a == null)
                    {
                        VitServer.PlunderRecordData plunderRecordData9 = new VitServer.PlunderRecordData();
                        ProtoBuf.ProtoReader.NoteObject(plunderRecordData9, b);
                        a = plunderRecordData9;
                    }
                    {
                        string text3 = b.ReadString();
                        if (text3 != null)
                        {
                            a.area = text3;
                        }
                        break;
                    }
                // A field number this type does not know is kept as extension data instead of
                // being thrown away. The Write method above then sends it back out unchanged.
                default:
                    if (a == null)
                    {
                        VitServer.PlunderRecordData plunderRecordData10 = new VitServer.PlunderRecordData();
                        ProtoBuf.ProtoReader.NoteObject(plunderRecordData10, b);
                        a = plunderRecordData10;
                    }
                    b.AppendExtensionData(a);
                    break;
            }
        }
        // An empty message with no fields still returns a new default record, so callers never get
        // null back for an empty payload.
        if (a == null)
        {
            VitServer.PlunderRecordData plunderRecordData11 = new VitServer.PlunderRecordData();
            ProtoBuf.ProtoReader.NoteObject(plunderRecordData11, b);
            a = plunderRecordData11;
        }
        return a;
    }

    /// <summary>
    /// Writes all three reward parameters unconditionally, so a zero paramType, paramId or paramNum
    /// still takes up a field on the wire.
    /// </summary>
    private static void Write(VitServer.CollectionAwardData a, ProtoBuf.ProtoWriter b)
    {
        // Subtypes are rejected for the same reason as in the record writer: only the exact class
        // has a known field layout.
        if ((object)((object)a).GetType() != (object)typeof(VitServer.CollectionAwardData))
        {
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(VitServer.CollectionAwardData), ((object)a).GetType());
        }
        int paramType = a.paramType;
        ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, b);
        ProtoBuf.ProtoWriter.WriteInt32(paramType, b);
        int paramId = a.paramId;
        ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, b);
        ProtoBuf.ProtoWriter.WriteInt32(paramId, b);
        int paramNum = a.paramNum;
        ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, b);
        ProtoBuf.ProtoWriter.WriteInt32(paramNum, b);
        ProtoBuf.ProtoWriter.AppendExtensionData(a, b);
    }

    /// <summary>
    /// Same merge rules as the record reader. Each of fields 1 to 3 overwrites the matching
    /// parameter, and any other field number is kept as extension data.
    /// </summary>
    private static VitServer.CollectionAwardData Read(VitServer.CollectionAwardData a, ProtoBuf.ProtoReader b)
    {
        int num;
        while ((num = b.ReadFieldHeader()) > 0)
        {
            switch (num)
            {
                case 1:
                    if (a == null)
                    {
                        VitServer.CollectionAwardData collectionAwardData = new VitServer.CollectionAwardData();
                        ProtoBuf.ProtoReader.NoteObject(collectionAwardData, b);
                        a = collectionAwardData;
                    }
                    a.paramType = b.ReadInt32();
                    break;
                case 2:
                    if (a == null)
                    {
                        VitServer.CollectionAwardData collectionAwardData2 = new VitServer.CollectionAwardData();
                        ProtoBuf.ProtoReader.NoteObject(collectionAwardData2, b);
                        a = collectionAwardData2;
                    }
                    a.paramId = b.ReadInt32();
                    break;
                case 3:
                    if (a == null)
                    {
                        VitServer.CollectionAwardData collectionAwardData3 = new VitServer.CollectionAwardData();
                        ProtoBuf.ProtoReader.NoteObject(collectionAwardData3, b);
                        a = collectionAwardData3;
                    }
                    a.paramNum = b.ReadInt32();
                    break;
                default:
                    if (a == null)
                    {
                        VitServer.CollectionAwardData collectionAwardData4 = new VitServer.CollectionAwardData();
                        ProtoBuf.ProtoReader.NoteObject(collectionAwardData4, b);
                        a = collectionAwardData4;
                    }
                    b.AppendExtensionData(a);
                    break;
            }
        }
        // Zero fields still produce an instance, so an award with every parameter equal to 0 comes
        // back as an object and not as null.
        if (a == null)
        {
            VitServer.CollectionAwardData collectionAwardData5 = new VitServer.CollectionAwardData();
            ProtoBuf.ProtoReader.NoteObject(collectionAwardData5, b);
            a = collectionAwardData5;
        }
        return a;
    }

    /// <summary>
    /// A dungeon has one field, id, and it is always written, including when it is 0.
    /// </summary>
    private static void Write(VitServer.DungeonData a, ProtoBuf.ProtoWriter b)
    {
        if ((object)((object)a).GetType() != (object)typeof(VitServer.DungeonData))
        {
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(VitServer.DungeonData), ((object)a).GetType());
        }
        int id = a.id;
        ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, b);
        ProtoBuf.ProtoWriter.WriteInt32(id, b);
        ProtoBuf.ProtoWriter.AppendExtensionData(a, b);
    }

    /// <summary>
    /// With only one known field, an if statement takes the place of a switch. Any field number
    /// other than 1 goes into extension data.
    /// </summary>
    private static VitServer.DungeonData Read(VitServer.DungeonData a, ProtoBuf.ProtoReader b)
    {
        int num;
        while ((num = b.ReadFieldHeader()) > 0)
        {
            if (num != 1)
            {
                if (a == null)
                {
                    VitServer.DungeonData dungeonData = new VitServer.DungeonData();
                    ProtoBuf.ProtoReader.NoteObject(dungeonData, b);
                    a = dungeonData;
                }
                b.AppendExtensionData(a);
            }
            else
            {
                if (a == null)
                {
                    VitServer.DungeonData dungeonData2 = new VitServer.DungeonData();
                    ProtoBuf.ProtoReader.NoteObject(dungeonData2, b);
                    a = dungeonData2;
                }
                a.id = b.ReadInt32();
            }
        }
        // An empty dungeon message returns a new instance whose id keeps its default value.
        if (a == null)
        {
            VitServer.DungeonData dungeonData3 = new VitServer.DungeonData();
            ProtoBuf.ProtoReader.NoteObject(dungeonData3, b);
            a = dungeonData3;
        }
        return a;
    }

    /// <summary>
    /// Turns a runtime type into the key used by Serialize. For example, PlunderRecordData must map
    /// to 135, CollectionAwardData to 136 and DungeonData to 137.
    /// </summary>
    protected override int GetKeyImpl(System.Type a)
    {
        int result;
        // A type that is not registered gives -1. The base model reads that as "not handled by
        // this model" rather than as a valid key.
        if (knownTypes.TryGetValue(a, out result))
        {
            return result;
        }
        return -1;
    }

    /// <summary>
    /// Dispatches on the key returned by GetKeyImpl. The key and the cast here must match for every
    /// type. If they get out of step, the object is sent to the wrong writer and the cast fails at
    /// run time.
    /// </summary>
    protected internal override void Serialize(int a, object b, ProtoBuf.ProtoWriter c)
    {
        // Keys run without gaps from 0 to 137. A key outside that range matches no case, so
        // nothing is written and no error is raised.
        switch (a)
        {
            // Each cast is a direct cast and not an "as" cast. An object of the wrong type throws
            // an InvalidCastException instead of reaching a writer as null.
            case 0:
                Write((VitServer.Testing.MsgTesting)b, c);
                break;
            case 1:
                Write((VitServer.MsgSignInInfoReq)b, c);
                break;
            case 2:
                Write((VitServer.MsgSignInInfoRep)b, c);
                break;
            case 3:
                Write((VitServer.MsgSignInReq)b, c);
                break;
            case 4:
                Write((VitServer.MsgSignInRep)b, c);
                break;
            case 5:
                Write((VitServer.MsgActivityListReq)b, c);
                break;
            case 6:
                Write((VitServer.MsgActivityListRep)b, c);
                break;
            case 7:
                Write((VitServer.MsgDrawActivityReq)b, c);
                break;
            case 8:
                Write((VitServer.MsgDrawActivityRep)b, c);
                break;
            case 9:
                Write((VitServer.MsgMailListReq)b, c);
                break;
            case 10:
                Write((VitServer.MsgMailListRep)b, c);
                break;
            case 11:
                Write((VitServer.MsgReadMailReq)b, c);
                break;
            case 12:
                Write((VitServer.MsgReadMailRep)b, c);
                break;
            case 13:
                Write((VitServer.MsgRankListReq)b, c);
                break;
            case 14:
                Write((VitServer.MsgRankListRep)b, c);
                break;
            case 15:
                Write((VitServer.MsgOwnRankReq)b, c);
                break;
            case 16:
                Write((VitServer.MsgOwnRankRep)b, c);
                break;
            case 17:
                Write((VitServer.MsgCardReq)b, c);
                break;
            case 18:
                Write((VitServer.MsgCardRep)b, c);
                break;
            case 19:
                Write((VitServer.MsgAchievementInfoReq)b, c);
                break;
            case 20:
                Write((VitServer.MsgAchievementInfoRep)b, c);
                break;
            case 21:
                Write((VitServer.MsgGiftListReq)b, c);
                break;
            case 22:
                Write((VitServer.MsgGiftListRep)b, c);
                break;
            case 23:
                Write((VitServer.MsgNoticesReq)b, c);
                break;
            case 24:
                Write((VitServer.MsgNoticesRep)b, c);
                break;
            case 25:
                Write((VitServer.MsgShopVersionReq)b, c);
                break;
            case 26:
                Write((VitServer.MsgShopVersionRep)b, c);
                break;
            case 27:
                Write((VitServer.MsgShopReq)b, c);
                break;
            case 28:
                Write((VitServer.MsgShopRep)b, c);
                break;
            case 29:
                Write((VitServer.Item)b, c);
                break;
            case 30:
                Write((VitServer.Equip)b, c);
                break;
            case 31:
                Write((VitServer.Content)b, c);
                break;
            case 32:
                Write((VitServer.Activity)b, c);
                break;
            case 33:
                Write((VitServer.Mail)b, c);
                break;
            case 34:
                Write((VitServer.Rank)b, c);
                break;
            case 35:
                Write((VitServer.Gift)b, c);
                break;
            case 36:
                Write((VitServer.MsgErrorCodeRep)b, c);
                break;
            case 37:
                Write((VitServer.MsgAccountShiftReq)b, c);
                break;
            case 38:
                Write((VitServer.MsgAccountShiftRep)b, c);
                break;
            case 39:
                Write((VitServer.MsgAccountClearReq)b, c);
                break;
            case 40:
                Write((VitServer.MsgAccountClearRep)b, c);
                break;
            case 41:
                Write((VitServer.MsgAccountBindReq)b, c);
                break;
            case 42:
                Write((VitServer.MsgAccountBindRep)b, c);
                break;
            case 43:
                Write((VitServer.MsgInfoGetReq)b, c);
                break;
            case 44:
                Write((VitServer.MsgInfoGetRep)b, c);
                break;
            case 45:
                Write((VitServer.MsgInfoUpdateReq)b, c);
                break;
            case 46:
                Write((VitServer.MsgInfoUpdateRep)b, c);
                break;
            case 47:
                Write((VitServer.MsgInfoUploadCheckReq)b, c);
                break;
            case 48:
                Write((VitServer.MsgInfoUploadCheckRep)b, c);
                break;
            case 49:
                Write((VitServer.MsgInfoDownloadCheckReq)b, c);
                break;
            case 50:
                Write((VitServer.MsgInfoDownloadCheckRep)b, c);
                break;
            case 51:
                Write((VitServer.MsgAccountCheckReq)b, c);
                break;
            case 52:
                Write((VitServer.MsgAccountCheckRep)b, c);
                break;
            case 53:
                Write((VitServer.MsgBroadcastUploadReq)b, c);
                break;
            case 54:
                Write((VitServer.MsgBroadcastUploadRep)b, c);
                break;
            case 55:
                Write((VitServer.MsgBroadcastDownloadReq)b, c);
                break;
            case 56:
                Write((VitServer.MsgBroadcastDownloadRep)b, c);
                break;
            case 57:
                Write((VitServer.ValueInt)b, c);
                break;
            case 58:
                Write((VitServer.ValueBool)b, c);
                break;
            case 59:
                Write((VitServer.ValueString)b, c);
                break;
            case 60:
                Write((VitServer.ValueArray)b, c);
                break;
            case 61:
                Write((VitServer.ValueBoolAry)b, c);
                break;
            case 62:
                Write((VitServer.ValueStringAry)b, c);
                break;
            case 63:
                Write((VitServer.ValueIntMap)b, c);
                break;
            case 64:
                Write((VitServer.ValueStringMap)b, c);
                break;
            case 65:
                Write((VitServer.ValueObject)b, c);
                break;
            case 66:
                Write((VitServer.MsgAccountOnOffReq)b, c);
                break;
            case 67:
                Write((VitServer.MsgAccountOnOffRep)b, c);
                break;
            case 68:
                Write((VitServer.MsgUserMonitorReq)b, c);
                break;
            case 69:
                Write((VitServer.MsgUserMonitorRep)b, c);
                break;
            case 70:
                Write((VitServer.MsgMonitorConfigReq)b, c);
                break;
            case 71:
                Write((VitServer.MsgMonitorConfigRep)b, c);
                break;
            case 72:
                Write((VitServer.PVP_Data)b, c);
                break;
            case 73:
                Write((VitServer.PVPSkill)b, c);
                break;
            case 74:
                Write((VitServer.Hero_Data)b, c);
                break;
            case 75:
                Write((VitServer.PVPEquip)b, c);
                break;
            case 76:
                Write((VitServer.pvpParm)b, c);
                break;
            case 77:
                Write((VitServer.PVPProperty)b, c);
                break;
            case 78:
                Write((VitServer.MsgGetPVPListReq)b, c);
                break;
            case 79:
                Write((VitServer.MsgGetPVPListRep)b, c);
                break;
            case 80:
                Write((VitServer.MsgStartFightReq)b, c);
                break;
            case 81:
                Write((VitServer.MsgStartFightRep)b, c);
                break;
            case 82:
                Write((VitServer.MsgEndFightReq)b, c);
                break;
            case 83:
                Write((VitServer.MsgEndFightRep)b, c);
                break;
            case 84:
                Write((VitServer.MsgPVPRefreshInfoReq)b, c);
                break;
            case 85:
                Write((VitServer.MsgPVPRefreshInfoRep)b, c);
                break;
            case 86:
                Write((VitServer.MonthCard)b, c);
                break;
            case 87:
                Write((VitServer.MsgGetMonthCardsReq)b, c);
                break;
            case 88:
                Write((VitServer.MsgGetMonthCardsRep)b, c);
                break;
            case 89:
                Write((VitServer.MsgBuyMonthCardReq)b, c);
                break;
            case 90:
                Write((VitServer.MsgBuyMonthCardRep)b, c);
                break;
            case 91:
                Write((VitServer.MsgTakeMonthCardGiftReq)b, c);
                break;
            case 92:
                Write((VitServer.MsgTakeMonthCardGiftRep)b, c);
                break;
            case 93:
                Write((VitServer.MsgPayRecordReq)b, c);
                break;
            case 94:
                Write((VitServer.MsgPayRecordRep)b, c);
                break;
            case 95:
                Write((VitServer.MsgPayAppleReq)b, c);
                break;
            case 96:
                Write((VitServer.MsgPayAppleRep)b, c);
                break;
            case 97:
                Write((VitServer.MsgContactReq)b, c);
                break;
            case 98:
                Write((VitServer.MsgContactRep)b, c);
                break;
            case 99:
                Write((VitServer.ArcadeInfo)b, c);
                break;
            case 100:
                Write((VitServer.ArcadeAward)b, c);
                break;
            case 101:
                Write((VitServer.MsgArcadeRankReq)b, c);
                break;
            case 102:
                Write((VitServer.MsgArcadeRankRep)b, c);
                break;
            case 103:
                Write((VitServer.MsgArcadeUpdateReq)b, c);
                break;
            case 104:
                Write((VitServer.MsgArcadeUpdateRep)b, c);
                break;
            case 105:
                Write((VitServer.MsgArcadeAwardReq)b, c);
                break;
            case 106:
                Write((VitServer.MsgArcadeAwardRep)b, c);
                break;
            case 107:
                Write((VitServer.MsgAndroidCodeReq)b, c);
                break;
            case 108:
                Write((VitServer.MsgAndroidCodeRep)b, c);
                break;
            case 109:
                Write((VitServer.MsgGMReq)b, c);
                break;
            case 110:
                Write((VitServer.MsgGMRep)b, c);
                break;
            case 111:
                Write((VitServer.MsgPayLogReq)b, c);
                break;
            case 112:
                Write((VitServer.MsgPayLogRep)b, c);
                break;
            case 113:
                Write((VitServer.MsgAisiPayGetReq)b, c);
                break;
            case 114:
                Write((VitServer.MsgAisiPayGetRep)b, c);
                break;
            case 115:
                Write((VitServer.MsgAisiPayCheckReq)b, c);
                break;
            case 116:
                Write((VitServer.MsgAisiPayCheckRep)b, c);
                break;
            case 117:
                Write((VitServer.MsgQQActivatyReq)b, c);
                break;
            case 118:
                Write((VitServer.MsgQQActivatyRep)b, c);
                break;
            case 119:
                Write((VitServer.MsgQQAccountReq)b, c);
                break;
            case 120:
                Write((VitServer.MsgQQAccountRep)b, c);
                break;
            case 121:
                Write((VitServer.MsgPlunderStartReq)b, c);
                break;
            case 122:
                Write((VitServer.MsgPlunderStartRep)b, c);
                break;
            case 123:
                Write((VitServer.MsgPlunderEndReq)b, c);
                break;
            case 124:
                Write((VitServer.MsgPlunderEndRep)b, c);
                break;
            case 125:
                Write((VitServer.MsgPlunderMatchListReq)b, c);
                break;
            case 126:
                Write((VitServer.MsgPlunderMatchListRep)b, c);
                break;
            case 127:
                Write((VitServer.MsgPlunderEnemyListReq)b, c);
                break;
            case 128:
                Write((VitServer.MsgPlunderEnemyListRep)b, c);
                break;
            case 129:
                Write((VitServer.MsgPlunderRecordReq)b, c);
                break;
            case 130:
                Write((VitServer.MsgPlunderRecordRep)b, c);
                break;
            case 131:
                Write((VitServer.MsgDungeonCollectionReq)b, c);
                break;
            case 132:
                Write((VitServer.MsgDungeonCollectionRep)b, c);
                break;
            case 133:
                Write((VitServer.PlunderPlayerData)b, c);
                break;
            case 134:
                Write((VitServer.PlunderPlayerDataSimple)b, c);
                break;
            case 135:
                // The three types written in this file have the highest keys. A new type should
                // take the next unused key, 138, and be added both to knownTypes and to this
                // switch.
                Write((VitServer.PlunderRecordData)b, c);
                break;
            case 136:
                Write((VitServer.CollectionAwardData)b, c);
                break;
            case 137:
                Write((VitServer.DungeonData)b, c);
                break;
        }
    }
}
