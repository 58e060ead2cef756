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

    private readonly System.Collections.Generic.Dictionary<System.Type, int> knownTypes = new System.Collections.Generic.Dictionary<System.Type, int>();

    public ProtoModelSerializer()
    {
        knownTypes.Add(typeof(VitServer.Testing.MsgTesting), 0);
        knownTypes.Add(typeof(VitServer.MsgSignInInfoReq), 1);
        knownTypes.Add(typeof(VitServer.MsgSignInInfoRep), 2);
        knownTypes.Add(typeof(VitServer.MsgSignInReq), 3);
        knownTypes.Add(typeof(VitServer.MsgSignInRep), 4);
        knownTypes.Add(typeof(VitServer.MsgActivityListReq), 5);
        knownTypes.Add(typeof(VitServer.MsgActivityListRep), 6);
        knownTypes.Add(typeof(VitServer.MsgDrawActivityReq), 7);
        knownTypes.Add(typeof(VitServer.MsgDrawActivityRep), 8);
        knownTypes.Add(typeof(VitServer.MsgMailListReq), 9);
        knownTypes.Add(typeof(VitServer.MsgMailListRep), 10);
        knownTypes.Add(typeof(VitServer.MsgReadMailReq), 11);
        knownTypes.Add(typeof(VitServer.MsgReadMailRep), 12);
        knownTypes.Add(typeof(VitServer.MsgRankListReq), 13);
        knownTypes.Add(typeof(VitServer.MsgRankListRep), 14);
        knownTypes.Add(typeof(VitServer.MsgOwnRankReq), 15);
        knownTypes.Add(typeof(VitServer.MsgOwnRankRep), 16);
        knownTypes.Add(typeof(VitServer.MsgCardReq), 17);
        knownTypes.Add(typeof(VitServer.MsgCardRep), 18);
        knownTypes.Add(typeof(VitServer.MsgAchievementInfoReq), 19);
        knownTypes.Add(typeof(VitServer.MsgAchievementInfoRep), 20);
        knownTypes.Add(typeof(VitServer.MsgGiftListReq), 21);
        knownTypes.Add(typeof(VitServer.MsgGiftListRep), 22);
        knownTypes.Add(typeof(VitServer.MsgNoticesReq), 23);
        knownTypes.Add(typeof(VitServer.MsgNoticesRep), 24);
        knownTypes.Add(typeof(VitServer.MsgShopVersionReq), 25);
        knownTypes.Add(typeof(VitServer.MsgShopVersionRep), 26);
        knownTypes.Add(typeof(VitServer.MsgShopReq), 27);
        knownTypes.Add(typeof(VitServer.MsgShopRep), 28);
        knownTypes.Add(typeof(VitServer.Item), 29);
        knownTypes.Add(typeof(VitServer.Equip), 30);
        knownTypes.Add(typeof(VitServer.Content), 31);
        knownTypes.Add(typeof(VitServer.Activity), 32);
        knownTypes.Add(typeof(VitServer.Mail), 33);
        knownTypes.Add(typeof(VitServer.Rank), 34);
        knownTypes.Add(typeof(VitServer.Gift), 35);
        knownTypes.Add(typeof(VitServer.MsgErrorCodeRep), 36);
        knownTypes.Add(typeof(VitServer.MsgAccountShiftReq), 37);
        knownTypes.Add(typeof(VitServer.MsgAccountShiftRep), 38);
        knownTypes.Add(typeof(VitServer.MsgAccountClearReq), 39);
        knownTypes.Add(typeof(VitServer.MsgAccountClearRep), 40);
        knownTypes.Add(typeof(VitServer.MsgAccountBindReq), 41);
        knownTypes.Add(typeof(VitServer.MsgAccountBindRep), 42);
        knownTypes.Add(typeof(VitServer.MsgInfoGetReq), 43);
        knownTypes.Add(typeof(VitServer.MsgInfoGetRep), 44);
        knownTypes.Add(typeof(VitServer.MsgInfoUpdateReq), 45);
        knownTypes.Add(typeof(VitServer.MsgInfoUpdateRep), 46);
        knownTypes.Add(typeof(VitServer.MsgInfoUploadCheckReq), 47);
        knownTypes.Add(typeof(VitServer.MsgInfoUploadCheckRep), 48);
        knownTypes.Add(typeof(VitServer.MsgInfoDownloadCheckReq), 49);
        knownTypes.Add(typeof(VitServer.MsgInfoDownloadCheckRep), 50);
        knownTypes.Add(typeof(VitServer.MsgAccountCheckReq), 51);
        knownTypes.Add(typeof(VitServer.MsgAccountCheckRep), 52);
        knownTypes.Add(typeof(VitServer.MsgBroadcastUploadReq), 53);
        knownTypes.Add(typeof(VitServer.MsgBroadcastUploadRep), 54);
        knownTypes.Add(typeof(VitServer.MsgBroadcastDownloadReq), 55);
        knownTypes.Add(typeof(VitServer.MsgBroadcastDownloadRep), 56);
        knownTypes.Add(typeof(VitServer.ValueInt), 57);
        knownTypes.Add(typeof(VitServer.ValueBool), 58);
        knownTypes.Add(typeof(VitServer.ValueString), 59);
        knownTypes.Add(typeof(VitServer.ValueArray), 60);
        knownTypes.Add(typeof(VitServer.ValueBoolAry), 61);
        knownTypes.Add(typeof(VitServer.ValueStringAry), 62);
        knownTypes.Add(typeof(VitServer.ValueIntMap), 63);
        knownTypes.Add(typeof(VitServer.ValueStringMap), 64);
        knownTypes.Add(typeof(VitServer.ValueObject), 65);
        knownTypes.Add(typeof(VitServer.MsgAccountOnOffReq), 66);
        knownTypes.Add(typeof(VitServer.MsgAccountOnOffRep), 67);
        knownTypes.Add(typeof(VitServer.MsgUserMonitorReq), 68);
        knownTypes.Add(typeof(VitServer.MsgUserMonitorRep), 69);
        knownTypes.Add(typeof(VitServer.MsgMonitorConfigReq), 70);
        knownTypes.Add(typeof(VitServer.MsgMonitorConfigRep), 71);
        knownTypes.Add(typeof(VitServer.PVP_Data), 72);
        knownTypes.Add(typeof(VitServer.PVPSkill), 73);
        knownTypes.Add(typeof(VitServer.Hero_Data), 74);
        knownTypes.Add(typeof(VitServer.PVPEquip), 75);
        knownTypes.Add(typeof(VitServer.pvpParm), 76);
        knownTypes.Add(typeof(VitServer.PVPProperty), 77);
        knownTypes.Add(typeof(VitServer.MsgGetPVPListReq), 78);
        knownTypes.Add(typeof(VitServer.MsgGetPVPListRep), 79);
        knownTypes.Add(typeof(VitServer.MsgStartFightReq), 80);
        knownTypes.Add(typeof(VitServer.MsgStartFightRep), 81);
        knownTypes.Add(typeof(VitServer.MsgEndFightReq), 82);
        knownTypes.Add(typeof(VitServer.MsgEndFightRep), 83);
        knownTypes.Add(typeof(VitServer.MsgPVPRefreshInfoReq), 84);
        knownTypes.Add(typeof(VitServer.MsgPVPRefreshInfoRep), 85);
        knownTypes.Add(typeof(VitServer.MonthCard), 86);
        knownTypes.Add(typeof(VitServer.MsgGetMonthCardsReq), 87);
        knownTypes.Add(typeof(VitServer.MsgGetMonthCardsRep), 88);
        knownTypes.Add(typeof(VitServer.MsgBuyMonthCardReq), 89);
        knownTypes.Add(typeof(VitServer.MsgBuyMonthCardRep), 90);
        knownTypes.Add(typeof(VitServer.MsgTakeMonthCardGiftReq), 91);
        knownTypes.Add(typeof(VitServer.MsgTakeMonthCardGiftRep), 92);
        knownTypes.Add(typeof(VitServer.MsgPayRecordReq), 93);
        knownTypes.Add(typeof(VitServer.MsgPayRecordRep), 94);
        knownTypes.Add(typeof(VitServer.MsgPayAppleReq), 95);
        knownTypes.Add(typeof(VitServer.MsgPayAppleRep), 96);
        knownTypes.Add(typeof(VitServer.MsgContactReq), 97);
        knownTypes.Add(typeof(VitServer.MsgContactRep), 98);
        knownTypes.Add(typeof(VitServer.ArcadeInfo), 99);
        knownTypes.Add(typeof(VitServer.ArcadeAward), 100);
        knownTypes.Add(typeof(VitServer.MsgArcadeRankReq), 101);
        knownTypes.Add(typeof(VitServer.MsgArcadeRankRep), 102);
        knownTypes.Add(typeof(VitServer.MsgArcadeUpdateReq), 103);
        knownTypes.Add(typeof(VitServer.MsgArcadeUpdateRep), 104);
        knownTypes.Add(typeof(VitServer.MsgArcadeAwardReq), 105);
        knownTypes.Add(typeof(VitServer.MsgArcadeAwardRep), 106);
        knownTypes.Add(typeof(VitServer.MsgAndroidCodeReq), 107);
        knownTypes.Add(typeof(VitServer.MsgAndroidCodeRep), 108);
        knownTypes.Add(typeof(VitServer.MsgGMReq), 109);
        knownTypes.Add(typeof(VitServer.MsgGMRep), 110);
        knownTypes.Add(typeof(VitServer.MsgPayLogReq), 111);
        knownTypes.Add(typeof(VitServer.MsgPayLogRep), 112);
        knownTypes.Add(typeof(VitServer.MsgAisiPayGetReq), 113);
        knownTypes.Add(typeof(VitServer.MsgAisiPayGetRep), 114);
        knownTypes.Add(typeof(VitServer.MsgAisiPayCheckReq), 115);
        knownTypes.Add(typeof(VitServer.MsgAisiPayCheckRep), 116);
        knownTypes.Add(typeof(VitServer.MsgQQActivatyReq), 117);
        knownTypes.Add(typeof(VitServer.MsgQQActivatyRep), 118);
        knownTypes.Add(typeof(VitServer.MsgQQAccountReq), 119);
        knownTypes.Add(typeof(VitServer.MsgQQAccountRep), 120);
        knownTypes.Add(typeof(VitServer.MsgPlunderStartReq), 121);
        knownTypes.Add(typeof(VitServer.MsgPlunderStartRep), 122);
        knownTypes.Add(typeof(VitServer.MsgPlunderEndReq), 123);
        knownTypes.Add(typeof(VitServer.MsgPlunderEndRep), 124);
        knownTypes.Add(typeof(VitServer.MsgPlunderMatchListReq), 125);
        knownTypes.Add(typeof(VitServer.MsgPlunderMatchListRep), 126);
        knownTypes.Add(typeof(VitServer.MsgPlunderEnemyListReq), 127);
        knownTypes.Add(typeof(VitServer.MsgPlunderEnemyListRep), 128);
        knownTypes.Add(typeof(VitServer.MsgPlunderRecordReq), 129);
        knownTypes.Add(typeof(VitServer.MsgPlunderRecordRep), 130);
        knownTypes.Add(typeof(VitServer.MsgDungeonCollectionReq), 131);
        knownTypes.Add(typeof(VitServer.MsgDungeonCollectionRep), 132);
        knownTypes.Add(typeof(VitServer.PlunderPlayerData), 133);
        knownTypes.Add(typeof(VitServer.PlunderPlayerDataSimple), 134);
        knownTypes.Add(typeof(VitServer.PlunderRecordData), 135);
        knownTypes.Add(typeof(VitServer.CollectionAwardData), 136);
        knownTypes.Add(typeof(VitServer.DungeonData), 137);
    }

    private static void Write(VitServer.Testing.MsgTesting a, ProtoBuf.ProtoWriter b)
    {
        if ((object)((object)a).GetType() != (object)typeof(VitServer.Testing.MsgTesting))
        {
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(VitServer.Testing.MsgTesting), ((object)a).GetType());
        }
        int id = a.id;
        ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, b);
        ProtoBuf.ProtoWriter.WriteInt32(id, b);
        string content = a.content;
        if (content != null)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, b);
            ProtoBuf.ProtoWriter.WriteString(content, b);
        }
        ProtoBuf.ProtoWriter.AppendExtensionData(a, b);
    }

    private static VitServer.Testing.MsgTesting Read(object value, ProtoBuf.ProtoReader b)
    {
        VitServer.Testing.MsgTesting a = value as VitServer.Testing.MsgTesting;
        int num;
        while ((num = b.ReadFieldHeader()) > 0)
        {
            switch (num)
            {
                case 1:
                    if (a == null)
                    {
                        VitServer.Testing.MsgTesting msgTesting = new VitServer.Testing.MsgTesting();
                        ProtoBuf.ProtoReader.NoteObject(msgTesting, b);
                        a = msgTesting;
                    }
                    a.id = b.ReadInt32();
                    break;
                case 2:
                    if (a == null)
                    {
                        VitServer.Testing.MsgTesting msgTesting2 = new VitServer.Testing.MsgTesting();
                        ProtoBuf.ProtoReader.NoteObject(msgTesting2, b);
                        a = msgTesting2;
                    }
                    {
                        string text = b.ReadString();
                        if (text != null)
                        {
                            a.content = text;
                        }
                        break;
                    }
                default:
                    if (a == null)
                    {
                        VitServer.Testing.MsgTesting msgTesting3 = new VitServer.Testing.MsgTesting();
                        ProtoBuf.ProtoReader.NoteObject(msgTesting3, b);
                        a = msgTesting3;
                    }
                    b.AppendExtensionData(a);
                    break;
            }
        }
        if (a == null)
        {
            VitServer.Testing.MsgTesting msgTesting4 = new VitServer.Testing.MsgTesting();
            ProtoBuf.ProtoReader.NoteObject(msgTesting4, b);
            a = msgTesting4;
        }
        return a;
    }

    private static void Write(VitServer.MsgSignInInfoReq a, ProtoBuf.ProtoWriter b)
    {
        if ((object)((object)a).GetType() != (object)typeof(VitServer.MsgSignInInfoReq))
        {
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(VitServer.MsgSignInInfoReq), ((object)a).GetType());
        }
        string token = a.token;
        if (token != null)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, b);
            ProtoBuf.ProtoWriter.WriteString(token, b);
        }
        string version = a.version;
        if (version != null)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, b);
            ProtoBuf.ProtoWriter.WriteString(version, b);
        }
        ProtoBuf.ProtoWriter.AppendExtensionData(a, b);
    }

    private static VitServer.MsgSignInInfoReq Read(VitServer.MsgSignInInfoReq a, ProtoBuf.ProtoReader b)
    {
        int num;
        while ((num = b.ReadFieldHeader()) > 0)
        {
            switch (num)
            {
                case 1:
                    if (a == null)
                    {
                        VitServer.MsgSignInInfoReq msgSignInInfoReq = new VitServer.MsgSignInInfoReq();
                        ProtoBuf.ProtoReader.NoteObject(msgSignInInfoReq, b);
                        a = msgSignInInfoReq;
                    }
                    {
                        string text = b.ReadString();
                        if (text != null)
                        {
                            a.token = text;
                        }
                        break;
                    }
                case 2:
                    if (a == null)
                    {
                        VitServer.MsgSignInInfoReq msgSignInInfoReq2 = new VitServer.MsgSignInInfoReq();
                        ProtoBuf.ProtoReader.NoteObject(msgSignInInfoReq2, b);
                        a = msgSignInInfoReq2;
                    }
                    {
                        string text2 = b.ReadString();
                        if (text2 != null)
                        {
                            a.version = text2;
                        }
                        break;
                    }
                default:
                    if (a == null)
                    {
                        VitServer.MsgSignInInfoReq msgSignInInfoReq3 = new VitServer.MsgSignInInfoReq();
                        ProtoBuf.ProtoReader.NoteObject(msgSignInInfoReq3, b);
                        a = msgSignInInfoReq3;
                    }
                    b.AppendExtensionData(a);
                    break;
            }
        }
        if (a == null)
        {
            VitServer.MsgSignInInfoReq msgSignInInfoReq4 = new VitServer.MsgSignInInfoReq();
            ProtoBuf.ProtoReader.NoteObject(msgSignInInfoReq4, b);
            a = msgSignInInfoReq4;
        }
        return a;
    }

    private static void Write(VitServer.MsgSignInInfoRep a, ProtoBuf.ProtoWriter b)
    {
        if ((object)((object)a).GetType() != (object)typeof(VitServer.MsgSignInInfoRep))
        {
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(VitServer.MsgSignInInfoRep), ((object)a).GetType());
        }
        int lastIndex = a.lastIndex;
        ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, b);
        ProtoBuf.ProtoWriter.WriteInt32(lastIndex, b);
        int signed = a.signed;
        ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, b);
        ProtoBuf.ProtoWriter.WriteInt32(signed, b);
        System.Collections.Generic.List<VitServer.Item> data = a.data;
        if (data != null)
        {
            foreach (VitServer.Item dataItem in data)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.String, b);
                ProtoBuf.SubItemToken dataItemToken = ProtoBuf.ProtoWriter.StartSubItem(dataItem, b);
                Write(dataItem, b);
                ProtoBuf.ProtoWriter.EndSubItem(dataItemToken, b);
            }
        }
        ProtoBuf.ProtoWriter.AppendExtensionData(a, b);
    }

    private static VitServer.MsgSignInInfoRep Read(VitServer.MsgSignInInfoRep a, ProtoBuf.ProtoReader b)
    {
        int num;
        while ((num = b.ReadFieldHeader()) > 0)
        {
            switch (num)
            {
                case 1:
                    if (a == null)
                    {
                        VitServer.MsgSignInInfoRep msgSignInInfoRep = new VitServer.MsgSignInInfoRep();
                        ProtoBuf.ProtoReader.NoteObject(msgSignInInfoRep, b);
                        a = msgSignInInfoRep;
                    }
                    a.lastIndex = b.ReadInt32();
                    break;
                case 2:
                    if (a == null)
                    {
                        VitServer.MsgSignInInfoRep msgSignInInfoRep2 = new VitServer.MsgSignInInfoRep();
                        ProtoBuf.ProtoReader.NoteObject(msgSignInInfoRep2, b);
                        a = msgSignInInfoRep2;
                    }
                    a.signed = b.ReadInt32();
                    break;
                case 3:
                    if (a == null)
                    {
                        VitServer.MsgSignInInfoRep msgSignInInfoRep3 = new VitServer.MsgSignInInfoRep();
                        ProtoBuf.ProtoReader.NoteObject(msgSignInInfoRep3, b);
                        a = msgSignInInfoRep3;
                    }
                    {
                        if (a.data == null)
                        {
                            a.data = new System.Collections.Generic.List<VitServer.Item>();
                        }
                        ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(b);
                        a.data.Add(Read((VitServer.Item)null, b));
                        ProtoBuf.ProtoReader.EndSubItem(token, b);
                        break;
                    }
                default:
                    if (a == null)
                    {
                        VitServer.MsgSignInInfoRep msgSignInInfoRep4 = new VitServer.MsgSignInInfoRep();
                        ProtoBuf.ProtoReader.NoteObject(msgSignInInfoRep4, b);
                        a = msgSignInInfoRep4;
                    }
                    b.AppendExtensionData(a);
                    break;
            }
        }
        if (a == null)
        {
            VitServer.MsgSignInInfoRep msgSignInInfoRep5 = new VitServer.MsgSignInInfoRep();
            ProtoBuf.ProtoReader.NoteObject(msgSignInInfoRep5, b);
            a = msgSignInInfoRep5;
        }
        return a;
    }

    private static void Write(VitServer.MsgSignInReq a, ProtoBuf.ProtoWriter b)
    {
        if ((object)((object)a).GetType() != (object)typeof(VitServer.MsgSignInReq))
        {
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(VitServer.MsgSignInReq), ((object)a).GetType());
        }
        string token = a.token;
        if (token != null)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, b);
            ProtoBuf.ProtoWriter.WriteString(token, b);
        }
        string version = a.version;
        if (version != null)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, b);
            ProtoBuf.ProtoWriter.WriteString(version, b);
        }
        int uid = a.uid;
        ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, b);
        ProtoBuf.ProtoWriter.WriteInt32(uid, b);
        ProtoBuf.ProtoWriter.AppendExtensionData(a, b);
    }

    private static VitServer.MsgSignInReq Read(VitServer.MsgSignInReq a, ProtoBuf.ProtoReader b)
    {
        int num;
        while ((num = b.ReadFieldHeader()) > 0)
        {
            switch (num)
            {
                case 1:
                    if (a == null)
                    {
                        VitServer.MsgSignInReq msgSignInReq = new VitServer.MsgSignInReq();
                        ProtoBuf.ProtoReader.NoteObject(msgSignInReq, b);
                        a = msgSignInReq;
                    }
                    {
                        string text = b.ReadString();
                        if (text != null)
                        {
                            a.token = text;
                        }
                        break;
                    }
                case 2:
                    if (a == null)
                    {
                        VitServer.MsgSignInReq msgSignInReq2 = new VitServer.MsgSignInReq();
                        ProtoBuf.ProtoReader.NoteObject(msgSignInReq2, b);
                        a = msgSignInReq2;
                    }
                    {
                        string text2 = b.ReadString();
                        if (text2 != null)
                        {
                            a.version = text2;
                        }
                        break;
                    }
                case 3:
                    if (a == null)
                    {
                        VitServer.MsgSignInReq msgSignInReq3 = new VitServer.MsgSignInReq();
                        ProtoBuf.ProtoReader.NoteObject(msgSignInReq3, b);
                        a = msgSignInReq3;
                    }
                    a.uid = b.ReadInt32();
                    break;
                default:
                    if (a == null)
                    {
                        VitServer.MsgSignInReq msgSignInReq4 = new VitServer.MsgSignInReq();
                        ProtoBuf.ProtoReader.NoteObject(msgSignInReq4, b);
                        a = msgSignInReq4;
                    }
                    b.AppendExtensionData(a);
                    break;
            }
        }
        if (a == null)
        {
            VitServer.MsgSignInReq msgSignInReq5 = new VitServer.MsgSignInReq();
            ProtoBuf.ProtoReader.NoteObject(msgSignInReq5, b);
            a = msgSignInReq5;
        }
        return a;
    }

    private static void Write(VitServer.MsgSignInRep a, ProtoBuf.ProtoWriter b)
    {
        if ((object)((object)a).GetType() != (object)typeof(VitServer.MsgSignInRep))
        {
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(VitServer.MsgSignInRep), ((object)a).GetType());
        }
        int curIndex = a.curIndex;
        ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, b);
        ProtoBuf.ProtoWriter.WriteInt32(curIndex, b);
        VitServer.Item data = a.data;
        if (data != null)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, b);
            ProtoBuf.SubItemToken dataToken = ProtoBuf.ProtoWriter.StartSubItem(data, b);
            Write(data, b);
            ProtoBuf.ProtoWriter.EndSubItem(dataToken, b);
        }
        ProtoBuf.ProtoWriter.AppendExtensionData(a, b);
    }

    private static VitServer.MsgSignInRep Read(VitServer.MsgSignInRep a, ProtoBuf.ProtoReader b)
    {
        int num;
        while ((num = b.ReadFieldHeader()) > 0)
        {
            switch (num)
            {
                case 1:
                    if (a == null)
                    {
                        VitServer.MsgSignInRep msgSignInRep = new VitServer.MsgSignInRep();
                        ProtoBuf.ProtoReader.NoteObject(msgSignInRep, b);
                        a = msgSignInRep;
                    }
                    a.curIndex = b.ReadInt32();
                    break;
                case 2:
                    if (a == null)
                    {
                        VitServer.MsgSignInRep msgSignInRep2 = new VitServer.MsgSignInRep();
                        ProtoBuf.ProtoReader.NoteObject(msgSignInRep2, b);
                        a = msgSignInRep2;
                    }
                    {
                        ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(b);
                        a.data = Read(a.data, b);
                        ProtoBuf.ProtoReader.EndSubItem(token, b);
                        break;
                    }
                default:
                    if (a == null)
                    {
                        VitServer.MsgSignInRep msgSignInRep3 = new VitServer.MsgSignInRep();
                        ProtoBuf.ProtoReader.NoteObject(msgSignInRep3, b);
                        a = msgSignInRep3;
                    }
                    b.AppendExtensionData(a);
                    break;
            }
        }
        if (a == null)
        {
            VitServer.MsgSignInRep msgSignInRep4 = new VitServer.MsgSignInRep();
            ProtoBuf.ProtoReader.NoteObject(msgSignInRep4, b);
            a = msgSignInRep4;
        }
        return a;
    }

    private static void Write(VitServer.MsgActivityListReq a, ProtoBuf.ProtoWriter b)
    {
        if ((object)((object)a).GetType() != (object)typeof(VitServer.MsgActivityListReq))
        {
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(VitServer.MsgActivityListReq), ((object)a).GetType());
        }
        string token = a.token;
        if (token != null)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, b);
            ProtoBuf.ProtoWriter.WriteString(token, b);
        }
        string version = a.version;
        if (version != null)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, b);
            ProtoBuf.ProtoWriter.WriteString(version, b);
        }
        string channel = a.channel;
        if (channel != null)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.String, b);
            ProtoBuf.ProtoWriter.WriteString(channel, b);
        }
        string language = a.language;
        if (language != null)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.String, b);
            ProtoBuf.ProtoWriter.WriteString(language, b);
        }
        string payCountry = a.payCountry;
        if (payCountry != null)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(5, ProtoBuf.WireType.String, b);
            ProtoBuf.ProtoWriter.WriteString(payCountry, b);
        }
        ProtoBuf.ProtoWriter.AppendExtensionData(a, b);
    }

    private static VitServer.MsgActivityListReq Read(VitServer.MsgActivityListReq a, ProtoBuf.ProtoReader b)
    {
        int num;
        while ((num = b.ReadFieldHeader()) > 0)
        {
            switch (num)
            {
                case 1:
                    if (a == null)
                    {
                        VitServer.MsgActivityListReq msgActivityListReq = new VitServer.MsgActivityListReq();
                        ProtoBuf.ProtoReader.NoteObject(msgActivityListReq, b);
                        a = msgActivityListReq;
                    }
                    {
                        string text = b.ReadString();
                        if (text != null)
                        {
                            a.token = text;
                        }
                        break;
                    }
                case 2:
                    if (a == null)
                    {
                        VitServer.MsgActivityListReq msgActivityListReq2 = new VitServer.MsgActivityListReq();
                        ProtoBuf.ProtoReader.NoteObject(msgActivityListReq2, b);
                        a = msgActivityListReq2;
                    }
                    {
                        string text2 = b.ReadString();
                        if (text2 != null)
                        {
                            a.version = text2;
                        }
                        break;
                    }
                case 3:
                    if (a == null)
                    {
                        VitServer.MsgActivityListReq msgActivityListReq3 = new VitServer.MsgActivityListReq();
                        ProtoBuf.ProtoReader.NoteObject(msgActivityListReq3, b);
                        a = msgActivityListReq3;
                    }
                    {
                        string text3 = b.ReadString();
                        if (text3 != null)
                        {
                            a.channel = text3;
                        }
                        break;
                    }
                case 4:
                    if (a == null)
                    {
                        VitServer.MsgActivityListReq msgActivityListReq4 = new VitServer.MsgActivityListReq();
                        ProtoBuf.ProtoReader.NoteObject(msgActivityListReq4, b);
                        a = msgActivityListReq4;
                    }
                    {
                        string text4 = b.ReadString();
                        if (text4 != null)
                        {
                            a.language = text4;
                        }
                        break;
                    }
                case 5:
                    if (a == null)
                    {
                        VitServer.MsgActivityListReq msgActivityListReq5 = new VitServer.MsgActivityListReq();
                        ProtoBuf.ProtoReader.NoteObject(msgActivityListReq5, b);
                        a = msgActivityListReq5;
                    }
                    {
                        string text5 = b.ReadString();
                        if (text5 != null)
                        {
                            a.payCountry = text5;
                        }
                        break;
                    }
                default:
                    if (a == null)
                    {
                        VitServer.MsgActivityListReq msgActivityListReq6 = new VitServer.MsgActivityListReq();
                        ProtoBuf.ProtoReader.NoteObject(msgActivityListReq6, b);
                        a = msgActivityListReq6;
                    }
                    b.AppendExtensionData(a);
                    break;
            }
        }
        if (a == null)
        {
            VitServer.MsgActivityListReq msgActivityListReq7 = new VitServer.MsgActivityListReq();
            ProtoBuf.ProtoReader.NoteObject(msgActivityListReq7, b);
            a = msgActivityListReq7;
        }
        return a;
    }

    private static void Write(VitServer.MsgActivityListRep a, ProtoBuf.ProtoWriter b)
    {
        if ((object)((object)a).GetType() != (object)typeof(VitServer.MsgActivityListRep))
        {
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(VitServer.MsgActivityListRep), ((object)a).GetType());
        }
        System.Collections.Generic.List<VitServer.Activity> activityList = a.activityList;
        if (activityList != null)
        {
            foreach (VitServer.Activity activityListItem in activityList)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, b);
                ProtoBuf.SubItemToken activityListItemToken = ProtoBuf.ProtoWriter.StartSubItem(activityListItem, b);
                Write(activityListItem, b);
                ProtoBuf.ProtoWriter.EndSubItem(activityListItemToken, b);
            }
        }
        ProtoBuf.ProtoWriter.AppendExtensionData(a, b);
    }

    private static VitServer.MsgActivityListRep Read(VitServer.MsgActivityListRep a, ProtoBuf.ProtoReader b)
    {
        int num;
        while ((num = b.ReadFieldHeader()) > 0)
        {
            if (num != 1)
            {
                if (a == null)
                {
                    VitServer.MsgActivityListRep msgActivityListRep = new VitServer.MsgActivityListRep();
                    ProtoBuf.ProtoReader.NoteObject(msgActivityListRep, b);
                    a = msgActivityListRep;
                }
                b.AppendExtensionData(a);
            }
            else
            {
                if (a == null)
                {
                    VitServer.MsgActivityListRep msgActivityListRep2 = new VitServer.MsgActivityListRep();
                    ProtoBuf.ProtoReader.NoteObject(msgActivityListRep2, b);
                    a = msgActivityListRep2;
                }
                {
                    if (a.activityList == null)
                    {
                        a.activityList = new System.Collections.Generic.List<VitServer.Activity>();
                    }
                    ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(b);
                    a.activityList.Add(Read((VitServer.Activity)null, b));
                    ProtoBuf.ProtoReader.EndSubItem(token, b);
                }
            }
        }
        if (a == null)
        {
            VitServer.MsgActivityListRep msgActivityListRep3 = new VitServer.MsgActivityListRep();
            ProtoBuf.ProtoReader.NoteObject(msgActivityListRep3, b);
            a = msgActivityListRep3;
        }
        return a;
    }

    private static void Write(VitServer.MsgDrawActivityReq a, ProtoBuf.ProtoWriter b)
    {
        if ((object)((object)a).GetType() != (object)typeof(VitServer.MsgDrawActivityReq))
        {
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(VitServer.MsgDrawActivityReq), ((object)a).GetType());
        }
        string token = a.token;
        if (token != null)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, b);
            ProtoBuf.ProtoWriter.WriteString(token, b);
        }
        string version = a.version;
        if (version != null)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, b);
            ProtoBuf.ProtoWriter.WriteString(version, b);
        }
        int activityId = a.activityId;
        ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, b);
        ProtoBuf.ProtoWriter.WriteInt32(activityId, b);
        ProtoBuf.ProtoWriter.AppendExtensionData(a, b);
    }

    private static VitServer.MsgDrawActivityReq Read(VitServer.MsgDrawActivityReq a, ProtoBuf.ProtoReader b)
    {
        int num;
        while ((num = b.ReadFieldHeader()) > 0)
        {
            switch (num)
            {
                case 1:
                    if (a == null)
                    {
                        VitServer.MsgDrawActivityReq msgDrawActivityReq = new VitServer.MsgDrawActivityReq();
                        ProtoBuf.ProtoReader.NoteObject(msgDrawActivityReq, b);
                        a = msgDrawActivityReq;
                    }
                    {
                        string text = b.ReadString();
                        if (text != null)
                        {
                            a.token = text;
                        }
                        break;
                    }
                case 2:
                    if (a == null)
                    {
                        VitServer.MsgDrawActivityReq msgDrawActivityReq2 = new VitServer.MsgDrawActivityReq();
                        ProtoBuf.ProtoReader.NoteObject(msgDrawActivityReq2, b);
                        a = msgDrawActivityReq2;
                    }
                    {
                        string text2 = b.ReadString();
                        if (text2 != null)
                        {
                            a.version = text2;
                        }
                        break;
                    }
                case 3:
                    if (a == null)
                    {
                        VitServer.MsgDrawActivityReq msgDrawActivityReq3 = new VitServer.MsgDrawActivityReq();
                        ProtoBuf.ProtoReader.NoteObject(msgDrawActivityReq3, b);
                        a = msgDrawActivityReq3;
                    }
                    a.activityId = b.ReadInt32();
                    break;
                default:
                    if (a == null)
                    {
                        VitServer.MsgDrawActivityReq msgDrawActivityReq4 = new VitServer.MsgDrawActivityReq();
                        ProtoBuf.ProtoReader.NoteObject(msgDrawActivityReq4, b);
                        a = msgDrawActivityReq4;
                    }
                    b.AppendExtensionData(a);
                    break;
            }
        }
        if (a == null)
        {
            VitServer.MsgDrawActivityReq msgDrawActivityReq5 = new VitServer.MsgDrawActivityReq();
            ProtoBuf.ProtoReader.NoteObject(msgDrawActivityReq5, b);
            a = msgDrawActivityReq5;
        }
        return a;
    }

    private static void Write(VitServer.MsgDrawActivityRep a, ProtoBuf.ProtoWriter b)
    {
        if ((object)((object)a).GetType() != (object)typeof(VitServer.MsgDrawActivityRep))
        {
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(VitServer.MsgDrawActivityRep), ((object)a).GetType());
        }
        int result = a.result;
        ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, b);
        ProtoBuf.ProtoWriter.WriteInt32(result, b);
        ProtoBuf.ProtoWriter.AppendExtensionData(a, b);
    }

    private static VitServer.MsgDrawActivityRep Read(VitServer.MsgDrawActivityRep a, ProtoBuf.ProtoReader b)
    {
        int num;
        while ((num = b.ReadFieldHeader()) > 0)
        {
            if (num != 1)
            {
                if (a == null)
                {
                    VitServer.MsgDrawActivityRep msgDrawActivityRep = new VitServer.MsgDrawActivityRep();
                    ProtoBuf.ProtoReader.NoteObject(msgDrawActivityRep, b);
                    a = msgDrawActivityRep;
                }
                b.AppendExtensionData(a);
            }
            else
            {
                if (a == null)
                {
                    VitServer.MsgDrawActivityRep msgDrawActivityRep2 = new VitServer.MsgDrawActivityRep();
                    ProtoBuf.ProtoReader.NoteObject(msgDrawActivityRep2, b);
                    a = msgDrawActivityRep2;
                }
                a.result = b.ReadInt32();
            }
        }
        if (a == null)
        {
            VitServer.MsgDrawActivityRep msgDrawActivityRep3 = new VitServer.MsgDrawActivityRep();
            ProtoBuf.ProtoReader.NoteObject(msgDrawActivityRep3, b);
            a = msgDrawActivityRep3;
        }
        return a;
    }

    private static void Write(VitServer.MsgMailListReq a, ProtoBuf.ProtoWriter b)
    {
        if ((object)((object)a).GetType() != (object)typeof(VitServer.MsgMailListReq))
        {
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(VitServer.MsgMailListReq), ((object)a).GetType());
        }
        string token = a.token;
        if (token != null)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, b);
            ProtoBuf.ProtoWriter.WriteString(token, b);
        }
        string version = a.version;
        if (version != null)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, b);
            ProtoBuf.ProtoWriter.WriteString(version, b);
        }
        string channel = a.channel;
        if (channel != null)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.String, b);
            ProtoBuf.ProtoWriter.WriteString(channel, b);
        }
        int uid = a.uid;
        ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.Variant, b);
        ProtoBuf.ProtoWriter.WriteInt32(uid, b);
        string language = a.language;
        if (language != null)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(5, ProtoBuf.WireType.String, b);
            ProtoBuf.ProtoWriter.WriteString(language, b);
        }
        string payCountry = a.payCountry;
        if (payCountry != null)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(6, ProtoBuf.WireType.String, b);
            ProtoBuf.ProtoWriter.WriteString(payCountry, b);
        }
        ProtoBuf.ProtoWriter.AppendExtensionData(a, b);
    }

    private static VitServer.MsgMailListReq Read(VitServer.MsgMailListReq a, ProtoBuf.ProtoReader b)
    {
        int num;
        while ((num = b.ReadFieldHeader()) > 0)
        {
            switch (num)
            {
                case 1:
                    if (a == null)
                    {
                        VitServer.MsgMailListReq msgMailListReq = new VitServer.MsgMailListReq();
                        ProtoBuf.ProtoReader.NoteObject(msgMailListReq, b);
                        a = msgMailListReq;
                    }
                    {
                        string text = b.ReadString();
                        if (text != null)
                        {
                            a.token = text;
                        }
                        break;
                    }
                case 2:
                    if (a == null)
                    {
                        VitServer.MsgMailListReq msgMailListReq2 = new VitServer.MsgMailListReq();
                        ProtoBuf.ProtoReader.NoteObject(msgMailListReq2, b);
                        a = msgMailListReq2;
                    }
                    {
                        string text2 = b.ReadString();
                        if (text2 != null)
                        {
                            a.version = text2;
                        }
                        break;
                    }
                case 3:
                    if (a == null)
                    {
                        VitServer.MsgMailListReq msgMailListReq3 = new VitServer.MsgMailListReq();
                        ProtoBuf.ProtoReader.NoteObject(msgMailListReq3, b);
                        a = msgMailListReq3;
                    }
                    {
                        string text3 = b.ReadString();
                        if (text3 != null)
                        {
                            a.channel = text3;
                        }
                        break;
                    }
                case 4:
                    if (a == null)
                    {
                        VitServer.MsgMailListReq msgMailListReq4 = new VitServer.MsgMailListReq();
                        ProtoBuf.ProtoReader.NoteObject(msgMailListReq4, b);
                        a = msgMailListReq4;
                    }
                    a.uid = b.ReadInt32();
                    break;
                case 5:
                    if (a == null)
                    {
                        VitServer.MsgMailListReq msgMailListReq5 = new VitServer.MsgMailListReq();
                        ProtoBuf.ProtoReader.NoteObject(msgMailListReq5, b);
                        a = msgMailListReq5;
                    }
                    {
                        string text4 = b.ReadString();
                        if (text4 != null)
                        {
                            a.language = text4;
                        }
                        break;
                    }
                case 6:
                    if (a == null)
                    {
                        VitServer.MsgMailListReq msgMailListReq6 = new VitServer.MsgMailListReq();
                        ProtoBuf.ProtoReader.NoteObject(msgMailListReq6, b);
                        a = msgMailListReq6;
                    }
                    {
                        string text5 = b.ReadString();
                        if (text5 != null)
                        {
                            a.payCountry = text5;
                        }
                        break;
                    }
                default:
                    if (a == null)
                    {
                        VitServer.MsgMailListReq msgMailListReq7 = new VitServer.MsgMailListReq();
                        ProtoBuf.ProtoReader.NoteObject(msgMailListReq7, b);
                        a = msgMailListReq7;
                    }
                    b.AppendExtensionData(a);
                    break;
            }
        }
        if (a == null)
        {
            VitServer.MsgMailListReq msgMailListReq8 = new VitServer.MsgMailListReq();
            ProtoBuf.ProtoReader.NoteObject(msgMailListReq8, b);
            a = msgMailListReq8;
        }
        return a;
    }

    private static void Write(VitServer.MsgMailListRep a, ProtoBuf.ProtoWriter b)
    {
        if ((object)((object)a).GetType() != (object)typeof(VitServer.MsgMailListRep))
        {
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(VitServer.MsgMailListRep), ((object)a).GetType());
        }
        System.Collections.Generic.List<VitServer.Mail> mailList = a.mailList;
        if (mailList != null)
        {
            foreach (VitServer.Mail mailListItem in mailList)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, b);
                ProtoBuf.SubItemToken mailListItemToken = ProtoBuf.ProtoWriter.StartSubItem(mailListItem, b);
                Write(mailListItem, b);
                ProtoBuf.ProtoWriter.EndSubItem(mailListItemToken, b);
            }
        }
        ProtoBuf.ProtoWriter.AppendExtensionData(a, b);
    }

    private static VitServer.MsgMailListRep Read(VitServer.MsgMailListRep a, ProtoBuf.ProtoReader b)
    {
        int num;
        while ((num = b.ReadFieldHeader()) > 0)
        {
            if (num != 1)
            {
                if (a == null)
                {
                    VitServer.MsgMailListRep msgMailListRep = new VitServer.MsgMailListRep();
                    ProtoBuf.ProtoReader.NoteObject(msgMailListRep, b);
                    a = msgMailListRep;
                }
                b.AppendExtensionData(a);
            }
            else
            {
                if (a == null)
                {
                    VitServer.MsgMailListRep msgMailListRep2 = new VitServer.MsgMailListRep();
                    ProtoBuf.ProtoReader.NoteObject(msgMailListRep2, b);
                    a = msgMailListRep2;
                }
                {
                    if (a.mailList == null)
                    {
                        a.mailList = new System.Collections.Generic.List<VitServer.Mail>();
                    }
                    ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(b);
                    a.mailList.Add(Read((VitServer.Mail)null, b));
                    ProtoBuf.ProtoReader.EndSubItem(token, b);
                }
            }
        }
        if (a == null)
        {
            VitServer.MsgMailListRep msgMailListRep3 = new VitServer.MsgMailListRep();
            ProtoBuf.ProtoReader.NoteObject(msgMailListRep3, b);
            a = msgMailListRep3;
        }
        return a;
    }

    private static void Write(VitServer.MsgReadMailReq a, ProtoBuf.ProtoWriter b)
    {
        if ((object)((object)a).GetType() != (object)typeof(VitServer.MsgReadMailReq))
        {
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(VitServer.MsgReadMailReq), ((object)a).GetType());
        }
        string token = a.token;
        if (token != null)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, b);
            ProtoBuf.ProtoWriter.WriteString(token, b);
        }
        string version = a.version;
        if (version != null)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, b);
            ProtoBuf.ProtoWriter.WriteString(version, b);
        }
        int uid = a.uid;
        ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, b);
        ProtoBuf.ProtoWriter.WriteInt32(uid, b);
        int mailId = a.mailId;
        ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.Variant, b);
        ProtoBuf.ProtoWriter.WriteInt32(mailId, b);
        ProtoBuf.ProtoWriter.AppendExtensionData(a, b);
    }

    private static VitServer.MsgReadMailReq Read(VitServer.MsgReadMailReq a, ProtoBuf.ProtoReader b)
    {
        int num;
        while ((num = b.ReadFieldHeader()) > 0)
        {
            switch (num)
            {
                case 1:
                    if (a == null)
                    {
                        VitServer.MsgReadMailReq msgReadMailReq = new VitServer.MsgReadMailReq();
                        ProtoBuf.ProtoReader.NoteObject(msgReadMailReq, b);
                        a = msgReadMailReq;
                    }
                    {
                        string text = b.ReadString();
                        if (text != null)
                        {
                            a.token = text;
                        }
                        break;
                    }
                case 2:
                    if (a == null)
                    {
                        VitServer.MsgReadMailReq msgReadMailReq2 = new VitServer.MsgReadMailReq();
                        ProtoBuf.ProtoReader.NoteObject(msgReadMailReq2, b);
                        a = msgReadMailReq2;
                    }
                    {
                        string text2 = b.ReadString();
                        if (text2 != null)
                        {
                            a.version = text2;
                        }
                        break;
                    }
                case 3:
                    if (a == null)
                    {
                        VitServer.MsgReadMailReq msgReadMailReq3 = new VitServer.MsgReadMailReq();
                        ProtoBuf.ProtoReader.NoteObject(msgReadMailReq3, b);
                        a = msgReadMailReq3;
                    }
                    a.uid = b.ReadInt32();
                    break;
                case 4:
                    if (a == null)
                    {
                        VitServer.MsgReadMailReq msgReadMailReq4 = new VitServer.MsgReadMailReq();
                        ProtoBuf.ProtoReader.NoteObject(msgReadMailReq4, b);
                        a = msgReadMailReq4;
                    }
                    a.mailId = b.ReadInt32();
                    break;
                default:
                    if (a == null)
                    {
                        VitServer.MsgReadMailReq msgReadMailReq5 = new VitServer.MsgReadMailReq();
                        ProtoBuf.ProtoReader.NoteObject(msgReadMailReq5, b);
                        a = msgReadMailReq5;
                    }
                    b.AppendExtensionData(a);
                    break;
            }
        }
        if (a == null)
        {
            VitServer.MsgReadMailReq msgReadMailReq6 = new VitServer.MsgReadMailReq();
            ProtoBuf.ProtoReader.NoteObject(msgReadMailReq6, b);
            a = msgReadMailReq6;
        }
        return a;
    }

    private static void Write(VitServer.MsgReadMailRep a, ProtoBuf.ProtoWriter b)
    {
        if ((object)((object)a).GetType() != (object)typeof(VitServer.MsgReadMailRep))
        {
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(VitServer.MsgReadMailRep), ((object)a).GetType());
        }
        int mailId = a.mailId;
        ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, b);
        ProtoBuf.ProtoWriter.WriteInt32(mailId, b);
        int delMail = a.delMail;
        ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, b);
        ProtoBuf.ProtoWriter.WriteInt32(delMail, b);
        System.Collections.Generic.List<VitServer.Item> reward = a.reward;
        if (reward != null)
        {
            foreach (VitServer.Item rewardItem in reward)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.String, b);
                ProtoBuf.SubItemToken rewardItemToken = ProtoBuf.ProtoWriter.StartSubItem(rewardItem, b);
                Write(rewardItem, b);
                ProtoBuf.ProtoWriter.EndSubItem(rewardItemToken, b);
            }
        }
        ProtoBuf.ProtoWriter.AppendExtensionData(a, b);
    }

    private static VitServer.MsgReadMailRep Read(VitServer.MsgReadMailRep a, ProtoBuf.ProtoReader b)
    {
        int num;
        while ((num = b.ReadFieldHeader()) > 0)
        {
            switch (num)
            {
                case 1:
                    if (a == null)
                    {
                        VitServer.MsgReadMailRep msgReadMailRep = new VitServer.MsgReadMailRep();
                        ProtoBuf.ProtoReader.NoteObject(msgReadMailRep, b);
                        a = msgReadMailRep;
                    }
                    a.mailId = b.ReadInt32();
                    break;
                case 2:
                    if (a == null)
                    {
                        VitServer.MsgReadMailRep msgReadMailRep2 = new VitServer.MsgReadMailRep();
                        ProtoBuf.ProtoReader.NoteObject(msgReadMailRep2, b);
                        a = msgReadMailRep2;
                    }
                    a.delMail = b.ReadInt32();
                    break;
                case 3:
                    if (a == null)
                    {
                        VitServer.MsgReadMailRep msgReadMailRep3 = new VitServer.MsgReadMailRep();
                        ProtoBuf.ProtoReader.NoteObject(msgReadMailRep3, b);
                        a = msgReadMailRep3;
                    }
                    {
                        if (a.reward == null)
                        {
                            a.reward = new System.Collections.Generic.List<VitServer.Item>();
                        }
                        ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(b);
                        a.reward.Add(Read((VitServer.Item)null, b));
                        ProtoBuf.ProtoReader.EndSubItem(token, b);
                        break;
                    }
                default:
                    if (a == null)
                    {
                        VitServer.MsgReadMailRep msgReadMailRep4 = new VitServer.MsgReadMailRep();
                        ProtoBuf.ProtoReader.NoteObject(msgReadMailRep4, b);
                        a = msgReadMailRep4;
                    }
                    b.AppendExtensionData(a);
                    break;
            }
        }
        if (a == null)
        {
            VitServer.MsgReadMailRep msgReadMailRep5 = new VitServer.MsgReadMailRep();
            ProtoBuf.ProtoReader.NoteObject(msgReadMailRep5, b);
            a = msgReadMailRep5;
        }
        return a;
    }

    private static void Write(VitServer.MsgRankListReq a, ProtoBuf.ProtoWriter b)
    {
        if ((object)((object)a).GetType() != (object)typeof(VitServer.MsgRankListReq))
        {
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(VitServer.MsgRankListReq), ((object)a).GetType());
        }
        string token = a.token;
        if (token != null)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, b);
            ProtoBuf.ProtoWriter.WriteString(token, b);
        }
        string version = a.version;
        if (version != null)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, b);
            ProtoBuf.ProtoWriter.WriteString(version, b);
        }
        int uid = a.uid;
        ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, b);
        ProtoBuf.ProtoWriter.WriteInt32(uid, b);
        int type = a.type;
        ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.Variant, b);
        ProtoBuf.ProtoWriter.WriteInt32(type, b);
        string username = a.username;
        if (username != null)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(5, ProtoBuf.WireType.String, b);
            ProtoBuf.ProtoWriter.WriteString(username, b);
        }
        int fight = a.fight;
        ProtoBuf.ProtoWriter.WriteFieldHeader(6, ProtoBuf.WireType.Variant, b);
        ProtoBuf.ProtoWriter.WriteInt32(fight, b);
        int star = a.star;
        ProtoBuf.ProtoWriter.WriteFieldHeader(7, ProtoBuf.WireType.Variant, b);
        ProtoBuf.ProtoWriter.WriteInt32(star, b);
        int stage = a.stage;
        ProtoBuf.ProtoWriter.WriteFieldHeader(8, ProtoBuf.WireType.Variant, b);
        ProtoBuf.ProtoWriter.WriteInt32(stage, b);
        long weaponFight = a.weaponFight;
        ProtoBuf.ProtoWriter.WriteFieldHeader(9, ProtoBuf.WireType.Variant, b);
        ProtoBuf.ProtoWriter.WriteInt64(weaponFight, b);
        int score = a.score;
        ProtoBuf.ProtoWriter.WriteFieldHeader(10, ProtoBuf.WireType.Variant, b);
        ProtoBuf.ProtoWriter.WriteInt32(score, b);
        int level = a.level;
        ProtoBuf.ProtoWriter.WriteFieldHeader(11, ProtoBuf.WireType.Variant, b);
        ProtoBuf.ProtoWriter.WriteInt32(level, b);
        int frame = a.frame;
        ProtoBuf.ProtoWriter.WriteFieldHeader(12, ProtoBuf.WireType.Variant, b);
        ProtoBuf.ProtoWriter.WriteInt32(frame, b);
        int head = a.head;
        ProtoBuf.ProtoWriter.WriteFieldHeader(13, ProtoBuf.WireType.Variant, b);
        ProtoBuf.ProtoWriter.WriteInt32(head, b);
        int vip = a.vip;
        ProtoBuf.ProtoWriter.WriteFieldHeader(14, ProtoBuf.WireType.Variant, b);
        ProtoBuf.ProtoWriter.WriteInt32(vip, b);
        System.Collections.Generic.List<VitServer.Equip> equips = a.equips;
        if (equips != null)
        {
            foreach (VitServer.Equip equipsItem in equips)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(15, ProtoBuf.WireType.String, b);
                ProtoBuf.SubItemToken equipsItemToken = ProtoBuf.ProtoWriter.StartSubItem(equipsItem, b);
                Write(equipsItem, b);
                ProtoBuf.ProtoWriter.EndSubItem(equipsItemToken, b);
            }
        }
        ProtoBuf.ProtoWriter.AppendExtensionData(a, b);
    }

    private static VitServer.MsgRankListReq Read(VitServer.MsgRankListReq a, ProtoBuf.ProtoReader b)
    {
        int num;
        while ((num = b.ReadFieldHeader()) > 0)
        {
            switch (num)
            {
                case 1:
                    if (a == null)
                    {
                        VitServer.MsgRankListReq msgRankListReq = new VitServer.MsgRankListReq();
                        ProtoBuf.ProtoReader.NoteObject(msgRankListReq, b);
                        a = msgRankListReq;
                    }
                    {
                        string text = b.ReadString();
                        if (text != null)
                        {
                            a.token = text;
                        }
                        break;
                    }
                case 2:
                    if (a == null)
                    {
                        VitServer.MsgRankListReq msgRankListReq2 = new VitServer.MsgRankListReq();
                        ProtoBuf.ProtoReader.NoteObject(msgRankListReq2, b);
                        a = msgRankListReq2;
                    }
                    {
                        string text2 = b.ReadString();
                        if (text2 != null)
                        {
                            a.version = text2;
                        }
                        break;
                    }
                case 3:
                    if (a == null)
                    {
                        VitServer.MsgRankListReq msgRankListReq3 = new VitServer.MsgRankListReq();
                        ProtoBuf.ProtoReader.NoteObject(msgRankListReq3, b);
                        a = msgRankListReq3;
                    }
                    a.uid = b.ReadInt32();
                    break;
                case 4:
                    if (a == null)
                    {
                        VitServer.MsgRankListReq msgRankListReq4 = new VitServer.MsgRankListReq();
                        ProtoBuf.ProtoReader.NoteObject(msgRankListReq4, b);
                        a = msgRankListReq4;
                    }
                    a.type = b.ReadInt32();
                    break;
                case 5:
                    if (a == null)
                    {
                        VitServer.MsgRankListReq msgRankListReq5 = new VitServer.MsgRankListReq();
                        ProtoBuf.ProtoReader.NoteObject(msgRankListReq5, b);
                        a = msgRankListReq5;
                    }
                    {
                        string text3 = b.ReadString();
                        if (text3 != null)
                        {
                            a.username = text3;
                        }
                        break;
                    }
                case 6:
                    if (a == null)
                    {
                        VitServer.MsgRankListReq msgRankListReq6 = new VitServer.MsgRankListReq();
                        ProtoBuf.ProtoReader.NoteObject(msgRankListReq6, b);
                        a = msgRankListReq6;
                    }
                    a.fight = b.ReadInt32();
                    break;
                case 7:
                    if (a == null)
                    {
                        VitServer.MsgRankListReq msgRankListReq7 = new VitServer.MsgRankListReq();
                        ProtoBuf.ProtoReader.NoteObject(msgRankListReq7, b);
                        a = msgRankListReq7;
                    }
                    a.star = b.ReadInt32();
                    break;
                case 8:
                    if (a == null)
                    {
                        VitServer.MsgRankListReq msgRankListReq8 = new VitServer.MsgRankListReq();
                        ProtoBuf.ProtoReader.NoteObject(msgRankListReq8, b);
                        a = msgRankListReq8;
                    }
                    a.stage = b.ReadInt32();
                    break;
                case 9:
                    if (a == null)
                    {
                        VitServer.MsgRankListReq msgRankListReq9 = new VitServer.MsgRankListReq();
                        ProtoBuf.ProtoReader.NoteObject(msgRankListReq9, b);
                        a = msgRankListReq9;
                    }
                    a.weaponFight = b.ReadInt64();
                    break;
                case 10:
                    if (a == null)
                    {
                        VitServer.MsgRankListReq msgRankListReq10 = new VitServer.MsgRankListReq();
                        ProtoBuf.ProtoReader.NoteObject(msgRankListReq10, b);
                        a = msgRankListReq10;
                    }
                    a.score = b.ReadInt32();
                    break;
                case 11:
                    if (a == null)
                    {
                        VitServer.MsgRankListReq msgRankListReq11 = new VitServer.MsgRankListReq();
                        ProtoBuf.ProtoReader.NoteObject(msgRankListReq11, b);
                        a = msgRankListReq11;
                    }
                    a.level = b.ReadInt32();
                    break;
                case 12:
                    if (a == null)
                    {
                        VitServer.MsgRankListReq msgRankListReq12 = new VitServer.MsgRankListReq();
                        ProtoBuf.ProtoReader.NoteObject(msgRankListReq12, b);
                        a = msgRankListReq12;
                    }
                    a.frame = b.ReadInt32();
                    break;
                case 13:
                    if (a == null)
                    {
                        VitServer.MsgRankListReq msgRankListReq13 = new VitServer.MsgRankListReq();
                        ProtoBuf.ProtoReader.NoteObject(msgRankListReq13, b);
                        a = msgRankListReq13;
                    }
                    a.head = b.ReadInt32();
                    break;
                case 14:
                    if (a == null)
                    {
                        VitServer.MsgRankListReq msgRankListReq14 = new VitServer.MsgRankListReq();
                        ProtoBuf.ProtoReader.NoteObject(msgRankListReq14, b);
                        a = msgRankListReq14;
                    }
                    a.vip = b.ReadInt32();
                    break;
                case 15:
                    if (a == null)
                    {
                        VitServer.MsgRankListReq msgRankListReq15 = new VitServer.MsgRankListReq();
                        ProtoBuf.ProtoReader.NoteObject(msgRankListReq15, b);
                        a = msgRankListReq15;
                    }
                    {
                        if (a.equips == null)
                        {
                            a.equips = new System.Collections.Generic.List<VitServer.Equip>();
                        }
                        ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(b);
                        a.equips.Add(Read((VitServer.Equip)null, b));
                        ProtoBuf.ProtoReader.EndSubItem(token, b);
                        break;
                    }
                default:
                    if (a == null)
                    {
                        VitServer.MsgRankListReq msgRankListReq16 = new VitServer.MsgRankListReq();
                        ProtoBuf.ProtoReader.NoteObject(msgRankListReq16, b);
                        a = msgRankListReq16;
                    }
                    b.AppendExtensionData(a);
                    break;
            }
        }
        if (a == null)
        {
            VitServer.MsgRankListReq msgRankListReq17 = new VitServer.MsgRankListReq();
            ProtoBuf.ProtoReader.NoteObject(msgRankListReq17, b);
            a = msgRankListReq17;
        }
        return a;
    }

    private static void Write(VitServer.MsgRankListRep a, ProtoBuf.ProtoWriter b)
    {
        if ((object)((object)a).GetType() != (object)typeof(VitServer.MsgRankListRep))
        {
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(VitServer.MsgRankListRep), ((object)a).GetType());
        }
        int type = a.type;
        ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, b);
        ProtoBuf.ProtoWriter.WriteInt32(type, b);
        string name = a.name;
        if (name != null)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, b);
            ProtoBuf.ProtoWriter.WriteString(name, b);
        }
        int rank = a.rank;
        ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, b);
        ProtoBuf.ProtoWriter.WriteInt32(rank, b);
        int number = a.number;
        ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.Variant, b);
        ProtoBuf.ProtoWriter.WriteInt32(number, b);
        System.Collections.Generic.List<VitServer.Rank> rankList = a.rankList;
        if (rankList != null)
        {
            foreach (VitServer.Rank rankListItem in rankList)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(5, ProtoBuf.WireType.String, b);
                ProtoBuf.SubItemToken rankListItemToken = ProtoBuf.ProtoWriter.StartSubItem(rankListItem, b);
                Write(rankListItem, b);
                ProtoBuf.ProtoWriter.EndSubItem(rankListItemToken, b);
            }
        }
        ProtoBuf.ProtoWriter.AppendExtensionData(a, b);
    }

    private static VitServer.MsgRankListRep Read(VitServer.MsgRankListRep a, ProtoBuf.ProtoReader b)
    {
        int num;
        while ((num = b.ReadFieldHeader()) > 0)
        {
            switch (num)
            {
                case 1:
                    if (a == null)
                    {
                        VitServer.MsgRankListRep msgRankListRep = new VitServer.MsgRankListRep();
                        ProtoBuf.ProtoReader.NoteObject(msgRankListRep, b);
                        a = msgRankListRep;
                    }
                    a.type = b.ReadInt32();
                    break;
                case 2:
                    if (a == null)
                    {
                        VitServer.MsgRankListRep msgRankListRep2 = new VitServer.MsgRankListRep();
                        ProtoBuf.ProtoReader.NoteObject(msgRankListRep2, b);
                        a = msgRankListRep2;
                    }
                    {
                        string text = b.ReadString();
                        if (text != null)
                        {
                            a.name = text;
                        }
                        break;
                    }
                case 3:
                    if (a == null)
                    {
                        VitServer.MsgRankListRep msgRankListRep3 = new VitServer.MsgRankListRep();
                        ProtoBuf.ProtoReader.NoteObject(msgRankListRep3, b);
                        a = msgRankListRep3;
                    }
                    a.rank = b.ReadInt32();
                    break;
                case 4:
                    if (a == null)
                    {
                        VitServer.MsgRankListRep msgRankListRep4 = new VitServer.MsgRankListRep();
                        ProtoBuf.ProtoReader.NoteObject(msgRankListRep4, b);
                        a = msgRankListRep4;
                    }
                    a.number = b.ReadInt32();
                    break;
                case 5:
                    if (a == null)
                    {
                        VitServer.MsgRankListRep msgRankListRep5 = new VitServer.MsgRankListRep();
                        ProtoBuf.ProtoReader.NoteObject(msgRankListRep5, b);
                        a = msgRankListRep5;
                    }
                    {
                        if (a.rankList == null)
                        {
                            a.rankList = new System.Collections.Generic.List<VitServer.Rank>();
                        }
                        ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(b);
                        a.rankList.Add(Read((VitServer.Rank)null, b));
                        ProtoBuf.ProtoReader.EndSubItem(token, b);
                        break;
                    }
                default:
                    if (a == null)
                    {
                        VitServer.MsgRankListRep msgRankListRep6 = new VitServer.MsgRankListRep();
                        ProtoBuf.ProtoReader.NoteObject(msgRankListRep6, b);
                        a = msgRankListRep6;
                    }
                    b.AppendExtensionData(a);
                    break;
            }
        }
        if (a == null)
        {
            VitServer.MsgRankListRep msgRankListRep7 = new VitServer.MsgRankListRep();
            ProtoBuf.ProtoReader.NoteObject(msgRankListRep7, b);
            a = msgRankListRep7;
        }
        return a;
    }

    private static void Write(VitServer.MsgOwnRankReq a, ProtoBuf.ProtoWriter b)
    {
        if ((object)((object)a).GetType() != (object)typeof(VitServer.MsgOwnRankReq))
        {
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(VitServer.MsgOwnRankReq), ((object)a).GetType());
        }
        string token = a.token;
        if (token != null)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, b);
            ProtoBuf.ProtoWriter.WriteString(token, b);
        }
        string version = a.version;
        if (version != null)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, b);
            ProtoBuf.ProtoWriter.WriteString(version, b);
        }
        int uid = a.uid;
        ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, b);
        ProtoBuf.ProtoWriter.WriteInt32(uid, b);
        int type = a.type;
        ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.Variant, b);
        ProtoBuf.ProtoWriter.WriteInt32(type, b);
        ProtoBuf.ProtoWriter.AppendExtensionData(a, b);
    }

    private static VitServer.MsgOwnRankReq Read(VitServer.MsgOwnRankReq a, ProtoBuf.ProtoReader b)
    {
        int num;
        while ((num = b.ReadFieldHeader()) > 0)
        {
            switch (num)
            {
                case 1:
                    if (a == null)
                    {
                        VitServer.MsgOwnRankReq msgOwnRankReq = new VitServer.MsgOwnRankReq();
                        ProtoBuf.ProtoReader.NoteObject(msgOwnRankReq, b);
                        a = msgOwnRankReq;
                    }
                    {
                        string text = b.ReadString();
                        if (text != null)
                        {
                            a.token = text;
                        }
                        break;
                    }
                case 2:
                    if (a == null)
                    {
                        VitServer.MsgOwnRankReq msgOwnRankReq2 = new VitServer.MsgOwnRankReq();
                        ProtoBuf.ProtoReader.NoteObject(msgOwnRankReq2, b);
                        a = msgOwnRankReq2;
                    }
                    {
                        string text2 = b.ReadString();
                        if (text2 != null)
                        {
                            a.version = text2;
                        }
                        break;
                    }
                case 3:
                    if (a == null)
                    {
                        VitServer.MsgOwnRankReq msgOwnRankReq3 = new VitServer.MsgOwnRankReq();
                        ProtoBuf.ProtoReader.NoteObject(msgOwnRankReq3, b);
                        a = msgOwnRankReq3;
                    }
                    a.uid = b.ReadInt32();
                    break;
                case 4:
                    if (a == null)
                    {
                        VitServer.MsgOwnRankReq msgOwnRankReq4 = new VitServer.MsgOwnRankReq();
                        ProtoBuf.ProtoReader.NoteObject(msgOwnRankReq4, b);
                        a = msgOwnRankReq4;
                    }
                    a.type = b.ReadInt32();
                    break;
                default:
                    if (a == null)
                    {
                        VitServer.MsgOwnRankReq msgOwnRankReq5 = new VitServer.MsgOwnRankReq();
                        ProtoBuf.ProtoReader.NoteObject(msgOwnRankReq5, b);
                        a = msgOwnRankReq5;
                    }
                    b.AppendExtensionData(a);
                    break;
            }
        }
        if (a == null)
        {
            VitServer.MsgOwnRankReq msgOwnRankReq6 = new VitServer.MsgOwnRankReq();
            ProtoBuf.ProtoReader.NoteObject(msgOwnRankReq6, b);
            a = msgOwnRankReq6;
        }
        return a;
    }

    private static void Write(VitServer.MsgOwnRankRep a, ProtoBuf.ProtoWriter b)
    {
        if ((object)((object)a).GetType() != (object)typeof(VitServer.MsgOwnRankRep))
        {
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(VitServer.MsgOwnRankRep), ((object)a).GetType());
        }
        int type = a.type;
        ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, b);
        ProtoBuf.ProtoWriter.WriteInt32(type, b);
        int rank = a.rank;
        ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, b);
        ProtoBuf.ProtoWriter.WriteInt32(rank, b);
        int number = a.number;
        ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, b);
        ProtoBuf.ProtoWriter.WriteInt32(number, b);
        ProtoBuf.ProtoWriter.AppendExtensionData(a, b);
    }

    private static VitServer.MsgOwnRankRep Read(VitServer.MsgOwnRankRep a, ProtoBuf.ProtoReader b)
    {
        int num;
        while ((num = b.ReadFieldHeader()) > 0)
        {
            switch (num)
            {
                case 1:
                    if (a == null)
                    {
                        VitServer.MsgOwnRankRep msgOwnRankRep = new VitServer.MsgOwnRankRep();
                        ProtoBuf.ProtoReader.NoteObject(msgOwnRankRep, b);
                        a = msgOwnRankRep;
                    }
                    a.type = b.ReadInt32();
                    break;
                case 2:
                    if (a == null)
                    {
                        VitServer.MsgOwnRankRep msgOwnRankRep2 = new VitServer.MsgOwnRankRep();
                        ProtoBuf.ProtoReader.NoteObject(msgOwnRankRep2, b);
                        a = msgOwnRankRep2;
                    }
                    a.rank = b.ReadInt32();
                    break;
                case 3:
                    if (a == null)
                    {
                        VitServer.MsgOwnRankRep msgOwnRankRep3 = new VitServer.MsgOwnRankRep();
                        ProtoBuf.ProtoReader.NoteObject(msgOwnRankRep3, b);
                        a = msgOwnRankRep3;
                    }
                    a.number = b.ReadInt32();
                    break;
                default:
                    if (a == null)
                    {
                        VitServer.MsgOwnRankRep msgOwnRankRep4 = new VitServer.MsgOwnRankRep();
                        ProtoBuf.ProtoReader.NoteObject(msgOwnRankRep4, b);
                        a = msgOwnRankRep4;
                    }
                    b.AppendExtensionData(a);
                    break;
            }
        }
        if (a == null)
        {
            VitServer.MsgOwnRankRep msgOwnRankRep5 = new VitServer.MsgOwnRankRep();
            ProtoBuf.ProtoReader.NoteObject(msgOwnRankRep5, b);
            a = msgOwnRankRep5;
        }
        return a;
    }

    private static void Write(VitServer.MsgCardReq a, ProtoBuf.ProtoWriter b)
    {
        if ((object)((object)a).GetType() != (object)typeof(VitServer.MsgCardReq))
        {
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(VitServer.MsgCardReq), ((object)a).GetType());
        }
        string token = a.token;
        if (token != null)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, b);
            ProtoBuf.ProtoWriter.WriteString(token, b);
        }
        string version = a.version;
        if (version != null)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, b);
            ProtoBuf.ProtoWriter.WriteString(version, b);
        }
        int uid = a.uid;
        ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, b);
        ProtoBuf.ProtoWriter.WriteInt32(uid, b);
        ProtoBuf.ProtoWriter.AppendExtensionData(a, b);
    }

    private static VitServer.MsgCardReq Read(VitServer.MsgCardReq a, ProtoBuf.ProtoReader b)
    {
        int num;
        while ((num = b.ReadFieldHeader()) > 0)
        {
            switch (num)
            {
                case 1:
                    if (a == null)
                    {
                        VitServer.MsgCardReq msgCardReq = new VitServer.MsgCardReq();
                        ProtoBuf.ProtoReader.NoteObject(msgCardReq, b);
                        a = msgCardReq;
                    }
                    {
                        string text = b.ReadString();
                        if (text != null)
                        {
                            a.token = text;
                        }
                        break;
                    }
                case 2:
                    if (a == null)
                    {
                        VitServer.MsgCardReq msgCardReq2 = new VitServer.MsgCardReq();
                        ProtoBuf.ProtoReader.NoteObject(msgCardReq2, b);
                        a = msgCardReq2;
                    }
                    {
                        string text2 = b.ReadString();
                        if (text2 != null)
                        {
                            a.version = text2;
                        }
                        break;
                    }
                case 3:
                    if (a == null)
                    {
                        VitServer.MsgCardReq msgCardReq3 = new VitServer.MsgCardReq();
                        ProtoBuf.ProtoReader.NoteObject(msgCardReq3, b);
                        a = msgCardReq3;
                    }
                    a.uid = b.ReadInt32();
                    break;
                default:
                    if (a == null)
                    {
                        VitServer.MsgCardReq msgCardReq4 = new VitServer.MsgCardReq();
                        ProtoBuf.ProtoReader.NoteObject(msgCardReq4, b);
                        a = msgCardReq4;
                    }
                    b.AppendExtensionData(a);
                    break;
            }
        }
        if (a == null)
        {
            VitServer.MsgCardReq msgCardReq5 = new VitServer.MsgCardReq();
            ProtoBuf.ProtoReader.NoteObject(msgCardReq5, b);
            a = msgCardReq5;
        }
        return a;
    }

    private static void Write(VitServer.MsgCardRep a, ProtoBuf.ProtoWriter b)
    {
        if ((object)((object)a).GetType() != (object)typeof(VitServer.MsgCardRep))
        {
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(VitServer.MsgCardRep), ((object)a).GetType());
        }
        int refreshed = a.refreshed;
        ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, b);
        ProtoBuf.ProtoWriter.WriteInt32(refreshed, b);
        ProtoBuf.ProtoWriter.AppendExtensionData(a, b);
    }

    private static VitServer.MsgCardRep Read(VitServer.MsgCardRep a, ProtoBuf.ProtoReader b)
    {
        int num;
        while ((num = b.ReadFieldHeader()) > 0)
        {
            if (num != 1)
            {
                if (a == null)
                {
                    VitServer.MsgCardRep msgCardRep = new VitServer.MsgCardRep();
                    ProtoBuf.ProtoReader.NoteObject(msgCardRep, b);
                    a = msgCardRep;
                }
                b.AppendExtensionData(a);
            }
            else
            {
                if (a == null)
                {
                    VitServer.MsgCardRep msgCardRep2 = new VitServer.MsgCardRep();
                    ProtoBuf.ProtoReader.NoteObject(msgCardRep2, b);
                    a = msgCardRep2;
                }
                a.refreshed = b.ReadInt32();
            }
        }
        if (a == null)
        {
            VitServer.MsgCardRep msgCardRep3 = new VitServer.MsgCardRep();
            ProtoBuf.ProtoReader.NoteObject(msgCardRep3, b);
            a = msgCardRep3;
        }
        return a;
    }

    private static void Write(VitServer.MsgAchievementInfoReq a, ProtoBuf.ProtoWriter b)
    {
        if ((object)((object)a).GetType() != (object)typeof(VitServer.MsgAchievementInfoReq))
        {
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(VitServer.MsgAchievementInfoReq), ((object)a).GetType());
        }
        string token = a.token;
        if (token != null)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, b);
            ProtoBuf.ProtoWriter.WriteString(token, b);
        }
        string version = a.version;
        if (version != null)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, b);
            ProtoBuf.ProtoWriter.WriteString(version, b);
        }
        int uid = a.uid;
        ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, b);
        ProtoBuf.ProtoWriter.WriteInt32(uid, b);
        ProtoBuf.ProtoWriter.AppendExtensionData(a, b);
    }

    private static VitServer.MsgAchievementInfoReq Read(VitServer.MsgAchievementInfoReq a, ProtoBuf.ProtoReader b)
    {
        int num;
        while ((num = b.ReadFieldHeader()) > 0)
        {
            switch (num)
            {
                case 1:
                    if (a == null)
                    {
                        VitServer.MsgAchievementInfoReq msgAchievementInfoReq = new VitServer.MsgAchievementInfoReq();
                        ProtoBuf.ProtoReader.NoteObject(msgAchievementInfoReq, b);
                        a = msgAchievementInfoReq;
                    }
                    {
                        string text = b.ReadString();
                        if (text != null)
                        {
                            a.token = text;
                        }
                        break;
                    }
                case 2:
                    if (a == null)
                    {
                        VitServer.MsgAchievementInfoReq msgAchievementInfoReq2 = new VitServer.MsgAchievementInfoReq();
                        ProtoBuf.ProtoReader.NoteObject(msgAchievementInfoReq2, b);
                        a = msgAchievementInfoReq2;
                    }
                    {
                        string text2 = b.ReadString();
                        if (text2 != null)
                        {
                            a.version = text2;
                        }
                        break;
                    }
                case 3:
                    if (a == null)
                    {
                        VitServer.MsgAchievementInfoReq msgAchievementInfoReq3 = new VitServer.MsgAchievementInfoReq();
                        ProtoBuf.ProtoReader.NoteObject(msgAchievementInfoReq3, b);
                        a = msgAchievementInfoReq3;
                    }
                    a.uid = b.ReadInt32();
                    break;
                default:
                    if (a == null)
                    {
                        VitServer.MsgAchievementInfoReq msgAchievementInfoReq4 = new VitServer.MsgAchievementInfoReq();
                        ProtoBuf.ProtoReader.NoteObject(msgAchievementInfoReq4, b);
                        a = msgAchievementInfoReq4;
                    }
                    b.AppendExtensionData(a);
                    break;
            }
        }
        if (a == null)
        {
            VitServer.MsgAchievementInfoReq msgAchievementInfoReq5 = new VitServer.MsgAchievementInfoReq();
            ProtoBuf.ProtoReader.NoteObject(msgAchievementInfoReq5, b);
            a = msgAchievementInfoReq5;
        }
        return a;
    }

    private static void Write(VitServer.MsgAchievementInfoRep a, ProtoBuf.ProtoWriter b)
    {
        if ((object)((object)a).GetType() != (object)typeof(VitServer.MsgAchievementInfoRep))
        {
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(VitServer.MsgAchievementInfoRep), ((object)a).GetType());
        }
        int result = a.result;
        ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, b);
        ProtoBuf.ProtoWriter.WriteInt32(result, b);
        ProtoBuf.ProtoWriter.AppendExtensionData(a, b);
    }

    private static VitServer.MsgAchievementInfoRep Read(VitServer.MsgAchievementInfoRep a, ProtoBuf.ProtoReader b)
    {
        int num;
        while ((num = b.ReadFieldHeader()) > 0)
        {
            if (num != 1)
            {
                if (a == null)
                {
                    VitServer.MsgAchievementInfoRep msgAchievementInfoRep = new VitServer.MsgAchievementInfoRep();
                    ProtoBuf.ProtoReader.NoteObject(msgAchievementInfoRep, b);
                    a = msgAchievementInfoRep;
                }
                b.AppendExtensionData(a);
            }
            else
            {
                if (a == null)
                {
                    VitServer.MsgAchievementInfoRep msgAchievementInfoRep2 = new VitServer.MsgAchievementInfoRep();
                    ProtoBuf.ProtoReader.NoteObject(msgAchievementInfoRep2, b);
                    a = msgAchievementInfoRep2;
                }
                a.result = b.ReadInt32();
            }
        }
        if (a == null)
        {
            VitServer.MsgAchievementInfoRep msgAchievementInfoRep3 = new VitServer.MsgAchievementInfoRep();
            ProtoBuf.ProtoReader.NoteObject(msgAchievementInfoRep3, b);
            a = msgAchievementInfoRep3;
        }
        return a;
    }

    private static void Write(VitServer.MsgGiftListReq a, ProtoBuf.ProtoWriter b)
    {
        if ((object)((object)a).GetType() != (object)typeof(VitServer.MsgGiftListReq))
        {
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(VitServer.MsgGiftListReq), ((object)a).GetType());
        }
        string token = a.token;
        if (token != null)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, b);
            ProtoBuf.ProtoWriter.WriteString(token, b);
        }
        string version = a.version;
        if (version != null)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, b);
            ProtoBuf.ProtoWriter.WriteString(version, b);
        }
        string channel = a.channel;
        if (channel != null)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.String, b);
            ProtoBuf.ProtoWriter.WriteString(channel, b);
        }
        string language = a.language;
        if (language != null)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.String, b);
            ProtoBuf.ProtoWriter.WriteString(language, b);
        }
        string payCountry = a.payCountry;
        if (payCountry != null)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(5, ProtoBuf.WireType.String, b);
            ProtoBuf.ProtoWriter.WriteString(payCountry, b);
        }
        ProtoBuf.ProtoWriter.AppendExtensionData(a, b);
    }

    private static VitServer.MsgGiftListReq Read(VitServer.MsgGiftListReq a, ProtoBuf.ProtoReader b)
    {
        int num;
        while ((num = b.ReadFieldHeader()) > 0)
        {
            switch (num)
            {
                case 1:
                    if (a == null)
                    {
                        VitServer.MsgGiftListReq msgGiftListReq = new VitServer.MsgGiftListReq();
                        ProtoBuf.ProtoReader.NoteObject(msgGiftListReq, b);
                        a = msgGiftListReq;
                    }
                    {
                        string text = b.ReadString();
                        if (text != null)
                        {
                            a.token = text;
                        }
                        break;
                    }
                case 2:
                    if (a == null)
                    {
                        VitServer.MsgGiftListReq msgGiftListReq2 = new VitServer.MsgGiftListReq();
                        ProtoBuf.ProtoReader.NoteObject(msgGiftListReq2, b);
                        a = msgGiftListReq2;
                    }
                    {
                        string text2 = b.ReadString();
                        if (text2 != null)
                        {
                            a.version = text2;
                        }
                        break;
                    }
                case 3:
                    if (a == null)
                    {
                        VitServer.MsgGiftListReq msgGiftListReq3 = new VitServer.MsgGiftListReq();
                        ProtoBuf.ProtoReader.NoteObject(msgGiftListReq3, b);
                        a = msgGiftListReq3;
                    }
                    {
                        string text3 = b.ReadString();
                        if (text3 != null)
                        {
                            a.channel = text3;
                        }
                        break;
                    }
                case 4:
                    if (a == null)
                    {
                        VitServer.MsgGiftListReq msgGiftListReq4 = new VitServer.MsgGiftListReq();
                        ProtoBuf.ProtoReader.NoteObject(msgGiftListReq4, b);
                        a = msgGiftListReq4;
                    }
                    {
                        string text4 = b.ReadString();
                        if (text4 != null)
                        {
                            a.language = text4;
                        }
                        break;
                    }
                case 5:
                    if (a == null)
                    {
                        VitServer.MsgGiftListReq msgGiftListReq5 = new VitServer.MsgGiftListReq();
                        ProtoBuf.ProtoReader.NoteObject(msgGiftListReq5, b);
                        a = msgGiftListReq5;
                    }
                    {
                        string text5 = b.ReadString();
                        if (text5 != null)
                        {
                            a.payCountry = text5;
                        }
                        break;
                    }
                default:
                    if (a == null)
                    {
                        VitServer.MsgGiftListReq msgGiftListReq6 = new VitServer.MsgGiftListReq();
                        ProtoBuf.ProtoReader.NoteObject(msgGiftListReq6, b);
                        a = msgGiftListReq6;
                    }
                    b.AppendExtensionData(a);
                    break;
            }
        }
        if (a == null)
        {
            VitServer.MsgGiftListReq msgGiftListReq7 = new VitServer.MsgGiftListReq();
            ProtoBuf.ProtoReader.NoteObject(msgGiftListReq7, b);
            a = msgGiftListReq7;
        }
        return a;
    }

    private static void Write(VitServer.MsgGiftListRep a, ProtoBuf.ProtoWriter b)
    {
        if ((object)((object)a).GetType() != (object)typeof(VitServer.MsgGiftListRep))
        {
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(VitServer.MsgGiftListRep), ((object)a).GetType());
        }
        System.Collections.Generic.List<VitServer.Gift> giftList = a.giftList;
        if (giftList != null)
        {
            foreach (VitServer.Gift giftListItem in giftList)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, b);
                ProtoBuf.SubItemToken giftListItemToken = ProtoBuf.ProtoWriter.StartSubItem(giftListItem, b);
                Write(giftListItem, b);
                ProtoBuf.ProtoWriter.EndSubItem(giftListItemToken, b);
            }
        }
        ProtoBuf.ProtoWriter.AppendExtensionData(a, b);
    }

    private static VitServer.MsgGiftListRep Read(VitServer.MsgGiftListRep a, ProtoBuf.ProtoReader b)
    {
        int num;
        while ((num = b.ReadFieldHeader()) > 0)
        {
            if (num != 1)
            {
                if (a == null)
                {
                    VitServer.MsgGiftListRep msgGiftListRep = new VitServer.MsgGiftListRep();
                    ProtoBuf.ProtoReader.NoteObject(msgGiftListRep, b);
                    a = msgGiftListRep;
                }
                b.AppendExtensionData(a);
            }
            else
            {
                if (a == null)
                {
                    VitServer.MsgGiftListRep msgGiftListRep2 = new VitServer.MsgGiftListRep();
                    ProtoBuf.ProtoReader.NoteObject(msgGiftListRep2, b);
                    a = msgGiftListRep2;
                }
                {
                    if (a.giftList == null)
                    {
                        a.giftList = new System.Collections.Generic.List<VitServer.Gift>();
                    }
                    ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(b);
                    a.giftList.Add(Read((VitServer.Gift)null, b));
                    ProtoBuf.ProtoReader.EndSubItem(token, b);
                }
            }
        }
        if (a == null)
        {
            VitServer.MsgGiftListRep msgGiftListRep3 = new VitServer.MsgGiftListRep();
            ProtoBuf.ProtoReader.NoteObject(msgGiftListRep3, b);
            a = msgGiftListRep3;
        }
        return a;
    }

    private static void Write(VitServer.MsgNoticesReq a, ProtoBuf.ProtoWriter b)
    {
        if ((object)((object)a).GetType() != (object)typeof(VitServer.MsgNoticesReq))
        {
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(VitServer.MsgNoticesReq), ((object)a).GetType());
        }
        string channel = a.channel;
        if (channel != null)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, b);
            ProtoBuf.ProtoWriter.WriteString(channel, b);
        }
        string version = a.version;
        if (version != null)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, b);
            ProtoBuf.ProtoWriter.WriteString(version, b);
        }
        ProtoBuf.ProtoWriter.AppendExtensionData(a, b);
    }

    private static VitServer.MsgNoticesReq Read(VitServer.MsgNoticesReq a, ProtoBuf.ProtoReader b)
    {
        int num;
        while ((num = b.ReadFieldHeader()) > 0)
        {
            switch (num)
            {
                case 1:
                    if (a == null)
                    {
                        VitServer.MsgNoticesReq msgNoticesReq = new VitServer.MsgNoticesReq();
                        ProtoBuf.ProtoReader.NoteObject(msgNoticesReq, b);
                        a = msgNoticesReq;
                    }
                    {
                        string text = b.ReadString();
                        if (text != null)
                        {
                            a.channel = text;
                        }
                        break;
                    }
                case 2:
                    if (a == null)
                    {
                        VitServer.MsgNoticesReq msgNoticesReq2 = new VitServer.MsgNoticesReq();
                        ProtoBuf.ProtoReader.NoteObject(msgNoticesReq2, b);
                        a = msgNoticesReq2;
                    }
                    {
                        string text2 = b.ReadString();
                        if (text2 != null)
                        {
                            a.version = text2;
                        }
                        break;
                    }
                default:
                    if (a == null)
                    {
                        VitServer.MsgNoticesReq msgNoticesReq3 = new VitServer.MsgNoticesReq();
                        ProtoBuf.ProtoReader.NoteObject(msgNoticesReq3, b);
                        a = msgNoticesReq3;
                    }
                    b.AppendExtensionData(a);
                    break;
            }
        }
        if (a == null)
        {
            VitServer.MsgNoticesReq msgNoticesReq4 = new VitServer.MsgNoticesReq();
            ProtoBuf.ProtoReader.NoteObject(msgNoticesReq4, b);
            a = msgNoticesReq4;
        }
        return a;
    }

    private static void Write(VitServer.MsgNoticesRep a, ProtoBuf.ProtoWriter b)
    {
        if ((object)((object)a).GetType() != (object)typeof(VitServer.MsgNoticesRep))
        {
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(VitServer.MsgNoticesRep), ((object)a).GetType());
        }
        string notices = a.notices;
        if (notices != null)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, b);
            ProtoBuf.ProtoWriter.WriteString(notices, b);
        }
        string time = a.time;
        if (time != null)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, b);
            ProtoBuf.ProtoWriter.WriteString(time, b);
        }
        ProtoBuf.ProtoWriter.AppendExtensionData(a, b);
    }

    private static VitServer.MsgNoticesRep Read(VitServer.MsgNoticesRep a, ProtoBuf.ProtoReader b)
    {
        int num;
        while ((num = b.ReadFieldHeader()) > 0)
        {
            switch (num)
            {
                case 1:
                    if (a == null)
                    {
                        VitServer.MsgNoticesRep msgNoticesRep = new VitServer.MsgNoticesRep();
                        ProtoBuf.ProtoReader.NoteObject(msgNoticesRep, b);
                        a = msgNoticesRep;
                    }
                    {
                        string text = b.ReadString();
                        if (text != null)
                        {
                            a.notices = text;
                        }
                        break;
                    }
                case 2:
                    if (a == null)
                    {
                        VitServer.MsgNoticesRep msgNoticesRep2 = new VitServer.MsgNoticesRep();
                        ProtoBuf.ProtoReader.NoteObject(msgNoticesRep2, b);
                        a = msgNoticesRep2;
                    }
                    {
                        string text2 = b.ReadString();
                        if (text2 != null)
                        {
                            a.time = text2;
                        }
                        break;
                    }
                default:
                    if (a == null)
                    {
                        VitServer.MsgNoticesRep msgNoticesRep3 = new VitServer.MsgNoticesRep();
                        ProtoBuf.ProtoReader.NoteObject(msgNoticesRep3, b);
                        a = msgNoticesRep3;
                    }
                    b.AppendExtensionData(a);
                    break;
            }
        }
        if (a == null)
        {
            VitServer.MsgNoticesRep msgNoticesRep4 = new VitServer.MsgNoticesRep();
            ProtoBuf.ProtoReader.NoteObject(msgNoticesRep4, b);
            a = msgNoticesRep4;
        }
        return a;
    }

    private static void Write(VitServer.MsgShopVersionReq a, ProtoBuf.ProtoWriter b)
    {
        if ((object)((object)a).GetType() != (object)typeof(VitServer.MsgShopVersionReq))
        {
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(VitServer.MsgShopVersionReq), ((object)a).GetType());
        }
        string channel = a.channel;
        if (channel != null)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, b);
            ProtoBuf.ProtoWriter.WriteString(channel, b);
        }
        string version = a.version;
        if (version != null)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, b);
            ProtoBuf.ProtoWriter.WriteString(version, b);
        }
        ProtoBuf.ProtoWriter.AppendExtensionData(a, b);
    }

    private static VitServer.MsgShopVersionReq Read(VitServer.MsgShopVersionReq a, ProtoBuf.ProtoReader b)
    {
        int num;
        while ((num = b.ReadFieldHeader()) > 0)
        {
            switch (num)
            {
                case 1:
                    if (a == null)
                    {
                        VitServer.MsgShopVersionReq msgShopVersionReq = new VitServer.MsgShopVersionReq();
                        ProtoBuf.ProtoReader.NoteObject(msgShopVersionReq, b);
                        a = msgShopVersionReq;
                    }
                    {
                        string text = b.ReadString();
                        if (text != null)
                        {
                            a.channel = text;
                        }
                        break;
                    }
                case 2:
                    if (a == null)
                    {
                        VitServer.MsgShopVersionReq msgShopVersionReq2 = new VitServer.MsgShopVersionReq();
                        ProtoBuf.ProtoReader.NoteObject(msgShopVersionReq2, b);
                        a = msgShopVersionReq2;
                    }
                    {
                        string text2 = b.ReadString();
                        if (text2 != null)
                        {
                            a.version = text2;
                        }
                        break;
                    }
                default:
                    if (a == null)
                    {
                        VitServer.MsgShopVersionReq msgShopVersionReq3 = new VitServer.MsgShopVersionReq();
                        ProtoBuf.ProtoReader.NoteObject(msgShopVersionReq3, b);
                        a = msgShopVersionReq3;
                    }
                    b.AppendExtensionData(a);
                    break;
            }
        }
        if (a == null)
        {
            VitServer.MsgShopVersionReq msgShopVersionReq4 = new VitServer.MsgShopVersionReq();
            ProtoBuf.ProtoReader.NoteObject(msgShopVersionReq4, b);
            a = msgShopVersionReq4;
        }
        return a;
    }

    private static void Write(VitServer.MsgShopVersionRep a, ProtoBuf.ProtoWriter b)
    {
        if ((object)((object)a).GetType() != (object)typeof(VitServer.MsgShopVersionRep))
        {
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(VitServer.MsgShopVersionRep), ((object)a).GetType());
        }
        int note = a.note;
        ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, b);
        ProtoBuf.ProtoWriter.WriteInt32(note, b);
        int shop = a.shop;
        ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, b);
        ProtoBuf.ProtoWriter.WriteInt32(shop, b);
        ProtoBuf.ProtoWriter.AppendExtensionData(a, b);
    }

    private static VitServer.MsgShopVersionRep Read(VitServer.MsgShopVersionRep a, ProtoBuf.ProtoReader b)
    {
        int num;
        while ((num = b.ReadFieldHeader()) > 0)
        {
            switch (num)
            {
                case 1:
                    if (a == null)
                    {
                        VitServer.MsgShopVersionRep msgShopVersionRep = new VitServer.MsgShopVersionRep();
                        ProtoBuf.ProtoReader.NoteObject(msgShopVersionRep, b);
                        a = msgShopVersionRep;
                    }
                    a.note = b.ReadInt32();
                    break;
                case 2:
                    if (a == null)
                    {
                        VitServer.MsgShopVersionRep msgShopVersionRep2 = new VitServer.MsgShopVersionRep();
                        ProtoBuf.ProtoReader.NoteObject(msgShopVersionRep2, b);
                        a = msgShopVersionRep2;
                    }
                    a.shop = b.ReadInt32();
                    break;
                default:
                    if (a == null)
                    {
                        VitServer.MsgShopVersionRep msgShopVersionRep3 = new VitServer.MsgShopVersionRep();
                        ProtoBuf.ProtoReader.NoteObject(msgShopVersionRep3, b);
                        a = msgShopVersionRep3;
                    }
                    b.AppendExtensionData(a);
                    break;
            }
        }
        if (a == null)
        {
            VitServer.MsgShopVersionRep msgShopVersionRep4 = new VitServer.MsgShopVersionRep();
            ProtoBuf.ProtoReader.NoteObject(msgShopVersionRep4, b);
            a = msgShopVersionRep4;
        }
        return a;
    }

    private static void Write(VitServer.MsgShopReq a, ProtoBuf.ProtoWriter b)
    {
        if ((object)((object)a).GetType() != (object)typeof(VitServer.MsgShopReq))
        {
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(VitServer.MsgShopReq), ((object)a).GetType());
        }
        string channel = a.channel;
        if (channel != null)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, b);
            ProtoBuf.ProtoWriter.WriteString(channel, b);
        }
        string version = a.version;
        if (version != null)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, b);
            ProtoBuf.ProtoWriter.WriteString(version, b);
        }
        int type = a.type;
        ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, b);
        ProtoBuf.ProtoWriter.WriteInt32(type, b);
        string language = a.language;
        if (language != null)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.String, b);
            ProtoBuf.ProtoWriter.WriteString(language, b);
        }
        string payCountry = a.payCountry;
        if (payCountry != null)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(5, ProtoBuf.WireType.String, b);
            ProtoBuf.ProtoWriter.WriteString(payCountry, b);
        }
        ProtoBuf.ProtoWriter.AppendExtensionData(a, b);
    }

    private static VitServer.MsgShopReq Read(VitServer.MsgShopReq a, ProtoBuf.ProtoReader b)
    {
        int num;
        while ((num = b.ReadFieldHeader()) > 0)
        {
            switch (num)
            {
                case 1:
                    if (a == null)
                    {
                        VitServer.MsgShopReq msgShopReq = new VitServer.MsgShopReq();
                        ProtoBuf.ProtoReader.NoteObject(msgShopReq, b);
                        a = msgShopReq;
                    }
                    {
                        string text = b.ReadString();
                        if (text != null)
                        {
                            a.channel = text;
                        }
                        break;
                    }
                case 2:
                    if (a == null)
                    {
                        VitServer.MsgShopReq msgShopReq2 = new VitServer.MsgShopReq();
                        ProtoBuf.ProtoReader.NoteObject(msgShopReq2, b);
                        a = msgShopReq2;
                    }
                    {
                        string text2 = b.ReadString();
                        if (text2 != null)
                        {
                            a.version = text2;
                        }
                        break;
                    }
                case 3:
                    if (a == null)
                    {
                        VitServer.MsgShopReq msgShopReq3 = new VitServer.MsgShopReq();
                        ProtoBuf.ProtoReader.NoteObject(msgShopReq3, b);
                        a = msgShopReq3;
                    }
                    a.type = b.ReadInt32();
                    break;
                case 4:
                    if (a == null)
                    {
                        VitServer.MsgShopReq msgShopReq4 = new VitServer.MsgShopReq();
                        ProtoBuf.ProtoReader.NoteObject(msgShopReq4, b);
                        a = msgShopReq4;
                    }
                    {
                        string text3 = b.ReadString();
                        if (text3 != null)
                        {
                            a.language = text3;
                        }
                        break;
                    }
                case 5:
                    if (a == null)
                    {
                        VitServer.MsgShopReq msgShopReq5 = new VitServer.MsgShopReq();
                        ProtoBuf.ProtoReader.NoteObject(msgShopReq5, b);
                        a = msgShopReq5;
                    }
                    {
                        string text4 = b.ReadString();
                        if (text4 != null)
                        {
                            a.payCountry = text4;
                        }
                        break;
                    }
                default:
                    if (a == null)
                    {
                        VitServer.MsgShopReq msgShopReq6 = new VitServer.MsgShopReq();
                        ProtoBuf.ProtoReader.NoteObject(msgShopReq6, b);
                        a = msgShopReq6;
                    }
                    b.AppendExtensionData(a);
                    break;
            }
        }
        if (a == null)
        {
            VitServer.MsgShopReq msgShopReq7 = new VitServer.MsgShopReq();
            ProtoBuf.ProtoReader.NoteObject(msgShopReq7, b);
            a = msgShopReq7;
        }
        return a;
    }

    private static void Write(VitServer.MsgShopRep a, ProtoBuf.ProtoWriter b)
    {
        if ((object)((object)a).GetType() != (object)typeof(VitServer.MsgShopRep))
        {
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(VitServer.MsgShopRep), ((object)a).GetType());
        }
        int type = a.type;
        ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, b);
        ProtoBuf.ProtoWriter.WriteInt32(type, b);
        string shopList = a.shopList;
        if (shopList != null)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, b);
            ProtoBuf.ProtoWriter.WriteString(shopList, b);
        }
        ProtoBuf.ProtoWriter.AppendExtensionData(a, b);
    }

    private static VitServer.MsgShopRep Read(VitServer.MsgShopRep a, ProtoBuf.ProtoReader b)
    {
        int num;
        while ((num = b.ReadFieldHeader()) > 0)
        {
            switch (num)
            {
                case 1:
                    if (a == null)
                    {
                        VitServer.MsgShopRep msgShopRep = new VitServer.MsgShopRep();
                        ProtoBuf.ProtoReader.NoteObject(msgShopRep, b);
                        a = msgShopRep;
                    }
                    a.type = b.ReadInt32();
                    break;
                case 2:
                    if (a == null)
                    {
                        VitServer.MsgShopRep msgShopRep2 = new VitServer.MsgShopRep();
                        ProtoBuf.ProtoReader.NoteObject(msgShopRep2, b);
                        a = msgShopRep2;
                    }
                    {
                        string text = b.ReadString();
                        if (text != null)
                        {
                            a.shopList = text;
                        }
                        break;
                    }
                default:
                    if (a == null)
                    {
                        VitServer.MsgShopRep msgShopRep3 = new VitServer.MsgShopRep();
                        ProtoBuf.ProtoReader.NoteObject(msgShopRep3, b);
                        a = msgShopRep3;
                    }
                    b.AppendExtensionData(a);
                    break;
            }
        }
        if (a == null)
        {
            VitServer.MsgShopRep msgShopRep4 = new VitServer.MsgShopRep();
            ProtoBuf.ProtoReader.NoteObject(msgShopRep4, b);
            a = msgShopRep4;
        }
        return a;
    }

    private static void Write(VitServer.Item a, ProtoBuf.ProtoWriter b)
    {
        if ((object)((object)a).GetType() != (object)typeof(VitServer.Item))
        {
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(VitServer.Item), ((object)a).GetType());
        }
        int type = a.type;
        ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, b);
        ProtoBuf.ProtoWriter.WriteInt32(type, b);
        int item = a.item;
        ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, b);
        ProtoBuf.ProtoWriter.WriteInt32(item, b);
        int number = a.number;
        ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, b);
        ProtoBuf.ProtoWriter.WriteInt32(number, b);
        ProtoBuf.ProtoWriter.AppendExtensionData(a, b);
    }

    private static VitServer.Item Read(VitServer.Item a, ProtoBuf.ProtoReader b)
    {
        int num;
        while ((num = b.ReadFieldHeader()) > 0)
        {
            switch (num)
            {
                case 1:
                    if (a == null)
                    {
                        VitServer.Item item = new VitServer.Item();
                        ProtoBuf.ProtoReader.NoteObject(item, b);
                        a = item;
                    }
                    a.type = b.ReadInt32();
                    break;
                case 2:
                    if (a == null)
                    {
                        VitServer.Item item2 = new VitServer.Item();
                        ProtoBuf.ProtoReader.NoteObject(item2, b);
                        a = item2;
                    }
                    a.item = b.ReadInt32();
                    break;
                case 3:
                    if (a == null)
                    {
                        VitServer.Item item3 = new VitServer.Item();
                        ProtoBuf.ProtoReader.NoteObject(item3, b);
                        a = item3;
                    }
                    a.number = b.ReadInt32();
                    break;
                default:
                    if (a == null)
                    {
                        VitServer.Item item4 = new VitServer.Item();
                        ProtoBuf.ProtoReader.NoteObject(item4, b);
                        a = item4;
                    }
                    b.AppendExtensionData(a);
                    break;
            }
        }
        if (a == null)
        {
            VitServer.Item item5 = new VitServer.Item();
            ProtoBuf.ProtoReader.NoteObject(item5, b);
            a = item5;
        }
        return a;
    }

    private static void Write(VitServer.Equip a, ProtoBuf.ProtoWriter b)
    {
        if ((object)((object)a).GetType() != (object)typeof(VitServer.Equip))
        {
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(VitServer.Equip), ((object)a).GetType());
        }
        int id = a.id;
        ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, b);
        ProtoBuf.ProtoWriter.WriteInt32(id, b);
        int level = a.level;
        ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, b);
        ProtoBuf.ProtoWriter.WriteInt32(level, b);
        ProtoBuf.ProtoWriter.AppendExtensionData(a, b);
    }

    private static VitServer.Equip Read(VitServer.Equip a, ProtoBuf.ProtoReader b)
    {
        int num;
        while ((num = b.ReadFieldHeader()) > 0)
        {
            switch (num)
            {
                case 1:
                    if (a == null)
                    {
                        VitServer.Equip equip = new VitServer.Equip();
                        ProtoBuf.ProtoReader.NoteObject(equip, b);
                        a = equip;
                    }
                    a.id = b.ReadInt32();
                    break;
                case 2:
                    if (a == null)
                    {
                        VitServer.Equip equip2 = new VitServer.Equip();
                        ProtoBuf.ProtoReader.NoteObject(equip2, b);
                        a = equip2;
                    }
                    a.level = b.ReadInt32();
                    break;
                default:
                    if (a == null)
                    {
                        VitServer.Equip equip3 = new VitServer.Equip();
                        ProtoBuf.ProtoReader.NoteObject(equip3, b);
                        a = equip3;
                    }
                    b.AppendExtensionData(a);
                    break;
            }
        }
        if (a == null)
        {
            VitServer.Equip equip4 = new VitServer.Equip();
            ProtoBuf.ProtoReader.NoteObject(equip4, b);
            a = equip4;
        }
        return a;
    }

    private static void Write(VitServer.Content a, ProtoBuf.ProtoWriter b)
    {
        if ((object)((object)a).GetType() != (object)typeof(VitServer.Content))
        {
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(VitServer.Content), ((object)a).GetType());
        }
        int id = a.id;
        ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, b);
        ProtoBuf.ProtoWriter.WriteInt32(id, b);
        int type = a.type;
        ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, b);
        ProtoBuf.ProtoWriter.WriteInt32(type, b);
        string subHead = a.subHead;
        if (subHead != null)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.String, b);
            ProtoBuf.ProtoWriter.WriteString(subHead, b);
        }
        string info = a.info;
        if (info != null)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.String, b);
            ProtoBuf.ProtoWriter.WriteString(info, b);
        }
        string iconUrl = a.iconUrl;
        if (iconUrl != null)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(5, ProtoBuf.WireType.String, b);
            ProtoBuf.ProtoWriter.WriteString(iconUrl, b);
        }
        int value = a.value;
        ProtoBuf.ProtoWriter.WriteFieldHeader(6, ProtoBuf.WireType.Variant, b);
        ProtoBuf.ProtoWriter.WriteInt32(value, b);
        System.Collections.Generic.List<VitServer.Item> reward = a.reward;
        if (reward != null)
        {
            foreach (VitServer.Item rewardItem in reward)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(7, ProtoBuf.WireType.String, b);
                ProtoBuf.SubItemToken rewardItemToken = ProtoBuf.ProtoWriter.StartSubItem(rewardItem, b);
                Write(rewardItem, b);
                ProtoBuf.ProtoWriter.EndSubItem(rewardItemToken, b);
            }
        }
        ProtoBuf.ProtoWriter.AppendExtensionData(a, b);
    }

    private static VitServer.Content Read(VitServer.Content a, ProtoBuf.ProtoReader b)
    {
        int num;
        while ((num = b.ReadFieldHeader()) > 0)
        {
            switch (num)
            {
                case 1:
                    if (a == null)
                    {
                        VitServer.Content content = new VitServer.Content();
                        ProtoBuf.ProtoReader.NoteObject(content, b);
                        a = content;
                    }
                    a.id = b.ReadInt32();
                    break;
                case 2:
                    if (a == null)
                    {
                        VitServer.Content content2 = new VitServer.Content();
                        ProtoBuf.ProtoReader.NoteObject(content2, b);
                        a = content2;
                    }
                    a.type = b.ReadInt32();
                    break;
                case 3:
                    if (a == null)
                    {
                        VitServer.Content content3 = new VitServer.Content();
                        ProtoBuf.ProtoReader.NoteObject(content3, b);
                        a = content3;
                    }
                    {
                        string text = b.ReadString();
                        if (text != null)
                        {
                            a.subHead = text;
                        }
                        break;
                    }
                case 4:
                    if (a == null)
                    {
                        VitServer.Content content4 = new VitServer.Content();
                        ProtoBuf.ProtoReader.NoteObject(content4, b);
                        a = content4;
                    }
                    {
                        string text2 = b.ReadString();
                        if (text2 != null)
                        {
                            a.info = text2;
                        }
                        break;
                    }
                case 5:
                    if (a == null)
                    {
                        VitServer.Content content5 = new VitServer.Content();
                        ProtoBuf.ProtoReader.NoteObject(content5, b);
                        a = content5;
                    }
                    {
                        string text3 = b.ReadString();
                        if (text3 != null)
                        {
                            a.iconUrl = text3;
                        }
                        break;
                    }
                case 6:
                    if (a == null)
                    {
                        VitServer.Content content6 = new VitServer.Content();
                        ProtoBuf.ProtoReader.NoteObject(content6, b);
                        a = content6;
                    }
                    a.value = b.ReadInt32();
                    break;
                case 7:
                    if (a == null)
                    {
                        VitServer.Content content7 = new VitServer.Content();
                        ProtoBuf.ProtoReader.NoteObject(content7, b);
                        a = content7;
                    }
                    {
                        if (a.reward == null)
                        {
                            a.reward = new System.Collections.Generic.List<VitServer.Item>();
                        }
                        ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(b);
                        a.reward.Add(Read((VitServer.Item)null, b));
                        ProtoBuf.ProtoReader.EndSubItem(token, b);
                        break;
                    }
                default:
                    if (a == null)
                    {
                        VitServer.Content content8 = new VitServer.Content();
                        ProtoBuf.ProtoReader.NoteObject(content8, b);
                        a = content8;
                    }
                    b.AppendExtensionData(a);
                    break;
            }
        }
        if (a == null)
        {
            VitServer.Content content9 = new VitServer.Content();
            ProtoBuf.ProtoReader.NoteObject(content9, b);
            a = content9;
        }
        return a;
    }

    private static void Write(VitServer.Activity a, ProtoBuf.ProtoWriter b)
    {
        if ((object)((object)a).GetType() != (object)typeof(VitServer.Activity))
        {
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(VitServer.Activity), ((object)a).GetType());
        }
        int id = a.id;
        ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, b);
        ProtoBuf.ProtoWriter.WriteInt32(id, b);
        string title = a.title;
        if (title != null)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, b);
            ProtoBuf.ProtoWriter.WriteString(title, b);
        }
        string iconId = a.iconId;
        if (iconId != null)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.String, b);
            ProtoBuf.ProtoWriter.WriteString(iconId, b);
        }
        long timeStart = a.timeStart;
        ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.Variant, b);
        ProtoBuf.ProtoWriter.WriteInt64(timeStart, b);
        long timeEnd = a.timeEnd;
        ProtoBuf.ProtoWriter.WriteFieldHeader(5, ProtoBuf.WireType.Variant, b);
        ProtoBuf.ProtoWriter.WriteInt64(timeEnd, b);
        System.Collections.Generic.List<VitServer.Content> content = a.content;
        if (content != null)
        {
            foreach (VitServer.Content contentItem in content)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(6, ProtoBuf.WireType.String, b);
                ProtoBuf.SubItemToken contentItemToken = ProtoBuf.ProtoWriter.StartSubItem(contentItem, b);
                Write(contentItem, b);
                ProtoBuf.ProtoWriter.EndSubItem(contentItemToken, b);
            }
        }
        ProtoBuf.ProtoWriter.AppendExtensionData(a, b);
    }

    private static VitServer.Activity Read(VitServer.Activity a, ProtoBuf.ProtoReader b)
    {
        int num;
        while ((num = b.ReadFieldHeader()) > 0)
        {
            switch (num)
            {
                case 1:
                    if (a == null)
                    {
                        VitServer.Activity activity = new VitServer.Activity();
                        ProtoBuf.ProtoReader.NoteObject(activity, b);
                        a = activity;
                    }
                    a.id = b.ReadInt32();
                    break;
                case 2:
                    if (a == null)
                    {
                        VitServer.Activity activity2 = new VitServer.Activity();
                        ProtoBuf.ProtoReader.NoteObject(activity2, b);
                        a = activity2;
                    }
                    {
                        string text = b.ReadString();
                        if (text != null)
                        {
                            a.title = text;
                        }
                        break;
                    }
                case 3:
                    if (a == null)
                    {
                        VitServer.Activity activity3 = new VitServer.Activity();
                        ProtoBuf.ProtoReader.NoteObject(activity3, b);
                        a = activity3;
                    }
                    {
                        string text2 = b.ReadString();
                        if (text2 != null)
                        {
                            a.iconId = text2;
                        }
                        break;
                    }
                case 4:
                    if (a == null)
                    {
                        VitServer.Activity activity4 = new VitServer.Activity();
                        ProtoBuf.ProtoReader.NoteObject(activity4, b);
                        a = activity4;
                    }
                    a.timeStart = b.ReadInt64();
                    break;
                case 5:
                    if (a == null)
                    {
                        VitServer.Activity activity5 = new VitServer.Activity();
                        ProtoBuf.ProtoReader.NoteObject(activity5, b);
                        a = activity5;
                    }
                    a.timeEnd = b.ReadInt64();
                    break;
                case 6:
                    if (a == null)
                    {
                        VitServer.Activity activity6 = new VitServer.Activity();
                        ProtoBuf.ProtoReader.NoteObject(activity6, b);
                        a = activity6;
                    }
                    {
                        if (a.content == null)
                        {
                            a.content = new System.Collections.Generic.List<VitServer.Content>();
                        }
                        ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(b);
                        a.content.Add(Read((VitServer.Content)null, b));
                        ProtoBuf.ProtoReader.EndSubItem(token, b);
                        break;
                    }
                default:
                    if (a == null)
                    {
                        VitServer.Activity activity7 = new VitServer.Activity();
                        ProtoBuf.ProtoReader.NoteObject(activity7, b);
                        a = activity7;
                    }
                    b.AppendExtensionData(a);
                    break;
            }
        }
        if (a == null)
        {
            VitServer.Activity activity8 = new VitServer.Activity();
            ProtoBuf.ProtoReader.NoteObject(activity8, b);
            a = activity8;
        }
        return a;
    }

    private static void Write(VitServer.Mail a, ProtoBuf.ProtoWriter b)
    {
        if ((object)((object)a).GetType() != (object)typeof(VitServer.Mail))
        {
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(VitServer.Mail), ((object)a).GetType());
        }
        int mailId = a.mailId;
        ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, b);
        ProtoBuf.ProtoWriter.WriteInt32(mailId, b);
        string title = a.title;
        if (title != null)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, b);
            ProtoBuf.ProtoWriter.WriteString(title, b);
        }
        int read = a.read;
        ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, b);
        ProtoBuf.ProtoWriter.WriteInt32(read, b);
        string sendName = a.sendName;
        if (sendName != null)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.String, b);
            ProtoBuf.ProtoWriter.WriteString(sendName, b);
        }
        string sendTime = a.sendTime;
        if (sendTime != null)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(5, ProtoBuf.WireType.String, b);
            ProtoBuf.ProtoWriter.WriteString(sendTime, b);
        }
        string content = a.content;
        if (content != null)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(6, ProtoBuf.WireType.String, b);
            ProtoBuf.ProtoWriter.WriteString(content, b);
        }
        System.Collections.Generic.List<VitServer.Item> mailReward = a.mailReward;
        if (mailReward != null)
        {
            foreach (VitServer.Item mailRewardItem in mailReward)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(7, ProtoBuf.WireType.String, b);
                ProtoBuf.SubItemToken mailRewardItemToken = ProtoBuf.ProtoWriter.StartSubItem(mailRewardItem, b);
                Write(mailRewardItem, b);
                ProtoBuf.ProtoWriter.EndSubItem(mailRewardItemToken, b);
            }
        }
        ProtoBuf.ProtoWriter.AppendExtensionData(a, b);
    }

    private static VitServer.Mail Read(VitServer.Mail a, ProtoBuf.ProtoReader b)
    {
        int num;
        while ((num = b.ReadFieldHeader()) > 0)
        {
            switch (num)
            {
                case 1:
                    if (a == null)
                    {
                        VitServer.Mail mail = new VitServer.Mail();
                        ProtoBuf.ProtoReader.NoteObject(mail, b);
                        a = mail;
                    }
                    a.mailId = b.ReadInt32();
                    break;
                case 2:
                    if (a == null)
                    {
                        VitServer.Mail mail2 = new VitServer.Mail();
                        ProtoBuf.ProtoReader.NoteObject(mail2, b);
                        a = mail2;
                    }
                    {
                        string text = b.ReadString();
                        if (text != null)
                        {
                            a.title = text;
                        }
                        break;
                    }
                case 3:
                    if (a == null)
                    {
                        VitServer.Mail mail3 = new VitServer.Mail();
                        ProtoBuf.ProtoReader.NoteObject(mail3, b);
                        a = mail3;
                    }
                    a.read = b.ReadInt32();
                    break;
                case 4:
                    if (a == null)
                    {
                        VitServer.Mail mail4 = new VitServer.Mail();
                        ProtoBuf.ProtoReader.NoteObject(mail4, b);
                        a = mail4;
                    }
                    {
                        string text2 = b.ReadString();
                        if (text2 != null)
                        {
                            a.sendName = text2;
                        }
                        break;
                    }
                case 5:
                    if (a == null)
                    {
                        VitServer.Mail mail5 = new VitServer.Mail();
                        ProtoBuf.ProtoReader.NoteObject(mail5, b);
                        a = mail5;
                    }
                    {
                        string text3 = b.ReadString();
                        if (text3 != null)
                        {
                            a.sendTime = text3;
                        }
                        break;
                    }
                case 6:
                    if (a == null)
                    {
                        VitServer.Mail mail6 = new VitServer.Mail();
                        ProtoBuf.ProtoReader.NoteObject(mail6, b);
                        a = mail6;
                    }
                    {
                        string text4 = b.ReadString();
                        if (text4 != null)
                        {
                            a.content = text4;
                        }
                        break;
                    }
                case 7:
                    if (a == null)
                    {
                        VitServer.Mail mail7 = new VitServer.Mail();
                        ProtoBuf.ProtoReader.NoteObject(mail7, b);
                        a = mail7;
                    }
                    {
                        if (a.mailReward == null)
                        {
                            a.mailReward = new System.Collections.Generic.List<VitServer.Item>();
                        }
                        ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(b);
                        a.mailReward.Add(Read((VitServer.Item)null, b));
                        ProtoBuf.ProtoReader.EndSubItem(token, b);
                        break;
                    }
                default:
                    if (a == null)
                    {
                        VitServer.Mail mail8 = new VitServer.Mail();
                        ProtoBuf.ProtoReader.NoteObject(mail8, b);
                        a = mail8;
                    }
                    b.AppendExtensionData(a);
                    break;
            }
        }
        if (a == null)
        {
            VitServer.Mail mail9 = new VitServer.Mail();
            ProtoBuf.ProtoReader.NoteObject(mail9, b);
            a = mail9;
        }
        return a;
    }

    private static void Write(VitServer.Rank a, ProtoBuf.ProtoWriter b)
    {
        if ((object)((object)a).GetType() != (object)typeof(VitServer.Rank))
        {
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(VitServer.Rank), ((object)a).GetType());
        }
        int rank = a.rank;
        ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, b);
        ProtoBuf.ProtoWriter.WriteInt32(rank, b);
        int uid = a.uid;
        ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, b);
        ProtoBuf.ProtoWriter.WriteInt32(uid, b);
        string name = a.name;
        if (name != null)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.String, b);
            ProtoBuf.ProtoWriter.WriteString(name, b);
        }
        int number = a.number;
        ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.Variant, b);
        ProtoBuf.ProtoWriter.WriteInt32(number, b);
        int level = a.level;
        ProtoBuf.ProtoWriter.WriteFieldHeader(5, ProtoBuf.WireType.Variant, b);
        ProtoBuf.ProtoWriter.WriteInt32(level, b);
        int vip = a.vip;
        ProtoBuf.ProtoWriter.WriteFieldHeader(6, ProtoBuf.WireType.Variant, b);
        ProtoBuf.ProtoWriter.WriteInt32(vip, b);
        int head = a.head;
        ProtoBuf.ProtoWriter.WriteFieldHeader(7, ProtoBuf.WireType.Variant, b);
        ProtoBuf.ProtoWriter.WriteInt32(head, b);
        int frame = a.frame;
        ProtoBuf.ProtoWriter.WriteFieldHeader(8, ProtoBuf.WireType.Variant, b);
        ProtoBuf.ProtoWriter.WriteInt32(frame, b);
        ProtoBuf.ProtoWriter.AppendExtensionData(a, b);
    }

    private static VitServer.Rank Read(VitServer.Rank a, ProtoBuf.ProtoReader b)
    {
        int num;
        while ((num = b.ReadFieldHeader()) > 0)
        {
            switch (num)
            {
                case 1:
                    if (a == null)
                    {
                        VitServer.Rank rank = new VitServer.Rank();
                        ProtoBuf.ProtoReader.NoteObject(rank, b);
                        a = rank;
                    }
                    a.rank = b.ReadInt32();
                    break;
                case 2:
                    if (a == null)
                    {
                        VitServer.Rank rank2 = new VitServer.Rank();
                        ProtoBuf.ProtoReader.NoteObject(rank2, b);
                        a = rank2;
                    }
                    a.uid = b.ReadInt32();
                    break;
                case 3:
                    if (a == null)
                    {
                        VitServer.Rank rank3 = new VitServer.Rank();
                        ProtoBuf.ProtoReader.NoteObject(rank3, b);
                        a = rank3;
                    }
                    {
                        string text = b.ReadString();
                        if (text != null)
                        {
                            a.name = text;
                        }
                        break;
                    }
                case 4:
                    if (a == null)
                    {
                        VitServer.Rank rank4 = new VitServer.Rank();
                        ProtoBuf.ProtoReader.NoteObject(rank4, b);
                        a = rank4;
                    }
                    a.number = b.ReadInt32();
                    break;
                case 5:
                    if (a == null)
                    {
                        VitServer.Rank rank5 = new VitServer.Rank();
                        ProtoBuf.ProtoReader.NoteObject(rank5, b);
                        a = rank5;
                    }
                    a.level = b.ReadInt32();
                    break;
                case 6:
                    if (a == null)
                    {
                        VitServer.Rank rank6 = new VitServer.Rank();
                        ProtoBuf.ProtoReader.NoteObject(rank6, b);
                        a = rank6;
                    }
                    a.vip = b.ReadInt32();
                    break;
                case 7:
                    if (a == null)
                    {
                        VitServer.Rank rank7 = new VitServer.Rank();
                        ProtoBuf.ProtoReader.NoteObject(rank7, b);
                        a = rank7;
                    }
                    a.head = b.ReadInt32();
                    break;
                case 8:
                    if (a == null)
                    {
                        VitServer.Rank rank8 = new VitServer.Rank();
                        ProtoBuf.ProtoReader.NoteObject(rank8, b);
                        a = rank8;
                    }
                    a.frame = b.ReadInt32();
                    break;
                default:
                    if (a == null)
                    {
                        VitServer.Rank rank9 = new VitServer.Rank();
                        ProtoBuf.ProtoReader.NoteObject(rank9, b);
                        a = rank9;
                    }
                    b.AppendExtensionData(a);
                    break;
            }
        }
        if (a == null)
        {
            VitServer.Rank rank10 = new VitServer.Rank();
            ProtoBuf.ProtoReader.NoteObject(rank10, b);
            a = rank10;
        }
        return a;
    }

    private static void Write(VitServer.Gift a, ProtoBuf.ProtoWriter b)
    {
        if ((object)((object)a).GetType() != (object)typeof(VitServer.Gift))
        {
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(VitServer.Gift), ((object)a).GetType());
        }
        int id = a.id;
        ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, b);
        ProtoBuf.ProtoWriter.WriteInt32(id, b);
        int type = a.type;
        ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, b);
        ProtoBuf.ProtoWriter.WriteInt32(type, b);
        string title = a.title;
        if (title != null)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.String, b);
            ProtoBuf.ProtoWriter.WriteString(title, b);
        }
        string info = a.info;
        if (info != null)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.String, b);
            ProtoBuf.ProtoWriter.WriteString(info, b);
        }
        string iconId = a.iconId;
        if (iconId != null)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(5, ProtoBuf.WireType.String, b);
            ProtoBuf.ProtoWriter.WriteString(iconId, b);
        }
        float price_0 = a.price_0;
        ProtoBuf.ProtoWriter.WriteFieldHeader(6, ProtoBuf.WireType.Fixed32, b);
        ProtoBuf.ProtoWriter.WriteSingle(price_0, b);
        float price_1 = a.price_1;
        ProtoBuf.ProtoWriter.WriteFieldHeader(7, ProtoBuf.WireType.Fixed32, b);
        ProtoBuf.ProtoWriter.WriteSingle(price_1, b);
        int inhome = a.inhome;
        ProtoBuf.ProtoWriter.WriteFieldHeader(8, ProtoBuf.WireType.Variant, b);
        ProtoBuf.ProtoWriter.WriteInt32(inhome, b);
        int effects = a.effects;
        ProtoBuf.ProtoWriter.WriteFieldHeader(9, ProtoBuf.WireType.Variant, b);
        ProtoBuf.ProtoWriter.WriteInt32(effects, b);
        int limit = a.limit;
        ProtoBuf.ProtoWriter.WriteFieldHeader(10, ProtoBuf.WireType.Variant, b);
        ProtoBuf.ProtoWriter.WriteInt32(limit, b);
        long timeEnd = a.timeEnd;
        ProtoBuf.ProtoWriter.WriteFieldHeader(11, ProtoBuf.WireType.Variant, b);
        ProtoBuf.ProtoWriter.WriteInt64(timeEnd, b);
        int mark_type = a.mark_type;
        ProtoBuf.ProtoWriter.WriteFieldHeader(12, ProtoBuf.WireType.Variant, b);
        ProtoBuf.ProtoWriter.WriteInt32(mark_type, b);
        string mark_text = a.mark_text;
        if (mark_text != null)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(13, ProtoBuf.WireType.String, b);
            ProtoBuf.ProtoWriter.WriteString(mark_text, b);
        }
        string cocospay = a.cocospay;
        if (cocospay != null)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(14, ProtoBuf.WireType.String, b);
            ProtoBuf.ProtoWriter.WriteString(cocospay, b);
        }
        string iap = a.iap;
        if (iap != null)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(15, ProtoBuf.WireType.String, b);
            ProtoBuf.ProtoWriter.WriteString(iap, b);
        }
        System.Collections.Generic.List<VitServer.Item> gift = a.gift;
        if (gift != null)
        {
            foreach (VitServer.Item giftItem in gift)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(16, ProtoBuf.WireType.String, b);
                ProtoBuf.SubItemToken giftItemToken = ProtoBuf.ProtoWriter.StartSubItem(giftItem, b);
                Write(giftItem, b);
                ProtoBuf.ProtoWriter.EndSubItem(giftItemToken, b);
            }
        }
        ProtoBuf.ProtoWriter.AppendExtensionData(a, b);
    }

    private static VitServer.Gift Read(VitServer.Gift a, ProtoBuf.ProtoReader b)
    {
        int num;
        while ((num = b.ReadFieldHeader()) > 0)
        {
            switch (num)
            {
                case 1:
                    if (a == null)
                    {
                        VitServer.Gift gift = new VitServer.Gift();
                        ProtoBuf.ProtoReader.NoteObject(gift, b);
                        a = gift;
                    }
                    a.id = b.ReadInt32();
                    break;
                case 2:
                    if (a == null)
                    {
                        VitServer.Gift gift2 = new VitServer.Gift();
                        ProtoBuf.ProtoReader.NoteObject(gift2, b);
                        a = gift2;
                    }
                    a.type = b.ReadInt32();
                    break;
                case 3:
                    if (a == null)
                    {
                        VitServer.Gift gift3 = new VitServer.Gift();
                        ProtoBuf.ProtoReader.NoteObject(gift3, b);
                        a = gift3;
                    }
                    {
                        string text = b.ReadString();
                        if (text != null)
                        {
                            a.title = text;
                        }
                        break;
                    }
                case 4:
                    if (a == null)
                    {
                        VitServer.Gift gift4 = new VitServer.Gift();
                        ProtoBuf.ProtoReader.NoteObject(gift4, b);
                        a = gift4;
                    }
                    {
                        string text2 = b.ReadString();
                        if (text2 != null)
                        {
                            a.info = text2;
                        }
                        break;
                    }
                case 5:
                    if (a == null)
                    {
                        VitServer.Gift gift5 = new VitServer.Gift();
                        ProtoBuf.ProtoReader.NoteObject(gift5, b);
                        a = gift5;
                    }
                    {
                        string text3 = b.ReadString();
                        if (text3 != null)
                        {
                            a.iconId = text3;
                        }
                        break;
                    }
                case 6:
                    if (a == null)
                    {
                        VitServer.Gift gift6 = new VitServer.Gift();
                        ProtoBuf.ProtoReader.NoteObject(gift6, b);
                        a = gift6;
                    }
                    a.price_0 = b.ReadSingle();
                    break;
                case 7:
                    if (a == null)
                    {
                        VitServer.Gift gift7 = new VitServer.Gift();
                        ProtoBuf.ProtoReader.NoteObject(gift7, b);
                        a = gift7;
                    }
                    a.price_1 = b.ReadSingle();
                    break;
                case 8:
                    if (a == null)
                    {
                        VitServer.Gift gift8 = new VitServer.Gift();
                        ProtoBuf.ProtoReader.NoteObject(gift8, b);
                        a = gift8;
                    }
                    a.inhome = b.ReadInt32();
                    break;
                case 9:
                    if (a == null)
                    {
                        VitServer.Gift gift9 = new VitServer.Gift();
                        ProtoBuf.ProtoReader.NoteObject(gift9, b);
                        a = gift9;
                    }
                    a.effects = b.ReadInt32();
                    break;
                case 10:
                    if (a == null)
                    {
                        VitServer.Gift gift10 = new VitServer.Gift();
                        ProtoBuf.ProtoReader.NoteObject(gift10, b);
                        a = gift10;
                    }
                    a.limit = b.ReadInt32();
                    break;
                case 11:
                    if (a == null)
                    {
                        VitServer.Gift gift11 = new VitServer.Gift();
                        ProtoBuf.ProtoReader.NoteObject(gift11, b);
                        a = gift11;
                    }
                    a.timeEnd = b.ReadInt64();
                    break;
                case 12:
                    if (a == null)
                    {
                        VitServer.Gift gift12 = new VitServer.Gift();
                        ProtoBuf.ProtoReader.NoteObject(gift12, b);
                        a = gift12;
                    }
                    a.mark_type = b.ReadInt32();
                    break;
                case 13:
                    if (a == null)
                    {
                        VitServer.Gift gift13 = new VitServer.Gift();
                        ProtoBuf.ProtoReader.NoteObject(gift13, b);
                        a = gift13;
                    }
                    {
                        string text4 = b.ReadString();
                        if (text4 != null)
                        {
                            a.mark_text = text4;
                        }
                        break;
                    }
                case 14:
                    if (a == null)
                    {
                        VitServer.Gift gift14 = new VitServer.Gift();
                        ProtoBuf.ProtoReader.NoteObject(gift14, b);
                        a = gift14;
                    }
                    {
                        string text5 = b.ReadString();
                        if (text5 != null)
                        {
                            a.cocospay = text5;
                        }
                        break;
                    }
                case 15:
                    if (a == null)
                    {
                        VitServer.Gift gift15 = new VitServer.Gift();
                        ProtoBuf.ProtoReader.NoteObject(gift15, b);
                        a = gift15;
                    }
                    {
                        string text6 = b.ReadString();
                        if (text6 != null)
                        {
                            a.iap = text6;
                        }
                        break;
                    }
                case 16:
                    if (a == null)
                    {
                        VitServer.Gift gift16 = new VitServer.Gift();
                        ProtoBuf.ProtoReader.NoteObject(gift16, b);
                        a = gift16;
                    }
                    {
                        if (a.gift == null)
                        {
                            a.gift = new System.Collections.Generic.List<VitServer.Item>();
                        }
                        ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(b);
                        a.gift.Add(Read((VitServer.Item)null, b));
                        ProtoBuf.ProtoReader.EndSubItem(token, b);
                        break;
                    }
                default:
                    if (a == null)
                    {
                        VitServer.Gift gift17 = new VitServer.Gift();
                        ProtoBuf.ProtoReader.NoteObject(gift17, b);
                        a = gift17;
                    }
                    b.AppendExtensionData(a);
                    break;
            }
        }
        if (a == null)
        {
            VitServer.Gift gift18 = new VitServer.Gift();
            ProtoBuf.ProtoReader.NoteObject(gift18, b);
            a = gift18;
        }
        return a;
    }

    private static void Write(VitServer.MsgErrorCodeRep a, ProtoBuf.ProtoWriter b)
    {
        if ((object)((object)a).GetType() != (object)typeof(VitServer.MsgErrorCodeRep))
        {
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(VitServer.MsgErrorCodeRep), ((object)a).GetType());
        }
        int code = a.code;
        ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, b);
        ProtoBuf.ProtoWriter.WriteInt32(code, b);
        int type = a.type;
        ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, b);
        ProtoBuf.ProtoWriter.WriteInt32(type, b);
        string str = a.str;
        if (str != null)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.String, b);
            ProtoBuf.ProtoWriter.WriteString(str, b);
        }
        string url = a.url;
        if (url != null)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.String, b);
            ProtoBuf.ProtoWriter.WriteString(url, b);
        }
        ProtoBuf.ProtoWriter.AppendExtensionData(a, b);
    }

    private static VitServer.MsgErrorCodeRep Read(VitServer.MsgErrorCodeRep a, ProtoBuf.ProtoReader b)
    {
        int num;
        while ((num = b.ReadFieldHeader()) > 0)
        {
            switch (num)
            {
                case 1:
                    if (a == null)
                    {
                        VitServer.MsgErrorCodeRep msgErrorCodeRep = new VitServer.MsgErrorCodeRep();
                        ProtoBuf.ProtoReader.NoteObject(msgErrorCodeRep, b);
                        a = msgErrorCodeRep;
                    }
                    a.code = b.ReadInt32();
                    break;
                case 2:
                    if (a == null)
                    {
                        VitServer.MsgErrorCodeRep msgErrorCodeRep2 = new VitServer.MsgErrorCodeRep();
                        ProtoBuf.ProtoReader.NoteObject(msgErrorCodeRep2, b);
                        a = msgErrorCodeRep2;
                    }
                    a.type = b.ReadInt32();
                    break;
                case 3:
                    if (a == null)
                    {
                        VitServer.MsgErrorCodeRep msgErrorCodeRep3 = new VitServer.MsgErrorCodeRep();
                        ProtoBuf.ProtoReader.NoteObject(msgErrorCodeRep3, b);
                        a = msgErrorCodeRep3;
                    }
                    {
                        string text = b.ReadString();
                        if (text != null)
                        {
                            a.str = text;
                        }
                        break;
                    }
                case 4:
                    if (a == null)
                    {
                        VitServer.MsgErrorCodeRep msgErrorCodeRep4 = new VitServer.MsgErrorCodeRep();
                        ProtoBuf.ProtoReader.NoteObject(msgErrorCodeRep4, b);
                        a = msgErrorCodeRep4;
                    }
                    {
                        string text2 = b.ReadString();
                        if (text2 != null)
                        {
                            a.url = text2;
                        }
                        break;
                    }
                default:
                    if (a == null)
                    {
                        VitServer.MsgErrorCodeRep msgErrorCodeRep5 = new VitServer.MsgErrorCodeRep();
                        ProtoBuf.ProtoReader.NoteObject(msgErrorCodeRep5, b);
                        a = msgErrorCodeRep5;
                    }
                    b.AppendExtensionData(a);
                    break;
            }
        }
        if (a == null)
        {
            VitServer.MsgErrorCodeRep msgErrorCodeRep6 = new VitServer.MsgErrorCodeRep();
            ProtoBuf.ProtoReader.NoteObject(msgErrorCodeRep6, b);
            a = msgErrorCodeRep6;
        }
        return a;
    }

    private static void Write(VitServer.MsgAccountShiftReq a, ProtoBuf.ProtoWriter b)
    {
        if ((object)((object)a).GetType() != (object)typeof(VitServer.MsgAccountShiftReq))
        {
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(VitServer.MsgAccountShiftReq), ((object)a).GetType());
        }
        string token = a.token;
        if (token != null)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, b);
            ProtoBuf.ProtoWriter.WriteString(token, b);
        }
        string version = a.version;
        if (version != null)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, b);
            ProtoBuf.ProtoWriter.WriteString(version, b);
        }
        string oldToken = a.oldToken;
        if (oldToken != null)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.String, b);
            ProtoBuf.ProtoWriter.WriteString(oldToken, b);
        }
        ProtoBuf.ProtoWriter.AppendExtensionData(a, b);
    }

    private static VitServer.MsgAccountShiftReq Read(VitServer.MsgAccountShiftReq a, ProtoBuf.ProtoReader b)
    {
        int num;
        while ((num = b.ReadFieldHeader()) > 0)
        {
            switch (num)
            {
                case 1:
                    if (a == null)
                    {
                        VitServer.MsgAccountShiftReq msgAccountShiftReq = new VitServer.MsgAccountShiftReq();
                        ProtoBuf.ProtoReader.NoteObject(msgAccountShiftReq, b);
                        a = msgAccountShiftReq;
                    }
                    {
                        string text = b.ReadString();
                        if (text != null)
                        {
                            a.token = text;
                        }
                        break;
                    }
                case 2:
                    if (a == null)
                    {
                        VitServer.MsgAccountShiftReq msgAccountShiftReq2 = new VitServer.MsgAccountShiftReq();
                        ProtoBuf.ProtoReader.NoteObject(msgAccountShiftReq2, b);
                        a = msgAccountShiftReq2;
                    }
                    {
                        string text2 = b.ReadString();
                        if (text2 != null)
                        {
                            a.version = text2;
                        }
                        break;
                    }
                case 3:
                    if (a == null)
                    {
                        VitServer.MsgAccountShiftReq msgAccountShiftReq3 = new VitServer.MsgAccountShiftReq();
                        ProtoBuf.ProtoReader.NoteObject(msgAccountShiftReq3, b);
                        a = msgAccountShiftReq3;
                    }
                    {
                        string text3 = b.ReadString();
                        if (text3 != null)
                        {
                            a.oldToken = text3;
                        }
                        break;
                    }
                default:
                    if (a == null)
                    {
                        VitServer.MsgAccountShiftReq msgAccountShiftReq4 = new VitServer.MsgAccountShiftReq();
                        ProtoBuf.ProtoReader.NoteObject(msgAccountShiftReq4, b);
                        a = msgAccountShiftReq4;
                    }
                    b.AppendExtensionData(a);
                    break;
            }
        }
        if (a == null)
        {
            VitServer.MsgAccountShiftReq msgAccountShiftReq5 = new VitServer.MsgAccountShiftReq();
            ProtoBuf.ProtoReader.NoteObject(msgAccountShiftReq5, b);
            a = msgAccountShiftReq5;
        }
        return a;
    }

    private static void Write(VitServer.MsgAccountShiftRep a, ProtoBuf.ProtoWriter b)
    {
        if ((object)((object)a).GetType() != (object)typeof(VitServer.MsgAccountShiftRep))
        {
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(VitServer.MsgAccountShiftRep), ((object)a).GetType());
        }
        bool result = a.result;
        ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, b);
        ProtoBuf.ProtoWriter.WriteBoolean(result, b);
        ProtoBuf.ProtoWriter.AppendExtensionData(a, b);
    }

    private static VitServer.MsgAccountShiftRep Read(VitServer.MsgAccountShiftRep a, ProtoBuf.ProtoReader b)
    {
        int num;
        while ((num = b.ReadFieldHeader()) > 0)
        {
            if (num != 1)
            {
                if (a == null)
                {
                    VitServer.MsgAccountShiftRep msgAccountShiftRep = new VitServer.MsgAccountShiftRep();
                    ProtoBuf.ProtoReader.NoteObject(msgAccountShiftRep, b);
                    a = msgAccountShiftRep;
                }
                b.AppendExtensionData(a);
            }
            else
            {
                if (a == null)
                {
                    VitServer.MsgAccountShiftRep msgAccountShiftRep2 = new VitServer.MsgAccountShiftRep();
                    ProtoBuf.ProtoReader.NoteObject(msgAccountShiftRep2, b);
                    a = msgAccountShiftRep2;
                }
                a.result = b.ReadBoolean();
            }
        }
        if (a == null)
        {
            VitServer.MsgAccountShiftRep msgAccountShiftRep3 = new VitServer.MsgAccountShiftRep();
            ProtoBuf.ProtoReader.NoteObject(msgAccountShiftRep3, b);
            a = msgAccountShiftRep3;
        }
        return a;
    }

    private static void Write(VitServer.MsgAccountClearReq a, ProtoBuf.ProtoWriter b)
    {
        if ((object)((object)a).GetType() != (object)typeof(VitServer.MsgAccountClearReq))
        {
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(VitServer.MsgAccountClearReq), ((object)a).GetType());
        }
        string token = a.token;
        if (token != null)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, b);
            ProtoBuf.ProtoWriter.WriteString(token, b);
        }
        string version = a.version;
        if (version != null)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, b);
            ProtoBuf.ProtoWriter.WriteString(version, b);
        }
        string deviceid = a.deviceid;
        if (deviceid != null)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.String, b);
            ProtoBuf.ProtoWriter.WriteString(deviceid, b);
        }
        ProtoBuf.ProtoWriter.AppendExtensionData(a, b);
    }

    private static VitServer.MsgAccountClearReq Read(VitServer.MsgAccountClearReq a, ProtoBuf.ProtoReader b)
    {
        int num;
        while ((num = b.ReadFieldHeader()) > 0)
        {
            switch (num)
            {
                case 1:
                    if (a == null)
                    {
                        VitServer.MsgAccountClearReq msgAccountClearReq = new VitServer.MsgAccountClearReq();
                        ProtoBuf.ProtoReader.NoteObject(msgAccountClearReq, b);
                        a = msgAccountClearReq;
                    }
                    {
                        string text = b.ReadString();
                        if (text != null)
                        {
                            a.token = text;
                        }
                        break;
                    }
                case 2:
                    if (a == null)
                    {
                        VitServer.MsgAccountClearReq msgAccountClearReq2 = new VitServer.MsgAccountClearReq();
                        ProtoBuf.ProtoReader.NoteObject(msgAccountClearReq2, b);
                        a = msgAccountClearReq2;
                    }
                    {
                        string text2 = b.ReadString();
                        if (text2 != null)
                        {
                            a.version = text2;
                        }
                        break;
                    }
                case 3:
                    if (a == null)
                    {
                        VitServer.MsgAccountClearReq msgAccountClearReq3 = new VitServer.MsgAccountClearReq();
                        ProtoBuf.ProtoReader.NoteObject(msgAccountClearReq3, b);
                        a = msgAccountClearReq3;
                    }
                    {
                        string text3 = b.ReadString();
                        if (text3 != null)
                        {
                            a.deviceid = text3;
                        }
                        break;
                    }
                default:
                    if (a == null)
                    {
                        VitServer.MsgAccountClearReq msgAccountClearReq4 = new VitServer.MsgAccountClearReq();
                        ProtoBuf.ProtoReader.NoteObject(msgAccountClearReq4, b);
                        a = msgAccountClearReq4;
                    }
                    b.AppendExtensionData(a);
                    break;
            }
        }
        if (a == null)
        {
            VitServer.MsgAccountClearReq msgAccountClearReq5 = new VitServer.MsgAccountClearReq();
            ProtoBuf.ProtoReader.NoteObject(msgAccountClearReq5, b);
            a = msgAccountClearReq5;
        }
        return a;
    }

    private static void Write(VitServer.MsgAccountClearRep a, ProtoBuf.ProtoWriter b)
    {
        if ((object)((object)a).GetType() != (object)typeof(VitServer.MsgAccountClearRep))
        {
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(VitServer.MsgAccountClearRep), ((object)a).GetType());
        }
        bool result = a.result;
        ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, b);
        ProtoBuf.ProtoWriter.WriteBoolean(result, b);
        ProtoBuf.ProtoWriter.AppendExtensionData(a, b);
    }

    private static VitServer.MsgAccountClearRep Read(VitServer.MsgAccountClearRep a, ProtoBuf.ProtoReader b)
    {
        int num;
        while ((num = b.ReadFieldHeader()) > 0)
        {
            if (num != 1)
            {
                if (a == null)
                {
                    VitServer.MsgAccountClearRep msgAccountClearRep = new VitServer.MsgAccountClearRep();
                    ProtoBuf.ProtoReader.NoteObject(msgAccountClearRep, b);
                    a = msgAccountClearRep;
                }
                b.AppendExtensionData(a);
            }
            else
            {
                if (a == null)
                {
                    VitServer.MsgAccountClearRep msgAccountClearRep2 = new VitServer.MsgAccountClearRep();
                    ProtoBuf.ProtoReader.NoteObject(msgAccountClearRep2, b);
                    a = msgAccountClearRep2;
                }
                a.result = b.ReadBoolean();
            }
        }
        if (a == null)
        {
            VitServer.MsgAccountClearRep msgAccountClearRep3 = new VitServer.MsgAccountClearRep();
            ProtoBuf.ProtoReader.NoteObject(msgAccountClearRep3, b);
            a = msgAccountClearRep3;
        }
        return a;
    }

    private static void Write(VitServer.MsgAccountBindReq a, ProtoBuf.ProtoWriter b)
    {
        if ((object)((object)a).GetType() != (object)typeof(VitServer.MsgAccountBindReq))
        {
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(VitServer.MsgAccountBindReq), ((object)a).GetType());
        }
        string token = a.token;
        if (token != null)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, b);
            ProtoBuf.ProtoWriter.WriteString(token, b);
        }
        string version = a.version;
        if (version != null)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, b);
            ProtoBuf.ProtoWriter.WriteString(version, b);
        }
        string deviceid = a.deviceid;
        if (deviceid != null)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.String, b);
            ProtoBuf.ProtoWriter.WriteString(deviceid, b);
        }
        ProtoBuf.ProtoWriter.AppendExtensionData(a, b);
    }

    private static VitServer.MsgAccountBindReq Read(VitServer.MsgAccountBindReq a, ProtoBuf.ProtoReader b)
    {
        int num;
        while ((num = b.ReadFieldHeader()) > 0)
        {
            switch (num)
            {
                case 1:
                    if (a == null)
                    {
                        VitServer.MsgAccountBindReq msgAccountBindReq = new VitServer.MsgAccountBindReq();
                        ProtoBuf.ProtoReader.NoteObject(msgAccountBindReq, b);
                        a = msgAccountBindReq;
                    }
                    {
                        string text = b.ReadString();
                        if (text != null)
                        {
                            a.token = text;
                        }
                        break;
                    }
                case 2:
                    if (a == null)
                    {
                        VitServer.MsgAccountBindReq msgAccountBindReq2 = new VitServer.MsgAccountBindReq();
                        ProtoBuf.ProtoReader.NoteObject(msgAccountBindReq2, b);
                        a = msgAccountBindReq2;
                    }
                    {
                        string text2 = b.ReadString();
                        if (text2 != null)
                        {
                            a.version = text2;
                        }
                        break;
                    }
                case 3:
                    if (a == null)
                    {
                        VitServer.MsgAccountBindReq msgAccountBindReq3 = new VitServer.MsgAccountBindReq();
                        ProtoBuf.ProtoReader.NoteObject(msgAccountBindReq3, b);
                        a = msgAccountBindReq3;
                    }
                    {
                        string text3 = b.ReadString();
                        if (text3 != null)
                        {
                            a.deviceid = text3;
                        }
                        break;
                    }
                default:
                    if (a == null)
                    {
                        VitServer.MsgAccountBindReq msgAccountBindReq4 = new VitServer.MsgAccountBindReq();
                        ProtoBuf.ProtoReader.NoteObject(msgAccountBindReq4, b);
                        a = msgAccountBindReq4;
                    }
                    b.AppendExtensionData(a);
                    break;
            }
        }
        if (a == null)
        {
            VitServer.MsgAccountBindReq msgAccountBindReq5 = new VitServer.MsgAccountBindReq();
            ProtoBuf.ProtoReader.NoteObject(msgAccountBindReq5, b);
            a = msgAccountBindReq5;
        }
        return a;
    }

    private static void Write(VitServer.MsgAccountBindRep a, ProtoBuf.ProtoWriter b)
    {
        if ((object)((object)a).GetType() != (object)typeof(VitServer.MsgAccountBindRep))
        {
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(VitServer.MsgAccountBindRep), ((object)a).GetType());
        }
        bool result = a.result;
        ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, b);
        ProtoBuf.ProtoWriter.WriteBoolean(result, b);
        ProtoBuf.ProtoWriter.AppendExtensionData(a, b);
    }

    private static VitServer.MsgAccountBindRep Read(VitServer.MsgAccountBindRep a, ProtoBuf.ProtoReader b)
    {
        int num;
        while ((num = b.ReadFieldHeader()) > 0)
        {
            if (num != 1)
            {
                if (a == null)
                {
                    VitServer.MsgAccountBindRep msgAccountBindRep = new VitServer.MsgAccountBindRep();
                    ProtoBuf.ProtoReader.NoteObject(msgAccountBindRep, b);
                    a = msgAccountBindRep;
                }
                b.AppendExtensionData(a);
            }
            else
            {
                if (a == null)
                {
                    VitServer.MsgAccountBindRep msgAccountBindRep2 = new VitServer.MsgAccountBindRep();
                    ProtoBuf.ProtoReader.NoteObject(msgAccountBindRep2, b);
                    a = msgAccountBindRep2;
                }
                a.result = b.ReadBoolean();
            }
        }
        if (a == null)
        {
            VitServer.MsgAccountBindRep msgAccountBindRep3 = new VitServer.MsgAccountBindRep();
            ProtoBuf.ProtoReader.NoteObject(msgAccountBindRep3, b);
            a = msgAccountBindRep3;
        }
        return a;
    }

    private static void Write(VitServer.MsgInfoGetReq a, ProtoBuf.ProtoWriter b)
    {
        if ((object)((object)a).GetType() != (object)typeof(VitServer.MsgInfoGetReq))
        {
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(VitServer.MsgInfoGetReq), ((object)a).GetType());
        }
        string token = a.token;
        if (token != null)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, b);
            ProtoBuf.ProtoWriter.WriteString(token, b);
        }
        string version = a.version;
        if (version != null)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, b);
            ProtoBuf.ProtoWriter.WriteString(version, b);
        }
        string deviceid = a.deviceid;
        if (deviceid != null)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.String, b);
            ProtoBuf.ProtoWriter.WriteString(deviceid, b);
        }
        ProtoBuf.ProtoWriter.AppendExtensionData(a, b);
    }

    private static VitServer.MsgInfoGetReq Read(VitServer.MsgInfoGetReq a, ProtoBuf.ProtoReader b)
    {
        int num;
        while ((num = b.ReadFieldHeader()) > 0)
        {
            switch (num)
            {
                case 1:
                    if (a == null)
                    {
                        VitServer.MsgInfoGetReq msgInfoGetReq = new VitServer.MsgInfoGetReq();
                        ProtoBuf.ProtoReader.NoteObject(msgInfoGetReq, b);
                        a = msgInfoGetReq;
                    }
                    {
                        string text = b.ReadString();
                        if (text != null)
                        {
                            a.token = text;
                        }
                        break;
                    }
                case 2:
                    if (a == null)
                    {
                        VitServer.MsgInfoGetReq msgInfoGetReq2 = new VitServer.MsgInfoGetReq();
                        ProtoBuf.ProtoReader.NoteObject(msgInfoGetReq2, b);
                        a = msgInfoGetReq2;
                    }
                    {
                        string text2 = b.ReadString();
                        if (text2 != null)
                        {
                            a.version = text2;
                        }
                        break;
                    }
                case 3:
                    if (a == null)
                    {
                        VitServer.MsgInfoGetReq msgInfoGetReq3 = new VitServer.MsgInfoGetReq();
                        ProtoBuf.ProtoReader.NoteObject(msgInfoGetReq3, b);
                        a = msgInfoGetReq3;
                    }
                    {
                        string text3 = b.ReadString();
                        if (text3 != null)
                        {
                            a.deviceid = text3;
                        }
                        break;
                    }
                default:
                    if (a == null)
                    {
                        VitServer.MsgInfoGetReq msgInfoGetReq4 = new VitServer.MsgInfoGetReq();
                        ProtoBuf.ProtoReader.NoteObject(msgInfoGetReq4, b);
                        a = msgInfoGetReq4;
                    }
                    b.AppendExtensionData(a);
                    break;
            }
        }
        if (a == null)
        {
            VitServer.MsgInfoGetReq msgInfoGetReq5 = new VitServer.MsgInfoGetReq();
            ProtoBuf.ProtoReader.NoteObject(msgInfoGetReq5, b);
            a = msgInfoGetReq5;
        }
        return a;
    }

    private static void Write(VitServer.MsgInfoGetRep a, ProtoBuf.ProtoWriter b)
    {
        if ((object)((object)a).GetType() != (object)typeof(VitServer.MsgInfoGetRep))
        {
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(VitServer.MsgInfoGetRep), ((object)a).GetType());
        }
        int result = a.result;
        ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, b);
        ProtoBuf.ProtoWriter.WriteInt32(result, b);
        string url = a.url;
        if (url != null)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, b);
            ProtoBuf.ProtoWriter.WriteString(url, b);
        }
        System.Collections.Generic.List<VitServer.ValueInt> intInfo = a.intInfo;
        if (intInfo != null)
        {
            foreach (VitServer.ValueInt intInfoItem in intInfo)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.String, b);
                ProtoBuf.SubItemToken intInfoItemToken = ProtoBuf.ProtoWriter.StartSubItem(intInfoItem, b);
                Write(intInfoItem, b);
                ProtoBuf.ProtoWriter.EndSubItem(intInfoItemToken, b);
            }
        }
        System.Collections.Generic.List<VitServer.ValueBool> boolInfo = a.boolInfo;
        if (boolInfo != null)
        {
            foreach (VitServer.ValueBool boolInfoItem in boolInfo)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.String, b);
                ProtoBuf.SubItemToken boolInfoItemToken = ProtoBuf.ProtoWriter.StartSubItem(boolInfoItem, b);
                Write(boolInfoItem, b);
                ProtoBuf.ProtoWriter.EndSubItem(boolInfoItemToken, b);
            }
        }
        System.Collections.Generic.List<VitServer.ValueString> stringInfo = a.stringInfo;
        if (stringInfo != null)
        {
            foreach (VitServer.ValueString stringInfoItem in stringInfo)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(5, ProtoBuf.WireType.String, b);
                ProtoBuf.SubItemToken stringInfoItemToken = ProtoBuf.ProtoWriter.StartSubItem(stringInfoItem, b);
                Write(stringInfoItem, b);
                ProtoBuf.ProtoWriter.EndSubItem(stringInfoItemToken, b);
            }
        }
        System.Collections.Generic.List<VitServer.ValueArray> arrayInfo = a.arrayInfo;
        if (arrayInfo != null)
        {
            foreach (VitServer.ValueArray arrayInfoItem in arrayInfo)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(6, ProtoBuf.WireType.String, b);
                ProtoBuf.SubItemToken arrayInfoItemToken = ProtoBuf.ProtoWriter.StartSubItem(arrayInfoItem, b);
                Write(arrayInfoItem, b);
                ProtoBuf.ProtoWriter.EndSubItem(arrayInfoItemToken, b);
            }
        }
        System.Collections.Generic.List<VitServer.ValueBoolAry> boolAryInfo = a.boolAryInfo;
        if (boolAryInfo != null)
        {
            foreach (VitServer.ValueBoolAry boolAryInfoItem in boolAryInfo)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(7, ProtoBuf.WireType.String, b);
                ProtoBuf.SubItemToken boolAryInfoItemToken = ProtoBuf.ProtoWriter.StartSubItem(boolAryInfoItem, b);
                Write(boolAryInfoItem, b);
                ProtoBuf.ProtoWriter.EndSubItem(boolAryInfoItemToken, b);
            }
        }
        System.Collections.Generic.List<VitServer.ValueStringAry> strAryInfo = a.strAryInfo;
        if (strAryInfo != null)
        {
            foreach (VitServer.ValueStringAry strAryInfoItem in strAryInfo)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(8, ProtoBuf.WireType.String, b);
                ProtoBuf.SubItemToken strAryInfoItemToken = ProtoBuf.ProtoWriter.StartSubItem(strAryInfoItem, b);
                Write(strAryInfoItem, b);
                ProtoBuf.ProtoWriter.EndSubItem(strAryInfoItemToken, b);
            }
        }
        ProtoBuf.ProtoWriter.AppendExtensionData(a, b);
    }

    private static VitServer.MsgInfoGetRep Read(VitServer.MsgInfoGetRep a, ProtoBuf.ProtoReader b)
    {
        int num;
        while ((num = b.ReadFieldHeader()) > 0)
        {
            switch (num)
            {
                case 1:
                    if (a == null)
                    {
                        VitServer.MsgInfoGetRep msgInfoGetRep = new VitServer.MsgInfoGetRep();
                        ProtoBuf.ProtoReader.NoteObject(msgInfoGetRep, b);
                        a = msgInfoGetRep;
                    }
                    a.result = b.ReadInt32();
                    break;
                case 2:
                    if (a == null)
                    {
                        VitServer.MsgInfoGetRep msgInfoGetRep2 = new VitServer.MsgInfoGetRep();
                        ProtoBuf.ProtoReader.NoteObject(msgInfoGetRep2, b);
                        a = msgInfoGetRep2;
                    }
                    {
                        string text = b.ReadString();
                        if (text != null)
                        {
                            a.url = text;
                        }
                        break;
                    }
                case 3:
                    if (a == null)
                    {
                        VitServer.MsgInfoGetRep msgInfoGetRep3 = new VitServer.MsgInfoGetRep();
                        ProtoBuf.ProtoReader.NoteObject(msgInfoGetRep3, b);
                        a = msgInfoGetRep3;
                    }
                    {
                        if (a.intInfo == null)
                        {
                            a.intInfo = new System.Collections.Generic.List<VitServer.ValueInt>();
                        }
                        ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(b);
                        a.intInfo.Add(Read((VitServer.ValueInt)null, b));
                        ProtoBuf.ProtoReader.EndSubItem(token, b);
                        break;
                    }
                case 4:
                    if (a == null)
                    {
                        VitServer.MsgInfoGetRep msgInfoGetRep4 = new VitServer.MsgInfoGetRep();
                        ProtoBuf.ProtoReader.NoteObject(msgInfoGetRep4, b);
                        a = msgInfoGetRep4;
                    }
                    {
                        if (a.boolInfo == null)
                        {
                            a.boolInfo = new System.Collections.Generic.List<VitServer.ValueBool>();
                        }
                        ProtoBuf.SubItemToken token2 = ProtoBuf.ProtoReader.StartSubItem(b);
                        a.boolInfo.Add(Read((VitServer.ValueBool)null, b));
                        ProtoBuf.ProtoReader.EndSubItem(token2, b);
                        break;
                    }
                case 5:
                    if (a == null)
                    {
                        VitServer.MsgInfoGetRep msgInfoGetRep5 = new VitServer.MsgInfoGetRep();
                        ProtoBuf.ProtoReader.NoteObject(msgInfoGetRep5, b);
                        a = msgInfoGetRep5;
                    }
                    {
                        if (a.stringInfo == null)
                        {
                            a.stringInfo = new System.Collections.Generic.List<VitServer.ValueString>();
                        }
                        ProtoBuf.SubItemToken token3 = ProtoBuf.ProtoReader.StartSubItem(b);
                        a.stringInfo.Add(Read((VitServer.ValueString)null, b));
                        ProtoBuf.ProtoReader.EndSubItem(token3, b);
                        break;
                    }
                case 6:
                    if (a == null)
                    {
                        VitServer.MsgInfoGetRep msgInfoGetRep6 = new VitServer.MsgInfoGetRep();
                        ProtoBuf.ProtoReader.NoteObject(msgInfoGetRep6, b);
                        a = msgInfoGetRep6;
                    }
                    {
                        if (a.arrayInfo == null)
                        {
                            a.arrayInfo = new System.Collections.Generic.List<VitServer.ValueArray>();
                        }
                        ProtoBuf.SubItemToken token4 = ProtoBuf.ProtoReader.StartSubItem(b);
                        a.arrayInfo.Add(Read((VitServer.ValueArray)null, b));
                        ProtoBuf.ProtoReader.EndSubItem(token4, b);
                        break;
                    }
                case 7:
                    if (a == null)
                    {
                        VitServer.MsgInfoGetRep msgInfoGetRep7 = new VitServer.MsgInfoGetRep();
                        ProtoBuf.ProtoReader.NoteObject(msgInfoGetRep7, b);
                        a = msgInfoGetRep7;
                    }
                    {
                        if (a.boolAryInfo == null)
                        {
                            a.boolAryInfo = new System.Collections.Generic.List<VitServer.ValueBoolAry>();
                        }
                        ProtoBuf.SubItemToken token5 = ProtoBuf.ProtoReader.StartSubItem(b);
                        a.boolAryInfo.Add(Read((VitServer.ValueBoolAry)null, b));
                        ProtoBuf.ProtoReader.EndSubItem(token5, b);
                        break;
                    }
                case 8:
                    if (a == null)
                    {
                        VitServer.MsgInfoGetRep msgInfoGetRep8 = new VitServer.MsgInfoGetRep();
                        ProtoBuf.ProtoReader.NoteObject(msgInfoGetRep8, b);
                        a = msgInfoGetRep8;
                    }
                    {
                        if (a.strAryInfo == null)
                        {
                            a.strAryInfo = new System.Collections.Generic.List<VitServer.ValueStringAry>();
                        }
                        ProtoBuf.SubItemToken token6 = ProtoBuf.ProtoReader.StartSubItem(b);
                        a.strAryInfo.Add(Read((VitServer.ValueStringAry)null, b));
                        ProtoBuf.ProtoReader.EndSubItem(token6, b);
                        break;
                    }
                default:
                    if (a == null)
                    {
                        VitServer.MsgInfoGetRep msgInfoGetRep9 = new VitServer.MsgInfoGetRep();
                        ProtoBuf.ProtoReader.NoteObject(msgInfoGetRep9, b);
                        a = msgInfoGetRep9;
                    }
                    b.AppendExtensionData(a);
                    break;
            }
        }
        if (a == null)
        {
            VitServer.MsgInfoGetRep msgInfoGetRep10 = new VitServer.MsgInfoGetRep();
            ProtoBuf.ProtoReader.NoteObject(msgInfoGetRep10, b);
            a = msgInfoGetRep10;
        }
        return a;
    }

    private static void Write(VitServer.MsgInfoUpdateReq a, ProtoBuf.ProtoWriter b)
    {
        if ((object)((object)a).GetType() != (object)typeof(VitServer.MsgInfoUpdateReq))
        {
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(VitServer.MsgInfoUpdateReq), ((object)a).GetType());
        }
        string token = a.token;
        if (token != null)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, b);
            ProtoBuf.ProtoWriter.WriteString(token, b);
        }
        string version = a.version;
        if (version != null)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, b);
            ProtoBuf.ProtoWriter.WriteString(version, b);
        }
        string deviceid = a.deviceid;
        if (deviceid != null)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.String, b);
            ProtoBuf.ProtoWriter.WriteString(deviceid, b);
        }
        System.Collections.Generic.List<VitServer.ValueInt> intInfo = a.intInfo;
        if (intInfo != null)
        {
            foreach (VitServer.ValueInt intInfoItem in intInfo)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.String, b);
                ProtoBuf.SubItemToken intInfoItemToken = ProtoBuf.ProtoWriter.StartSubItem(intInfoItem, b);
                Write(intInfoItem, b);
                ProtoBuf.ProtoWriter.EndSubItem(intInfoItemToken, b);
            }
        }
        System.Collections.Generic.List<VitServer.ValueBool> boolInfo = a.boolInfo;
        if (boolInfo != null)
        {
            foreach (VitServer.ValueBool boolInfoItem in boolInfo)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(5, ProtoBuf.WireType.String, b);
                ProtoBuf.SubItemToken boolInfoItemToken = ProtoBuf.ProtoWriter.StartSubItem(boolInfoItem, b);
                Write(boolInfoItem, b);
                ProtoBuf.ProtoWriter.EndSubItem(boolInfoItemToken, b);
            }
        }
        System.Collections.Generic.List<VitServer.ValueString> stringInfo = a.stringInfo;
        if (stringInfo != null)
        {
            foreach (VitServer.ValueString stringInfoItem in stringInfo)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(6, ProtoBuf.WireType.String, b);
                ProtoBuf.SubItemToken stringInfoItemToken = ProtoBuf.ProtoWriter.StartSubItem(stringInfoItem, b);
                Write(stringInfoItem, b);
                ProtoBuf.ProtoWriter.EndSubItem(stringInfoItemToken, b);
            }
        }
        System.Collections.Generic.List<VitServer.ValueArray> arrayInfo = a.arrayInfo;
        if (arrayInfo != null)
        {
            foreach (VitServer.ValueArray arrayInfoItem in arrayInfo)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(7, ProtoBuf.WireType.String, b);
                ProtoBuf.SubItemToken arrayInfoItemToken = ProtoBuf.ProtoWriter.StartSubItem(arrayInfoItem, b);
                Write(arrayInfoItem, b);
                ProtoBuf.ProtoWriter.EndSubItem(arrayInfoItemToken, b);
            }
        }
        System.Collections.Generic.List<VitServer.ValueBoolAry> boolAryInfo = a.boolAryInfo;
        if (boolAryInfo != null)
        {
            foreach (VitServer.ValueBoolAry boolAryInfoItem in boolAryInfo)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(8, ProtoBuf.WireType.String, b);
                ProtoBuf.SubItemToken boolAryInfoItemToken = ProtoBuf.ProtoWriter.StartSubItem(boolAryInfoItem, b);
                Write(boolAryInfoItem, b);
                ProtoBuf.ProtoWriter.EndSubItem(boolAryInfoItemToken, b);
            }
        }
        System.Collections.Generic.List<VitServer.ValueStringAry> strAryInfo = a.strAryInfo;
        if (strAryInfo != null)
        {
            foreach (VitServer.ValueStringAry strAryInfoItem in strAryInfo)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(9, ProtoBuf.WireType.String, b);
                ProtoBuf.SubItemToken strAryInfoItemToken = ProtoBuf.ProtoWriter.StartSubItem(strAryInfoItem, b);
                Write(strAryInfoItem, b);
                ProtoBuf.ProtoWriter.EndSubItem(strAryInfoItemToken, b);
            }
        }
        ProtoBuf.ProtoWriter.AppendExtensionData(a, b);
    }

    private static VitServer.MsgInfoUpdateReq Read(VitServer.MsgInfoUpdateReq a, ProtoBuf.ProtoReader b)
    {
        int num;
        while ((num = b.ReadFieldHeader()) > 0)
        {
            switch (num)
            {
                case 1:
                    if (a == null)
                    {
                        VitServer.MsgInfoUpdateReq msgInfoUpdateReq = new VitServer.MsgInfoUpdateReq();
                        ProtoBuf.ProtoReader.NoteObject(msgInfoUpdateReq, b);
                        a = msgInfoUpdateReq;
                    }
                    {
                        string text = b.ReadString();
                        if (text != null)
                        {
                            a.token = text;
                        }
                        break;
                    }
                case 2:
                    if (a == null)
                    {
                        VitServer.MsgInfoUpdateReq msgInfoUpdateReq2 = new VitServer.MsgInfoUpdateReq();
                        ProtoBuf.ProtoReader.NoteObject(msgInfoUpdateReq2, b);
                        a = msgInfoUpdateReq2;
                    }
                    {
                        string text2 = b.ReadString();
                        if (text2 != null)
                        {
                            a.version = text2;
                        }
                        break;
                    }
                case 3:
                    if (a == null)
                    {
                        VitServer.MsgInfoUpdateReq msgInfoUpdateReq3 = new VitServer.MsgInfoUpdateReq();
                        ProtoBuf.ProtoReader.NoteObject(msgInfoUpdateReq3, b);
                        a = msgInfoUpdateReq3;
                    }
                    {
                        string text3 = b.ReadString();
                        if (text3 != null)
                        {
                            a.deviceid = text3;
                        }
                        break;
                    }
                case 4:
                    if (a == null)
                    {
                        VitServer.MsgInfoUpdateReq msgInfoUpdateReq4 = new VitServer.MsgInfoUpdateReq();
                        ProtoBuf.ProtoReader.NoteObject(msgInfoUpdateReq4, b);
                        a = msgInfoUpdateReq4;
                    }
                    {
                        if (a.intInfo == null)
                        {
                            a.intInfo = new System.Collections.Generic.List<VitServer.ValueInt>();
                        }
                        ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(b);
                        a.intInfo.Add(Read((VitServer.ValueInt)null, b));
                        ProtoBuf.ProtoReader.EndSubItem(token, b);
                        break;
                    }
                case 5:
                    if (a == null)
                    {
                        VitServer.MsgInfoUpdateReq msgInfoUpdateReq5 = new VitServer.MsgInfoUpdateReq();
                        ProtoBuf.ProtoReader.NoteObject(msgInfoUpdateReq5, b);
                        a = msgInfoUpdateReq5;
                    }
                    {
                        if (a.boolInfo == null)
                        {
                            a.boolInfo = new System.Collections.Generic.List<VitServer.ValueBool>();
                        }
                        ProtoBuf.SubItemToken token2 = ProtoBuf.ProtoReader.StartSubItem(b);
                        a.boolInfo.Add(Read((VitServer.ValueBool)null, b));
                        ProtoBuf.ProtoReader.EndSubItem(token2, b);
                        break;
                    }
                case 6:
                    if (a == null)
                    {
                        VitServer.MsgInfoUpdateReq msgInfoUpdateReq6 = new VitServer.MsgInfoUpdateReq();
                        ProtoBuf.ProtoReader.NoteObject(msgInfoUpdateReq6, b);
                        a = msgInfoUpdateReq6;
                    }
                    {
                        if (a.stringInfo == null)
                        {
                            a.stringInfo = new System.Collections.Generic.List<VitServer.ValueString>();
                        }
                        ProtoBuf.SubItemToken token3 = ProtoBuf.ProtoReader.StartSubItem(b);
                        a.stringInfo.Add(Read((VitServer.ValueString)null, b));
                        ProtoBuf.ProtoReader.EndSubItem(token3, b);
                        break;
                    }
                case 7:
                    if (a == null)
                    {
                        VitServer.MsgInfoUpdateReq msgInfoUpdateReq7 = new VitServer.MsgInfoUpdateReq();
                        ProtoBuf.ProtoReader.NoteObject(msgInfoUpdateReq7, b);
                        a = msgInfoUpdateReq7;
                    }
                    {
                        if (a.arrayInfo == null)
                        {
                            a.arrayInfo = new System.Collections.Generic.List<VitServer.ValueArray>();
                        }
                        ProtoBuf.SubItemToken token4 = ProtoBuf.ProtoReader.StartSubItem(b);
                        a.arrayInfo.Add(Read((VitServer.ValueArray)null, b));
                        ProtoBuf.ProtoReader.EndSubItem(token4, b);
                        break;
                    }
                case 8:
                    if (a == null)
                    {
                        VitServer.MsgInfoUpdateReq msgInfoUpdateReq8 = new VitServer.MsgInfoUpdateReq();
                        ProtoBuf.ProtoReader.NoteObject(msgInfoUpdateReq8, b);
                        a = msgInfoUpdateReq8;
                    }
                    {
                        if (a.boolAryInfo == null)
                        {
                            a.boolAryInfo = new System.Collections.Generic.List<VitServer.ValueBoolAry>();
                        }
                        ProtoBuf.SubItemToken token5 = ProtoBuf.ProtoReader.StartSubItem(b);
                        a.boolAryInfo.Add(Read((VitServer.ValueBoolAry)null, b));
                        ProtoBuf.ProtoReader.EndSubItem(token5, b);
                        break;
                    }
                case 9:
                    if (a == null)
                    {
                        VitServer.MsgInfoUpdateReq msgInfoUpdateReq9 = new VitServer.MsgInfoUpdateReq();
                        ProtoBuf.ProtoReader.NoteObject(msgInfoUpdateReq9, b);
                        a = msgInfoUpdateReq9;
                    }
                    {
                        if (a.strAryInfo == null)
                        {
                            a.strAryInfo = new System.Collections.Generic.List<VitServer.ValueStringAry>();
                        }
                        ProtoBuf.SubItemToken token6 = ProtoBuf.ProtoReader.StartSubItem(b);
                        a.strAryInfo.Add(Read((VitServer.ValueStringAry)null, b));
                        ProtoBuf.ProtoReader.EndSubItem(token6, b);
                        break;
                    }
                default:
                    if (a == null)
                    {
                        VitServer.MsgInfoUpdateReq msgInfoUpdateReq10 = new VitServer.MsgInfoUpdateReq();
                        ProtoBuf.ProtoReader.NoteObject(msgInfoUpdateReq10, b);
                        a = msgInfoUpdateReq10;
                    }
                    b.AppendExtensionData(a);
                    break;
            }
        }
        if (a == null)
        {
            VitServer.MsgInfoUpdateReq msgInfoUpdateReq11 = new VitServer.MsgInfoUpdateReq();
            ProtoBuf.ProtoReader.NoteObject(msgInfoUpdateReq11, b);
            a = msgInfoUpdateReq11;
        }
        return a;
    }

    private static void Write(VitServer.MsgInfoUpdateRep a, ProtoBuf.ProtoWriter b)
    {
        if ((object)((object)a).GetType() != (object)typeof(VitServer.MsgInfoUpdateRep))
        {
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(VitServer.MsgInfoUpdateRep), ((object)a).GetType());
        }
        int result = a.result;
        ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, b);
        ProtoBuf.ProtoWriter.WriteInt32(result, b);
        ProtoBuf.ProtoWriter.AppendExtensionData(a, b);
    }

    private static VitServer.MsgInfoUpdateRep Read(VitServer.MsgInfoUpdateRep a, ProtoBuf.ProtoReader b)
    {
        int num;
        while ((num = b.ReadFieldHeader()) > 0)
        {
            if (num != 1)
            {
                if (a == null)
                {
                    VitServer.MsgInfoUpdateRep msgInfoUpdateRep = new VitServer.MsgInfoUpdateRep();
                    ProtoBuf.ProtoReader.NoteObject(msgInfoUpdateRep, b);
                    a = msgInfoUpdateRep;
                }
                b.AppendExtensionData(a);
            }
            else
            {
                if (a == null)
                {
                    VitServer.MsgInfoUpdateRep msgInfoUpdateRep2 = new VitServer.MsgInfoUpdateRep();
                    ProtoBuf.ProtoReader.NoteObject(msgInfoUpdateRep2, b);
                    a = msgInfoUpdateRep2;
                }
                a.result = b.ReadInt32();
            }
        }
        if (a == null)
        {
            VitServer.MsgInfoUpdateRep msgInfoUpdateRep3 = new VitServer.MsgInfoUpdateRep();
            ProtoBuf.ProtoReader.NoteObject(msgInfoUpdateRep3, b);
            a = msgInfoUpdateRep3;
        }
        return a;
    }

    private static void Write(VitServer.MsgInfoUploadCheckReq a, ProtoBuf.ProtoWriter b)
    {
        if ((object)((object)a).GetType() != (object)typeof(VitServer.MsgInfoUploadCheckReq))
        {
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(VitServer.MsgInfoUploadCheckReq), ((object)a).GetType());
        }
        string token = a.token;
        if (token != null)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, b);
            ProtoBuf.ProtoWriter.WriteString(token, b);
        }
        string version = a.version;
        if (version != null)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, b);
            ProtoBuf.ProtoWriter.WriteString(version, b);
        }
        string deviceid = a.deviceid;
        if (deviceid != null)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.String, b);
            ProtoBuf.ProtoWriter.WriteString(deviceid, b);
        }
        int level = a.level;
        ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.Variant, b);
        ProtoBuf.ProtoWriter.WriteInt32(level, b);
        int vip = a.vip;
        ProtoBuf.ProtoWriter.WriteFieldHeader(5, ProtoBuf.WireType.Variant, b);
        ProtoBuf.ProtoWriter.WriteInt32(vip, b);
        ProtoBuf.ProtoWriter.AppendExtensionData(a, b);
    }

    private static VitServer.MsgInfoUploadCheckReq Read(VitServer.MsgInfoUploadCheckReq a, ProtoBuf.ProtoReader b)
    {
        int num;
        while ((num = b.ReadFieldHeader()) > 0)
        {
            switch (num)
            {
                case 1:
                    if (a == null)
                    {
                        VitServer.MsgInfoUploadCheckReq msgInfoUploadCheckReq = new VitServer.MsgInfoUploadCheckReq();
                        ProtoBuf.ProtoReader.NoteObject(msgInfoUploadCheckReq, b);
                        a = msgInfoUploadCheckReq;
                    }
                    {
                        string text = b.ReadString();
                        if (text != null)
                        {
                            a.token = text;
                        }
                        break;
                    }
                case 2:
                    if (a == null)
                    {
                        VitServer.MsgInfoUploadCheckReq msgInfoUploadCheckReq2 = new VitServer.MsgInfoUploadCheckReq();
                        ProtoBuf.ProtoReader.NoteObject(msgInfoUploadCheckReq2, b);
                        a = msgInfoUploadCheckReq2;
                    }
                    {
                        string text2 = b.ReadString();
                        if (text2 != null)
                        {
                            a.version = text2;
                        }
                        break;
                    }
                case 3:
                    if (a == null)
                    {
                        VitServer.MsgInfoUploadCheckReq msgInfoUploadCheckReq3 = new VitServer.MsgInfoUploadCheckReq();
                        ProtoBuf.ProtoReader.NoteObject(msgInfoUploadCheckReq3, b);
                        a = msgInfoUploadCheckReq3;
                    }
                    {
                        string text3 = b.ReadString();
                        if (text3 != null)
                        {
                            a.deviceid = text3;
                        }
                        break;
                    }
                case 4:
                    if (a == null)
                    {
                        VitServer.MsgInfoUploadCheckReq msgInfoUploadCheckReq4 = new VitServer.MsgInfoUploadCheckReq();
                        ProtoBuf.ProtoReader.NoteObject(msgInfoUploadCheckReq4, b);
                        a = msgInfoUploadCheckReq4;
                    }
                    a.level = b.ReadInt32();
                    break;
                case 5:
                    if (a == null)
                    {
                        VitServer.MsgInfoUploadCheckReq msgInfoUploadCheckReq5 = new VitServer.MsgInfoUploadCheckReq();
                        ProtoBuf.ProtoReader.NoteObject(msgInfoUploadCheckReq5, b);
                        a = msgInfoUploadCheckReq5;
                    }
                    a.vip = b.ReadInt32();
                    break;
                default:
                    if (a == null)
                    {
                        VitServer.MsgInfoUploadCheckReq msgInfoUploadCheckReq6 = new VitServer.MsgInfoUploadCheckReq();
                        ProtoBuf.ProtoReader.NoteObject(msgInfoUploadCheckReq6, b);
                        a = msgInfoUploadCheckReq6;
                    }
                    b.AppendExtensionData(a);
                    break;
            }
        }
        if (a == null)
        {
            VitServer.MsgInfoUploadCheckReq msgInfoUploadCheckReq7 = new VitServer.MsgInfoUploadCheckReq();
            ProtoBuf.ProtoReader.NoteObject(msgInfoUploadCheckReq7, b);
            a = msgInfoUploadCheckReq7;
        }
        return a;
    }

    private static void Write(VitServer.MsgInfoUploadCheckRep a, ProtoBuf.ProtoWriter b)
    {
        if ((object)((object)a).GetType() != (object)typeof(VitServer.MsgInfoUploadCheckRep))
        {
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(VitServer.MsgInfoUploadCheckRep), ((object)a).GetType());
        }
        int result = a.result;
        ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, b);
        ProtoBuf.ProtoWriter.WriteInt32(result, b);
        ProtoBuf.ProtoWriter.AppendExtensionData(a, b);
    }

    private static VitServer.MsgInfoUploadCheckRep Read(VitServer.MsgInfoUploadCheckRep a, ProtoBuf.ProtoReader b)
    {
        int num;
        while ((num = b.ReadFieldHeader()) > 0)
        {
            if (num != 1)
            {
                if (a == null)
                {
                    VitServer.MsgInfoUploadCheckRep msgInfoUploadCheckRep = new VitServer.MsgInfoUploadCheckRep();
                    ProtoBuf.ProtoReader.NoteObject(msgInfoUploadCheckRep, b);
                    a = msgInfoUploadCheckRep;
                }
                b.AppendExtensionData(a);
            }
            else
            {
                if (a == null)
                {
                    VitServer.MsgInfoUploadCheckRep msgInfoUploadCheckRep2 = new VitServer.MsgInfoUploadCheckRep();
                    ProtoBuf.ProtoReader.NoteObject(msgInfoUploadCheckRep2, b);
                    a = msgInfoUploadCheckRep2;
                }
                a.result = b.ReadInt32();
            }
        }
        if (a == null)
        {
            VitServer.MsgInfoUploadCheckRep msgInfoUploadCheckRep3 = new VitServer.MsgInfoUploadCheckRep();
            ProtoBuf.ProtoReader.NoteObject(msgInfoUploadCheckRep3, b);
            a = msgInfoUploadCheckRep3;
        }
        return a;
    }

    private static void Write(VitServer.MsgInfoDownloadCheckReq a, ProtoBuf.ProtoWriter b)
    {
        if ((object)((object)a).GetType() != (object)typeof(VitServer.MsgInfoDownloadCheckReq))
        {
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(VitServer.MsgInfoDownloadCheckReq), ((object)a).GetType());
        }
        string token = a.token;
        if (token != null)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, b);
            ProtoBuf.ProtoWriter.WriteString(token, b);
        }
        string version = a.version;
        if (version != null)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, b);
            ProtoBuf.ProtoWriter.WriteString(version, b);
        }
        string deviceid = a.deviceid;
        if (deviceid != null)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.String, b);
            ProtoBuf.ProtoWriter.WriteString(deviceid, b);
        }
        int level = a.level;
        ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.Variant, b);
        ProtoBuf.ProtoWriter.WriteInt32(level, b);
        int vip = a.vip;
        ProtoBuf.ProtoWriter.WriteFieldHeader(5, ProtoBuf.WireType.Variant, b);
        ProtoBuf.ProtoWriter.WriteInt32(vip, b);
        ProtoBuf.ProtoWriter.AppendExtensionData(a, b);
    }

    private static VitServer.MsgInfoDownloadCheckReq Read(VitServer.MsgInfoDownloadCheckReq a, ProtoBuf.ProtoReader b)
    {
        int num;
        while ((num = b.ReadFieldHeader()) > 0)
        {
            switch (num)
            {
                case 1:
                    if (a == null)
                    {
                        VitServer.MsgInfoDownloadCheckReq msgInfoDownloadCheckReq = new VitServer.MsgInfoDownloadCheckReq();
                        ProtoBuf.ProtoReader.NoteObject(msgInfoDownloadCheckReq, b);
                        a = msgInfoDownloadCheckReq;
                    }
                    {
                        string text = b.ReadString();
                        if (text != null)
                        {
                            a.token = text;
                        }
                        break;
                    }
                case 2:
                    if (a == null)
                    {
                        VitServer.MsgInfoDownloadCheckReq msgInfoDownloadCheckReq2 = new VitServer.MsgInfoDownloadCheckReq();
                        ProtoBuf.ProtoReader.NoteObject(msgInfoDownloadCheckReq2, b);
                        a = msgInfoDownloadCheckReq2;
                    }
                    {
                        string text2 = b.ReadString();
                        if (text2 != null)
                        {
                            a.version = text2;
                        }
                        break;
                    }
                case 3:
                    if (a == null)
                    {
                        VitServer.MsgInfoDownloadCheckReq msgInfoDownloadCheckReq3 = new VitServer.MsgInfoDownloadCheckReq();
                        ProtoBuf.ProtoReader.NoteObject(msgInfoDownloadCheckReq3, b);
                        a = msgInfoDownloadCheckReq3;
                    }
                    {
                        string text3 = b.ReadString();
                        if (text3 != null)
                        {
                            a.deviceid = text3;
                        }
                        break;
                    }
                case 4:
                    if (a == null)
                    {
                        VitServer.MsgInfoDownloadCheckReq msgInfoDownloadCheckReq4 = new VitServer.MsgInfoDownloadCheckReq();
                        ProtoBuf.ProtoReader.NoteObject(msgInfoDownloadCheckReq4, b);
                        a = msgInfoDownloadCheckReq4;
                    }
                    a.level = b.ReadInt32();
                    break;
                case 5:
                    if (a == null)
                    {
                        VitServer.MsgInfoDownloadCheckReq msgInfoDownloadCheckReq5 = new VitServer.MsgInfoDownloadCheckReq();
                        ProtoBuf.ProtoReader.NoteObject(msgInfoDownloadCheckReq5, b);
                        a = msgInfoDownloadCheckReq5;
                    }
                    a.vip = b.ReadInt32();
                    break;
                default:
                    if (a == null)
                    {
                        VitServer.MsgInfoDownloadCheckReq msgInfoDownloadCheckReq6 = new VitServer.MsgInfoDownloadCheckReq();
                        ProtoBuf.ProtoReader.NoteObject(msgInfoDownloadCheckReq6, b);
                        a = msgInfoDownloadCheckReq6;
                    }
                    b.AppendExtensionData(a);
                    break;
            }
        }
        if (a == null)
        {
            VitServer.MsgInfoDownloadCheckReq msgInfoDownloadCheckReq7 = new VitServer.MsgInfoDownloadCheckReq();
            ProtoBuf.ProtoReader.NoteObject(msgInfoDownloadCheckReq7, b);
            a = msgInfoDownloadCheckReq7;
        }
        return a;
    }

    private static void Write(VitServer.MsgInfoDownloadCheckRep a, ProtoBuf.ProtoWriter b)
    {
        if ((object)((object)a).GetType() != (object)typeof(VitServer.MsgInfoDownloadCheckRep))
        {
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(VitServer.MsgInfoDownloadCheckRep), ((object)a).GetType());
        }
        int result = a.result;
        ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, b);
        ProtoBuf.ProtoWriter.WriteInt32(result, b);
        int infoDownloadCount = a.infoDownloadCount;
        ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, b);
        ProtoBuf.ProtoWriter.WriteInt32(infoDownloadCount, b);
        ProtoBuf.ProtoWriter.AppendExtensionData(a, b);
    }

    private static VitServer.MsgInfoDownloadCheckRep Read(VitServer.MsgInfoDownloadCheckRep a, ProtoBuf.ProtoReader b)
    {
        int num;
        while ((num = b.ReadFieldHeader()) > 0)
        {
            switch (num)
            {
                case 1:
                    if (a == null)
                    {
                        VitServer.MsgInfoDownloadCheckRep msgInfoDownloadCheckRep = new VitServer.MsgInfoDownloadCheckRep();
                        ProtoBuf.ProtoReader.NoteObject(msgInfoDownloadCheckRep, b);
                        a = msgInfoDownloadCheckRep;
                    }
                    a.result = b.ReadInt32();
                    break;
                case 2:
                    if (a == null)
                    {
                        VitServer.MsgInfoDownloadCheckRep msgInfoDownloadCheckRep2 = new VitServer.MsgInfoDownloadCheckRep();
                        ProtoBuf.ProtoReader.NoteObject(msgInfoDownloadCheckRep2, b);
                        a = msgInfoDownloadCheckRep2;
                    }
                    a.infoDownloadCount = b.ReadInt32();
                    break;
                default:
                    if (a == null)
                    {
                        VitServer.MsgInfoDownloadCheckRep msgInfoDownloadCheckRep3 = new VitServer.MsgInfoDownloadCheckRep();
                        ProtoBuf.ProtoReader.NoteObject(msgInfoDownloadCheckRep3, b);
                        a = msgInfoDownloadCheckRep3;
                    }
                    b.AppendExtensionData(a);
                    break;
            }
        }
        if (a == null)
        {
            VitServer.MsgInfoDownloadCheckRep msgInfoDownloadCheckRep4 = new VitServer.MsgInfoDownloadCheckRep();
            ProtoBuf.ProtoReader.NoteObject(msgInfoDownloadCheckRep4, b);
            a = msgInfoDownloadCheckRep4;
        }
        return a;
    }

    private static void Write(VitServer.MsgAccountCheckReq a, ProtoBuf.ProtoWriter b)
    {
        if ((object)((object)a).GetType() != (object)typeof(VitServer.MsgAccountCheckReq))
        {
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(VitServer.MsgAccountCheckReq), ((object)a).GetType());
        }
        string token = a.token;
        if (token != null)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, b);
            ProtoBuf.ProtoWriter.WriteString(token, b);
        }
        string version = a.version;
        if (version != null)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, b);
            ProtoBuf.ProtoWriter.WriteString(version, b);
        }
        string channel = a.channel;
        if (channel != null)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.String, b);
            ProtoBuf.ProtoWriter.WriteString(channel, b);
        }
        int uid = a.uid;
        ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.Variant, b);
        ProtoBuf.ProtoWriter.WriteInt32(uid, b);
        int level = a.level;
        ProtoBuf.ProtoWriter.WriteFieldHeader(5, ProtoBuf.WireType.Variant, b);
        ProtoBuf.ProtoWriter.WriteInt32(level, b);
        ProtoBuf.ProtoWriter.AppendExtensionData(a, b);
    }

    private static VitServer.MsgAccountCheckReq Read(VitServer.MsgAccountCheckReq a, ProtoBuf.ProtoReader b)
    {
        int num;
        while ((num = b.ReadFieldHeader()) > 0)
        {
            switch (num)
            {
                case 1:
                    if (a == null)
                    {
                        VitServer.MsgAccountCheckReq msgAccountCheckReq = new VitServer.MsgAccountCheckReq();
                        ProtoBuf.ProtoReader.NoteObject(msgAccountCheckReq, b);
                        a = msgAccountCheckReq;
                    }
                    {
                        string text = b.ReadString();
                        if (text != null)
                        {
                            a.token = text;
                        }
                        break;
                    }
                case 2:
                    if (a == null)
                    {
                        VitServer.MsgAccountCheckReq msgAccountCheckReq2 = new VitServer.MsgAccountCheckReq();
                        ProtoBuf.ProtoReader.NoteObject(msgAccountCheckReq2, b);
                        a = msgAccountCheckReq2;
                    }
                    {
                        string text2 = b.ReadString();
                        if (text2 != null)
                        {
                            a.version = text2;
                        }
                        break;
                    }
                case 3:
                    if (a == null)
                    {
                        VitServer.MsgAccountCheckReq msgAccountCheckReq3 = new VitServer.MsgAccountCheckReq();
                        ProtoBuf.ProtoReader.NoteObject(msgAccountCheckReq3, b);
                        a = msgAccountCheckReq3;
                    }
                    {
                        string text3 = b.ReadString();
                        if (text3 != null)
                        {
                            a.channel = text3;
                        }
                        break;
                    }
                case 4:
                    if (a == null)
                    {
                        VitServer.MsgAccountCheckReq msgAccountCheckReq4 = new VitServer.MsgAccountCheckReq();
                        ProtoBuf.ProtoReader.NoteObject(msgAccountCheckReq4, b);
                        a = msgAccountCheckReq4;
                    }
                    a.uid = b.ReadInt32();
                    break;
                case 5:
                    if (a == null)
                    {
                        VitServer.MsgAccountCheckReq msgAccountCheckReq5 = new VitServer.MsgAccountCheckReq();
                        ProtoBuf.ProtoReader.NoteObject(msgAccountCheckReq5, b);
                        a = msgAccountCheckReq5;
                    }
                    a.level = b.ReadInt32();
                    break;
                default:
                    if (a == null)
                    {
                        VitServer.MsgAccountCheckReq msgAccountCheckReq6 = new VitServer.MsgAccountCheckReq();
                        ProtoBuf.ProtoReader.NoteObject(msgAccountCheckReq6, b);
                        a = msgAccountCheckReq6;
                    }
                    b.AppendExtensionData(a);
                    break;
            }
        }
        if (a == null)
        {
            VitServer.MsgAccountCheckReq msgAccountCheckReq7 = new VitServer.MsgAccountCheckReq();
            ProtoBuf.ProtoReader.NoteObject(msgAccountCheckReq7, b);
            a = msgAccountCheckReq7;
        }
        return a;
    }

    private static void Write(VitServer.MsgAccountCheckRep a, ProtoBuf.ProtoWriter b)
    {
        if ((object)((object)a).GetType() != (object)typeof(VitServer.MsgAccountCheckRep))
        {
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(VitServer.MsgAccountCheckRep), ((object)a).GetType());
        }
        int result = a.result;
        ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, b);
        ProtoBuf.ProtoWriter.WriteInt32(result, b);
        ProtoBuf.ProtoWriter.AppendExtensionData(a, b);
    }

    private static VitServer.MsgAccountCheckRep Read(VitServer.MsgAccountCheckRep a, ProtoBuf.ProtoReader b)
    {
        int num;
        while ((num = b.ReadFieldHeader()) > 0)
        {
            if (num != 1)
            {
                if (a == null)
                {
                    VitServer.MsgAccountCheckRep msgAccountCheckRep = new VitServer.MsgAccountCheckRep();
                    ProtoBuf.ProtoReader.NoteObject(msgAccountCheckRep, b);
                    a = msgAccountCheckRep;
                }
                b.AppendExtensionData(a);
            }
            else
            {
                if (a == null)
                {
                    VitServer.MsgAccountCheckRep msgAccountCheckRep2 = new VitServer.MsgAccountCheckRep();
                    ProtoBuf.ProtoReader.NoteObject(msgAccountCheckRep2, b);
                    a = msgAccountCheckRep2;
                }
                a.result = b.ReadInt32();
            }
        }
        if (a == null)
        {
            VitServer.MsgAccountCheckRep msgAccountCheckRep3 = new VitServer.MsgAccountCheckRep();
            ProtoBuf.ProtoReader.NoteObject(msgAccountCheckRep3, b);
            a = msgAccountCheckRep3;
        }
        return a;
    }

    private static void Write(VitServer.MsgBroadcastUploadReq a, ProtoBuf.ProtoWriter b)
    {
        if ((object)((object)a).GetType() != (object)typeof(VitServer.MsgBroadcastUploadReq))
        {
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(VitServer.MsgBroadcastUploadReq), ((object)a).GetType());
        }
        string token = a.token;
        if (token != null)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, b);
            ProtoBuf.ProtoWriter.WriteString(token, b);
        }
        string version = a.version;
        if (version != null)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, b);
            ProtoBuf.ProtoWriter.WriteString(version, b);
        }
        string content = a.content;
        if (content != null)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.String, b);
            ProtoBuf.ProtoWriter.WriteString(content, b);
        }
        ProtoBuf.ProtoWriter.AppendExtensionData(a, b);
    }

    private static VitServer.MsgBroadcastUploadReq Read(VitServer.MsgBroadcastUploadReq a, ProtoBuf.ProtoReader b)
    {
        int num;
        while ((num = b.ReadFieldHeader()) > 0)
        {
            switch (num)
            {
                case 1:
                    if (a == null)
                    {
                        VitServer.MsgBroadcastUploadReq msgBroadcastUploadReq = new VitServer.MsgBroadcastUploadReq();
                        ProtoBuf.ProtoReader.NoteObject(msgBroadcastUploadReq, b);
                        a = msgBroadcastUploadReq;
                    }
                    {
                        string text = b.ReadString();
                        if (text != null)
                        {
                            a.token = text;
                        }
                        break;
                    }
                case 2:
                    if (a == null)
                    {
                        VitServer.MsgBroadcastUploadReq msgBroadcastUploadReq2 = new VitServer.MsgBroadcastUploadReq();
                        ProtoBuf.ProtoReader.NoteObject(msgBroadcastUploadReq2, b);
                        a = msgBroadcastUploadReq2;
                    }
                    {
                        string text2 = b.ReadString();
                        if (text2 != null)
                        {
                            a.version = text2;
                        }
                        break;
                    }
                case 3:
                    if (a == null)
                    {
                        VitServer.MsgBroadcastUploadReq msgBroadcastUploadReq3 = new VitServer.MsgBroadcastUploadReq();
                        ProtoBuf.ProtoReader.NoteObject(msgBroadcastUploadReq3, b);
                        a = msgBroadcastUploadReq3;
                    }
                    {
                        string text3 = b.ReadString();
                        if (text3 != null)
                        {
                            a.content = text3;
                        }
                        break;
                    }
                default:
                    if (a == null)
                    {
                        VitServer.MsgBroadcastUploadReq msgBroadcastUploadReq4 = new VitServer.MsgBroadcastUploadReq();
                        ProtoBuf.ProtoReader.NoteObject(msgBroadcastUploadReq4, b);
                        a = msgBroadcastUploadReq4;
                    }
                    b.AppendExtensionData(a);
                    break;
            }
        }
        if (a == null)
        {
            VitServer.MsgBroadcastUploadReq msgBroadcastUploadReq5 = new VitServer.MsgBroadcastUploadReq();
            ProtoBuf.ProtoReader.NoteObject(msgBroadcastUploadReq5, b);
            a = msgBroadcastUploadReq5;
        }
        return a;
    }

    private static void Write(VitServer.MsgBroadcastUploadRep a, ProtoBuf.ProtoWriter b)
    {
        if ((object)((object)a).GetType() != (object)typeof(VitServer.MsgBroadcastUploadRep))
        {
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(VitServer.MsgBroadcastUploadRep), ((object)a).GetType());
        }
        int result = a.result;
        ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, b);
        ProtoBuf.ProtoWriter.WriteInt32(result, b);
        ProtoBuf.ProtoWriter.AppendExtensionData(a, b);
    }

    private static VitServer.MsgBroadcastUploadRep Read(VitServer.MsgBroadcastUploadRep a, ProtoBuf.ProtoReader b)
    {
        int num;
        while ((num = b.ReadFieldHeader()) > 0)
        {
            if (num != 1)
            {
                if (a == null)
                {
                    VitServer.MsgBroadcastUploadRep msgBroadcastUploadRep = new VitServer.MsgBroadcastUploadRep();
                    ProtoBuf.ProtoReader.NoteObject(msgBroadcastUploadRep, b);
                    a = msgBroadcastUploadRep;
                }
                b.AppendExtensionData(a);
            }
            else
            {
                if (a == null)
                {
                    VitServer.MsgBroadcastUploadRep msgBroadcastUploadRep2 = new VitServer.MsgBroadcastUploadRep();
                    ProtoBuf.ProtoReader.NoteObject(msgBroadcastUploadRep2, b);
                    a = msgBroadcastUploadRep2;
                }
                a.result = b.ReadInt32();
            }
        }
        if (a == null)
        {
            VitServer.MsgBroadcastUploadRep msgBroadcastUploadRep3 = new VitServer.MsgBroadcastUploadRep();
            ProtoBuf.ProtoReader.NoteObject(msgBroadcastUploadRep3, b);
            a = msgBroadcastUploadRep3;
        }
        return a;
    }

    private static void Write(VitServer.MsgBroadcastDownloadReq a, ProtoBuf.ProtoWriter b)
    {
        if ((object)((object)a).GetType() != (object)typeof(VitServer.MsgBroadcastDownloadReq))
        {
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(VitServer.MsgBroadcastDownloadReq), ((object)a).GetType());
        }
        string token = a.token;
        if (token != null)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, b);
            ProtoBuf.ProtoWriter.WriteString(token, b);
        }
        string version = a.version;
        if (version != null)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, b);
            ProtoBuf.ProtoWriter.WriteString(version, b);
        }
        ProtoBuf.ProtoWriter.AppendExtensionData(a, b);
    }

    private static VitServer.MsgBroadcastDownloadReq Read(VitServer.MsgBroadcastDownloadReq a, ProtoBuf.ProtoReader b)
    {
        int num;
        while ((num = b.ReadFieldHeader()) > 0)
        {
            switch (num)
            {
                case 1:
                    if (a == null)
                    {
                        VitServer.MsgBroadcastDownloadReq msgBroadcastDownloadReq = new VitServer.MsgBroadcastDownloadReq();
                        ProtoBuf.ProtoReader.NoteObject(msgBroadcastDownloadReq, b);
                        a = msgBroadcastDownloadReq;
                    }
                    {
                        string text = b.ReadString();
                        if (text != null)
                        {
                            a.token = text;
                        }
                        break;
                    }
                case 2:
                    if (a == null)
                    {
                        VitServer.MsgBroadcastDownloadReq msgBroadcastDownloadReq2 = new VitServer.MsgBroadcastDownloadReq();
                        ProtoBuf.ProtoReader.NoteObject(msgBroadcastDownloadReq2, b);
                        a = msgBroadcastDownloadReq2;
                    }
                    {
                        string text2 = b.ReadString();
                        if (text2 != null)
                        {
                            a.version = text2;
                        }
                        break;
                    }
                default:
                    if (a == null)
                    {
                        VitServer.MsgBroadcastDownloadReq msgBroadcastDownloadReq3 = new VitServer.MsgBroadcastDownloadReq();
                        ProtoBuf.ProtoReader.NoteObject(msgBroadcastDownloadReq3, b);
                        a = msgBroadcastDownloadReq3;
                    }
                    b.AppendExtensionData(a);
                    break;
            }
        }
        if (a == null)
        {
            VitServer.MsgBroadcastDownloadReq msgBroadcastDownloadReq4 = new VitServer.MsgBroadcastDownloadReq();
            ProtoBuf.ProtoReader.NoteObject(msgBroadcastDownloadReq4, b);
            a = msgBroadcastDownloadReq4;
        }
        return a;
    }

    private static void Write(VitServer.MsgBroadcastDownloadRep a, ProtoBuf.ProtoWriter b)
    {
        if ((object)((object)a).GetType() != (object)typeof(VitServer.MsgBroadcastDownloadRep))
        {
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(VitServer.MsgBroadcastDownloadRep), ((object)a).GetType());
        }
        System.Collections.Generic.List<string> contents = a.contents;
        if (contents != null)
        {
            foreach (string contentsItem in contents)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, b);
                ProtoBuf.ProtoWriter.WriteString(contentsItem, b);
            }
        }
        ProtoBuf.ProtoWriter.AppendExtensionData(a, b);
    }

    private static VitServer.MsgBroadcastDownloadRep Read(VitServer.MsgBroadcastDownloadRep a, ProtoBuf.ProtoReader b)
    {
        int num;
        while ((num = b.ReadFieldHeader()) > 0)
        {
            if (num != 1)
            {
                if (a == null)
                {
                    VitServer.MsgBroadcastDownloadRep msgBroadcastDownloadRep = new VitServer.MsgBroadcastDownloadRep();
                    ProtoBuf.ProtoReader.NoteObject(msgBroadcastDownloadRep, b);
                    a = msgBroadcastDownloadRep;
                }
                b.AppendExtensionData(a);
            }
            else
            {
                if (a == null)
                {
                    VitServer.MsgBroadcastDownloadRep msgBroadcastDownloadRep2 = new VitServer.MsgBroadcastDownloadRep();
                    ProtoBuf.ProtoReader.NoteObject(msgBroadcastDownloadRep2, b);
                    a = msgBroadcastDownloadRep2;
                }
                {
                    if (a.contents == null)
                    {
                        a.contents = new System.Collections.Generic.List<string>();
                    }
                    a.contents.Add(b.ReadString());
                }
            }
        }
        if (a == null)
        {
            VitServer.MsgBroadcastDownloadRep msgBroadcastDownloadRep3 = new VitServer.MsgBroadcastDownloadRep();
            ProtoBuf.ProtoReader.NoteObject(msgBroadcastDownloadRep3, b);
            a = msgBroadcastDownloadRep3;
        }
        return a;
    }

    private static void Write(VitServer.ValueInt a, ProtoBuf.ProtoWriter b)
    {
        if ((object)((object)a).GetType() != (object)typeof(VitServer.ValueInt))
        {
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(VitServer.ValueInt), ((object)a).GetType());
        }
        string key = a.key;
        if (key != null)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, b);
            ProtoBuf.ProtoWriter.WriteString(key, b);
        }
        int value = a.value;
        ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, b);
        ProtoBuf.ProtoWriter.WriteInt32(value, b);
        ProtoBuf.ProtoWriter.AppendExtensionData(a, b);
    }

    private static VitServer.ValueInt Read(VitServer.ValueInt a, ProtoBuf.ProtoReader b)
    {
        int num;
        while ((num = b.ReadFieldHeader()) > 0)
        {
            switch (num)
            {
                case 1:
                    if (a == null)
                    {
                        VitServer.ValueInt valueInt = new VitServer.ValueInt();
                        ProtoBuf.ProtoReader.NoteObject(valueInt, b);
                        a = valueInt;
                    }
                    {
                        string text = b.ReadString();
                        if (text != null)
                        {
                            a.key = text;
                        }
                        break;
                    }
                case 2:
                    if (a == null)
                    {
                        VitServer.ValueInt valueInt2 = new VitServer.ValueInt();
                        ProtoBuf.ProtoReader.NoteObject(valueInt2, b);
                        a = valueInt2;
                    }
                    a.value = b.ReadInt32();
                    break;
                default:
                    if (a == null)
                    {
                        VitServer.ValueInt valueInt3 = new VitServer.ValueInt();
                        ProtoBuf.ProtoReader.NoteObject(valueInt3, b);
                        a = valueInt3;
                    }
                    b.AppendExtensionData(a);
                    break;
            }
        }
        if (a == null)
        {
            VitServer.ValueInt valueInt4 = new VitServer.ValueInt();
            ProtoBuf.ProtoReader.NoteObject(valueInt4, b);
            a = valueInt4;
        }
        return a;
    }

    private static void Write(VitServer.ValueBool a, ProtoBuf.ProtoWriter b)
    {
        if ((object)((object)a).GetType() != (object)typeof(VitServer.ValueBool))
        {
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(VitServer.ValueBool), ((object)a).GetType());
        }
        string key = a.key;
        if (key != null)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, b);
            ProtoBuf.ProtoWriter.WriteString(key, b);
        }
        bool value = a.value;
        ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, b);
        ProtoBuf.ProtoWriter.WriteBoolean(value, b);
        ProtoBuf.ProtoWriter.AppendExtensionData(a, b);
    }

    private static VitServer.ValueBool Read(VitServer.ValueBool a, ProtoBuf.ProtoReader b)
    {
        int num;
        while ((num = b.ReadFieldHeader()) > 0)
        {
            switch (num)
            {
                case 1:
                    if (a == null)
                    {
                        VitServer.ValueBool valueBool = new VitServer.ValueBool();
                        ProtoBuf.ProtoReader.NoteObject(valueBool, b);
                        a = valueBool;
                    }
                    {
                        string text = b.ReadString();
                        if (text != null)
                        {
                            a.key = text;
                        }
                        break;
                    }
                case 2:
                    if (a == null)
                    {
                        VitServer.ValueBool valueBool2 = new VitServer.ValueBool();
                        ProtoBuf.ProtoReader.NoteObject(valueBool2, b);
                        a = valueBool2;
                    }
                    a.value = b.ReadBoolean();
                    break;
                default:
                    if (a == null)
                    {
                        VitServer.ValueBool valueBool3 = new VitServer.ValueBool();
                        ProtoBuf.ProtoReader.NoteObject(valueBool3, b);
                        a = valueBool3;
                    }
                    b.AppendExtensionData(a);
                    break;
            }
        }
        if (a == null)
        {
            VitServer.ValueBool valueBool4 = new VitServer.ValueBool();
            ProtoBuf.ProtoReader.NoteObject(valueBool4, b);
            a = valueBool4;
        }
        return a;
    }

    private static void Write(VitServer.ValueString a, ProtoBuf.ProtoWriter b)
    {
        if ((object)((object)a).GetType() != (object)typeof(VitServer.ValueString))
        {
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(VitServer.ValueString), ((object)a).GetType());
        }
        string key = a.key;
        if (key != null)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, b);
            ProtoBuf.ProtoWriter.WriteString(key, b);
        }
        string value = a.value;
        if (value != null)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, b);
            ProtoBuf.ProtoWriter.WriteString(value, b);
        }
        ProtoBuf.ProtoWriter.AppendExtensionData(a, b);
    }

    private static VitServer.ValueString Read(VitServer.ValueString a, ProtoBuf.ProtoReader b)
    {
        int num;
        while ((num = b.ReadFieldHeader()) > 0)
        {
            switch (num)
            {
                case 1:
                    if (a == null)
                    {
                        VitServer.ValueString valueString = new VitServer.ValueString();
                        ProtoBuf.ProtoReader.NoteObject(valueString, b);
                        a = valueString;
                    }
                    {
                        string text = b.ReadString();
                        if (text != null)
                        {
                            a.key = text;
                        }
                        break;
                    }
                case 2:
                    if (a == null)
                    {
                        VitServer.ValueString valueString2 = new VitServer.ValueString();
                        ProtoBuf.ProtoReader.NoteObject(valueString2, b);
                        a = valueString2;
                    }
                    {
                        string text2 = b.ReadString();
                        if (text2 != null)
                        {
                            a.value = text2;
                        }
                        break;
                    }
                default:
                    if (a == null)
                    {
                        VitServer.ValueString valueString3 = new VitServer.ValueString();
                        ProtoBuf.ProtoReader.NoteObject(valueString3, b);
                        a = valueString3;
                    }
                    b.AppendExtensionData(a);
                    break;
            }
        }
        if (a == null)
        {
            VitServer.ValueString valueString4 = new VitServer.ValueString();
            ProtoBuf.ProtoReader.NoteObject(valueString4, b);
            a = valueString4;
        }
        return a;
    }

    private static void Write(VitServer.ValueArray a, ProtoBuf.ProtoWriter b)
    {
        if ((object)((object)a).GetType() != (object)typeof(VitServer.ValueArray))
        {
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(VitServer.ValueArray), ((object)a).GetType());
        }
        string key = a.key;
        if (key != null)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, b);
            ProtoBuf.ProtoWriter.WriteString(key, b);
        }
        System.Collections.Generic.List<int> value = a.value;
        if (value != null)
        {
            foreach (int valueItem in value)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, b);
                ProtoBuf.ProtoWriter.WriteInt32(valueItem, b);
            }
        }
        ProtoBuf.ProtoWriter.AppendExtensionData(a, b);
    }

    private static VitServer.ValueArray Read(VitServer.ValueArray a, ProtoBuf.ProtoReader b)
    {
        int num;
        while ((num = b.ReadFieldHeader()) > 0)
        {
            switch (num)
            {
                case 1:
                    if (a == null)
                    {
                        VitServer.ValueArray valueArray = new VitServer.ValueArray();
                        ProtoBuf.ProtoReader.NoteObject(valueArray, b);
                        a = valueArray;
                    }
                    {
                        string text = b.ReadString();
                        if (text != null)
                        {
                            a.key = text;
                        }
                        break;
                    }
                case 2:
                    if (a == null)
                    {
                        VitServer.ValueArray valueArray2 = new VitServer.ValueArray();
                        ProtoBuf.ProtoReader.NoteObject(valueArray2, b);
                        a = valueArray2;
                    }
                    {
                        if (a.value == null)
                        {
                            a.value = new System.Collections.Generic.List<int>();
                        }
                        a.value.Add(b.ReadInt32());
                        break;
                    }
                default:
                    if (a == null)
                    {
                        VitServer.ValueArray valueArray3 = new VitServer.ValueArray();
                        ProtoBuf.ProtoReader.NoteObject(valueArray3, b);
                        a = valueArray3;
                    }
                    b.AppendExtensionData(a);
                    break;
            }
        }
        if (a == null)
        {
            VitServer.ValueArray valueArray4 = new VitServer.ValueArray();
            ProtoBuf.ProtoReader.NoteObject(valueArray4, b);
            a = valueArray4;
        }
        return a;
    }

    private static void Write(VitServer.ValueBoolAry a, ProtoBuf.ProtoWriter b)
    {
        if ((object)((object)a).GetType() != (object)typeof(VitServer.ValueBoolAry))
        {
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(VitServer.ValueBoolAry), ((object)a).GetType());
        }
        string key = a.key;
        if (key != null)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, b);
            ProtoBuf.ProtoWriter.WriteString(key, b);
        }
        System.Collections.Generic.List<bool> value = a.value;
        if (value != null)
        {
            foreach (bool valueItem in value)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, b);
                ProtoBuf.ProtoWriter.WriteBoolean(valueItem, b);
            }
        }
        ProtoBuf.ProtoWriter.AppendExtensionData(a, b);
    }

    private static VitServer.ValueBoolAry Read(VitServer.ValueBoolAry a, ProtoBuf.ProtoReader b)
    {
        int num;
        while ((num = b.ReadFieldHeader()) > 0)
        {
            switch (num)
            {
                case 1:
                    if (a == null)
                    {
                        VitServer.ValueBoolAry valueBoolAry = new VitServer.ValueBoolAry();
                        ProtoBuf.ProtoReader.NoteObject(valueBoolAry, b);
                        a = valueBoolAry;
                    }
                    {
                        string text = b.ReadString();
                        if (text != null)
                        {
                            a.key = text;
                        }
                        break;
                    }
                case 2:
                    if (a == null)
                    {
                        VitServer.ValueBoolAry valueBoolAry2 = new VitServer.ValueBoolAry();
                        ProtoBuf.ProtoReader.NoteObject(valueBoolAry2, b);
                        a = valueBoolAry2;
                    }
                    {
                        if (a.value == null)
                        {
                            a.value = new System.Collections.Generic.List<bool>();
                        }
                        a.value.Add(b.ReadBoolean());
                        break;
                    }
                default:
                    if (a == null)
                    {
                        VitServer.ValueBoolAry valueBoolAry3 = new VitServer.ValueBoolAry();
                        ProtoBuf.ProtoReader.NoteObject(valueBoolAry3, b);
                        a = valueBoolAry3;
                    }
                    b.AppendExtensionData(a);
                    break;
            }
        }
        if (a == null)
        {
            VitServer.ValueBoolAry valueBoolAry4 = new VitServer.ValueBoolAry();
            ProtoBuf.ProtoReader.NoteObject(valueBoolAry4, b);
            a = valueBoolAry4;
        }
        return a;
    }

    private static void Write(VitServer.ValueStringAry a, ProtoBuf.ProtoWriter b)
    {
        if ((object)((object)a).GetType() != (object)typeof(VitServer.ValueStringAry))
        {
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(VitServer.ValueStringAry), ((object)a).GetType());
        }
        string key = a.key;
        if (key != null)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, b);
            ProtoBuf.ProtoWriter.WriteString(key, b);
        }
        System.Collections.Generic.List<string> value = a.value;
        if (value != null)
        {
            foreach (string valueItem in value)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, b);
                ProtoBuf.ProtoWriter.WriteString(valueItem, b);
            }
        }
        ProtoBuf.ProtoWriter.AppendExtensionData(a, b);
    }

    private static VitServer.ValueStringAry Read(VitServer.ValueStringAry a, ProtoBuf.ProtoReader b)
    {
        int num;
        while ((num = b.ReadFieldHeader()) > 0)
        {
            switch (num)
            {
                case 1:
                    if (a == null)
                    {
                        VitServer.ValueStringAry valueStringAry = new VitServer.ValueStringAry();
                        ProtoBuf.ProtoReader.NoteObject(valueStringAry, b);
                        a = valueStringAry;
                    }
                    {
                        string text = b.ReadString();
                        if (text != null)
                        {
                            a.key = text;
                        }
                        break;
                    }
                case 2:
                    if (a == null)
                    {
                        VitServer.ValueStringAry valueStringAry2 = new VitServer.ValueStringAry();
                        ProtoBuf.ProtoReader.NoteObject(valueStringAry2, b);
                        a = valueStringAry2;
                    }
                    {
                        if (a.value == null)
                        {
                            a.value = new System.Collections.Generic.List<string>();
                        }
                        a.value.Add(b.ReadString());
                        break;
                    }
                default:
                    if (a == null)
                    {
                        VitServer.ValueStringAry valueStringAry3 = new VitServer.ValueStringAry();
                        ProtoBuf.ProtoReader.NoteObject(valueStringAry3, b);
                        a = valueStringAry3;
                    }
                    b.AppendExtensionData(a);
                    break;
            }
        }
        if (a == null)
        {
            VitServer.ValueStringAry valueStringAry4 = new VitServer.ValueStringAry();
            ProtoBuf.ProtoReader.NoteObject(valueStringAry4, b);
            a = valueStringAry4;
        }
        return a;
    }

    private static void Write(VitServer.ValueIntMap a, ProtoBuf.ProtoWriter b)
    {
        if ((object)((object)a).GetType() != (object)typeof(VitServer.ValueIntMap))
        {
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(VitServer.ValueIntMap), ((object)a).GetType());
        }
        string key = a.key;
        if (key != null)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, b);
            ProtoBuf.ProtoWriter.WriteString(key, b);
        }
        System.Collections.Generic.List<VitServer.ValueInt> value = a.value;
        if (value != null)
        {
            foreach (VitServer.ValueInt valueItem in value)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, b);
                ProtoBuf.SubItemToken valueItemToken = ProtoBuf.ProtoWriter.StartSubItem(valueItem, b);
                Write(valueItem, b);
                ProtoBuf.ProtoWriter.EndSubItem(valueItemToken, b);
            }
        }
        ProtoBuf.ProtoWriter.AppendExtensionData(a, b);
    }

    private static VitServer.ValueIntMap Read(VitServer.ValueIntMap a, ProtoBuf.ProtoReader b)
    {
        int num;
        while ((num = b.ReadFieldHeader()) > 0)
        {
            switch (num)
            {
                case 1:
                    if (a == null)
                    {
                        VitServer.ValueIntMap valueIntMap = new VitServer.ValueIntMap();
                        ProtoBuf.ProtoReader.NoteObject(valueIntMap, b);
                        a = valueIntMap;
                    }
                    {
                        string text = b.ReadString();
                        if (text != null)
                        {
                            a.key = text;
                        }
                        break;
                    }
                case 2:
                    if (a == null)
                    {
                        VitServer.ValueIntMap valueIntMap2 = new VitServer.ValueIntMap();
                        ProtoBuf.ProtoReader.NoteObject(valueIntMap2, b);
                        a = valueIntMap2;
                    }
                    {
                        if (a.value == null)
                        {
                            a.value = new System.Collections.Generic.List<VitServer.ValueInt>();
                        }
                        ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(b);
                        a.value.Add(Read((VitServer.ValueInt)null, b));
                        ProtoBuf.ProtoReader.EndSubItem(token, b);
                        break;
                    }
                default:
                    if (a == null)
                    {
                        VitServer.ValueIntMap valueIntMap3 = new VitServer.ValueIntMap();
                        ProtoBuf.ProtoReader.NoteObject(valueIntMap3, b);
                        a = valueIntMap3;
                    }
                    b.AppendExtensionData(a);
                    break;
            }
        }
        if (a == null)
        {
            VitServer.ValueIntMap valueIntMap4 = new VitServer.ValueIntMap();
            ProtoBuf.ProtoReader.NoteObject(valueIntMap4, b);
            a = valueIntMap4;
        }
        return a;
    }

    private static void Write(VitServer.ValueStringMap a, ProtoBuf.ProtoWriter b)
    {
        if ((object)((object)a).GetType() != (object)typeof(VitServer.ValueStringMap))
        {
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(VitServer.ValueStringMap), ((object)a).GetType());
        }
        string key = a.key;
        if (key != null)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, b);
            ProtoBuf.ProtoWriter.WriteString(key, b);
        }
        System.Collections.Generic.List<VitServer.ValueString> value = a.value;
        if (value != null)
        {
            foreach (VitServer.ValueString valueItem in value)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, b);
                ProtoBuf.SubItemToken valueItemToken = ProtoBuf.ProtoWriter.StartSubItem(valueItem, b);
                Write(valueItem, b);
                ProtoBuf.ProtoWriter.EndSubItem(valueItemToken, b);
            }
        }
        ProtoBuf.ProtoWriter.AppendExtensionData(a, b);
    }

    private static VitServer.ValueStringMap Read(VitServer.ValueStringMap a, ProtoBuf.ProtoReader b)
    {
        int num;
        while ((num = b.ReadFieldHeader()) > 0)
        {
            switch (num)
            {
                case 1:
                    if (a == null)
                    {
                        VitServer.ValueStringMap valueStringMap = new VitServer.ValueStringMap();
                        ProtoBuf.ProtoReader.NoteObject(valueStringMap, b);
                        a = valueStringMap;
                    }
                    {
                        string text = b.ReadString();
                        if (text != null)
                        {
                            a.key = text;
                        }
                        break;
                    }
                case 2:
                    if (a == null)
                    {
                        VitServer.ValueStringMap valueStringMap2 = new VitServer.ValueStringMap();
                        ProtoBuf.ProtoReader.NoteObject(valueStringMap2, b);
                        a = valueStringMap2;
                    }
                    {
                        if (a.value == null)
                        {
                            a.value = new System.Collections.Generic.List<VitServer.ValueString>();
                        }
                        ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(b);
                        a.value.Add(Read((VitServer.ValueString)null, b));
                        ProtoBuf.ProtoReader.EndSubItem(token, b);
                        break;
                    }
                default:
                    if (a == null)
                    {
                        VitServer.ValueStringMap valueStringMap3 = new VitServer.ValueStringMap();
                        ProtoBuf.ProtoReader.NoteObject(valueStringMap3, b);
                        a = valueStringMap3;
                    }
                    b.AppendExtensionData(a);
                    break;
            }
        }
        if (a == null)
        {
            VitServer.ValueStringMap valueStringMap4 = new VitServer.ValueStringMap();
            ProtoBuf.ProtoReader.NoteObject(valueStringMap4, b);
            a = valueStringMap4;
        }
        return a;
    }

    private static void Write(VitServer.ValueObject a, ProtoBuf.ProtoWriter b)
    {
        if ((object)((object)a).GetType() != (object)typeof(VitServer.ValueObject))
        {
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(VitServer.ValueObject), ((object)a).GetType());
        }
        string key = a.key;
        if (key != null)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, b);
            ProtoBuf.ProtoWriter.WriteString(key, b);
        }
        string value = a.value;
        if (value != null)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, b);
            ProtoBuf.ProtoWriter.WriteString(value, b);
        }
        ProtoBuf.ProtoWriter.AppendExtensionData(a, b);
    }

    private static VitServer.ValueObject Read(VitServer.ValueObject a, ProtoBuf.ProtoReader b)
    {
        int num;
        while ((num = b.ReadFieldHeader()) > 0)
        {
            switch (num)
            {
                case 1:
                    if (a == null)
                    {
                        VitServer.ValueObject valueObject = new VitServer.ValueObject();
                        ProtoBuf.ProtoReader.NoteObject(valueObject, b);
                        a = valueObject;
                    }
                    {
                        string text = b.ReadString();
                        if (text != null)
                        {
                            a.key = text;
                        }
                        break;
                    }
                case 2:
                    if (a == null)
                    {
                        VitServer.ValueObject valueObject2 = new VitServer.ValueObject();
                        ProtoBuf.ProtoReader.NoteObject(valueObject2, b);
                        a = valueObject2;
                    }
                    {
                        string text2 = b.ReadString();
                        if (text2 != null)
                        {
                            a.value = text2;
                        }
                        break;
                    }
                default:
                    if (a == null)
                    {
                        VitServer.ValueObject valueObject3 = new VitServer.ValueObject();
                        ProtoBuf.ProtoReader.NoteObject(valueObject3, b);
                        a = valueObject3;
                    }
                    b.AppendExtensionData(a);
                    break;
            }
        }
        if (a == null)
        {
            VitServer.ValueObject valueObject4 = new VitServer.ValueObject();
            ProtoBuf.ProtoReader.NoteObject(valueObject4, b);
            a = valueObject4;
        }
        return a;
    }

    private static void Write(VitServer.MsgAccountOnOffReq a, ProtoBuf.ProtoWriter b)
    {
        if ((object)((object)a).GetType() != (object)typeof(VitServer.MsgAccountOnOffReq))
        {
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(VitServer.MsgAccountOnOffReq), ((object)a).GetType());
        }
        string channel = a.channel;
        if (channel != null)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, b);
            ProtoBuf.ProtoWriter.WriteString(channel, b);
        }
        string version = a.version;
        if (version != null)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, b);
            ProtoBuf.ProtoWriter.WriteString(version, b);
        }
        ProtoBuf.ProtoWriter.AppendExtensionData(a, b);
    }

    private static VitServer.MsgAccountOnOffReq Read(VitServer.MsgAccountOnOffReq a, ProtoBuf.ProtoReader b)
    {
        int num;
        while ((num = b.ReadFieldHeader()) > 0)
        {
            switch (num)
            {
                case 1:
                    if (a == null)
                    {
                        VitServer.MsgAccountOnOffReq msgAccountOnOffReq = new VitServer.MsgAccountOnOffReq();
                        ProtoBuf.ProtoReader.NoteObject(msgAccountOnOffReq, b);
                        a = msgAccountOnOffReq;
                    }
                    {
                        string text = b.ReadString();
                        if (text != null)
                        {
                            a.channel = text;
                        }
                        break;
                    }
                case 2:
                    if (a == null)
                    {
                        VitServer.MsgAccountOnOffReq msgAccountOnOffReq2 = new VitServer.MsgAccountOnOffReq();
                        ProtoBuf.ProtoReader.NoteObject(msgAccountOnOffReq2, b);
                        a = msgAccountOnOffReq2;
                    }
                    {
                        string text2 = b.ReadString();
                        if (text2 != null)
                        {
                            a.version = text2;
                        }
                        break;
                    }
                default:
                    if (a == null)
                    {
                        VitServer.MsgAccountOnOffReq msgAccountOnOffReq3 = new VitServer.MsgAccountOnOffReq();
                        ProtoBuf.ProtoReader.NoteObject(msgAccountOnOffReq3, b);
                        a = msgAccountOnOffReq3;
                    }
                    b.AppendExtensionData(a);
                    break;
            }
        }
        if (a == null)
        {
            VitServer.MsgAccountOnOffReq msgAccountOnOffReq4 = new VitServer.MsgAccountOnOffReq();
            ProtoBuf.ProtoReader.NoteObject(msgAccountOnOffReq4, b);
            a = msgAccountOnOffReq4;
        }
        return a;
    }

    private static void Write(VitServer.MsgAccountOnOffRep a, ProtoBuf.ProtoWriter b)
    {
        if ((object)((object)a).GetType() != (object)typeof(VitServer.MsgAccountOnOffRep))
        {
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(VitServer.MsgAccountOnOffRep), ((object)a).GetType());
        }
        int result = a.result;
        ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, b);
        ProtoBuf.ProtoWriter.WriteInt32(result, b);
        int pvp = a.pvp;
        ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, b);
        ProtoBuf.ProtoWriter.WriteInt32(pvp, b);
        int arcade = a.arcade;
        ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, b);
        ProtoBuf.ProtoWriter.WriteInt32(arcade, b);
        int blood = a.blood;
        ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.Variant, b);
        ProtoBuf.ProtoWriter.WriteInt32(blood, b);
        int lottery = a.lottery;
        ProtoBuf.ProtoWriter.WriteFieldHeader(5, ProtoBuf.WireType.Variant, b);
        ProtoBuf.ProtoWriter.WriteInt32(lottery, b);
        int clearLevel = a.clearLevel;
        ProtoBuf.ProtoWriter.WriteFieldHeader(6, ProtoBuf.WireType.Variant, b);
        ProtoBuf.ProtoWriter.WriteInt32(clearLevel, b);
        string url = a.url;
        if (url != null)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(7, ProtoBuf.WireType.String, b);
            ProtoBuf.ProtoWriter.WriteString(url, b);
        }
        string adsOption = a.adsOption;
        if (adsOption != null)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(8, ProtoBuf.WireType.String, b);
            ProtoBuf.ProtoWriter.WriteString(adsOption, b);
        }
        ProtoBuf.ProtoWriter.AppendExtensionData(a, b);
    }

    private static VitServer.MsgAccountOnOffRep Read(VitServer.MsgAccountOnOffRep a, ProtoBuf.ProtoReader b)
    {
        int num;
        while ((num = b.ReadFieldHeader()) > 0)
        {
            switch (num)
            {
                case 1:
                    if (a == null)
                    {
                        VitServer.MsgAccountOnOffRep msgAccountOnOffRep = new VitServer.MsgAccountOnOffRep();
                        ProtoBuf.ProtoReader.NoteObject(msgAccountOnOffRep, b);
                        a = msgAccountOnOffRep;
                    }
                    a.result = b.ReadInt32();
                    break;
                case 2:
                    if (a == null)
                    {
                        VitServer.MsgAccountOnOffRep msgAccountOnOffRep2 = new VitServer.MsgAccountOnOffRep();
                        ProtoBuf.ProtoReader.NoteObject(msgAccountOnOffRep2, b);
                        a = msgAccountOnOffRep2;
                    }
                    a.pvp = b.ReadInt32();
                    break;
                case 3:
                    if (a == null)
                    {
                        VitServer.MsgAccountOnOffRep msgAccountOnOffRep3 = new VitServer.MsgAccountOnOffRep();
                        ProtoBuf.ProtoReader.NoteObject(msgAccountOnOffRep3, b);
                        a = msgAccountOnOffRep3;
                    }
                    a.arcade = b.ReadInt32();
                    break;
                case 4:
                    if (a == null)
                    {
                        VitServer.MsgAccountOnOffRep msgAccountOnOffRep4 = new VitServer.MsgAccountOnOffRep();
                        ProtoBuf.ProtoReader.NoteObject(msgAccountOnOffRep4, b);
                        a = msgAccountOnOffRep4;
                    }
                    a.blood = b.ReadInt32();
                    break;
                case 5:
                    if (a == null)
                    {
                        VitServer.MsgAccountOnOffRep msgAccountOnOffRep5 = new VitServer.MsgAccountOnOffRep();
                        ProtoBuf.ProtoReader.NoteObject(msgAccountOnOffRep5, b);
                        a = msgAccountOnOffRep5;
                    }
                    a.lottery = b.ReadInt32();
                    break;
                case 6:
                    if (a == null)
                    {
                        VitServer.MsgAccountOnOffRep msgAccountOnOffRep6 = new VitServer.MsgAccountOnOffRep();
                        ProtoBuf.ProtoReader.NoteObject(msgAccountOnOffRep6, b);
                        a = msgAccountOnOffRep6;
                    }
                    a.clearLevel = b.ReadInt32();
                    break;
                case 7:
                    if (a == null)
                    {
                        VitServer.MsgAccountOnOffRep msgAccountOnOffRep7 = new VitServer.MsgAccountOnOffRep();
                        ProtoBuf.ProtoReader.NoteObject(msgAccountOnOffRep7, b);
                        a = msgAccountOnOffRep7;
                    }
                    {
                        string text = b.ReadString();
                        if (text != null)
                        {
                            a.url = text;
                        }
                        break;
                    }
                case 8:
                    if (a == null)
                    {
                        VitServer.MsgAccountOnOffRep msgAccountOnOffRep8 = new VitServer.MsgAccountOnOffRep();
                        ProtoBuf.ProtoReader.NoteObject(msgAccountOnOffRep8, b);
                        a = msgAccountOnOffRep8;
                    }
                    {
                        string text2 = b.ReadString();
                        if (text2 != null)
                        {
                            a.adsOption = text2;
                        }
                        break;
                    }
                default:
                    if (a == null)
                    {
                        VitServer.MsgAccountOnOffRep msgAccountOnOffRep9 = new VitServer.MsgAccountOnOffRep();
                        ProtoBuf.ProtoReader.NoteObject(msgAccountOnOffRep9, b);
                        a = msgAccountOnOffRep9;
                    }
                    b.AppendExtensionData(a);
                    break;
            }
        }
        if (a == null)
        {
            VitServer.MsgAccountOnOffRep msgAccountOnOffRep10 = new VitServer.MsgAccountOnOffRep();
            ProtoBuf.ProtoReader.NoteObject(msgAccountOnOffRep10, b);
            a = msgAccountOnOffRep10;
        }
        return a;
    }

    private static void Write(VitServer.MsgUserMonitorReq a, ProtoBuf.ProtoWriter b)
    {
        if ((object)((object)a).GetType() != (object)typeof(VitServer.MsgUserMonitorReq))
        {
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(VitServer.MsgUserMonitorReq), ((object)a).GetType());
        }
        string token = a.token;
        if (token != null)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, b);
            ProtoBuf.ProtoWriter.WriteString(token, b);
        }
        string version = a.version;
        if (version != null)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, b);
            ProtoBuf.ProtoWriter.WriteString(version, b);
        }
        string channel = a.channel;
        if (channel != null)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.String, b);
            ProtoBuf.ProtoWriter.WriteString(channel, b);
        }
        int uid = a.uid;
        ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.Variant, b);
        ProtoBuf.ProtoWriter.WriteInt32(uid, b);
        string deviceid = a.deviceid;
        if (deviceid != null)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(5, ProtoBuf.WireType.String, b);
            ProtoBuf.ProtoWriter.WriteString(deviceid, b);
        }
        System.Collections.Generic.List<VitServer.ValueInt> intInfo = a.intInfo;
        if (intInfo != null)
        {
            foreach (VitServer.ValueInt intInfoItem in intInfo)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(6, ProtoBuf.WireType.String, b);
                ProtoBuf.SubItemToken intInfoItemToken = ProtoBuf.ProtoWriter.StartSubItem(intInfoItem, b);
                Write(intInfoItem, b);
                ProtoBuf.ProtoWriter.EndSubItem(intInfoItemToken, b);
            }
        }
        System.Collections.Generic.List<VitServer.ValueString> stringInfo = a.stringInfo;
        if (stringInfo != null)
        {
            foreach (VitServer.ValueString stringInfoItem in stringInfo)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(7, ProtoBuf.WireType.String, b);
                ProtoBuf.SubItemToken stringInfoItemToken = ProtoBuf.ProtoWriter.StartSubItem(stringInfoItem, b);
                Write(stringInfoItem, b);
                ProtoBuf.ProtoWriter.EndSubItem(stringInfoItemToken, b);
            }
        }
        System.Collections.Generic.List<VitServer.ValueArray> arrayInfo = a.arrayInfo;
        if (arrayInfo != null)
        {
            foreach (VitServer.ValueArray arrayInfoItem in arrayInfo)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(8, ProtoBuf.WireType.String, b);
                ProtoBuf.SubItemToken arrayInfoItemToken = ProtoBuf.ProtoWriter.StartSubItem(arrayInfoItem, b);
                Write(arrayInfoItem, b);
                ProtoBuf.ProtoWriter.EndSubItem(arrayInfoItemToken, b);
            }
        }
        System.Collections.Generic.List<VitServer.ValueObject> objInfo = a.objInfo;
        if (objInfo != null)
        {
            foreach (VitServer.ValueObject objInfoItem in objInfo)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(9, ProtoBuf.WireType.String, b);
                ProtoBuf.SubItemToken objInfoItemToken = ProtoBuf.ProtoWriter.StartSubItem(objInfoItem, b);
                Write(objInfoItem, b);
                ProtoBuf.ProtoWriter.EndSubItem(objInfoItemToken, b);
            }
        }
        ProtoBuf.ProtoWriter.AppendExtensionData(a, b);
    }

    private static VitServer.MsgUserMonitorReq Read(VitServer.MsgUserMonitorReq a, ProtoBuf.ProtoReader b)
    {
        int num;
        while ((num = b.ReadFieldHeader()) > 0)
        {
            switch (num)
            {
                case 1:
                    if (a == null)
                    {
                        VitServer.MsgUserMonitorReq msgUserMonitorReq = new VitServer.MsgUserMonitorReq();
                        ProtoBuf.ProtoReader.NoteObject(msgUserMonitorReq, b);
                        a = msgUserMonitorReq;
                    }
                    {
                        string text = b.ReadString();
                        if (text != null)
                        {
                            a.token = text;
                        }
                        break;
                    }
                case 2:
                    if (a == null)
                    {
                        VitServer.MsgUserMonitorReq msgUserMonitorReq2 = new VitServer.MsgUserMonitorReq();
                        ProtoBuf.ProtoReader.NoteObject(msgUserMonitorReq2, b);
                        a = msgUserMonitorReq2;
                    }
                    {
                        string text2 = b.ReadString();
                        if (text2 != null)
                        {
                            a.version = text2;
                        }
                        break;
                    }
                case 3:
                    if (a == null)
                    {
                        VitServer.MsgUserMonitorReq msgUserMonitorReq3 = new VitServer.MsgUserMonitorReq();
                        ProtoBuf.ProtoReader.NoteObject(msgUserMonitorReq3, b);
                        a = msgUserMonitorReq3;
                    }
                    {
                        string text3 = b.ReadString();
                        if (text3 != null)
                        {
                            a.channel = text3;
                        }
                        break;
                    }
                case 4:
                    if (a == null)
                    {
                        VitServer.MsgUserMonitorReq msgUserMonitorReq4 = new VitServer.MsgUserMonitorReq();
                        ProtoBuf.ProtoReader.NoteObject(msgUserMonitorReq4, b);
                        a = msgUserMonitorReq4;
                    }
                    a.uid = b.ReadInt32();
                    break;
                case 5:
                    if (a == null)
                    {
                        VitServer.MsgUserMonitorReq msgUserMonitorReq5 = new VitServer.MsgUserMonitorReq();
                        ProtoBuf.ProtoReader.NoteObject(msgUserMonitorReq5, b);
                        a = msgUserMonitorReq5;
                    }
                    {
                        string text4 = b.ReadString();
                        if (text4 != null)
                        {
                            a.deviceid = text4;
                        }
                        break;
                    }
                case 6:
                    if (a == null)
                    {
                        VitServer.MsgUserMonitorReq msgUserMonitorReq6 = new VitServer.MsgUserMonitorReq();
                        ProtoBuf.ProtoReader.NoteObject(msgUserMonitorReq6, b);
                        a = msgUserMonitorReq6;
                    }
                    {
                        if (a.intInfo == null)
                        {
                            a.intInfo = new System.Collections.Generic.List<VitServer.ValueInt>();
                        }
                        ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(b);
                        a.intInfo.Add(Read((VitServer.ValueInt)null, b));
                        ProtoBuf.ProtoReader.EndSubItem(token, b);
                        break;
                    }
                case 7:
                    if (a == null)
                    {
                        VitServer.MsgUserMonitorReq msgUserMonitorReq7 = new VitServer.MsgUserMonitorReq();
                        ProtoBuf.ProtoReader.NoteObject(msgUserMonitorReq7, b);
                        a = msgUserMonitorReq7;
                    }
                    {
                        if (a.stringInfo == null)
                        {
                            a.stringInfo = new System.Collections.Generic.List<VitServer.ValueString>();
                        }
                        ProtoBuf.SubItemToken token2 = ProtoBuf.ProtoReader.StartSubItem(b);
                        a.stringInfo.Add(Read((VitServer.ValueString)null, b));
                        ProtoBuf.ProtoReader.EndSubItem(token2, b);
                        break;
                    }
                case 8:
                    if (a == null)
                    {
                        VitServer.MsgUserMonitorReq msgUserMonitorReq8 = new VitServer.MsgUserMonitorReq();
                        ProtoBuf.ProtoReader.NoteObject(msgUserMonitorReq8, b);
                        a = msgUserMonitorReq8;
                    }
                    {
                        if (a.arrayInfo == null)
                        {
                            a.arrayInfo = new System.Collections.Generic.List<VitServer.ValueArray>();
                        }
                        ProtoBuf.SubItemToken token3 = ProtoBuf.ProtoReader.StartSubItem(b);
                        a.arrayInfo.Add(Read((VitServer.ValueArray)null, b));
                        ProtoBuf.ProtoReader.EndSubItem(token3, b);
                        break;
                    }
                case 9:
                    if (a == null)
                    {
                        VitServer.MsgUserMonitorReq msgUserMonitorReq9 = new VitServer.MsgUserMonitorReq();
                        ProtoBuf.ProtoReader.NoteObject(msgUserMonitorReq9, b);
                        a = msgUserMonitorReq9;
                    }
                    {
                        if (a.objInfo == null)
                        {
                            a.objInfo = new System.Collections.Generic.List<VitServer.ValueObject>();
                        }
                        ProtoBuf.SubItemToken token4 = ProtoBuf.ProtoReader.StartSubItem(b);
                        a.objInfo.Add(Read((VitServer.ValueObject)null, b));
                        ProtoBuf.ProtoReader.EndSubItem(token4, b);
                        break;
                    }
                default:
                    if (a == null)
                    {
                        VitServer.MsgUserMonitorReq msgUserMonitorReq10 = new VitServer.MsgUserMonitorReq();
                        ProtoBuf.ProtoReader.NoteObject(msgUserMonitorReq10, b);
                        a = msgUserMonitorReq10;
                    }
                    b.AppendExtensionData(a);
                    break;
            }
        }
        if (a == null)
        {
            VitServer.MsgUserMonitorReq msgUserMonitorReq11 = new VitServer.MsgUserMonitorReq();
            ProtoBuf.ProtoReader.NoteObject(msgUserMonitorReq11, b);
            a = msgUserMonitorReq11;
        }
        return a;
    }

    private static void Write(VitServer.MsgUserMonitorRep a, ProtoBuf.ProtoWriter b)
    {
        if ((object)((object)a).GetType() != (object)typeof(VitServer.MsgUserMonitorRep))
        {
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(VitServer.MsgUserMonitorRep), ((object)a).GetType());
        }
        int version = a.version;
        ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, b);
        ProtoBuf.ProtoWriter.WriteInt32(version, b);
        ProtoBuf.ProtoWriter.AppendExtensionData(a, b);
    }

    private static VitServer.MsgUserMonitorRep Read(VitServer.MsgUserMonitorRep a, ProtoBuf.ProtoReader b)
    {
        int num;
        while ((num = b.ReadFieldHeader()) > 0)
        {
            if (num != 1)
            {
                if (a == null)
                {
                    VitServer.MsgUserMonitorRep msgUserMonitorRep = new VitServer.MsgUserMonitorRep();
                    ProtoBuf.ProtoReader.NoteObject(msgUserMonitorRep, b);
                    a = msgUserMonitorRep;
                }
                b.AppendExtensionData(a);
            }
            else
            {
                if (a == null)
                {
                    VitServer.MsgUserMonitorRep msgUserMonitorRep2 = new VitServer.MsgUserMonitorRep();
                    ProtoBuf.ProtoReader.NoteObject(msgUserMonitorRep2, b);
                    a = msgUserMonitorRep2;
                }
                a.version = b.ReadInt32();
            }
        }
        if (a == null)
        {
            VitServer.MsgUserMonitorRep msgUserMonitorRep3 = new VitServer.MsgUserMonitorRep();
            ProtoBuf.ProtoReader.NoteObject(msgUserMonitorRep3, b);
            a = msgUserMonitorRep3;
        }
        return a;
    }

    private static void Write(VitServer.MsgMonitorConfigReq a, ProtoBuf.ProtoWriter b)
    {
        if ((object)((object)a).GetType() != (object)typeof(VitServer.MsgMonitorConfigReq))
        {
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(VitServer.MsgMonitorConfigReq), ((object)a).GetType());
        }
        string token = a.token;
        if (token != null)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, b);
            ProtoBuf.ProtoWriter.WriteString(token, b);
        }
        string version = a.version;
        if (version != null)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, b);
            ProtoBuf.ProtoWriter.WriteString(version, b);
        }
        ProtoBuf.ProtoWriter.AppendExtensionData(a, b);
    }

    private static VitServer.MsgMonitorConfigReq Read(VitServer.MsgMonitorConfigReq a, ProtoBuf.ProtoReader b)
    {
        int num;
        while ((num = b.ReadFieldHeader()) > 0)
        {
            switch (num)
            {
                case 1:
                    if (a == null)
                    {
                        VitServer.MsgMonitorConfigReq msgMonitorConfigReq = new VitServer.MsgMonitorConfigReq();
                        ProtoBuf.ProtoReader.NoteObject(msgMonitorConfigReq, b);
                        a = msgMonitorConfigReq;
                    }
                    {
                        string text = b.ReadString();
                        if (text != null)
                        {
                            a.token = text;
                        }
                        break;
                    }
                case 2:
                    if (a == null)
                    {
                        VitServer.MsgMonitorConfigReq msgMonitorConfigReq2 = new VitServer.MsgMonitorConfigReq();
                        ProtoBuf.ProtoReader.NoteObject(msgMonitorConfigReq2, b);
                        a = msgMonitorConfigReq2;
                    }
                    {
                        string text2 = b.ReadString();
                        if (text2 != null)
                        {
                            a.version = text2;
                        }
                        break;
                    }
                default:
                    if (a == null)
                    {
                        VitServer.MsgMonitorConfigReq msgMonitorConfigReq3 = new VitServer.MsgMonitorConfigReq();
                        ProtoBuf.ProtoReader.NoteObject(msgMonitorConfigReq3, b);
                        a = msgMonitorConfigReq3;
                    }
                    b.AppendExtensionData(a);
                    break;
            }
        }
        if (a == null)
        {
            VitServer.MsgMonitorConfigReq msgMonitorConfigReq4 = new VitServer.MsgMonitorConfigReq();
            ProtoBuf.ProtoReader.NoteObject(msgMonitorConfigReq4, b);
            a = msgMonitorConfigReq4;
        }
        return a;
    }

    private static void Write(VitServer.MsgMonitorConfigRep a, ProtoBuf.ProtoWriter b)
    {
        if ((object)((object)a).GetType() != (object)typeof(VitServer.MsgMonitorConfigRep))
        {
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(VitServer.MsgMonitorConfigRep), ((object)a).GetType());
        }
        string config = a.config;
        if (config != null)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, b);
            ProtoBuf.ProtoWriter.WriteString(config, b);
        }
        ProtoBuf.ProtoWriter.AppendExtensionData(a, b);
    }

    private static VitServer.MsgMonitorConfigRep Read(VitServer.MsgMonitorConfigRep a, ProtoBuf.ProtoReader b)
    {
        int num;
        while ((num = b.ReadFieldHeader()) > 0)
        {
            if (num != 1)
            {
                if (a == null)
                {
                    VitServer.MsgMonitorConfigRep msgMonitorConfigRep = new VitServer.MsgMonitorConfigRep();
                    ProtoBuf.ProtoReader.NoteObject(msgMonitorConfigRep, b);
                    a = msgMonitorConfigRep;
                }
                b.AppendExtensionData(a);
            }
            else
            {
                if (a == null)
                {
                    VitServer.MsgMonitorConfigRep msgMonitorConfigRep2 = new VitServer.MsgMonitorConfigRep();
                    ProtoBuf.ProtoReader.NoteObject(msgMonitorConfigRep2, b);
                    a = msgMonitorConfigRep2;
                }
                {
                    string text = b.ReadString();
                    if (text != null)
                    {
                        a.config = text;
                    }
                }
            }
        }
        if (a == null)
        {
            VitServer.MsgMonitorConfigRep msgMonitorConfigRep3 = new VitServer.MsgMonitorConfigRep();
            ProtoBuf.ProtoReader.NoteObject(msgMonitorConfigRep3, b);
            a = msgMonitorConfigRep3;
        }
        return a;
    }

    private static void Write(VitServer.PVP_Data a, ProtoBuf.ProtoWriter b)
    {
        if ((object)((object)a).GetType() != (object)typeof(VitServer.PVP_Data))
        {
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(VitServer.PVP_Data), ((object)a).GetType());
        }
        int guid = a.guid;
        ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, b);
        ProtoBuf.ProtoWriter.WriteInt32(guid, b);
        string name = a.name;
        if (name != null)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, b);
            ProtoBuf.ProtoWriter.WriteString(name, b);
        }
        int rank = a.rank;
        ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, b);
        ProtoBuf.ProtoWriter.WriteInt32(rank, b);
        long fightPower = a.fightPower;
        ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.Variant, b);
        ProtoBuf.ProtoWriter.WriteInt64(fightPower, b);
        int vip = a.vip;
        ProtoBuf.ProtoWriter.WriteFieldHeader(5, ProtoBuf.WireType.Variant, b);
        ProtoBuf.ProtoWriter.WriteInt32(vip, b);
        int head = a.head;
        ProtoBuf.ProtoWriter.WriteFieldHeader(6, ProtoBuf.WireType.Variant, b);
        ProtoBuf.ProtoWriter.WriteInt32(head, b);
        int frame = a.frame;
        ProtoBuf.ProtoWriter.WriteFieldHeader(7, ProtoBuf.WireType.Variant, b);
        ProtoBuf.ProtoWriter.WriteInt32(frame, b);
        int fashion = a.fashion;
        ProtoBuf.ProtoWriter.WriteFieldHeader(8, ProtoBuf.WireType.Variant, b);
        ProtoBuf.ProtoWriter.WriteInt32(fashion, b);
        VitServer.Hero_Data hero = a.hero;
        if (hero != null)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(9, ProtoBuf.WireType.String, b);
            ProtoBuf.SubItemToken heroToken = ProtoBuf.ProtoWriter.StartSubItem(hero, b);
            Write(hero, b);
            ProtoBuf.ProtoWriter.EndSubItem(heroToken, b);
        }
        VitServer.Hero_Data generalHero = a.generalHero;
        if (generalHero != null)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(10, ProtoBuf.WireType.String, b);
            ProtoBuf.SubItemToken generalHeroToken = ProtoBuf.ProtoWriter.StartSubItem(generalHero, b);
            Write(generalHero, b);
            ProtoBuf.ProtoWriter.EndSubItem(generalHeroToken, b);
        }
        ProtoBuf.ProtoWriter.AppendExtensionData(a, b);
    }

    private static VitServer.PVP_Data Read(VitServer.PVP_Data a, ProtoBuf.ProtoReader b)
    {
        int num;
        while ((num = b.ReadFieldHeader()) > 0)
        {
            switch (num)
            {
                case 1:
                    if (a == null)
                    {
                        VitServer.PVP_Data pVP_Data = new VitServer.PVP_Data();
                        ProtoBuf.ProtoReader.NoteObject(pVP_Data, b);
                        a = pVP_Data;
                    }
                    a.guid = b.ReadInt32();
                    break;
                case 2:
                    if (a == null)
                    {
                        VitServer.PVP_Data pVP_Data2 = new VitServer.PVP_Data();
                        ProtoBuf.ProtoReader.NoteObject(pVP_Data2, b);
                        a = pVP_Data2;
                    }
                    {
                        string text = b.ReadString();
                        if (text != null)
                        {
                            a.name = text;
                        }
                        break;
                    }
                case 3:
                    if (a == null)
                    {
                        VitServer.PVP_Data pVP_Data3 = new VitServer.PVP_Data();
                        ProtoBuf.ProtoReader.NoteObject(pVP_Data3, b);
                        a = pVP_Data3;
                    }
                    a.rank = b.ReadInt32();
                    break;
                case 4:
                    if (a == null)
                    {
                        VitServer.PVP_Data pVP_Data4 = new VitServer.PVP_Data();
                        ProtoBuf.ProtoReader.NoteObject(pVP_Data4, b);
                        a = pVP_Data4;
                    }
                    a.fightPower = b.ReadInt64();
                    break;
                case 5:
                    if (a == null)
                    {
                        VitServer.PVP_Data pVP_Data5 = new VitServer.PVP_Data();
                        ProtoBuf.ProtoReader.NoteObject(pVP_Data5, b);
                        a = pVP_Data5;
                    }
                    a.vip = b.ReadInt32();
                    break;
                case 6:
                    if (a == null)
                    {
                        VitServer.PVP_Data pVP_Data6 = new VitServer.PVP_Data();
                        ProtoBuf.ProtoReader.NoteObject(pVP_Data6, b);
                        a = pVP_Data6;
                    }
                    a.head = b.ReadInt32();
                    break;
                case 7:
                    if (a == null)
                    {
                        VitServer.PVP_Data pVP_Data7 = new VitServer.PVP_Data();
                        ProtoBuf.ProtoReader.NoteObject(pVP_Data7, b);
                        a = pVP_Data7;
                    }
                    a.frame = b.ReadInt32();
                    break;
                case 8:
                    if (a == null)
                    {
                        VitServer.PVP_Data pVP_Data8 = new VitServer.PVP_Data();
                        ProtoBuf.ProtoReader.NoteObject(pVP_Data8, b);
                        a = pVP_Data8;
                    }
                    a.fashion = b.ReadInt32();
                    break;
                case 9:
                    if (a == null)
                    {
                        VitServer.PVP_Data pVP_Data9 = new VitServer.PVP_Data();
                        ProtoBuf.ProtoReader.NoteObject(pVP_Data9, b);
                        a = pVP_Data9;
                    }
                    {
                        ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(b);
                        a.hero = Read(a.hero, b);
                        ProtoBuf.ProtoReader.EndSubItem(token, b);
                        break;
                    }
                case 10:
                    if (a == null)
                    {
                        VitServer.PVP_Data pVP_Data10 = new VitServer.PVP_Data();
                        ProtoBuf.ProtoReader.NoteObject(pVP_Data10, b);
                        a = pVP_Data10;
                    }
                    {
                        ProtoBuf.SubItemToken token2 = ProtoBuf.ProtoReader.StartSubItem(b);
                        a.generalHero = Read(a.generalHero, b);
                        ProtoBuf.ProtoReader.EndSubItem(token2, b);
                        break;
                    }
                default:
                    if (a == null)
                    {
                        VitServer.PVP_Data pVP_Data11 = new VitServer.PVP_Data();
                        ProtoBuf.ProtoReader.NoteObject(pVP_Data11, b);
                        a = pVP_Data11;
                    }
                    b.AppendExtensionData(a);
                    break;
            }
        }
        if (a == null)
        {
            VitServer.PVP_Data pVP_Data12 = new VitServer.PVP_Data();
            ProtoBuf.ProtoReader.NoteObject(pVP_Data12, b);
            a = pVP_Data12;
        }
        return a;
    }

    private static void Write(VitServer.PVPSkill a, ProtoBuf.ProtoWriter b)
    {
        if ((object)((object)a).GetType() != (object)typeof(VitServer.PVPSkill))
        {
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(VitServer.PVPSkill), ((object)a).GetType());
        }
        int id = a.id;
        ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, b);
        ProtoBuf.ProtoWriter.WriteInt32(id, b);
        int level = a.level;
        ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, b);
        ProtoBuf.ProtoWriter.WriteInt32(level, b);
        ProtoBuf.ProtoWriter.AppendExtensionData(a, b);
    }

    private static VitServer.PVPSkill Read(VitServer.PVPSkill a, ProtoBuf.ProtoReader b)
    {
        int num;
        while ((num = b.ReadFieldHeader()) > 0)
        {
            switch (num)
            {
                case 1:
                    if (a == null)
                    {
                        VitServer.PVPSkill pVPSkill = new VitServer.PVPSkill();
                        ProtoBuf.ProtoReader.NoteObject(pVPSkill, b);
                        a = pVPSkill;
                    }
                    a.id = b.ReadInt32();
                    break;
                case 2:
                    if (a == null)
                    {
                        VitServer.PVPSkill pVPSkill2 = new VitServer.PVPSkill();
                        ProtoBuf.ProtoReader.NoteObject(pVPSkill2, b);
                        a = pVPSkill2;
                    }
                    a.level = b.ReadInt32();
                    break;
                default:
                    if (a == null)
                    {
                        VitServer.PVPSkill pVPSkill3 = new VitServer.PVPSkill();
                        ProtoBuf.ProtoReader.NoteObject(pVPSkill3, b);
                        a = pVPSkill3;
                    }
                    b.AppendExtensionData(a);
                    break;
            }
        }
        if (a == null)
        {
            VitServer.PVPSkill pVPSkill4 = new VitServer.PVPSkill();
            ProtoBuf.ProtoReader.NoteObject(pVPSkill4, b);
            a = pVPSkill4;
        }
        return a;
    }

    private static void Write(VitServer.Hero_Data a, ProtoBuf.ProtoWriter b)
    {
        if ((object)((object)a).GetType() != (object)typeof(VitServer.Hero_Data))
        {
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(VitServer.Hero_Data), ((object)a).GetType());
        }
        int type = a.type;
        ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, b);
        ProtoBuf.ProtoWriter.WriteInt32(type, b);
        int templateID = a.templateID;
        ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, b);
        ProtoBuf.ProtoWriter.WriteInt32(templateID, b);
        int level = a.level;
        ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, b);
        ProtoBuf.ProtoWriter.WriteInt32(level, b);
        System.Collections.Generic.List<VitServer.PVPEquip> equips = a.equips;
        if (equips != null)
        {
            foreach (VitServer.PVPEquip equipsItem in equips)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.String, b);
                ProtoBuf.SubItemToken equipsItemToken = ProtoBuf.ProtoWriter.StartSubItem(equipsItem, b);
                Write(equipsItem, b);
                ProtoBuf.ProtoWriter.EndSubItem(equipsItemToken, b);
            }
        }
        System.Collections.Generic.List<VitServer.PVPSkill> skills = a.skills;
        if (skills != null)
        {
            foreach (VitServer.PVPSkill skillsItem in skills)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(5, ProtoBuf.WireType.String, b);
                ProtoBuf.SubItemToken skillsItemToken = ProtoBuf.ProtoWriter.StartSubItem(skillsItem, b);
                Write(skillsItem, b);
                ProtoBuf.ProtoWriter.EndSubItem(skillsItemToken, b);
            }
        }
        System.Collections.Generic.List<VitServer.PVPProperty> potion = a.potion;
        if (potion != null)
        {
            foreach (VitServer.PVPProperty potionItem in potion)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(6, ProtoBuf.WireType.String, b);
                ProtoBuf.SubItemToken potionItemToken = ProtoBuf.ProtoWriter.StartSubItem(potionItem, b);
                Write(potionItem, b);
                ProtoBuf.ProtoWriter.EndSubItem(potionItemToken, b);
            }
        }
        System.Collections.Generic.List<VitServer.PVPProperty> lieutCard = a.lieutCard;
        if (lieutCard != null)
        {
            foreach (VitServer.PVPProperty lieutCardItem in lieutCard)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(7, ProtoBuf.WireType.String, b);
                ProtoBuf.SubItemToken lieutCardItemToken = ProtoBuf.ProtoWriter.StartSubItem(lieutCardItem, b);
                Write(lieutCardItem, b);
                ProtoBuf.ProtoWriter.EndSubItem(lieutCardItemToken, b);
            }
        }
        ProtoBuf.ProtoWriter.AppendExtensionData(a, b);
    }

    private static VitServer.Hero_Data Read(VitServer.Hero_Data a, ProtoBuf.ProtoReader b)
    {
        int num;
        while ((num = b.ReadFieldHeader()) > 0)
        {
            switch (num)
            {
                case 1:
                    if (a == null)
                    {
                        VitServer.Hero_Data hero_Data = new VitServer.Hero_Data();
                        ProtoBuf.ProtoReader.NoteObject(hero_Data, b);
                        a = hero_Data;
                    }
                    a.type = b.ReadInt32();
                    break;
                case 2:
                    if (a == null)
                    {
                        VitServer.Hero_Data hero_Data2 = new VitServer.Hero_Data();
                        ProtoBuf.ProtoReader.NoteObject(hero_Data2, b);
                        a = hero_Data2;
                    }
                    a.templateID = b.ReadInt32();
                    break;
                case 3:
                    if (a == null)
                    {
                        VitServer.Hero_Data hero_Data3 = new VitServer.Hero_Data();
                        ProtoBuf.ProtoReader.NoteObject(hero_Data3, b);
                        a = hero_Data3;
                    }
                    a.level = b.ReadInt32();
                    break;
                case 4:
                    if (a == null)
                    {
                        VitServer.Hero_Data hero_Data4 = new VitServer.Hero_Data();
                        ProtoBuf.ProtoReader.NoteObject(hero_Data4, b);
                        a = hero_Data4;
                    }
                    {
                        if (a.equips == null)
                        {
                            a.equips = new System.Collections.Generic.List<VitServer.PVPEquip>();
                        }
                        ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(b);
                        a.equips.Add(Read((VitServer.PVPEquip)null, b));
                        ProtoBuf.ProtoReader.EndSubItem(token, b);
                        break;
                    }
                case 5:
                    if (a == null)
                    {
                        VitServer.Hero_Data hero_Data5 = new VitServer.Hero_Data();
                        ProtoBuf.ProtoReader.NoteObject(hero_Data5, b);
                        a = hero_Data5;
                    }
                    {
                        if (a.skills == null)
                        {
                            a.skills = new System.Collections.Generic.List<VitServer.PVPSkill>();
                        }
                        ProtoBuf.SubItemToken token2 = ProtoBuf.ProtoReader.StartSubItem(b);
                        a.skills.Add(Read((VitServer.PVPSkill)null, b));
                        ProtoBuf.ProtoReader.EndSubItem(token2, b);
                        break;
                    }
                case 6:
                    if (a == null)
                    {
                        VitServer.Hero_Data hero_Data6 = new VitServer.Hero_Data();
                        ProtoBuf.ProtoReader.NoteObject(hero_Data6, b);
                        a = hero_Data6;
                    }
                    {
                        if (a.potion == null)
                        {
                            a.potion = new System.Collections.Generic.List<VitServer.PVPProperty>();
                        }
                        ProtoBuf.SubItemToken token3 = ProtoBuf.ProtoReader.StartSubItem(b);
                        a.potion.Add(Read((VitServer.PVPProperty)null, b));
                        ProtoBuf.ProtoReader.EndSubItem(token3, b);
                        break;
                    }
                case 7:
                    if (a == null)
                    {
                        VitServer.Hero_Data hero_Data7 = new VitServer.Hero_Data();
                        ProtoBuf.ProtoReader.NoteObject(hero_Data7, b);
                        a = hero_Data7;
                    }
                    {
                        if (a.lieutCard == null)
                        {
                            a.lieutCard = new System.Collections.Generic.List<VitServer.PVPProperty>();
                        }
                        ProtoBuf.SubItemToken token4 = ProtoBuf.ProtoReader.StartSubItem(b);
                        a.lieutCard.Add(Read((VitServer.PVPProperty)null, b));
                        ProtoBuf.ProtoReader.EndSubItem(token4, b);
                        break;
                    }
                default:
                    if (a == null)
                    {
                        VitServer.Hero_Data hero_Data8 = new VitServer.Hero_Data();
                        ProtoBuf.ProtoReader.NoteObject(hero_Data8, b);
                        a = hero_Data8;
                    }
                    b.AppendExtensionData(a);
                    break;
            }
        }
        if (a == null)
        {
            VitServer.Hero_Data hero_Data9 = new VitServer.Hero_Data();
            ProtoBuf.ProtoReader.NoteObject(hero_Data9, b);
            a = hero_Data9;
        }
        return a;
    }

    private static void Write(VitServer.PVPEquip a, ProtoBuf.ProtoWriter b)
    {
        if ((object)((object)a).GetType() != (object)typeof(VitServer.PVPEquip))
        {
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(VitServer.PVPEquip), ((object)a).GetType());
        }
        int id = a.id;
        ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, b);
        ProtoBuf.ProtoWriter.WriteInt32(id, b);
        int level = a.level;
        ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, b);
        ProtoBuf.ProtoWriter.WriteInt32(level, b);
        ProtoBuf.ProtoWriter.AppendExtensionData(a, b);
    }

    private static VitServer.PVPEquip Read(VitServer.PVPEquip a, ProtoBuf.ProtoReader b)
    {
        int num;
        while ((num = b.ReadFieldHeader()) > 0)
        {
            switch (num)
            {
                case 1:
                    if (a == null)
                    {
                        VitServer.PVPEquip pVPEquip = new VitServer.PVPEquip();
                        ProtoBuf.ProtoReader.NoteObject(pVPEquip, b);
                        a = pVPEquip;
                    }
                    a.id = b.ReadInt32();
                    break;
                case 2:
                    if (a == null)
                    {
                        VitServer.PVPEquip pVPEquip2 = new VitServer.PVPEquip();
                        ProtoBuf.ProtoReader.NoteObject(pVPEquip2, b);
                        a = pVPEquip2;
                    }
                    a.level = b.ReadInt32();
                    break;
                default:
                    if (a == null)
                    {
                        VitServer.PVPEquip pVPEquip3 = new VitServer.PVPEquip();
                        ProtoBuf.ProtoReader.NoteObject(pVPEquip3, b);
                        a = pVPEquip3;
                    }
                    b.AppendExtensionData(a);
                    break;
            }
        }
        if (a == null)
        {
            VitServer.PVPEquip pVPEquip4 = new VitServer.PVPEquip();
            ProtoBuf.ProtoReader.NoteObject(pVPEquip4, b);
            a = pVPEquip4;
        }
        return a;
    }

    private static void Write(VitServer.pvpParm a, ProtoBuf.ProtoWriter b)
    {
        if ((object)((object)a).GetType() != (object)typeof(VitServer.pvpParm))
        {
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(VitServer.pvpParm), ((object)a).GetType());
        }
        int key = a.key;
        ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, b);
        ProtoBuf.ProtoWriter.WriteInt32(key, b);
        int value = a.value;
        ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, b);
        ProtoBuf.ProtoWriter.WriteInt32(value, b);
        ProtoBuf.ProtoWriter.AppendExtensionData(a, b);
    }

    private static VitServer.pvpParm Read(VitServer.pvpParm a, ProtoBuf.ProtoReader b)
    {
        int num;
        while ((num = b.ReadFieldHeader()) > 0)
        {
            switch (num)
            {
                case 1:
                    if (a == null)
                    {
                        VitServer.pvpParm pvpParm = new VitServer.pvpParm();
                        ProtoBuf.ProtoReader.NoteObject(pvpParm, b);
                        a = pvpParm;
                    }
                    a.key = b.ReadInt32();
                    break;
                case 2:
                    if (a == null)
                    {
                        VitServer.pvpParm pvpParm2 = new VitServer.pvpParm();
                        ProtoBuf.ProtoReader.NoteObject(pvpParm2, b);
                        a = pvpParm2;
                    }
                    a.value = b.ReadInt32();
                    break;
                default:
                    if (a == null)
                    {
                        VitServer.pvpParm pvpParm3 = new VitServer.pvpParm();
                        ProtoBuf.ProtoReader.NoteObject(pvpParm3, b);
                        a = pvpParm3;
                    }
                    b.AppendExtensionData(a);
                    break;
            }
        }
        if (a == null)
        {
            VitServer.pvpParm pvpParm4 = new VitServer.pvpParm();
            ProtoBuf.ProtoReader.NoteObject(pvpParm4, b);
            a = pvpParm4;
        }
        return a;
    }

    private static void Write(VitServer.PVPProperty a, ProtoBuf.ProtoWriter b)
    {
        if ((object)((object)a).GetType() != (object)typeof(VitServer.PVPProperty))
        {
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(VitServer.PVPProperty), ((object)a).GetType());
        }
        int key = a.key;
        ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, b);
        ProtoBuf.ProtoWriter.WriteInt32(key, b);
        int value = a.value;
        ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, b);
        ProtoBuf.ProtoWriter.WriteInt32(value, b);
        ProtoBuf.ProtoWriter.AppendExtensionData(a, b);
    }

    private static VitServer.PVPProperty Read(VitServer.PVPProperty a, ProtoBuf.ProtoReader b)
    {
        int num;
        while ((num = b.ReadFieldHeader()) > 0)
        {
            switch (num)
            {
                case 1:
                    if (a == null)
                    {
                        VitServer.PVPProperty pVPProperty = new VitServer.PVPProperty();
                        ProtoBuf.ProtoReader.NoteObject(pVPProperty, b);
                        a = pVPProperty;
                    }
                    a.key = b.ReadInt32();
                    break;
                case 2:
                    if (a == null)
                    {
                        VitServer.PVPProperty pVPProperty2 = new VitServer.PVPProperty();
                        ProtoBuf.ProtoReader.NoteObject(pVPProperty2, b);
                        a = pVPProperty2;
                    }
                    a.value = b.ReadInt32();
                    break;
                default:
                    if (a == null)
                    {
                        VitServer.PVPProperty pVPProperty3 = new VitServer.PVPProperty();
                        ProtoBuf.ProtoReader.NoteObject(pVPProperty3, b);
                        a = pVPProperty3;
                    }
                    b.AppendExtensionData(a);
                    break;
            }
        }
        if (a == null)
        {
            VitServer.PVPProperty pVPProperty4 = new VitServer.PVPProperty();
            ProtoBuf.ProtoReader.NoteObject(pVPProperty4, b);
            a = pVPProperty4;
        }
        return a;
    }

    private static void Write(VitServer.MsgGetPVPListReq a, ProtoBuf.ProtoWriter b)
    {
        if ((object)((object)a).GetType() != (object)typeof(VitServer.MsgGetPVPListReq))
        {
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(VitServer.MsgGetPVPListReq), ((object)a).GetType());
        }
        string token = a.token;
        if (token != null)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, b);
            ProtoBuf.ProtoWriter.WriteString(token, b);
        }
        string version = a.version;
        if (version != null)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, b);
            ProtoBuf.ProtoWriter.WriteString(version, b);
        }
        string name = a.name;
        if (name != null)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.String, b);
            ProtoBuf.ProtoWriter.WriteString(name, b);
        }
        long fightPower = a.fightPower;
        ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.Variant, b);
        ProtoBuf.ProtoWriter.WriteInt64(fightPower, b);
        int vip = a.vip;
        ProtoBuf.ProtoWriter.WriteFieldHeader(5, ProtoBuf.WireType.Variant, b);
        ProtoBuf.ProtoWriter.WriteInt32(vip, b);
        int head = a.head;
        ProtoBuf.ProtoWriter.WriteFieldHeader(6, ProtoBuf.WireType.Variant, b);
        ProtoBuf.ProtoWriter.WriteInt32(head, b);
        int frame = a.frame;
        ProtoBuf.ProtoWriter.WriteFieldHeader(7, ProtoBuf.WireType.Variant, b);
        ProtoBuf.ProtoWriter.WriteInt32(frame, b);
        int fashion = a.fashion;
        ProtoBuf.ProtoWriter.WriteFieldHeader(8, ProtoBuf.WireType.Variant, b);
        ProtoBuf.ProtoWriter.WriteInt32(fashion, b);
        VitServer.Hero_Data selfData = a.selfData;
        if (selfData != null)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(9, ProtoBuf.WireType.String, b);
            ProtoBuf.SubItemToken selfDataToken = ProtoBuf.ProtoWriter.StartSubItem(selfData, b);
            Write(selfData, b);
            ProtoBuf.ProtoWriter.EndSubItem(selfDataToken, b);
        }
        VitServer.Hero_Data generalData = a.generalData;
        if (generalData != null)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(10, ProtoBuf.WireType.String, b);
            ProtoBuf.SubItemToken generalDataToken = ProtoBuf.ProtoWriter.StartSubItem(generalData, b);
            Write(generalData, b);
            ProtoBuf.ProtoWriter.EndSubItem(generalDataToken, b);
        }
        ProtoBuf.ProtoWriter.AppendExtensionData(a, b);
    }

    private static VitServer.MsgGetPVPListReq Read(VitServer.MsgGetPVPListReq a, ProtoBuf.ProtoReader b)
    {
        int num;
        while ((num = b.ReadFieldHeader()) > 0)
        {
            switch (num)
            {
                case 1:
                    if (a == null)
                    {
                        VitServer.MsgGetPVPListReq msgGetPVPListReq = new VitServer.MsgGetPVPListReq();
                        ProtoBuf.ProtoReader.NoteObject(msgGetPVPListReq, b);
                        a = msgGetPVPListReq;
                    }
                    {
                        string text = b.ReadString();
                        if (text != null)
                        {
                            a.token = text;
                        }
                        break;
                    }
                case 2:
                    if (a == null)
                    {
                        VitServer.MsgGetPVPListReq msgGetPVPListReq2 = new VitServer.MsgGetPVPListReq();
                        ProtoBuf.ProtoReader.NoteObject(msgGetPVPListReq2, b);
                        a = msgGetPVPListReq2;
                    }
                    {
                        string text2 = b.ReadString();
                        if (text2 != null)
                        {
                            a.version = text2;
                        }
                        break;
                    }
                case 3:
                    if (a == null)
                    {
                        VitServer.MsgGetPVPListReq msgGetPVPListReq3 = new VitServer.MsgGetPVPListReq();
                        ProtoBuf.ProtoReader.NoteObject(msgGetPVPListReq3, b);
                        a = msgGetPVPListReq3;
                    }
                    {
                        string text3 = b.ReadString();
                        if (text3 != null)
                        {
                            a.name = text3;
                        }
                        break;
                    }
                case 4:
                    if (a == null)
                    {
                        VitServer.MsgGetPVPListReq msgGetPVPListReq4 = new VitServer.MsgGetPVPListReq();
                        ProtoBuf.ProtoReader.NoteObject(msgGetPVPListReq4, b);
                        a = msgGetPVPListReq4;
                    }
                    a.fightPower = b.ReadInt64();
                    break;
                case 5:
                    if (a == null)
                    {
                        VitServer.MsgGetPVPListReq msgGetPVPListReq5 = new VitServer.MsgGetPVPListReq();
                        ProtoBuf.ProtoReader.NoteObject(msgGetPVPListReq5, b);
                        a = msgGetPVPListReq5;
                    }
                    a.vip = b.ReadInt32();
                    break;
                case 6:
                    if (a == null)
                    {
                        VitServer.MsgGetPVPListReq msgGetPVPListReq6 = new VitServer.MsgGetPVPListReq();
                        ProtoBuf.ProtoReader.NoteObject(msgGetPVPListReq6, b);
                        a = msgGetPVPListReq6;
                    }
                    a.head = b.ReadInt32();
                    break;
                case 7:
                    if (a == null)
                    {
                        VitServer.MsgGetPVPListReq msgGetPVPListReq7 = new VitServer.MsgGetPVPListReq();
                        ProtoBuf.ProtoReader.NoteObject(msgGetPVPListReq7, b);
                        a = msgGetPVPListReq7;
                    }
                    a.frame = b.ReadInt32();
                    break;
                case 8:
                    if (a == null)
                    {
                        VitServer.MsgGetPVPListReq msgGetPVPListReq8 = new VitServer.MsgGetPVPListReq();
                        ProtoBuf.ProtoReader.NoteObject(msgGetPVPListReq8, b);
                        a = msgGetPVPListReq8;
                    }
                    a.fashion = b.ReadInt32();
                    break;
                case 9:
                    if (a == null)
                    {
                        VitServer.MsgGetPVPListReq msgGetPVPListReq9 = new VitServer.MsgGetPVPListReq();
                        ProtoBuf.ProtoReader.NoteObject(msgGetPVPListReq9, b);
                        a = msgGetPVPListReq9;
                    }
                    {
                        ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(b);
                        a.selfData = Read(a.selfData, b);
                        ProtoBuf.ProtoReader.EndSubItem(token, b);
                        break;
                    }
                case 10:
                    if (a == null)
                    {
                        VitServer.MsgGetPVPListReq msgGetPVPListReq10 = new VitServer.MsgGetPVPListReq();
                        ProtoBuf.ProtoReader.NoteObject(msgGetPVPListReq10, b);
                        a = msgGetPVPListReq10;
                    }
                    {
                        ProtoBuf.SubItemToken token2 = ProtoBuf.ProtoReader.StartSubItem(b);
                        a.generalData = Read(a.generalData, b);
                        ProtoBuf.ProtoReader.EndSubItem(token2, b);
                        break;
                    }
                default:
                    if (a == null)
                    {
                        VitServer.MsgGetPVPListReq msgGetPVPListReq11 = new VitServer.MsgGetPVPListReq();
                        ProtoBuf.ProtoReader.NoteObject(msgGetPVPListReq11, b);
                        a = msgGetPVPListReq11;
                    }
                    b.AppendExtensionData(a);
                    break;
            }
        }
        if (a == null)
        {
            VitServer.MsgGetPVPListReq msgGetPVPListReq12 = new VitServer.MsgGetPVPListReq();
            ProtoBuf.ProtoReader.NoteObject(msgGetPVPListReq12, b);
            a = msgGetPVPListReq12;
        }
        return a;
    }

    private static void Write(VitServer.MsgGetPVPListRep a, ProtoBuf.ProtoWriter b)
    {
        if ((object)((object)a).GetType() != (object)typeof(VitServer.MsgGetPVPListRep))
        {
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(VitServer.MsgGetPVPListRep), ((object)a).GetType());
        }
        int rank = a.rank;
        ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, b);
        ProtoBuf.ProtoWriter.WriteInt32(rank, b);
        System.Collections.Generic.List<VitServer.PVP_Data> pvpList = a.pvpList;
        if (pvpList != null)
        {
            foreach (VitServer.PVP_Data pvpListItem in pvpList)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, b);
                ProtoBuf.SubItemToken pvpListItemToken = ProtoBuf.ProtoWriter.StartSubItem(pvpListItem, b);
                Write(pvpListItem, b);
                ProtoBuf.ProtoWriter.EndSubItem(pvpListItemToken, b);
            }
        }
        System.Collections.Generic.List<VitServer.pvpParm> pars = a.pars;
        if (pars != null)
        {
            foreach (VitServer.pvpParm parsItem in pars)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.String, b);
                ProtoBuf.SubItemToken parsItemToken = ProtoBuf.ProtoWriter.StartSubItem(parsItem, b);
                Write(parsItem, b);
                ProtoBuf.ProtoWriter.EndSubItem(parsItemToken, b);
            }
        }
        ProtoBuf.ProtoWriter.AppendExtensionData(a, b);
    }

    private static VitServer.MsgGetPVPListRep Read(VitServer.MsgGetPVPListRep a, ProtoBuf.ProtoReader b)
    {
        int num;
        while ((num = b.ReadFieldHeader()) > 0)
        {
            switch (num)
            {
                case 1:
                    if (a == null)
                    {
                        VitServer.MsgGetPVPListRep msgGetPVPListRep = new VitServer.MsgGetPVPListRep();
                        ProtoBuf.ProtoReader.NoteObject(msgGetPVPListRep, b);
                        a = msgGetPVPListRep;
                    }
                    a.rank = b.ReadInt32();
                    break;
                case 2:
                    if (a == null)
                    {
                        VitServer.MsgGetPVPListRep msgGetPVPListRep2 = new VitServer.MsgGetPVPListRep();
                        ProtoBuf.ProtoReader.NoteObject(msgGetPVPListRep2, b);
                        a = msgGetPVPListRep2;
                    }
                    {
                        if (a.pvpList == null)
                        {
                            a.pvpList = new System.Collections.Generic.List<VitServer.PVP_Data>();
                        }
                        ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(b);
                        a.pvpList.Add(Read((VitServer.PVP_Data)null, b));
                        ProtoBuf.ProtoReader.EndSubItem(token, b);
                        break;
                    }
                case 3:
                    if (a == null)
                    {
                        VitServer.MsgGetPVPListRep msgGetPVPListRep3 = new VitServer.MsgGetPVPListRep();
                        ProtoBuf.ProtoReader.NoteObject(msgGetPVPListRep3, b);
                        a = msgGetPVPListRep3;
                    }
                    {
                        if (a.pars == null)
                        {
                            a.pars = new System.Collections.Generic.List<VitServer.pvpParm>();
                        }
                        ProtoBuf.SubItemToken token2 = ProtoBuf.ProtoReader.StartSubItem(b);
                        a.pars.Add(Read((VitServer.pvpParm)null, b));
                        ProtoBuf.ProtoReader.EndSubItem(token2, b);
                        break;
                    }
                default:
                    if (a == null)
                    {
                        VitServer.MsgGetPVPListRep msgGetPVPListRep4 = new VitServer.MsgGetPVPListRep();
                        ProtoBuf.ProtoReader.NoteObject(msgGetPVPListRep4, b);
                        a = msgGetPVPListRep4;
                    }
                    b.AppendExtensionData(a);
                    break;
            }
        }
        if (a == null)
        {
            VitServer.MsgGetPVPListRep msgGetPVPListRep5 = new VitServer.MsgGetPVPListRep();
            ProtoBuf.ProtoReader.NoteObject(msgGetPVPListRep5, b);
            a = msgGetPVPListRep5;
        }
        return a;
    }

    private static void Write(VitServer.MsgStartFightReq a, ProtoBuf.ProtoWriter b)
    {
        if ((object)((object)a).GetType() != (object)typeof(VitServer.MsgStartFightReq))
        {
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(VitServer.MsgStartFightReq), ((object)a).GetType());
        }
        string token = a.token;
        if (token != null)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, b);
            ProtoBuf.ProtoWriter.WriteString(token, b);
        }
        string version = a.version;
        if (version != null)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, b);
            ProtoBuf.ProtoWriter.WriteString(version, b);
        }
        int other_guid = a.other_guid;
        ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, b);
        ProtoBuf.ProtoWriter.WriteInt32(other_guid, b);
        ProtoBuf.ProtoWriter.AppendExtensionData(a, b);
    }

    private static VitServer.MsgStartFightReq Read(VitServer.MsgStartFightReq a, ProtoBuf.ProtoReader b)
    {
        int num;
        while ((num = b.ReadFieldHeader()) > 0)
        {
            switch (num)
            {
                case 1:
                    if (a == null)
                    {
                        VitServer.MsgStartFightReq msgStartFightReq = new VitServer.MsgStartFightReq();
                        ProtoBuf.ProtoReader.NoteObject(msgStartFightReq, b);
                        a = msgStartFightReq;
                    }
                    {
                        string text = b.ReadString();
                        if (text != null)
                        {
                            a.token = text;
                        }
                        break;
                    }
                case 2:
                    if (a == null)
                    {
                        VitServer.MsgStartFightReq msgStartFightReq2 = new VitServer.MsgStartFightReq();
                        ProtoBuf.ProtoReader.NoteObject(msgStartFightReq2, b);
                        a = msgStartFightReq2;
                    }
                    {
                        string text2 = b.ReadString();
                        if (text2 != null)
                        {
                            a.version = text2;
                        }
                        break;
                    }
                case 3:
                    if (a == null)
                    {
                        VitServer.MsgStartFightReq msgStartFightReq3 = new VitServer.MsgStartFightReq();
                        ProtoBuf.ProtoReader.NoteObject(msgStartFightReq3, b);
                        a = msgStartFightReq3;
                    }
                    a.other_guid = b.ReadInt32();
                    break;
                default:
                    if (a == null)
                    {
                        VitServer.MsgStartFightReq msgStartFightReq4 = new VitServer.MsgStartFightReq();
                        ProtoBuf.ProtoReader.NoteObject(msgStartFightReq4, b);
                        a = msgStartFightReq4;
                    }
                    b.AppendExtensionData(a);
                    break;
            }
        }
        if (a == null)
        {
            VitServer.MsgStartFightReq msgStartFightReq5 = new VitServer.MsgStartFightReq();
            ProtoBuf.ProtoReader.NoteObject(msgStartFightReq5, b);
            a = msgStartFightReq5;
        }
        return a;
    }

    private static void Write(VitServer.MsgStartFightRep a, ProtoBuf.ProtoWriter b)
    {
        if ((object)((object)a).GetType() != (object)typeof(VitServer.MsgStartFightRep))
        {
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(VitServer.MsgStartFightRep), ((object)a).GetType());
        }
        VitServer.Hero_Data hero = a.hero;
        if (hero != null)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, b);
            ProtoBuf.SubItemToken heroToken = ProtoBuf.ProtoWriter.StartSubItem(hero, b);
            Write(hero, b);
            ProtoBuf.ProtoWriter.EndSubItem(heroToken, b);
        }
        VitServer.Hero_Data generalHero = a.generalHero;
        if (generalHero != null)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, b);
            ProtoBuf.SubItemToken generalHeroToken = ProtoBuf.ProtoWriter.StartSubItem(generalHero, b);
            Write(generalHero, b);
            ProtoBuf.ProtoWriter.EndSubItem(generalHeroToken, b);
        }
        ProtoBuf.ProtoWriter.AppendExtensionData(a, b);
    }

    private static VitServer.MsgStartFightRep Read(VitServer.MsgStartFightRep a, ProtoBuf.ProtoReader b)
    {
        int num;
        while ((num = b.ReadFieldHeader()) > 0)
        {
            switch (num)
            {
                case 1:
                    if (a == null)
                    {
                        VitServer.MsgStartFightRep msgStartFightRep = new VitServer.MsgStartFightRep();
                        ProtoBuf.ProtoReader.NoteObject(msgStartFightRep, b);
                        a = msgStartFightRep;
                    }
                    {
                        ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(b);
                        a.hero = Read(a.hero, b);
                        ProtoBuf.ProtoReader.EndSubItem(token, b);
                        break;
                    }
                case 2:
                    if (a == null)
                    {
                        VitServer.MsgStartFightRep msgStartFightRep2 = new VitServer.MsgStartFightRep();
                        ProtoBuf.ProtoReader.NoteObject(msgStartFightRep2, b);
                        a = msgStartFightRep2;
                    }
                    {
                        ProtoBuf.SubItemToken token2 = ProtoBuf.ProtoReader.StartSubItem(b);
                        a.generalHero = Read(a.generalHero, b);
                        ProtoBuf.ProtoReader.EndSubItem(token2, b);
                        break;
                    }
                default:
                    if (a == null)
                    {
                        VitServer.MsgStartFightRep msgStartFightRep3 = new VitServer.MsgStartFightRep();
                        ProtoBuf.ProtoReader.NoteObject(msgStartFightRep3, b);
                        a = msgStartFightRep3;
                    }
                    b.AppendExtensionData(a);
                    break;
            }
        }
        if (a == null)
        {
            VitServer.MsgStartFightRep msgStartFightRep4 = new VitServer.MsgStartFightRep();
            ProtoBuf.ProtoReader.NoteObject(msgStartFightRep4, b);
            a = msgStartFightRep4;
        }
        return a;
    }

    private static void Write(VitServer.MsgEndFightReq a, ProtoBuf.ProtoWriter b)
    {
        if ((object)((object)a).GetType() != (object)typeof(VitServer.MsgEndFightReq))
        {
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(VitServer.MsgEndFightReq), ((object)a).GetType());
        }
        string token = a.token;
        if (token != null)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, b);
            ProtoBuf.ProtoWriter.WriteString(token, b);
        }
        string version = a.version;
        if (version != null)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, b);
            ProtoBuf.ProtoWriter.WriteString(version, b);
        }
        int res = a.res;
        ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, b);
        ProtoBuf.ProtoWriter.WriteInt32(res, b);
        ProtoBuf.ProtoWriter.AppendExtensionData(a, b);
    }

    private static VitServer.MsgEndFightReq Read(VitServer.MsgEndFightReq a, ProtoBuf.ProtoReader b)
    {
        int num;
        while ((num = b.ReadFieldHeader()) > 0)
        {
            switch (num)
            {
                case 1:
                    if (a == null)
                    {
                        VitServer.MsgEndFightReq msgEndFightReq = new VitServer.MsgEndFightReq();
                        ProtoBuf.ProtoReader.NoteObject(msgEndFightReq, b);
                        a = msgEndFightReq;
                    }
                    {
                        string text = b.ReadString();
                        if (text != null)
                        {
                            a.token = text;
                        }
                        break;
                    }
                case 2:
                    if (a == null)
                    {
                        VitServer.MsgEndFightReq msgEndFightReq2 = new VitServer.MsgEndFightReq();
                        ProtoBuf.ProtoReader.NoteObject(msgEndFightReq2, b);
                        a = msgEndFightReq2;
                    }
                    {
                        string text2 = b.ReadString();
                        if (text2 != null)
                        {
                            a.version = text2;
                        }
                        break;
                    }
                case 3:
                    if (a == null)
                    {
                        VitServer.MsgEndFightReq msgEndFightReq3 = new VitServer.MsgEndFightReq();
                        ProtoBuf.ProtoReader.NoteObject(msgEndFightReq3, b);
                        a = msgEndFightReq3;
                    }
                    a.res = b.ReadInt32();
                    break;
                default:
                    if (a == null)
                    {
                        VitServer.MsgEndFightReq msgEndFightReq4 = new VitServer.MsgEndFightReq();
                        ProtoBuf.ProtoReader.NoteObject(msgEndFightReq4, b);
                        a = msgEndFightReq4;
                    }
                    b.AppendExtensionData(a);
                    break;
            }
        }
        if (a == null)
        {
            VitServer.MsgEndFightReq msgEndFightReq5 = new VitServer.MsgEndFightReq();
            ProtoBuf.ProtoReader.NoteObject(msgEndFightReq5, b);
            a = msgEndFightReq5;
        }
        return a;
    }

    private static void Write(VitServer.MsgEndFightRep a, ProtoBuf.ProtoWriter b)
    {
        if ((object)((object)a).GetType() != (object)typeof(VitServer.MsgEndFightRep))
        {
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(VitServer.MsgEndFightRep), ((object)a).GetType());
        }
        int rank = a.rank;
        ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, b);
        ProtoBuf.ProtoWriter.WriteInt32(rank, b);
        System.Collections.Generic.List<VitServer.PVP_Data> pvpList = a.pvpList;
        if (pvpList != null)
        {
            foreach (VitServer.PVP_Data pvpListItem in pvpList)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, b);
                ProtoBuf.SubItemToken pvpListItemToken = ProtoBuf.ProtoWriter.StartSubItem(pvpListItem, b);
                Write(pvpListItem, b);
                ProtoBuf.ProtoWriter.EndSubItem(pvpListItemToken, b);
            }
        }
        ProtoBuf.ProtoWriter.AppendExtensionData(a, b);
    }

    private static VitServer.MsgEndFightRep Read(VitServer.MsgEndFightRep a, ProtoBuf.ProtoReader b)
    {
        int num;
        while ((num = b.ReadFieldHeader()) > 0)
        {
            switch (num)
            {
                case 1:
                    if (a == null)
                    {
                        VitServer.MsgEndFightRep msgEndFightRep = new VitServer.MsgEndFightRep();
                        ProtoBuf.ProtoReader.NoteObject(msgEndFightRep, b);
                        a = msgEndFightRep;
                    }
                    a.rank = b.ReadInt32();
                    break;
                case 2:
                    if (a == null)
                    {
                        VitServer.MsgEndFightRep msgEndFightRep2 = new VitServer.MsgEndFightRep();
                        ProtoBuf.ProtoReader.NoteObject(msgEndFightRep2, b);
                        a = msgEndFightRep2;
                    }
                    {
                        if (a.pvpList == null)
                        {
                            a.pvpList = new System.Collections.Generic.List<VitServer.PVP_Data>();
                        }
                        ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(b);
                        a.pvpList.Add(Read((VitServer.PVP_Data)null, b));
                        ProtoBuf.ProtoReader.EndSubItem(token, b);
                        break;
                    }
                default:
                    if (a == null)
                    {
                        VitServer.MsgEndFightRep msgEndFightRep3 = new VitServer.MsgEndFightRep();
                        ProtoBuf.ProtoReader.NoteObject(msgEndFightRep3, b);
                        a = msgEndFightRep3;
                    }
                    b.AppendExtensionData(a);
                    break;
            }
        }
        if (a == null)
        {
            VitServer.MsgEndFightRep msgEndFightRep4 = new VitServer.MsgEndFightRep();
            ProtoBuf.ProtoReader.NoteObject(msgEndFightRep4, b);
            a = msgEndFightRep4;
        }
        return a;
    }

    private static void Write(VitServer.MsgPVPRefreshInfoReq a, ProtoBuf.ProtoWriter b)
    {
        if ((object)((object)a).GetType() != (object)typeof(VitServer.MsgPVPRefreshInfoReq))
        {
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(VitServer.MsgPVPRefreshInfoReq), ((object)a).GetType());
        }
        string token = a.token;
        if (token != null)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, b);
            ProtoBuf.ProtoWriter.WriteString(token, b);
        }
        string version = a.version;
        if (version != null)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, b);
            ProtoBuf.ProtoWriter.WriteString(version, b);
        }
        ProtoBuf.ProtoWriter.AppendExtensionData(a, b);
    }

    private static VitServer.MsgPVPRefreshInfoReq Read(VitServer.MsgPVPRefreshInfoReq a, ProtoBuf.ProtoReader b)
    {
        int num;
        while ((num = b.ReadFieldHeader()) > 0)
        {
            switch (num)
            {
                case 1:
                    if (a == null)
                    {
                        VitServer.MsgPVPRefreshInfoReq msgPVPRefreshInfoReq = new VitServer.MsgPVPRefreshInfoReq();
                        ProtoBuf.ProtoReader.NoteObject(msgPVPRefreshInfoReq, b);
                        a = msgPVPRefreshInfoReq;
                    }
                    {
                        string text = b.ReadString();
                        if (text != null)
                        {
                            a.token = text;
                        }
                        break;
                    }
                case 2:
                    if (a == null)
                    {
                        VitServer.MsgPVPRefreshInfoReq msgPVPRefreshInfoReq2 = new VitServer.MsgPVPRefreshInfoReq();
                        ProtoBuf.ProtoReader.NoteObject(msgPVPRefreshInfoReq2, b);
                        a = msgPVPRefreshInfoReq2;
                    }
                    {
                        string text2 = b.ReadString();
                        if (text2 != null)
                        {
                            a.version = text2;
                        }
                        break;
                    }
                default:
                    if (a == null)
                    {
                        VitServer.MsgPVPRefreshInfoReq msgPVPRefreshInfoReq3 = new VitServer.MsgPVPRefreshInfoReq();
                        ProtoBuf.ProtoReader.NoteObject(msgPVPRefreshInfoReq3, b);
                        a = msgPVPRefreshInfoReq3;
                    }
                    b.AppendExtensionData(a);
                    break;
            }
        }
        if (a == null)
        {
            VitServer.MsgPVPRefreshInfoReq msgPVPRefreshInfoReq4 = new VitServer.MsgPVPRefreshInfoReq();
            ProtoBuf.ProtoReader.NoteObject(msgPVPRefreshInfoReq4, b);
            a = msgPVPRefreshInfoReq4;
        }
        return a;
    }

    private static void Write(VitServer.MsgPVPRefreshInfoRep a, ProtoBuf.ProtoWriter b)
    {
        if ((object)((object)a).GetType() != (object)typeof(VitServer.MsgPVPRefreshInfoRep))
        {
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(VitServer.MsgPVPRefreshInfoRep), ((object)a).GetType());
        }
        int rank = a.rank;
        ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, b);
        ProtoBuf.ProtoWriter.WriteInt32(rank, b);
        System.Collections.Generic.List<VitServer.PVP_Data> pvpList = a.pvpList;
        if (pvpList != null)
        {
            foreach (VitServer.PVP_Data pvpListItem in pvpList)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, b);
                ProtoBuf.SubItemToken pvpListItemToken = ProtoBuf.ProtoWriter.StartSubItem(pvpListItem, b);
                Write(pvpListItem, b);
                ProtoBuf.ProtoWriter.EndSubItem(pvpListItemToken, b);
            }
        }
        ProtoBuf.ProtoWriter.AppendExtensionData(a, b);
    }

    private static VitServer.MsgPVPRefreshInfoRep Read(VitServer.MsgPVPRefreshInfoRep a, ProtoBuf.ProtoReader b)
    {
        int num;
        while ((num = b.ReadFieldHeader()) > 0)
        {
            switch (num)
            {
                case 1:
                    if (a == null)
                    {
                        VitServer.MsgPVPRefreshInfoRep msgPVPRefreshInfoRep = new VitServer.MsgPVPRefreshInfoRep();
                        ProtoBuf.ProtoReader.NoteObject(msgPVPRefreshInfoRep, b);
                        a = msgPVPRefreshInfoRep;
                    }
                    a.rank = b.ReadInt32();
                    break;
                case 2:
                    if (a == null)
                    {
                        VitServer.MsgPVPRefreshInfoRep msgPVPRefreshInfoRep2 = new VitServer.MsgPVPRefreshInfoRep();
                        ProtoBuf.ProtoReader.NoteObject(msgPVPRefreshInfoRep2, b);
                        a = msgPVPRefreshInfoRep2;
                    }
                    {
                        if (a.pvpList == null)
                        {
                            a.pvpList = new System.Collections.Generic.List<VitServer.PVP_Data>();
                        }
                        ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(b);
                        a.pvpList.Add(Read((VitServer.PVP_Data)null, b));
                        ProtoBuf.ProtoReader.EndSubItem(token, b);
                        break;
                    }
                default:
                    if (a == null)
                    {
                        VitServer.MsgPVPRefreshInfoRep msgPVPRefreshInfoRep3 = new VitServer.MsgPVPRefreshInfoRep();
                        ProtoBuf.ProtoReader.NoteObject(msgPVPRefreshInfoRep3, b);
                        a = msgPVPRefreshInfoRep3;
                    }
                    b.AppendExtensionData(a);
                    break;
            }
        }
        if (a == null)
        {
            VitServer.MsgPVPRefreshInfoRep msgPVPRefreshInfoRep4 = new VitServer.MsgPVPRefreshInfoRep();
            ProtoBuf.ProtoReader.NoteObject(msgPVPRefreshInfoRep4, b);
            a = msgPVPRefreshInfoRep4;
        }
        return a;
    }

    private static void Write(VitServer.MonthCard a, ProtoBuf.ProtoWriter b)
    {
        if ((object)((object)a).GetType() != (object)typeof(VitServer.MonthCard))
        {
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(VitServer.MonthCard), ((object)a).GetType());
        }
        int cardType = a.cardType;
        ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, b);
        ProtoBuf.ProtoWriter.WriteInt32(cardType, b);
        bool haveBuy = a.haveBuy;
        ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, b);
        ProtoBuf.ProtoWriter.WriteBoolean(haveBuy, b);
        bool takeToday = a.takeToday;
        ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, b);
        ProtoBuf.ProtoWriter.WriteBoolean(takeToday, b);
        int days = a.days;
        ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.Variant, b);
        ProtoBuf.ProtoWriter.WriteInt32(days, b);
        ProtoBuf.ProtoWriter.AppendExtensionData(a, b);
    }

    private static VitServer.MonthCard Read(VitServer.MonthCard a, ProtoBuf.ProtoReader b)
    {
        int num;
        while ((num = b.ReadFieldHeader()) > 0)
        {
            switch (num)
            {
                case 1:
                    if (a == null)
                    {
                        VitServer.MonthCard monthCard = new VitServer.MonthCard();
                        ProtoBuf.ProtoReader.NoteObject(monthCard, b);
                        a = monthCard;
                    }
                    a.cardType = b.ReadInt32();
                    break;
                case 2:
                    if (a == null)
                    {
                        VitServer.MonthCard monthCard2 = new VitServer.MonthCard();
                        ProtoBuf.ProtoReader.NoteObject(monthCard2, b);
                        a = monthCard2;
                    }
                    a.haveBuy = b.ReadBoolean();
                    break;
                case 3:
                    if (a == null)
                    {
                        VitServer.MonthCard monthCard3 = new VitServer.MonthCard();
                        ProtoBuf.ProtoReader.NoteObject(monthCard3, b);
                        a = monthCard3;
                    }
                    a.takeToday = b.ReadBoolean();
                    break;
                case 4:
                    if (a == null)
                    {
                        VitServer.MonthCard monthCard4 = new VitServer.MonthCard();
                        ProtoBuf.ProtoReader.NoteObject(monthCard4, b);
                        a = monthCard4;
                    }
                    a.days = b.ReadInt32();
                    break;
                default:
                    if (a == null)
                    {
                        VitServer.MonthCard monthCard5 = new VitServer.MonthCard();
                        ProtoBuf.ProtoReader.NoteObject(monthCard5, b);
                        a = monthCard5;
                    }
                    b.AppendExtensionData(a);
                    break;
            }
        }
        if (a == null)
        {
            VitServer.MonthCard monthCard6 = new VitServer.MonthCard();
            ProtoBuf.ProtoReader.NoteObject(monthCard6, b);
            a = monthCard6;
        }
        return a;
    }

    private static void Write(VitServer.MsgGetMonthCardsReq a, ProtoBuf.ProtoWriter b)
    {
        if ((object)((object)a).GetType() != (object)typeof(VitServer.MsgGetMonthCardsReq))
        {
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(VitServer.MsgGetMonthCardsReq), ((object)a).GetType());
        }
        string token = a.token;
        if (token != null)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, b);
            ProtoBuf.ProtoWriter.WriteString(token, b);
        }
        string version = a.version;
        if (version != null)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, b);
            ProtoBuf.ProtoWriter.WriteString(version, b);
        }
        ProtoBuf.ProtoWriter.AppendExtensionData(a, b);
    }

    private static VitServer.MsgGetMonthCardsReq Read(VitServer.MsgGetMonthCardsReq a, ProtoBuf.ProtoReader b)
    {
        int num;
        while ((num = b.ReadFieldHeader()) > 0)
        {
            switch (num)
            {
                case 1:
                    if (a == null)
                    {
                        VitServer.MsgGetMonthCardsReq msgGetMonthCardsReq = new VitServer.MsgGetMonthCardsReq();
                        ProtoBuf.ProtoReader.NoteObject(msgGetMonthCardsReq, b);
                        a = msgGetMonthCardsReq;
                    }
                    {
                        string text = b.ReadString();
                        if (text != null)
                        {
                            a.token = text;
                        }
                        break;
                    }
                case 2:
                    if (a == null)
                    {
                        VitServer.MsgGetMonthCardsReq msgGetMonthCardsReq2 = new VitServer.MsgGetMonthCardsReq();
                        ProtoBuf.ProtoReader.NoteObject(msgGetMonthCardsReq2, b);
                        a = msgGetMonthCardsReq2;
                    }
                    {
                        string text2 = b.ReadString();
                        if (text2 != null)
                        {
                            a.version = text2;
                        }
                        break;
                    }
                default:
                    if (a == null)
                    {
                        VitServer.MsgGetMonthCardsReq msgGetMonthCardsReq3 = new VitServer.MsgGetMonthCardsReq();
                        ProtoBuf.ProtoReader.NoteObject(msgGetMonthCardsReq3, b);
                        a = msgGetMonthCardsReq3;
                    }
                    b.AppendExtensionData(a);
                    break;
            }
        }
        if (a == null)
        {
            VitServer.MsgGetMonthCardsReq msgGetMonthCardsReq4 = new VitServer.MsgGetMonthCardsReq();
            ProtoBuf.ProtoReader.NoteObject(msgGetMonthCardsReq4, b);
            a = msgGetMonthCardsReq4;
        }
        return a;
    }

    private static void Write(VitServer.MsgGetMonthCardsRep a, ProtoBuf.ProtoWriter b)
    {
        if ((object)((object)a).GetType() != (object)typeof(VitServer.MsgGetMonthCardsRep))
        {
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(VitServer.MsgGetMonthCardsRep), ((object)a).GetType());
        }
        System.Collections.Generic.List<VitServer.MonthCard> cards = a.cards;
        if (cards != null)
        {
            foreach (VitServer.MonthCard cardsItem in cards)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, b);
                ProtoBuf.SubItemToken cardsItemToken = ProtoBuf.ProtoWriter.StartSubItem(cardsItem, b);
                Write(cardsItem, b);
                ProtoBuf.ProtoWriter.EndSubItem(cardsItemToken, b);
            }
        }
        ProtoBuf.ProtoWriter.AppendExtensionData(a, b);
    }

    private static VitServer.MsgGetMonthCardsRep Read(VitServer.MsgGetMonthCardsRep a, ProtoBuf.ProtoReader b)
    {
        int num;
        while ((num = b.ReadFieldHeader()) > 0)
        {
            if (num != 1)
            {
                if (a == null)
                {
                    VitServer.MsgGetMonthCardsRep msgGetMonthCardsRep = new VitServer.MsgGetMonthCardsRep();
                    ProtoBuf.ProtoReader.NoteObject(msgGetMonthCardsRep, b);
                    a = msgGetMonthCardsRep;
                }
                b.AppendExtensionData(a);
            }
            else
            {
                if (a == null)
                {
                    VitServer.MsgGetMonthCardsRep msgGetMonthCardsRep2 = new VitServer.MsgGetMonthCardsRep();
                    ProtoBuf.ProtoReader.NoteObject(msgGetMonthCardsRep2, b);
                    a = msgGetMonthCardsRep2;
                }
                {
                    if (a.cards == null)
                    {
                        a.cards = new System.Collections.Generic.List<VitServer.MonthCard>();
                    }
                    ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(b);
                    a.cards.Add(Read((VitServer.MonthCard)null, b));
                    ProtoBuf.ProtoReader.EndSubItem(token, b);
                }
            }
        }
        if (a == null)
        {
            VitServer.MsgGetMonthCardsRep msgGetMonthCardsRep3 = new VitServer.MsgGetMonthCardsRep();
            ProtoBuf.ProtoReader.NoteObject(msgGetMonthCardsRep3, b);
            a = msgGetMonthCardsRep3;
        }
        return a;
    }

    private static void Write(VitServer.MsgBuyMonthCardReq a, ProtoBuf.ProtoWriter b)
    {
        if ((object)((object)a).GetType() != (object)typeof(VitServer.MsgBuyMonthCardReq))
        {
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(VitServer.MsgBuyMonthCardReq), ((object)a).GetType());
        }
        string token = a.token;
        if (token != null)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, b);
            ProtoBuf.ProtoWriter.WriteString(token, b);
        }
        string version = a.version;
        if (version != null)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, b);
            ProtoBuf.ProtoWriter.WriteString(version, b);
        }
        int type = a.type;
        ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, b);
        ProtoBuf.ProtoWriter.WriteInt32(type, b);
        ProtoBuf.ProtoWriter.AppendExtensionData(a, b);
    }

    private static VitServer.MsgBuyMonthCardReq Read(VitServer.MsgBuyMonthCardReq a, ProtoBuf.ProtoReader b)
    {
        int num;
        while ((num = b.ReadFieldHeader()) > 0)
        {
            switch (num)
            {
                case 1:
                    if (a == null)
                    {
                        VitServer.MsgBuyMonthCardReq msgBuyMonthCardReq = new VitServer.MsgBuyMonthCardReq();
                        ProtoBuf.ProtoReader.NoteObject(msgBuyMonthCardReq, b);
                        a = msgBuyMonthCardReq;
                    }
                    {
                        string text = b.ReadString();
                        if (text != null)
                        {
                            a.token = text;
                        }
                        break;
                    }
                case 2:
                    if (a == null)
                    {
                        VitServer.MsgBuyMonthCardReq msgBuyMonthCardReq2 = new VitServer.MsgBuyMonthCardReq();
                        ProtoBuf.ProtoReader.NoteObject(msgBuyMonthCardReq2, b);
                        a = msgBuyMonthCardReq2;
                    }
                    {
                        string text2 = b.ReadString();
                        if (text2 != null)
                        {
                            a.version = text2;
                        }
                        break;
                    }
                case 3:
                    if (a == null)
                    {
                        VitServer.MsgBuyMonthCardReq msgBuyMonthCardReq3 = new VitServer.MsgBuyMonthCardReq();
                        ProtoBuf.ProtoReader.NoteObject(msgBuyMonthCardReq3, b);
                        a = msgBuyMonthCardReq3;
                    }
                    a.type = b.ReadInt32();
                    break;
                default:
                    if (a == null)
                    {
                        VitServer.MsgBuyMonthCardReq msgBuyMonthCardReq4 = new VitServer.MsgBuyMonthCardReq();
                        ProtoBuf.ProtoReader.NoteObject(msgBuyMonthCardReq4, b);
                        a = msgBuyMonthCardReq4;
                    }
                    b.AppendExtensionData(a);
                    break;
            }
        }
        if (a == null)
        {
            VitServer.MsgBuyMonthCardReq msgBuyMonthCardReq5 = new VitServer.MsgBuyMonthCardReq();
            ProtoBuf.ProtoReader.NoteObject(msgBuyMonthCardReq5, b);
            a = msgBuyMonthCardReq5;
        }
        return a;
    }

    private static void Write(VitServer.MsgBuyMonthCardRep a, ProtoBuf.ProtoWriter b)
    {
        if ((object)((object)a).GetType() != (object)typeof(VitServer.MsgBuyMonthCardRep))
        {
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(VitServer.MsgBuyMonthCardRep), ((object)a).GetType());
        }
        VitServer.MonthCard cardInfo = a.cardInfo;
        if (cardInfo != null)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, b);
            ProtoBuf.SubItemToken cardInfoToken = ProtoBuf.ProtoWriter.StartSubItem(cardInfo, b);
            Write(cardInfo, b);
            ProtoBuf.ProtoWriter.EndSubItem(cardInfoToken, b);
        }
        ProtoBuf.ProtoWriter.AppendExtensionData(a, b);
    }

    private static VitServer.MsgBuyMonthCardRep Read(VitServer.MsgBuyMonthCardRep a, ProtoBuf.ProtoReader b)
    {
        int num;
        while ((num = b.ReadFieldHeader()) > 0)
        {
            if (num != 1)
            {
                if (a == null)
                {
                    VitServer.MsgBuyMonthCardRep msgBuyMonthCardRep = new VitServer.MsgBuyMonthCardRep();
                    ProtoBuf.ProtoReader.NoteObject(msgBuyMonthCardRep, b);
                    a = msgBuyMonthCardRep;
                }
                b.AppendExtensionData(a);
            }
            else
            {
                if (a == null)
                {
                    VitServer.MsgBuyMonthCardRep msgBuyMonthCardRep2 = new VitServer.MsgBuyMonthCardRep();
                    ProtoBuf.ProtoReader.NoteObject(msgBuyMonthCardRep2, b);
                    a = msgBuyMonthCardRep2;
                }
                {
                    ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(b);
                    a.cardInfo = Read(a.cardInfo, b);
                    ProtoBuf.ProtoReader.EndSubItem(token, b);
                }
            }
        }
        if (a == null)
        {
            VitServer.MsgBuyMonthCardRep msgBuyMonthCardRep3 = new VitServer.MsgBuyMonthCardRep();
            ProtoBuf.ProtoReader.NoteObject(msgBuyMonthCardRep3, b);
            a = msgBuyMonthCardRep3;
        }
        return a;
    }

    private static void Write(VitServer.MsgTakeMonthCardGiftReq a, ProtoBuf.ProtoWriter b)
    {
        if ((object)((object)a).GetType() != (object)typeof(VitServer.MsgTakeMonthCardGiftReq))
        {
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(VitServer.MsgTakeMonthCardGiftReq), ((object)a).GetType());
        }
        string token = a.token;
        if (token != null)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, b);
            ProtoBuf.ProtoWriter.WriteString(token, b);
        }
        string version = a.version;
        if (version != null)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, b);
            ProtoBuf.ProtoWriter.WriteString(version, b);
        }
        int type = a.type;
        ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, b);
        ProtoBuf.ProtoWriter.WriteInt32(type, b);
        ProtoBuf.ProtoWriter.AppendExtensionData(a, b);
    }

    private static VitServer.MsgTakeMonthCardGiftReq Read(VitServer.MsgTakeMonthCardGiftReq a, ProtoBuf.ProtoReader b)
    {
        int num;
        while ((num = b.ReadFieldHeader()) > 0)
        {
            switch (num)
            {
                case 1:
                    if (a == null)
                    {
                        VitServer.MsgTakeMonthCardGiftReq msgTakeMonthCardGiftReq = new VitServer.MsgTakeMonthCardGiftReq();
                        ProtoBuf.ProtoReader.NoteObject(msgTakeMonthCardGiftReq, b);
                        a = msgTakeMonthCardGiftReq;
                    }
                    {
                        string text = b.ReadString();
                        if (text != null)
                        {
                            a.token = text;
                        }
                        break;
                    }
                case 2:
                    if (a == null)
                    {
                        VitServer.MsgTakeMonthCardGiftReq msgTakeMonthCardGiftReq2 = new VitServer.MsgTakeMonthCardGiftReq();
                        ProtoBuf.ProtoReader.NoteObject(msgTakeMonthCardGiftReq2, b);
                        a = msgTakeMonthCardGiftReq2;
                    }
                    {
                        string text2 = b.ReadString();
                        if (text2 != null)
                        {
                            a.version = text2;
                        }
                        break;
                    }
                case 3:
                    if (a == null)
                    {
                        VitServer.MsgTakeMonthCardGiftReq msgTakeMonthCardGiftReq3 = new VitServer.MsgTakeMonthCardGiftReq();
                        ProtoBuf.ProtoReader.NoteObject(msgTakeMonthCardGiftReq3, b);
                        a = msgTakeMonthCardGiftReq3;
                    }
                    a.type = b.ReadInt32();
                    break;
                default:
                    if (a == null)
                    {
                        VitServer.MsgTakeMonthCardGiftReq msgTakeMonthCardGiftReq4 = new VitServer.MsgTakeMonthCardGiftReq();
                        ProtoBuf.ProtoReader.NoteObject(msgTakeMonthCardGiftReq4, b);
                        a = msgTakeMonthCardGiftReq4;
                    }
                    b.AppendExtensionData(a);
                    break;
            }
        }
        if (a == null)
        {
            VitServer.MsgTakeMonthCardGiftReq msgTakeMonthCardGiftReq5 = new VitServer.MsgTakeMonthCardGiftReq();
            ProtoBuf.ProtoReader.NoteObject(msgTakeMonthCardGiftReq5, b);
            a = msgTakeMonthCardGiftReq5;
        }
        return a;
    }

    private static void Write(VitServer.MsgTakeMonthCardGiftRep a, ProtoBuf.ProtoWriter b)
    {
        if ((object)((object)a).GetType() != (object)typeof(VitServer.MsgTakeMonthCardGiftRep))
        {
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(VitServer.MsgTakeMonthCardGiftRep), ((object)a).GetType());
        }
        VitServer.MonthCard cardInfo = a.cardInfo;
        if (cardInfo != null)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, b);
            ProtoBuf.SubItemToken cardInfoToken = ProtoBuf.ProtoWriter.StartSubItem(cardInfo, b);
            Write(cardInfo, b);
            ProtoBuf.ProtoWriter.EndSubItem(cardInfoToken, b);
        }
        ProtoBuf.ProtoWriter.AppendExtensionData(a, b);
    }

    private static VitServer.MsgTakeMonthCardGiftRep Read(VitServer.MsgTakeMonthCardGiftRep a, ProtoBuf.ProtoReader b)
    {
        int num;
        while ((num = b.ReadFieldHeader()) > 0)
        {
            if (num != 1)
            {
                if (a == null)
                {
                    VitServer.MsgTakeMonthCardGiftRep msgTakeMonthCardGiftRep = new VitServer.MsgTakeMonthCardGiftRep();
                    ProtoBuf.ProtoReader.NoteObject(msgTakeMonthCardGiftRep, b);
                    a = msgTakeMonthCardGiftRep;
                }
                b.AppendExtensionData(a);
            }
            else
            {
                if (a == null)
                {
                    VitServer.MsgTakeMonthCardGiftRep msgTakeMonthCardGiftRep2 = new VitServer.MsgTakeMonthCardGiftRep();
                    ProtoBuf.ProtoReader.NoteObject(msgTakeMonthCardGiftRep2, b);
                    a = msgTakeMonthCardGiftRep2;
                }
                {
                    ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(b);
                    a.cardInfo = Read(a.cardInfo, b);
                    ProtoBuf.ProtoReader.EndSubItem(token, b);
                }
            }
        }
        if (a == null)
        {
            VitServer.MsgTakeMonthCardGiftRep msgTakeMonthCardGiftRep3 = new VitServer.MsgTakeMonthCardGiftRep();
            ProtoBuf.ProtoReader.NoteObject(msgTakeMonthCardGiftRep3, b);
            a = msgTakeMonthCardGiftRep3;
        }
        return a;
    }

    private static void Write(VitServer.MsgPayRecordReq a, ProtoBuf.ProtoWriter b)
    {
        if ((object)((object)a).GetType() != (object)typeof(VitServer.MsgPayRecordReq))
        {
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(VitServer.MsgPayRecordReq), ((object)a).GetType());
        }
        string token = a.token;
        if (token != null)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, b);
            ProtoBuf.ProtoWriter.WriteString(token, b);
        }
        string version = a.version;
        if (version != null)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, b);
            ProtoBuf.ProtoWriter.WriteString(version, b);
        }
        string channel = a.channel;
        if (channel != null)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.String, b);
            ProtoBuf.ProtoWriter.WriteString(channel, b);
        }
        string payType = a.payType;
        if (payType != null)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.String, b);
            ProtoBuf.ProtoWriter.WriteString(payType, b);
        }
        string orderId = a.orderId;
        if (orderId != null)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(5, ProtoBuf.WireType.String, b);
            ProtoBuf.ProtoWriter.WriteString(orderId, b);
        }
        string goodsId = a.goodsId;
        if (goodsId != null)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(6, ProtoBuf.WireType.String, b);
            ProtoBuf.ProtoWriter.WriteString(goodsId, b);
        }
        string name = a.name;
        if (name != null)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(7, ProtoBuf.WireType.String, b);
            ProtoBuf.ProtoWriter.WriteString(name, b);
        }
        float money = a.money;
        ProtoBuf.ProtoWriter.WriteFieldHeader(8, ProtoBuf.WireType.Fixed32, b);
        ProtoBuf.ProtoWriter.WriteSingle(money, b);
        int vip = a.vip;
        ProtoBuf.ProtoWriter.WriteFieldHeader(9, ProtoBuf.WireType.Variant, b);
        ProtoBuf.ProtoWriter.WriteInt32(vip, b);
        ProtoBuf.ProtoWriter.AppendExtensionData(a, b);
    }

    private static VitServer.MsgPayRecordReq Read(VitServer.MsgPayRecordReq a, ProtoBuf.ProtoReader b)
    {
        int num;
        while ((num = b.ReadFieldHeader()) > 0)
        {
            switch (num)
            {
                case 1:
                    if (a == null)
                    {
                        VitServer.MsgPayRecordReq msgPayRecordReq = new VitServer.MsgPayRecordReq();
                        ProtoBuf.ProtoReader.NoteObject(msgPayRecordReq, b);
                        a = msgPayRecordReq;
                    }
                    {
                        string text = b.ReadString();
                        if (text != null)
                        {
                            a.token = text;
                        }
                        break;
                    }
                case 2:
                    if (a == null)
                    {
                        VitServer.MsgPayRecordReq msgPayRecordReq2 = new VitServer.MsgPayRecordReq();
                        ProtoBuf.ProtoReader.NoteObject(msgPayRecordReq2, b);
                        a = msgPayRecordReq2;
                    }
                    {
                        string text2 = b.ReadString();
                        if (text2 != null)
                        {
                            a.version = text2;
                        }
                        break;
                    }
                case 3:
                    if (a == null)
                    {
                        VitServer.MsgPayRecordReq msgPayRecordReq3 = new VitServer.MsgPayRecordReq();
                        ProtoBuf.ProtoReader.NoteObject(msgPayRecordReq3, b);
                        a = msgPayRecordReq3;
                    }
                    {
                        string text3 = b.ReadString();
                        if (text3 != null)
                        {
                            a.channel = text3;
                        }
                        break;
                    }
                case 4:
                    if (a == null)
                    {
                        VitServer.MsgPayRecordReq msgPayRecordReq4 = new VitServer.MsgPayRecordReq();
                        ProtoBuf.ProtoReader.NoteObject(msgPayRecordReq4, b);
                        a = msgPayRecordReq4;
                    }
                    {
                        string text4 = b.ReadString();
                        if (text4 != null)
                        {
                            a.payType = text4;
                        }
                        break;
                    }
                case 5:
                    if (a == null)
                    {
                        VitServer.MsgPayRecordReq msgPayRecordReq5 = new VitServer.MsgPayRecordReq();
                        ProtoBuf.ProtoReader.NoteObject(msgPayRecordReq5, b);
                        a = msgPayRecordReq5;
                    }
                    {
                        string text5 = b.ReadString();
                        if (text5 != null)
                        {
                            a.orderId = text5;
                        }
                        break;
                    }
                case 6:
                    if (a == null)
                    {
                        VitServer.MsgPayRecordReq msgPayRecordReq6 = new VitServer.MsgPayRecordReq();
                        ProtoBuf.ProtoReader.NoteObject(msgPayRecordReq6, b);
                        a = msgPayRecordReq6;
                    }
                    {
                        string text6 = b.ReadString();
                        if (text6 != null)
                        {
                            a.goodsId = text6;
                        }
                        break;
                    }
                case 7:
                    if (a == null)
                    {
                        VitServer.MsgPayRecordReq msgPayRecordReq7 = new VitServer.MsgPayRecordReq();
                        ProtoBuf.ProtoReader.NoteObject(msgPayRecordReq7, b);
                        a = msgPayRecordReq7;
                    }
                    {
                        string text7 = b.ReadString();
                        if (text7 != null)
                        {
                            a.name = text7;
                        }
                        break;
                    }
                case 8:
                    if (a == null)
                    {
                        VitServer.MsgPayRecordReq msgPayRecordReq8 = new VitServer.MsgPayRecordReq();
                        ProtoBuf.ProtoReader.NoteObject(msgPayRecordReq8, b);
                        a = msgPayRecordReq8;
                    }
                    a.money = b.ReadSingle();
                    break;
                case 9:
                    if (a == null)
                    {
                        VitServer.MsgPayRecordReq msgPayRecordReq9 = new VitServer.MsgPayRecordReq();
                        ProtoBuf.ProtoReader.NoteObject(msgPayRecordReq9, b);
                        a = msgPayRecordReq9;
                    }
                    a.vip = b.ReadInt32();
                    break;
                default:
                    if (a == null)
                    {
                        VitServer.MsgPayRecordReq msgPayRecordReq10 = new VitServer.MsgPayRecordReq();
                        ProtoBuf.ProtoReader.NoteObject(msgPayRecordReq10, b);
                        a = msgPayRecordReq10;
                    }
                    b.AppendExtensionData(a);
                    break;
            }
        }
        if (a == null)
        {
            VitServer.MsgPayRecordReq msgPayRecordReq11 = new VitServer.MsgPayRecordReq();
            ProtoBuf.ProtoReader.NoteObject(msgPayRecordReq11, b);
            a = msgPayRecordReq11;
        }
        return a;
    }

    private static void Write(VitServer.MsgPayRecordRep a, ProtoBuf.ProtoWriter b)
    {
        if ((object)((object)a).GetType() != (object)typeof(VitServer.MsgPayRecordRep))
        {
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(VitServer.MsgPayRecordRep), ((object)a).GetType());
        }
        int result = a.result;
        ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, b);
        ProtoBuf.ProtoWriter.WriteInt32(result, b);
        ProtoBuf.ProtoWriter.AppendExtensionData(a, b);
    }

    private static VitServer.MsgPayRecordRep Read(VitServer.MsgPayRecordRep a, ProtoBuf.ProtoReader b)
    {
        int num;
        while ((num = b.ReadFieldHeader()) > 0)
        {
            if (num != 1)
            {
                if (a == null)
                {
                    VitServer.MsgPayRecordRep msgPayRecordRep = new VitServer.MsgPayRecordRep();
                    ProtoBuf.ProtoReader.NoteObject(msgPayRecordRep, b);
                    a = msgPayRecordRep;
                }
                b.AppendExtensionData(a);
            }
            else
            {
                if (a == null)
                {
                    VitServer.MsgPayRecordRep msgPayRecordRep2 = new VitServer.MsgPayRecordRep();
                    ProtoBuf.ProtoReader.NoteObject(msgPayRecordRep2, b);
                    a = msgPayRecordRep2;
                }
                a.result = b.ReadInt32();
            }
        }
        if (a == null)
        {
            VitServer.MsgPayRecordRep msgPayRecordRep3 = new VitServer.MsgPayRecordRep();
            ProtoBuf.ProtoReader.NoteObject(msgPayRecordRep3, b);
            a = msgPayRecordRep3;
        }
        return a;
    }

    private static void Write(VitServer.MsgPayAppleReq a, ProtoBuf.ProtoWriter b)
    {
        if ((object)((object)a).GetType() != (object)typeof(VitServer.MsgPayAppleReq))
        {
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(VitServer.MsgPayAppleReq), ((object)a).GetType());
        }
        string token = a.token;
        if (token != null)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, b);
            ProtoBuf.ProtoWriter.WriteString(token, b);
        }
        string version = a.version;
        if (version != null)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, b);
            ProtoBuf.ProtoWriter.WriteString(version, b);
        }
        string code = a.code;
        if (code != null)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.String, b);
            ProtoBuf.ProtoWriter.WriteString(code, b);
        }
        ProtoBuf.ProtoWriter.AppendExtensionData(a, b);
    }

    private static VitServer.MsgPayAppleReq Read(VitServer.MsgPayAppleReq a, ProtoBuf.ProtoReader b)
    {
        int num;
        while ((num = b.ReadFieldHeader()) > 0)
        {
            switch (num)
            {
                case 1:
                    if (a == null)
                    {
                        VitServer.MsgPayAppleReq msgPayAppleReq = new VitServer.MsgPayAppleReq();
                        ProtoBuf.ProtoReader.NoteObject(msgPayAppleReq, b);
                        a = msgPayAppleReq;
                    }
                    {
                        string text = b.ReadString();
                        if (text != null)
                        {
                            a.token = text;
                        }
                        break;
                    }
                case 2:
                    if (a == null)
                    {
                        VitServer.MsgPayAppleReq msgPayAppleReq2 = new VitServer.MsgPayAppleReq();
                        ProtoBuf.ProtoReader.NoteObject(msgPayAppleReq2, b);
                        a = msgPayAppleReq2;
                    }
                    {
                        string text2 = b.ReadString();
                        if (text2 != null)
                        {
                            a.version = text2;
                        }
                        break;
                    }
                case 3:
                    if (a == null)
                    {
                        VitServer.MsgPayAppleReq msgPayAppleReq3 = new VitServer.MsgPayAppleReq();
                        ProtoBuf.ProtoReader.NoteObject(msgPayAppleReq3, b);
                        a = msgPayAppleReq3;
                    }
                    {
                        string text3 = b.ReadString();
                        if (text3 != null)
                        {
                            a.code = text3;
                        }
                        break;
                    }
                default:
                    if (a == null)
                    {
                        VitServer.MsgPayAppleReq msgPayAppleReq4 = new VitServer.MsgPayAppleReq();
                        ProtoBuf.ProtoReader.NoteObject(msgPayAppleReq4, b);
                        a = msgPayAppleReq4;
                    }
                    b.AppendExtensionData(a);
                    break;
            }
        }
        if (a == null)
        {
            VitServer.MsgPayAppleReq msgPayAppleReq5 = new VitServer.MsgPayAppleReq();
            ProtoBuf.ProtoReader.NoteObject(msgPayAppleReq5, b);
            a = msgPayAppleReq5;
        }
        return a;
    }

    private static void Write(VitServer.MsgPayAppleRep a, ProtoBuf.ProtoWriter b)
    {
        if ((object)((object)a).GetType() != (object)typeof(VitServer.MsgPayAppleRep))
        {
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(VitServer.MsgPayAppleRep), ((object)a).GetType());
        }
        int result = a.result;
        ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, b);
        ProtoBuf.ProtoWriter.WriteInt32(result, b);
        string payCode = a.payCode;
        if (payCode != null)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, b);
            ProtoBuf.ProtoWriter.WriteString(payCode, b);
        }
        ProtoBuf.ProtoWriter.AppendExtensionData(a, b);
    }

    private static VitServer.MsgPayAppleRep Read(VitServer.MsgPayAppleRep a, ProtoBuf.ProtoReader b)
    {
        int num;
        while ((num = b.ReadFieldHeader()) > 0)
        {
            switch (num)
            {
                case 1:
                    if (a == null)
                    {
                        VitServer.MsgPayAppleRep msgPayAppleRep = new VitServer.MsgPayAppleRep();
                        ProtoBuf.ProtoReader.NoteObject(msgPayAppleRep, b);
                        a = msgPayAppleRep;
                    }
                    a.result = b.ReadInt32();
                    break;
                case 2:
                    if (a == null)
                    {
                        VitServer.MsgPayAppleRep msgPayAppleRep2 = new VitServer.MsgPayAppleRep();
                        ProtoBuf.ProtoReader.NoteObject(msgPayAppleRep2, b);
                        a = msgPayAppleRep2;
                    }
                    {
                        string text = b.ReadString();
                        if (text != null)
                        {
                            a.payCode = text;
                        }
                        break;
                    }
                default:
                    if (a == null)
                    {
                        VitServer.MsgPayAppleRep msgPayAppleRep3 = new VitServer.MsgPayAppleRep();
                        ProtoBuf.ProtoReader.NoteObject(msgPayAppleRep3, b);
                        a = msgPayAppleRep3;
                    }
                    b.AppendExtensionData(a);
                    break;
            }
        }
        if (a == null)
        {
            VitServer.MsgPayAppleRep msgPayAppleRep4 = new VitServer.MsgPayAppleRep();
            ProtoBuf.ProtoReader.NoteObject(msgPayAppleRep4, b);
            a = msgPayAppleRep4;
        }
        return a;
    }

    private static void Write(VitServer.MsgContactReq a, ProtoBuf.ProtoWriter b)
    {
        if ((object)((object)a).GetType() != (object)typeof(VitServer.MsgContactReq))
        {
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(VitServer.MsgContactReq), ((object)a).GetType());
        }
        string token = a.token;
        if (token != null)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, b);
            ProtoBuf.ProtoWriter.WriteString(token, b);
        }
        string version = a.version;
        if (version != null)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, b);
            ProtoBuf.ProtoWriter.WriteString(version, b);
        }
        string channel = a.channel;
        if (channel != null)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.String, b);
            ProtoBuf.ProtoWriter.WriteString(channel, b);
        }
        string device = a.device;
        if (device != null)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.String, b);
            ProtoBuf.ProtoWriter.WriteString(device, b);
        }
        string OSName = a.OSName;
        if (OSName != null)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(5, ProtoBuf.WireType.String, b);
            ProtoBuf.ProtoWriter.WriteString(OSName, b);
        }
        string OSVersion = a.OSVersion;
        if (OSVersion != null)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(6, ProtoBuf.WireType.String, b);
            ProtoBuf.ProtoWriter.WriteString(OSVersion, b);
        }
        string resolution = a.resolution;
        if (resolution != null)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(7, ProtoBuf.WireType.String, b);
            ProtoBuf.ProtoWriter.WriteString(resolution, b);
        }
        int type = a.type;
        ProtoBuf.ProtoWriter.WriteFieldHeader(8, ProtoBuf.WireType.Variant, b);
        ProtoBuf.ProtoWriter.WriteInt32(type, b);
        string question = a.question;
        if (question != null)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(9, ProtoBuf.WireType.String, b);
            ProtoBuf.ProtoWriter.WriteString(question, b);
        }
        ProtoBuf.ProtoWriter.AppendExtensionData(a, b);
    }

    private static VitServer.MsgContactReq Read(VitServer.MsgContactReq a, ProtoBuf.ProtoReader b)
    {
        int num;
        while ((num = b.ReadFieldHeader()) > 0)
        {
            switch (num)
            {
                case 1:
                    if (a == null)
                    {
                        VitServer.MsgContactReq msgContactReq = new VitServer.MsgContactReq();
                        ProtoBuf.ProtoReader.NoteObject(msgContactReq, b);
                        a = msgContactReq;
                    }
                    {
                        string text = b.ReadString();
                        if (text != null)
                        {
                            a.token = text;
                        }
                        break;
                    }
                case 2:
                    if (a == null)
                    {
                        VitServer.MsgContactReq msgContactReq2 = new VitServer.MsgContactReq();
                        ProtoBuf.ProtoReader.NoteObject(msgContactReq2, b);
                        a = msgContactReq2;
                    }
                    {
                        string text2 = b.ReadString();
                        if (text2 != null)
                        {
                            a.version = text2;
                        }
                        break;
                    }
                case 3:
                    if (a == null)
                    {
                        VitServer.MsgContactReq msgContactReq3 = new VitServer.MsgContactReq();
                        ProtoBuf.ProtoReader.NoteObject(msgContactReq3, b);
                        a = msgContactReq3;
                    }
                    {
                        string text3 = b.ReadString();
                        if (text3 != null)
                        {
                            a.channel = text3;
                        }
                        break;
                    }
                case 4:
                    if (a == null)
                    {
                        VitServer.MsgContactReq msgContactReq4 = new VitServer.MsgContactReq();
                        ProtoBuf.ProtoReader.NoteObject(msgContactReq4, b);
                        a = msgContactReq4;
                    }
                    {
                        string text4 = b.ReadString();
                        if (text4 != null)
                        {
                            a.device = text4;
                        }
                        break;
                    }
                case 5:
                    if (a == null)
                    {
                        VitServer.MsgContactReq msgContactReq5 = new VitServer.MsgContactReq();
                        ProtoBuf.ProtoReader.NoteObject(msgContactReq5, b);
                        a = msgContactReq5;
                    }
                    {
                        string text5 = b.ReadString();
                        if (text5 != null)
                        {
                            a.OSName = text5;
                        }
                        break;
                    }
                case 6:
                    if (a == null)
                    {
                        VitServer.MsgContactReq msgContactReq6 = new VitServer.MsgContactReq();
                        ProtoBuf.ProtoReader.NoteObject(msgContactReq6, b);
                        a = msgContactReq6;
                    }
                    {
                        string text6 = b.ReadString();
                        if (text6 != null)
                        {
                            a.OSVersion = text6;
                        }
                        break;
                    }
                case 7:
                    if (a == null)
                    {
                        VitServer.MsgContactReq msgContactReq7 = new VitServer.MsgContactReq();
                        ProtoBuf.ProtoReader.NoteObject(msgContactReq7, b);
                        a = msgContactReq7;
                    }
                    {
                        string text7 = b.ReadString();
                        if (text7 != null)
                        {
                            a.resolution = text7;
                        }
                        break;
                    }
                case 8:
                    if (a == null)
                    {
                        VitServer.MsgContactReq msgContactReq8 = new VitServer.MsgContactReq();
                        ProtoBuf.ProtoReader.NoteObject(msgContactReq8, b);
                        a = msgContactReq8;
                    }
                    a.type = b.ReadInt32();
                    break;
                case 9:
                    if (a == null)
                    {
                        VitServer.MsgContactReq msgContactReq9 = new VitServer.MsgContactReq();
                        ProtoBuf.ProtoReader.NoteObject(msgContactReq9, b);
                        a = msgContactReq9;
                    }
                    {
                        string text8 = b.ReadString();
                        if (text8 != null)
                        {
                            a.question = text8;
                        }
                        break;
                    }
                default:
                    if (a == null)
                    {
                        VitServer.MsgContactReq msgContactReq10 = new VitServer.MsgContactReq();
                        ProtoBuf.ProtoReader.NoteObject(msgContactReq10, b);
                        a = msgContactReq10;
                    }
                    b.AppendExtensionData(a);
                    break;
            }
        }
        if (a == null)
        {
            VitServer.MsgContactReq msgContactReq11 = new VitServer.MsgContactReq();
            ProtoBuf.ProtoReader.NoteObject(msgContactReq11, b);
            a = msgContactReq11;
        }
        return a;
    }

    private static void Write(VitServer.MsgContactRep a, ProtoBuf.ProtoWriter b)
    {
        if ((object)((object)a).GetType() != (object)typeof(VitServer.MsgContactRep))
        {
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(VitServer.MsgContactRep), ((object)a).GetType());
        }
        int result = a.result;
        ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, b);
        ProtoBuf.ProtoWriter.WriteInt32(result, b);
        ProtoBuf.ProtoWriter.AppendExtensionData(a, b);
    }

    private static VitServer.MsgContactRep Read(VitServer.MsgContactRep a, ProtoBuf.ProtoReader b)
    {
        int num;
        while ((num = b.ReadFieldHeader()) > 0)
        {
            if (num != 1)
            {
                if (a == null)
                {
                    VitServer.MsgContactRep msgContactRep = new VitServer.MsgContactRep();
                    ProtoBuf.ProtoReader.NoteObject(msgContactRep, b);
                    a = msgContactRep;
                }
                b.AppendExtensionData(a);
            }
            else
            {
                if (a == null)
                {
                    VitServer.MsgContactRep msgContactRep2 = new VitServer.MsgContactRep();
                    ProtoBuf.ProtoReader.NoteObject(msgContactRep2, b);
                    a = msgContactRep2;
                }
                a.result = b.ReadInt32();
            }
        }
        if (a == null)
        {
            VitServer.MsgContactRep msgContactRep3 = new VitServer.MsgContactRep();
            ProtoBuf.ProtoReader.NoteObject(msgContactRep3, b);
            a = msgContactRep3;
        }
        return a;
    }

    private static void Write(VitServer.ArcadeInfo a, ProtoBuf.ProtoWriter b)
    {
        if ((object)((object)a).GetType() != (object)typeof(VitServer.ArcadeInfo))
        {
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(VitServer.ArcadeInfo), ((object)a).GetType());
        }
        int uid = a.uid;
        ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, b);
        ProtoBuf.ProtoWriter.WriteInt32(uid, b);
        string name = a.name;
        if (name != null)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, b);
            ProtoBuf.ProtoWriter.WriteString(name, b);
        }
        string area = a.area;
        if (area != null)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.String, b);
            ProtoBuf.ProtoWriter.WriteString(area, b);
        }
        int score = a.score;
        ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.Variant, b);
        ProtoBuf.ProtoWriter.WriteInt32(score, b);
        int scoreLevel = a.scoreLevel;
        ProtoBuf.ProtoWriter.WriteFieldHeader(5, ProtoBuf.WireType.Variant, b);
        ProtoBuf.ProtoWriter.WriteInt32(scoreLevel, b);
        int reviveCount = a.reviveCount;
        ProtoBuf.ProtoWriter.WriteFieldHeader(6, ProtoBuf.WireType.Variant, b);
        ProtoBuf.ProtoWriter.WriteInt32(reviveCount, b);
        int dungeon = a.dungeon;
        ProtoBuf.ProtoWriter.WriteFieldHeader(7, ProtoBuf.WireType.Variant, b);
        ProtoBuf.ProtoWriter.WriteInt32(dungeon, b);
        int skinId = a.skinId;
        ProtoBuf.ProtoWriter.WriteFieldHeader(8, ProtoBuf.WireType.Variant, b);
        ProtoBuf.ProtoWriter.WriteInt32(skinId, b);
        int vip = a.vip;
        ProtoBuf.ProtoWriter.WriteFieldHeader(9, ProtoBuf.WireType.Variant, b);
        ProtoBuf.ProtoWriter.WriteInt32(vip, b);
        int head = a.head;
        ProtoBuf.ProtoWriter.WriteFieldHeader(10, ProtoBuf.WireType.Variant, b);
        ProtoBuf.ProtoWriter.WriteInt32(head, b);
        int frame = a.frame;
        ProtoBuf.ProtoWriter.WriteFieldHeader(11, ProtoBuf.WireType.Variant, b);
        ProtoBuf.ProtoWriter.WriteInt32(frame, b);
        ProtoBuf.ProtoWriter.AppendExtensionData(a, b);
    }

    private static VitServer.ArcadeInfo Read(VitServer.ArcadeInfo a, ProtoBuf.ProtoReader b)
    {
        int num;
        while ((num = b.ReadFieldHeader()) > 0)
        {
            switch (num)
            {
                case 1:
                    if (a == null)
                    {
                        VitServer.ArcadeInfo arcadeInfo = new VitServer.ArcadeInfo();
                        ProtoBuf.ProtoReader.NoteObject(arcadeInfo, b);
                        a = arcadeInfo;
                    }
                    a.uid = b.ReadInt32();
                    break;
                case 2:
                    if (a == null)
                    {
                        VitServer.ArcadeInfo arcadeInfo2 = new VitServer.ArcadeInfo();
                        ProtoBuf.ProtoReader.NoteObject(arcadeInfo2, b);
                        a = arcadeInfo2;
                    }
                    {
                        string text = b.ReadString();
                        if (text != null)
                        {
                            a.name = text;
                        }
                        break;
                    }
                case 3:
                    if (a == null)
                    {
                        VitServer.ArcadeInfo arcadeInfo3 = new VitServer.ArcadeInfo();
                        ProtoBuf.ProtoReader.NoteObject(arcadeInfo3, b);
                        a = arcadeInfo3;
                    }
                    {
                        string text2 = b.ReadString();
                        if (text2 != null)
                        {
                            a.area = text2;
                        }
                        break;
                    }
                case 4:
                    if (a == null)
                    {
                        VitServer.ArcadeInfo arcadeInfo4 = new VitServer.ArcadeInfo();
                        ProtoBuf.ProtoReader.NoteObject(arcadeInfo4, b);
                        a = arcadeInfo4;
                    }
                    a.score = b.ReadInt32();
                    break;
                case 5:
                    if (a == null)
                    {
                        VitServer.ArcadeInfo arcadeInfo5 = new VitServer.ArcadeInfo();
                        ProtoBuf.ProtoReader.NoteObject(arcadeInfo5, b);
                        a = arcadeInfo5;
                    }
                    a.scoreLevel = b.ReadInt32();
                    break;
                case 6:
                    if (a == null)
                    {
                        VitServer.ArcadeInfo arcadeInfo6 = new VitServer.ArcadeInfo();
                        ProtoBuf.ProtoReader.NoteObject(arcadeInfo6, b);
                        a = arcadeInfo6;
                    }
                    a.reviveCount = b.ReadInt32();
                    break;
                case 7:
                    if (a == null)
                    {
                        VitServer.ArcadeInfo arcadeInfo7 = new VitServer.ArcadeInfo();
                        ProtoBuf.ProtoReader.NoteObject(arcadeInfo7, b);
                        a = arcadeInfo7;
                    }
                    a.dungeon = b.ReadInt32();
                    break;
                case 8:
                    if (a == null)
                    {
                        VitServer.ArcadeInfo arcadeInfo8 = new VitServer.ArcadeInfo();
                        ProtoBuf.ProtoReader.NoteObject(arcadeInfo8, b);
                        a = arcadeInfo8;
                    }
                    a.skinId = b.ReadInt32();
                    break;
                case 9:
                    if (a == null)
                    {
                        VitServer.ArcadeInfo arcadeInfo9 = new VitServer.ArcadeInfo();
                        ProtoBuf.ProtoReader.NoteObject(arcadeInfo9, b);
                        a = arcadeInfo9;
                    }
                    a.vip = b.ReadInt32();
                    break;
                case 10:
                    if (a == null)
                    {
                        VitServer.ArcadeInfo arcadeInfo10 = new VitServer.ArcadeInfo();
                        ProtoBuf.ProtoReader.NoteObject(arcadeInfo10, b);
                        a = arcadeInfo10;
                    }
                    a.head = b.ReadInt32();
                    break;
                case 11:
                    if (a == null)
                    {
                        VitServer.ArcadeInfo arcadeInfo11 = new VitServer.ArcadeInfo();
                        ProtoBuf.ProtoReader.NoteObject(arcadeInfo11, b);
                        a = arcadeInfo11;
                    }
                    a.frame = b.ReadInt32();
                    break;
                default:
                    if (a == null)
                    {
                        VitServer.ArcadeInfo arcadeInfo12 = new VitServer.ArcadeInfo();
                        ProtoBuf.ProtoReader.NoteObject(arcadeInfo12, b);
                        a = arcadeInfo12;
                    }
                    b.AppendExtensionData(a);
                    break;
            }
        }
        if (a == null)
        {
            VitServer.ArcadeInfo arcadeInfo13 = new VitServer.ArcadeInfo();
            ProtoBuf.ProtoReader.NoteObject(arcadeInfo13, b);
            a = arcadeInfo13;
        }
        return a;
    }

    private static void Write(VitServer.ArcadeAward a, ProtoBuf.ProtoWriter b)
    {
        if ((object)((object)a).GetType() != (object)typeof(VitServer.ArcadeAward))
        {
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(VitServer.ArcadeAward), ((object)a).GetType());
        }
        int rank_min = a.rank_min;
        ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, b);
        ProtoBuf.ProtoWriter.WriteInt32(rank_min, b);
        int rank_max = a.rank_max;
        ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, b);
        ProtoBuf.ProtoWriter.WriteInt32(rank_max, b);
        int type1 = a.type1;
        ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, b);
        ProtoBuf.ProtoWriter.WriteInt32(type1, b);
        int itemid1 = a.itemid1;
        ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.Variant, b);
        ProtoBuf.ProtoWriter.WriteInt32(itemid1, b);
        int num1 = a.num1;
        ProtoBuf.ProtoWriter.WriteFieldHeader(5, ProtoBuf.WireType.Variant, b);
        ProtoBuf.ProtoWriter.WriteInt32(num1, b);
        int type2 = a.type2;
        ProtoBuf.ProtoWriter.WriteFieldHeader(6, ProtoBuf.WireType.Variant, b);
        ProtoBuf.ProtoWriter.WriteInt32(type2, b);
        int itemid2 = a.itemid2;
        ProtoBuf.ProtoWriter.WriteFieldHeader(7, ProtoBuf.WireType.Variant, b);
        ProtoBuf.ProtoWriter.WriteInt32(itemid2, b);
        int num2 = a.num2;
        ProtoBuf.ProtoWriter.WriteFieldHeader(8, ProtoBuf.WireType.Variant, b);
        ProtoBuf.ProtoWriter.WriteInt32(num2, b);
        int type3 = a.type3;
        ProtoBuf.ProtoWriter.WriteFieldHeader(9, ProtoBuf.WireType.Variant, b);
        ProtoBuf.ProtoWriter.WriteInt32(type3, b);
        int itemid3 = a.itemid3;
        ProtoBuf.ProtoWriter.WriteFieldHeader(10, ProtoBuf.WireType.Variant, b);
        ProtoBuf.ProtoWriter.WriteInt32(itemid3, b);
        int num3 = a.num3;
        ProtoBuf.ProtoWriter.WriteFieldHeader(11, ProtoBuf.WireType.Variant, b);
        ProtoBuf.ProtoWriter.WriteInt32(num3, b);
        ProtoBuf.ProtoWriter.AppendExtensionData(a, b);
    }

    private static VitServer.ArcadeAward Read(VitServer.ArcadeAward a, ProtoBuf.ProtoReader b)
    {
        int num;
        while ((num = b.ReadFieldHeader()) > 0)
        {
            switch (num)
            {
                case 1:
                    if (a == null)
                    {
                        VitServer.ArcadeAward arcadeAward = new VitServer.ArcadeAward();
                        ProtoBuf.ProtoReader.NoteObject(arcadeAward, b);
                        a = arcadeAward;
                    }
                    a.rank_min = b.ReadInt32();
                    break;
                case 2:
                    if (a == null)
                    {
                        VitServer.ArcadeAward arcadeAward2 = new VitServer.ArcadeAward();
                        ProtoBuf.ProtoReader.NoteObject(arcadeAward2, b);
                        a = arcadeAward2;
                    }
                    a.rank_max = b.ReadInt32();
                    break;
                case 3:
                    if (a == null)
                    {
                        VitServer.ArcadeAward arcadeAward3 = new VitServer.ArcadeAward();
                        ProtoBuf.ProtoReader.NoteObject(arcadeAward3, b);
                        a = arcadeAward3;
                    }
                    a.type1 = b.ReadInt32();
                    break;
                case 4:
                    if (a == null)
                    {
                        VitServer.ArcadeAward arcadeAward4 = new VitServer.ArcadeAward();
                        ProtoBuf.ProtoReader.NoteObject(arcadeAward4, b);
                        a = arcadeAward4;
                    }
                    a.itemid1 = b.ReadInt32();
                    break;
                case 5:
                    if (a == null)
                    {
                        VitServer.ArcadeAward arcadeAward5 = new VitServer.ArcadeAward();
                        ProtoBuf.ProtoReader.NoteObject(arcadeAward5, b);
                        a = arcadeAward5;
                    }
                    a.num1 = b.ReadInt32();
                    break;
                case 6:
                    if (a == null)
                    {
                        VitServer.ArcadeAward arcadeAward6 = new VitServer.ArcadeAward();
                        ProtoBuf.ProtoReader.NoteObject(arcadeAward6, b);
                        a = arcadeAward6;
                    }
                    a.type2 = b.ReadInt32();
                    break;
                case 7:
                    if (a == null)
                    {
                        VitServer.ArcadeAward arcadeAward7 = new VitServer.ArcadeAward();
                        ProtoBuf.ProtoReader.NoteObject(arcadeAward7, b);
                        a = arcadeAward7;
                    }
                    a.itemid2 = b.ReadInt32();
                    break;
                case 8:
                    if (a == null)
                    {
                        VitServer.ArcadeAward arcadeAward8 = new VitServer.ArcadeAward();
                        ProtoBuf.ProtoReader.NoteObject(arcadeAward8, b);
                        a = arcadeAward8;
                    }
                    a.num2 = b.ReadInt32();
                    break;
                case 9:
                    if (a == null)
                    {
                        VitServer.ArcadeAward arcadeAward9 = new VitServer.ArcadeAward();
                        ProtoBuf.ProtoReader.NoteObject(arcadeAward9, b);
                        a = arcadeAward9;
                    }
                    a.type3 = b.ReadInt32();
                    break;
                case 10:
                    if (a == null)
                    {
                        VitServer.ArcadeAward arcadeAward10 = new VitServer.ArcadeAward();
                        ProtoBuf.ProtoReader.NoteObject(arcadeAward10, b);
                        a = arcadeAward10;
                    }
                    a.itemid3 = b.ReadInt32();
                    break;
                case 11:
                    if (a == null)
                    {
                        VitServer.ArcadeAward arcadeAward11 = new VitServer.ArcadeAward();
                        ProtoBuf.ProtoReader.NoteObject(arcadeAward11, b);
                        a = arcadeAward11;
                    }
                    a.num3 = b.ReadInt32();
                    break;
                default:
                    if (a == null)
                    {
                        VitServer.ArcadeAward arcadeAward12 = new VitServer.ArcadeAward();
                        ProtoBuf.ProtoReader.NoteObject(arcadeAward12, b);
                        a = arcadeAward12;
                    }
                    b.AppendExtensionData(a);
                    break;
            }
        }
        if (a == null)
        {
            VitServer.ArcadeAward arcadeAward13 = new VitServer.ArcadeAward();
            ProtoBuf.ProtoReader.NoteObject(arcadeAward13, b);
            a = arcadeAward13;
        }
        return a;
    }

    private static void Write(VitServer.MsgArcadeRankReq a, ProtoBuf.ProtoWriter b)
    {
        if ((object)((object)a).GetType() != (object)typeof(VitServer.MsgArcadeRankReq))
        {
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(VitServer.MsgArcadeRankReq), ((object)a).GetType());
        }
        string token = a.token;
        if (token != null)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, b);
            ProtoBuf.ProtoWriter.WriteString(token, b);
        }
        string version = a.version;
        if (version != null)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, b);
            ProtoBuf.ProtoWriter.WriteString(version, b);
        }
        string name = a.name;
        if (name != null)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.String, b);
            ProtoBuf.ProtoWriter.WriteString(name, b);
        }
        int vip = a.vip;
        ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.Variant, b);
        ProtoBuf.ProtoWriter.WriteInt32(vip, b);
        ProtoBuf.ProtoWriter.AppendExtensionData(a, b);
    }

    private static VitServer.MsgArcadeRankReq Read(VitServer.MsgArcadeRankReq a, ProtoBuf.ProtoReader b)
    {
        int num;
        while ((num = b.ReadFieldHeader()) > 0)
        {
            switch (num)
            {
                case 1:
                    if (a == null)
                    {
                        VitServer.MsgArcadeRankReq msgArcadeRankReq = new VitServer.MsgArcadeRankReq();
                        ProtoBuf.ProtoReader.NoteObject(msgArcadeRankReq, b);
                        a = msgArcadeRankReq;
                    }
                    {
                        string text = b.ReadString();
                        if (text != null)
                        {
                            a.token = text;
                        }
                        break;
                    }
                case 2:
                    if (a == null)
                    {
                        VitServer.MsgArcadeRankReq msgArcadeRankReq2 = new VitServer.MsgArcadeRankReq();
                        ProtoBuf.ProtoReader.NoteObject(msgArcadeRankReq2, b);
                        a = msgArcadeRankReq2;
                    }
                    {
                        string text2 = b.ReadString();
                        if (text2 != null)
                        {
                            a.version = text2;
                        }
                        break;
                    }
                case 3:
                    if (a == null)
                    {
                        VitServer.MsgArcadeRankReq msgArcadeRankReq3 = new VitServer.MsgArcadeRankReq();
                        ProtoBuf.ProtoReader.NoteObject(msgArcadeRankReq3, b);
                        a = msgArcadeRankReq3;
                    }
                    {
                        string text3 = b.ReadString();
                        if (text3 != null)
                        {
                            a.name = text3;
                        }
                        break;
                    }
                case 4:
                    if (a == null)
                    {
                        VitServer.MsgArcadeRankReq msgArcadeRankReq4 = new VitServer.MsgArcadeRankReq();
                        ProtoBuf.ProtoReader.NoteObject(msgArcadeRankReq4, b);
                        a = msgArcadeRankReq4;
                    }
                    a.vip = b.ReadInt32();
                    break;
                default:
                    if (a == null)
                    {
                        VitServer.MsgArcadeRankReq msgArcadeRankReq5 = new VitServer.MsgArcadeRankReq();
                        ProtoBuf.ProtoReader.NoteObject(msgArcadeRankReq5, b);
                        a = msgArcadeRankReq5;
                    }
                    b.AppendExtensionData(a);
                    break;
            }
        }
        if (a == null)
        {
            VitServer.MsgArcadeRankReq msgArcadeRankReq6 = new VitServer.MsgArcadeRankReq();
            ProtoBuf.ProtoReader.NoteObject(msgArcadeRankReq6, b);
            a = msgArcadeRankReq6;
        }
        return a;
    }

    private static void Write(VitServer.MsgArcadeRankRep a, ProtoBuf.ProtoWriter b)
    {
        if ((object)((object)a).GetType() != (object)typeof(VitServer.MsgArcadeRankRep))
        {
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(VitServer.MsgArcadeRankRep), ((object)a).GetType());
        }
        int number = a.number;
        ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, b);
        ProtoBuf.ProtoWriter.WriteInt32(number, b);
        string area = a.area;
        if (area != null)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, b);
            ProtoBuf.ProtoWriter.WriteString(area, b);
        }
        System.Collections.Generic.List<VitServer.ArcadeInfo> rankList = a.rankList;
        if (rankList != null)
        {
            foreach (VitServer.ArcadeInfo rankListItem in rankList)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.String, b);
                ProtoBuf.SubItemToken rankListItemToken = ProtoBuf.ProtoWriter.StartSubItem(rankListItem, b);
                Write(rankListItem, b);
                ProtoBuf.ProtoWriter.EndSubItem(rankListItemToken, b);
            }
        }
        ProtoBuf.ProtoWriter.AppendExtensionData(a, b);
    }

    private static VitServer.MsgArcadeRankRep Read(VitServer.MsgArcadeRankRep a, ProtoBuf.ProtoReader b)
    {
        int num;
        while ((num = b.ReadFieldHeader()) > 0)
        {
            switch (num)
            {
                case 1:
                    if (a == null)
                    {
                        VitServer.MsgArcadeRankRep msgArcadeRankRep = new VitServer.MsgArcadeRankRep();
                        ProtoBuf.ProtoReader.NoteObject(msgArcadeRankRep, b);
                        a = msgArcadeRankRep;
                    }
                    a.number = b.ReadInt32();
                    break;
                case 2:
                    if (a == null)
                    {
                        VitServer.MsgArcadeRankRep msgArcadeRankRep2 = new VitServer.MsgArcadeRankRep();
                        ProtoBuf.ProtoReader.NoteObject(msgArcadeRankRep2, b);
                        a = msgArcadeRankRep2;
                    }
                    {
                        string text = b.ReadString();
                        if (text != null)
                        {
                            a.area = text;
                        }
                        break;
                    }
                case 3:
                    if (a == null)
                    {
                        VitServer.MsgArcadeRankRep msgArcadeRankRep3 = new VitServer.MsgArcadeRankRep();
                        ProtoBuf.ProtoReader.NoteObject(msgArcadeRankRep3, b);
                        a = msgArcadeRankRep3;
                    }
                    {
                        if (a.rankList == null)
                        {
                            a.rankList = new System.Collections.Generic.List<VitServer.ArcadeInfo>();
                        }
                        ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(b);
                        a.rankList.Add(Read((VitServer.ArcadeInfo)null, b));
                        ProtoBuf.ProtoReader.EndSubItem(token, b);
                        break;
                    }
                default:
                    if (a == null)
                    {
                        VitServer.MsgArcadeRankRep msgArcadeRankRep4 = new VitServer.MsgArcadeRankRep();
                        ProtoBuf.ProtoReader.NoteObject(msgArcadeRankRep4, b);
                        a = msgArcadeRankRep4;
                    }
                    b.AppendExtensionData(a);
                    break;
            }
        }
        if (a == null)
        {
            VitServer.MsgArcadeRankRep msgArcadeRankRep5 = new VitServer.MsgArcadeRankRep();
            ProtoBuf.ProtoReader.NoteObject(msgArcadeRankRep5, b);
            a = msgArcadeRankRep5;
        }
        return a;
    }

    private static void Write(VitServer.MsgArcadeUpdateReq a, ProtoBuf.ProtoWriter b)
    {
        if ((object)((object)a).GetType() != (object)typeof(VitServer.MsgArcadeUpdateReq))
        {
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(VitServer.MsgArcadeUpdateReq), ((object)a).GetType());
        }
        string token = a.token;
        if (token != null)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, b);
            ProtoBuf.ProtoWriter.WriteString(token, b);
        }
        string version = a.version;
        if (version != null)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, b);
            ProtoBuf.ProtoWriter.WriteString(version, b);
        }
        string name = a.name;
        if (name != null)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.String, b);
            ProtoBuf.ProtoWriter.WriteString(name, b);
        }
        int vip = a.vip;
        ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.Variant, b);
        ProtoBuf.ProtoWriter.WriteInt32(vip, b);
        int head = a.head;
        ProtoBuf.ProtoWriter.WriteFieldHeader(5, ProtoBuf.WireType.Variant, b);
        ProtoBuf.ProtoWriter.WriteInt32(head, b);
        int frame = a.frame;
        ProtoBuf.ProtoWriter.WriteFieldHeader(6, ProtoBuf.WireType.Variant, b);
        ProtoBuf.ProtoWriter.WriteInt32(frame, b);
        int score = a.score;
        ProtoBuf.ProtoWriter.WriteFieldHeader(7, ProtoBuf.WireType.Variant, b);
        ProtoBuf.ProtoWriter.WriteInt32(score, b);
        int reviveCount = a.reviveCount;
        ProtoBuf.ProtoWriter.WriteFieldHeader(8, ProtoBuf.WireType.Variant, b);
        ProtoBuf.ProtoWriter.WriteInt32(reviveCount, b);
        int dungeon = a.dungeon;
        ProtoBuf.ProtoWriter.WriteFieldHeader(9, ProtoBuf.WireType.Variant, b);
        ProtoBuf.ProtoWriter.WriteInt32(dungeon, b);
        int skinId = a.skinId;
        ProtoBuf.ProtoWriter.WriteFieldHeader(10, ProtoBuf.WireType.Variant, b);
        ProtoBuf.ProtoWriter.WriteInt32(skinId, b);
        int scoreLevel = a.scoreLevel;
        ProtoBuf.ProtoWriter.WriteFieldHeader(11, ProtoBuf.WireType.Variant, b);
        ProtoBuf.ProtoWriter.WriteInt32(scoreLevel, b);
        ProtoBuf.ProtoWriter.AppendExtensionData(a, b);
    }

    private static VitServer.MsgArcadeUpdateReq Read(VitServer.MsgArcadeUpdateReq a, ProtoBuf.ProtoReader b)
    {
        int num;
        while ((num = b.ReadFieldHeader()) > 0)
        {
            switch (num)
            {
                case 1:
                    if (a == null)
                    {
                        VitServer.MsgArcadeUpdateReq msgArcadeUpdateReq = new VitServer.MsgArcadeUpdateReq();
                        ProtoBuf.ProtoReader.NoteObject(msgArcadeUpdateReq, b);
                        a = msgArcadeUpdateReq;
                    }
                    {
                        string text = b.ReadString();
                        if (text != null)
                        {
                            a.token = text;
                        }
                        break;
                    }
                case 2:
                    if (a == null)
                    {
                        VitServer.MsgArcadeUpdateReq msgArcadeUpdateReq2 = new VitServer.MsgArcadeUpdateReq();
                        ProtoBuf.ProtoReader.NoteObject(msgArcadeUpdateReq2, b);
                        a = msgArcadeUpdateReq2;
                    }
                    {
                        string text2 = b.ReadString();
                        if (text2 != null)
                        {
                            a.version = text2;
                        }
                        break;
                    }
                case 3:
                    if (a == null)
                    {
                        VitServer.MsgArcadeUpdateReq msgArcadeUpdateReq3 = new VitServer.MsgArcadeUpdateReq();
                        ProtoBuf.ProtoReader.NoteObject(msgArcadeUpdateReq3, b);
                        a = msgArcadeUpdateReq3;
                    }
                    {
                        string text3 = b.ReadString();
                        if (text3 != null)
                        {
                            a.name = text3;
                        }
                        break;
                    }
                case 4:
                    if (a == null)
                    {
                        VitServer.MsgArcadeUpdateReq msgArcadeUpdateReq4 = new VitServer.MsgArcadeUpdateReq();
                        ProtoBuf.ProtoReader.NoteObject(msgArcadeUpdateReq4, b);
                        a = msgArcadeUpdateReq4;
                    }
                    a.vip = b.ReadInt32();
                    break;
                case 5:
                    if (a == null)
                    {
                        VitServer.MsgArcadeUpdateReq msgArcadeUpdateReq5 = new VitServer.MsgArcadeUpdateReq();
                        ProtoBuf.ProtoReader.NoteObject(msgArcadeUpdateReq5, b);
                        a = msgArcadeUpdateReq5;
                    }
                    a.head = b.ReadInt32();
                    break;
                case 6:
                    if (a == null)
                    {
                        VitServer.MsgArcadeUpdateReq msgArcadeUpdateReq6 = new VitServer.MsgArcadeUpdateReq();
                        ProtoBuf.ProtoReader.NoteObject(msgArcadeUpdateReq6, b);
                        a = msgArcadeUpdateReq6;
                    }
                    a.frame = b.ReadInt32();
                    break;
                case 7:
                    if (a == null)
                    {
                        VitServer.MsgArcadeUpdateReq msgArcadeUpdateReq7 = new VitServer.MsgArcadeUpdateReq();
                        ProtoBuf.ProtoReader.NoteObject(msgArcadeUpdateReq7, b);
                        a = msgArcadeUpdateReq7;
                    }
                    a.score = b.ReadInt32();
                    break;
                case 8:
                    if (a == null)
                    {
                        VitServer.MsgArcadeUpdateReq msgArcadeUpdateReq8 = new VitServer.MsgArcadeUpdateReq();
                        ProtoBuf.ProtoReader.NoteObject(msgArcadeUpdateReq8, b);
                        a = msgArcadeUpdateReq8;
                    }
                    a.reviveCount = b.ReadInt32();
                    break;
                case 9:
                    if (a == null)
                    {
                        VitServer.MsgArcadeUpdateReq msgArcadeUpdateReq9 = new VitServer.MsgArcadeUpdateReq();
                        ProtoBuf.ProtoReader.NoteObject(msgArcadeUpdateReq9, b);
                        a = msgArcadeUpdateReq9;
                    }
                    a.dungeon = b.ReadInt32();
                    break;
                case 10:
                    if (a == null)
                    {
                        VitServer.MsgArcadeUpdateReq msgArcadeUpdateReq10 = new VitServer.MsgArcadeUpdateReq();
                        ProtoBuf.ProtoReader.NoteObject(msgArcadeUpdateReq10, b);
                        a = msgArcadeUpdateReq10;
                    }
                    a.skinId = b.ReadInt32();
                    break;
                case 11:
                    if (a == null)
                    {
                        VitServer.MsgArcadeUpdateReq msgArcadeUpdateReq11 = new VitServer.MsgArcadeUpdateReq();
                        ProtoBuf.ProtoReader.NoteObject(msgArcadeUpdateReq11, b);
                        a = msgArcadeUpdateReq11;
                    }
                    a.scoreLevel = b.ReadInt32();
                    break;
                default:
                    if (a == null)
                    {
                        VitServer.MsgArcadeUpdateReq msgArcadeUpdateReq12 = new VitServer.MsgArcadeUpdateReq();
                        ProtoBuf.ProtoReader.NoteObject(msgArcadeUpdateReq12, b);
                        a = msgArcadeUpdateReq12;
                    }
                    b.AppendExtensionData(a);
                    break;
            }
        }
        if (a == null)
        {
            VitServer.MsgArcadeUpdateReq msgArcadeUpdateReq13 = new VitServer.MsgArcadeUpdateReq();
            ProtoBuf.ProtoReader.NoteObject(msgArcadeUpdateReq13, b);
            a = msgArcadeUpdateReq13;
        }
        return a;
    }

    private static void Write(VitServer.MsgArcadeUpdateRep a, ProtoBuf.ProtoWriter b)
    {
        if ((object)((object)a).GetType() != (object)typeof(VitServer.MsgArcadeUpdateRep))
        {
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(VitServer.MsgArcadeUpdateRep), ((object)a).GetType());
        }
        int result = a.result;
        ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, b);
        ProtoBuf.ProtoWriter.WriteInt32(result, b);
        ProtoBuf.ProtoWriter.AppendExtensionData(a, b);
    }

    private static VitServer.MsgArcadeUpdateRep Read(VitServer.MsgArcadeUpdateRep a, ProtoBuf.ProtoReader b)
    {
        int num;
        while ((num = b.ReadFieldHeader()) > 0)
        {
            if (num != 1)
            {
                if (a == null)
                {
                    VitServer.MsgArcadeUpdateRep msgArcadeUpdateRep = new VitServer.MsgArcadeUpdateRep();
                    ProtoBuf.ProtoReader.NoteObject(msgArcadeUpdateRep, b);
                    a = msgArcadeUpdateRep;
                }
                b.AppendExtensionData(a);
            }
            else
            {
                if (a == null)
                {
                    VitServer.MsgArcadeUpdateRep msgArcadeUpdateRep2 = new VitServer.MsgArcadeUpdateRep();
                    ProtoBuf.ProtoReader.NoteObject(msgArcadeUpdateRep2, b);
                    a = msgArcadeUpdateRep2;
                }
                a.result = b.ReadInt32();
            }
        }
        if (a == null)
        {
            VitServer.MsgArcadeUpdateRep msgArcadeUpdateRep3 = new VitServer.MsgArcadeUpdateRep();
            ProtoBuf.ProtoReader.NoteObject(msgArcadeUpdateRep3, b);
            a = msgArcadeUpdateRep3;
        }
        return a;
    }

    private static void Write(VitServer.MsgArcadeAwardReq a, ProtoBuf.ProtoWriter b)
    {
        if ((object)((object)a).GetType() != (object)typeof(VitServer.MsgArcadeAwardReq))
        {
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(VitServer.MsgArcadeAwardReq), ((object)a).GetType());
        }
        string token = a.token;
        if (token != null)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, b);
            ProtoBuf.ProtoWriter.WriteString(token, b);
        }
        string version = a.version;
        if (version != null)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, b);
            ProtoBuf.ProtoWriter.WriteString(version, b);
        }
        ProtoBuf.ProtoWriter.AppendExtensionData(a, b);
    }

    private static VitServer.MsgArcadeAwardReq Read(VitServer.MsgArcadeAwardReq a, ProtoBuf.ProtoReader b)
    {
        int num;
        while ((num = b.ReadFieldHeader()) > 0)
        {
            switch (num)
            {
                case 1:
                    if (a == null)
                    {
                        VitServer.MsgArcadeAwardReq msgArcadeAwardReq = new VitServer.MsgArcadeAwardReq();
                        ProtoBuf.ProtoReader.NoteObject(msgArcadeAwardReq, b);
                        a = msgArcadeAwardReq;
                    }
                    {
                        string text = b.ReadString();
                        if (text != null)
                        {
                            a.token = text;
                        }
                        break;
                    }
                case 2:
                    if (a == null)
                    {
                        VitServer.MsgArcadeAwardReq msgArcadeAwardReq2 = new VitServer.MsgArcadeAwardReq();
                        ProtoBuf.ProtoReader.NoteObject(msgArcadeAwardReq2, b);
                        a = msgArcadeAwardReq2;
                    }
                    {
                        string text2 = b.ReadString();
                        if (text2 != null)
                        {
                            a.version = text2;
                        }
                        break;
                    }
                default:
                    if (a == null)
                    {
                        VitServer.MsgArcadeAwardReq msgArcadeAwardReq3 = new VitServer.MsgArcadeAwardReq();
                        ProtoBuf.ProtoReader.NoteObject(msgArcadeAwardReq3, b);
                        a = msgArcadeAwardReq3;
                    }
                    b.AppendExtensionData(a);
                    break;
            }
        }
        if (a == null)
        {
            VitServer.MsgArcadeAwardReq msgArcadeAwardReq4 = new VitServer.MsgArcadeAwardReq();
            ProtoBuf.ProtoReader.NoteObject(msgArcadeAwardReq4, b);
            a = msgArcadeAwardReq4;
        }
        return a;
    }

    private static void Write(VitServer.MsgArcadeAwardRep a, ProtoBuf.ProtoWriter b)
    {
        if ((object)((object)a).GetType() != (object)typeof(VitServer.MsgArcadeAwardRep))
        {
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(VitServer.MsgArcadeAwardRep), ((object)a).GetType());
        }
        System.Collections.Generic.List<VitServer.ArcadeAward> ary = a.ary;
        if (ary != null)
        {
            foreach (VitServer.ArcadeAward aryItem in ary)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, b);
                ProtoBuf.SubItemToken aryItemToken = ProtoBuf.ProtoWriter.StartSubItem(aryItem, b);
                Write(aryItem, b);
                ProtoBuf.ProtoWriter.EndSubItem(aryItemToken, b);
            }
        }
        ProtoBuf.ProtoWriter.AppendExtensionData(a, b);
    }

    private static VitServer.MsgArcadeAwardRep Read(VitServer.MsgArcadeAwardRep a, ProtoBuf.ProtoReader b)
    {
        int num;
        while ((num = b.ReadFieldHeader()) > 0)
        {
            if (num != 1)
            {
                if (a == null)
                {
                    VitServer.MsgArcadeAwardRep msgArcadeAwardRep = new VitServer.MsgArcadeAwardRep();
                    ProtoBuf.ProtoReader.NoteObject(msgArcadeAwardRep, b);
                    a = msgArcadeAwardRep;
                }
                b.AppendExtensionData(a);
            }
            else
            {
                if (a == null)
                {
                    VitServer.MsgArcadeAwardRep msgArcadeAwardRep2 = new VitServer.MsgArcadeAwardRep();
                    ProtoBuf.ProtoReader.NoteObject(msgArcadeAwardRep2, b);
                    a = msgArcadeAwardRep2;
                }
                {
                    if (a.ary == null)
                    {
                        a.ary = new System.Collections.Generic.List<VitServer.ArcadeAward>();
                    }
                    ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(b);
                    a.ary.Add(Read((VitServer.ArcadeAward)null, b));
                    ProtoBuf.ProtoReader.EndSubItem(token, b);
                }
            }
        }
        if (a == null)
        {
            VitServer.MsgArcadeAwardRep msgArcadeAwardRep3 = new VitServer.MsgArcadeAwardRep();
            ProtoBuf.ProtoReader.NoteObject(msgArcadeAwardRep3, b);
            a = msgArcadeAwardRep3;
        }
        return a;
    }

    private static void Write(VitServer.MsgAndroidCodeReq a, ProtoBuf.ProtoWriter b)
    {
        if ((object)((object)a).GetType() != (object)typeof(VitServer.MsgAndroidCodeReq))
        {
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(VitServer.MsgAndroidCodeReq), ((object)a).GetType());
        }
        string token = a.token;
        if (token != null)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, b);
            ProtoBuf.ProtoWriter.WriteString(token, b);
        }
        string version = a.version;
        if (version != null)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, b);
            ProtoBuf.ProtoWriter.WriteString(version, b);
        }
        string channel = a.channel;
        if (channel != null)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.String, b);
            ProtoBuf.ProtoWriter.WriteString(channel, b);
        }
        string md5 = a.md5;
        if (md5 != null)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.String, b);
            ProtoBuf.ProtoWriter.WriteString(md5, b);
        }
        string packageName = a.packageName;
        if (packageName != null)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(5, ProtoBuf.WireType.String, b);
            ProtoBuf.ProtoWriter.WriteString(packageName, b);
        }
        string sign = a.sign;
        if (sign != null)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(6, ProtoBuf.WireType.String, b);
            ProtoBuf.ProtoWriter.WriteString(sign, b);
        }
        ProtoBuf.ProtoWriter.AppendExtensionData(a, b);
    }

    private static VitServer.MsgAndroidCodeReq Read(VitServer.MsgAndroidCodeReq a, ProtoBuf.ProtoReader b)
    {
        int num;
        while ((num = b.ReadFieldHeader()) > 0)
        {
            switch (num)
            {
                case 1:
                    if (a == null)
                    {
                        VitServer.MsgAndroidCodeReq msgAndroidCodeReq = new VitServer.MsgAndroidCodeReq();
                        ProtoBuf.ProtoReader.NoteObject(msgAndroidCodeReq, b);
                        a = msgAndroidCodeReq;
                    }
                    {
                        string text = b.ReadString();
                        if (text != null)
                        {
                            a.token = text;
                        }
                        break;
                    }
                case 2:
                    if (a == null)
                    {
                        VitServer.MsgAndroidCodeReq msgAndroidCodeReq2 = new VitServer.MsgAndroidCodeReq();
                        ProtoBuf.ProtoReader.NoteObject(msgAndroidCodeReq2, b);
                        a = msgAndroidCodeReq2;
                    }
                    {
                        string text2 = b.ReadString();
                        if (text2 != null)
                        {
                            a.version = text2;
                        }
                        break;
                    }
                case 3:
                    if (a == null)
                    {
                        VitServer.MsgAndroidCodeReq msgAndroidCodeReq3 = new VitServer.MsgAndroidCodeReq();
                        ProtoBuf.ProtoReader.NoteObject(msgAndroidCodeReq3, b);
                        a = msgAndroidCodeReq3;
                    }
                    {
                        string text3 = b.ReadString();
                        if (text3 != null)
                        {
                            a.channel = text3;
                        }
                        break;
                    }
                case 4:
                    if (a == null)
                    {
                        VitServer.MsgAndroidCodeReq msgAndroidCodeReq4 = new VitServer.MsgAndroidCodeReq();
                        ProtoBuf.ProtoReader.NoteObject(msgAndroidCodeReq4, b);
                        a = msgAndroidCodeReq4;
                    }
                    {
                        string text4 = b.ReadString();
                        if (text4 != null)
                        {
                            a.md5 = text4;
                        }
                        break;
                    }
                case 5:
                    if (a == null)
                    {
                        VitServer.MsgAndroidCodeReq msgAndroidCodeReq5 = new VitServer.MsgAndroidCodeReq();
                        ProtoBuf.ProtoReader.NoteObject(msgAndroidCodeReq5, b);
                        a = msgAndroidCodeReq5;
                    }
                    {
                        string text5 = b.ReadString();
                        if (text5 != null)
                        {
                            a.packageName = text5;
                        }
                        break;
                    }
                case 6:
                    if (a == null)
                    {
                        VitServer.MsgAndroidCodeReq msgAndroidCodeReq6 = new VitServer.MsgAndroidCodeReq();
                        ProtoBuf.ProtoReader.NoteObject(msgAndroidCodeReq6, b);
                        a = msgAndroidCodeReq6;
                    }
                    {
                        string text6 = b.ReadString();
                        if (text6 != null)
                        {
                            a.sign = text6;
                        }
                        break;
                    }
                default:
                    if (a == null)
                    {
                        VitServer.MsgAndroidCodeReq msgAndroidCodeReq7 = new VitServer.MsgAndroidCodeReq();
                        ProtoBuf.ProtoReader.NoteObject(msgAndroidCodeReq7, b);
                        a = msgAndroidCodeReq7;
                    }
                    b.AppendExtensionData(a);
                    break;
            }
        }
        if (a == null)
        {
            VitServer.MsgAndroidCodeReq msgAndroidCodeReq8 = new VitServer.MsgAndroidCodeReq();
            ProtoBuf.ProtoReader.NoteObject(msgAndroidCodeReq8, b);
            a = msgAndroidCodeReq8;
        }
        return a;
    }

    private static void Write(VitServer.MsgAndroidCodeRep a, ProtoBuf.ProtoWriter b)
    {
        if ((object)((object)a).GetType() != (object)typeof(VitServer.MsgAndroidCodeRep))
        {
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(VitServer.MsgAndroidCodeRep), ((object)a).GetType());
        }
        int result = a.result;
        ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, b);
        ProtoBuf.ProtoWriter.WriteInt32(result, b);
        ProtoBuf.ProtoWriter.AppendExtensionData(a, b);
    }

    private static VitServer.MsgAndroidCodeRep Read(VitServer.MsgAndroidCodeRep a, ProtoBuf.ProtoReader b)
    {
        int num;
        while ((num = b.ReadFieldHeader()) > 0)
        {
            if (num != 1)
            {
                if (a == null)
                {
                    VitServer.MsgAndroidCodeRep msgAndroidCodeRep = new VitServer.MsgAndroidCodeRep();
                    ProtoBuf.ProtoReader.NoteObject(msgAndroidCodeRep, b);
                    a = msgAndroidCodeRep;
                }
                b.AppendExtensionData(a);
            }
            else
            {
                if (a == null)
                {
                    VitServer.MsgAndroidCodeRep msgAndroidCodeRep2 = new VitServer.MsgAndroidCodeRep();
                    ProtoBuf.ProtoReader.NoteObject(msgAndroidCodeRep2, b);
                    a = msgAndroidCodeRep2;
                }
                a.result = b.ReadInt32();
            }
        }
        if (a == null)
        {
            VitServer.MsgAndroidCodeRep msgAndroidCodeRep3 = new VitServer.MsgAndroidCodeRep();
            ProtoBuf.ProtoReader.NoteObject(msgAndroidCodeRep3, b);
            a = msgAndroidCodeRep3;
        }
        return a;
    }

    private static void Write(VitServer.MsgGMReq a, ProtoBuf.ProtoWriter b)
    {
        if ((object)((object)a).GetType() != (object)typeof(VitServer.MsgGMReq))
        {
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(VitServer.MsgGMReq), ((object)a).GetType());
        }
        string token = a.token;
        if (token != null)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, b);
            ProtoBuf.ProtoWriter.WriteString(token, b);
        }
        string version = a.version;
        if (version != null)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, b);
            ProtoBuf.ProtoWriter.WriteString(version, b);
        }
        string channel = a.channel;
        if (channel != null)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.String, b);
            ProtoBuf.ProtoWriter.WriteString(channel, b);
        }
        ProtoBuf.ProtoWriter.AppendExtensionData(a, b);
    }

    private static VitServer.MsgGMReq Read(VitServer.MsgGMReq a, ProtoBuf.ProtoReader b)
    {
        int num;
        while ((num = b.ReadFieldHeader()) > 0)
        {
            switch (num)
            {
                case 1:
                    if (a == null)
                    {
                        VitServer.MsgGMReq msgGMReq = new VitServer.MsgGMReq();
                        ProtoBuf.ProtoReader.NoteObject(msgGMReq, b);
                        a = msgGMReq;
                    }
                    {
                        string text = b.ReadString();
                        if (text != null)
                        {
                            a.token = text;
                        }
                        break;
                    }
                case 2:
                    if (a == null)
                    {
                        VitServer.MsgGMReq msgGMReq2 = new VitServer.MsgGMReq();
                        ProtoBuf.ProtoReader.NoteObject(msgGMReq2, b);
                        a = msgGMReq2;
                    }
                    {
                        string text2 = b.ReadString();
                        if (text2 != null)
                        {
                            a.version = text2;
                        }
                        break;
                    }
                case 3:
                    if (a == null)
                    {
                        VitServer.MsgGMReq msgGMReq3 = new VitServer.MsgGMReq();
                        ProtoBuf.ProtoReader.NoteObject(msgGMReq3, b);
                        a = msgGMReq3;
                    }
                    {
                        string text3 = b.ReadString();
                        if (text3 != null)
                        {
                            a.channel = text3;
                        }
                        break;
                    }
                default:
                    if (a == null)
                    {
                        VitServer.MsgGMReq msgGMReq4 = new VitServer.MsgGMReq();
                        ProtoBuf.ProtoReader.NoteObject(msgGMReq4, b);
                        a = msgGMReq4;
                    }
                    b.AppendExtensionData(a);
                    break;
            }
        }
        if (a == null)
        {
            VitServer.MsgGMReq msgGMReq5 = new VitServer.MsgGMReq();
            ProtoBuf.ProtoReader.NoteObject(msgGMReq5, b);
            a = msgGMReq5;
        }
        return a;
    }

    private static void Write(VitServer.MsgGMRep a, ProtoBuf.ProtoWriter b)
    {
        if ((object)((object)a).GetType() != (object)typeof(VitServer.MsgGMRep))
        {
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(VitServer.MsgGMRep), ((object)a).GetType());
        }
        int result = a.result;
        ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, b);
        ProtoBuf.ProtoWriter.WriteInt32(result, b);
        ProtoBuf.ProtoWriter.AppendExtensionData(a, b);
    }

    private static VitServer.MsgGMRep Read(VitServer.MsgGMRep a, ProtoBuf.ProtoReader b)
    {
        int num;
        while ((num = b.ReadFieldHeader()) > 0)
        {
            if (num != 1)
            {
                if (a == null)
                {
                    VitServer.MsgGMRep msgGMRep = new VitServer.MsgGMRep();
                    ProtoBuf.ProtoReader.NoteObject(msgGMRep, b);
                    a = msgGMRep;
                }
                b.AppendExtensionData(a);
            }
            else
            {
                if (a == null)
                {
                    VitServer.MsgGMRep msgGMRep2 = new VitServer.MsgGMRep();
                    ProtoBuf.ProtoReader.NoteObject(msgGMRep2, b);
                    a = msgGMRep2;
                }
                a.result = b.ReadInt32();
            }
        }
        if (a == null)
        {
            VitServer.MsgGMRep msgGMRep3 = new VitServer.MsgGMRep();
            ProtoBuf.ProtoReader.NoteObject(msgGMRep3, b);
            a = msgGMRep3;
        }
        return a;
    }

    private static void Write(VitServer.MsgPayLogReq a, ProtoBuf.ProtoWriter b)
    {
        if ((object)((object)a).GetType() != (object)typeof(VitServer.MsgPayLogReq))
        {
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(VitServer.MsgPayLogReq), ((object)a).GetType());
        }
        string token = a.token;
        if (token != null)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, b);
            ProtoBuf.ProtoWriter.WriteString(token, b);
        }
        string version = a.version;
        if (version != null)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, b);
            ProtoBuf.ProtoWriter.WriteString(version, b);
        }
        string channel = a.channel;
        if (channel != null)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.String, b);
            ProtoBuf.ProtoWriter.WriteString(channel, b);
        }
        int money = a.money;
        ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.Variant, b);
        ProtoBuf.ProtoWriter.WriteInt32(money, b);
        string name = a.name;
        if (name != null)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(5, ProtoBuf.WireType.String, b);
            ProtoBuf.ProtoWriter.WriteString(name, b);
        }
        string md5 = a.md5;
        if (md5 != null)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(6, ProtoBuf.WireType.String, b);
            ProtoBuf.ProtoWriter.WriteString(md5, b);
        }
        int vip = a.vip;
        ProtoBuf.ProtoWriter.WriteFieldHeader(7, ProtoBuf.WireType.Variant, b);
        ProtoBuf.ProtoWriter.WriteInt32(vip, b);
        ProtoBuf.ProtoWriter.AppendExtensionData(a, b);
    }

    private static VitServer.MsgPayLogReq Read(VitServer.MsgPayLogReq a, ProtoBuf.ProtoReader b)
    {
        int num;
        while ((num = b.ReadFieldHeader()) > 0)
        {
            switch (num)
            {
                case 1:
                    if (a == null)
                    {
                        VitServer.MsgPayLogReq msgPayLogReq = new VitServer.MsgPayLogReq();
                        ProtoBuf.ProtoReader.NoteObject(msgPayLogReq, b);
                        a = msgPayLogReq;
                    }
                    {
                        string text = b.ReadString();
                        if (text != null)
                        {
                            a.token = text;
                        }
                        break;
                    }
                case 2:
                    if (a == null)
                    {
                        VitServer.MsgPayLogReq msgPayLogReq2 = new VitServer.MsgPayLogReq();
                        ProtoBuf.ProtoReader.NoteObject(msgPayLogReq2, b);
                        a = msgPayLogReq2;
                    }
                    {
                        string text2 = b.ReadString();
                        if (text2 != null)
                        {
                            a.version = text2;
                        }
                        break;
                    }
                case 3:
                    if (a == null)
                    {
                        VitServer.MsgPayLogReq msgPayLogReq3 = new VitServer.MsgPayLogReq();
                        ProtoBuf.ProtoReader.NoteObject(msgPayLogReq3, b);
                        a = msgPayLogReq3;
                    }
                    {
                        string text3 = b.ReadString();
                        if (text3 != null)
                        {
                            a.channel = text3;
                        }
                        break;
                    }
                case 4:
                    if (a == null)
                    {
                        VitServer.MsgPayLogReq msgPayLogReq4 = new VitServer.MsgPayLogReq();
                        ProtoBuf.ProtoReader.NoteObject(msgPayLogReq4, b);
                        a = msgPayLogReq4;
                    }
                    a.money = b.ReadInt32();
                    break;
                case 5:
                    if (a == null)
                    {
                        VitServer.MsgPayLogReq msgPayLogReq5 = new VitServer.MsgPayLogReq();
                        ProtoBuf.ProtoReader.NoteObject(msgPayLogReq5, b);
                        a = msgPayLogReq5;
                    }
                    {
                        string text4 = b.ReadString();
                        if (text4 != null)
                        {
                            a.name = text4;
                        }
                        break;
                    }
                case 6:
                    if (a == null)
                    {
                        VitServer.MsgPayLogReq msgPayLogReq6 = new VitServer.MsgPayLogReq();
                        ProtoBuf.ProtoReader.NoteObject(msgPayLogReq6, b);
                        a = msgPayLogReq6;
                    }
                    {
                        string text5 = b.ReadString();
                        if (text5 != null)
                        {
                            a.md5 = text5;
                        }
                        break;
                    }
                case 7:
                    if (a == null)
                    {
                        VitServer.MsgPayLogReq msgPayLogReq7 = new VitServer.MsgPayLogReq();
                        ProtoBuf.ProtoReader.NoteObject(msgPayLogReq7, b);
                        a = msgPayLogReq7;
                    }
                    a.vip = b.ReadInt32();
                    break;
                default:
                    if (a == null)
                    {
                        VitServer.MsgPayLogReq msgPayLogReq8 = new VitServer.MsgPayLogReq();
                        ProtoBuf.ProtoReader.NoteObject(msgPayLogReq8, b);
                        a = msgPayLogReq8;
                    }
                    b.AppendExtensionData(a);
                    break;
            }
        }
        if (a == null)
        {
            VitServer.MsgPayLogReq msgPayLogReq9 = new VitServer.MsgPayLogReq();
            ProtoBuf.ProtoReader.NoteObject(msgPayLogReq9, b);
            a = msgPayLogReq9;
        }
        return a;
    }

    private static void Write(VitServer.MsgPayLogRep a, ProtoBuf.ProtoWriter b)
    {
        if ((object)((object)a).GetType() != (object)typeof(VitServer.MsgPayLogRep))
        {
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(VitServer.MsgPayLogRep), ((object)a).GetType());
        }
        int result = a.result;
        ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, b);
        ProtoBuf.ProtoWriter.WriteInt32(result, b);
        ProtoBuf.ProtoWriter.AppendExtensionData(a, b);
    }

    private static VitServer.MsgPayLogRep Read(VitServer.MsgPayLogRep a, ProtoBuf.ProtoReader b)
    {
        int num;
        while ((num = b.ReadFieldHeader()) > 0)
        {
            if (num != 1)
            {
                if (a == null)
                {
                    VitServer.MsgPayLogRep msgPayLogRep = new VitServer.MsgPayLogRep();
                    ProtoBuf.ProtoReader.NoteObject(msgPayLogRep, b);
                    a = msgPayLogRep;
                }
                b.AppendExtensionData(a);
            }
            else
            {
                if (a == null)
                {
                    VitServer.MsgPayLogRep msgPayLogRep2 = new VitServer.MsgPayLogRep();
                    ProtoBuf.ProtoReader.NoteObject(msgPayLogRep2, b);
                    a = msgPayLogRep2;
                }
                a.result = b.ReadInt32();
            }
        }
        if (a == null)
        {
            VitServer.MsgPayLogRep msgPayLogRep3 = new VitServer.MsgPayLogRep();
            ProtoBuf.ProtoReader.NoteObject(msgPayLogRep3, b);
            a = msgPayLogRep3;
        }
        return a;
    }

    private static void Write(VitServer.MsgAisiPayGetReq a, ProtoBuf.ProtoWriter b)
    {
        if ((object)((object)a).GetType() != (object)typeof(VitServer.MsgAisiPayGetReq))
        {
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(VitServer.MsgAisiPayGetReq), ((object)a).GetType());
        }
        string token = a.token;
        if (token != null)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, b);
            ProtoBuf.ProtoWriter.WriteString(token, b);
        }
        string version = a.version;
        if (version != null)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, b);
            ProtoBuf.ProtoWriter.WriteString(version, b);
        }
        string channel = a.channel;
        if (channel != null)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.String, b);
            ProtoBuf.ProtoWriter.WriteString(channel, b);
        }
        ProtoBuf.ProtoWriter.AppendExtensionData(a, b);
    }

    private static VitServer.MsgAisiPayGetReq Read(VitServer.MsgAisiPayGetReq a, ProtoBuf.ProtoReader b)
    {
        int num;
        while ((num = b.ReadFieldHeader()) > 0)
        {
            switch (num)
            {
                case 1:
                    if (a == null)
                    {
                        VitServer.MsgAisiPayGetReq msgAisiPayGetReq = new VitServer.MsgAisiPayGetReq();
                        ProtoBuf.ProtoReader.NoteObject(msgAisiPayGetReq, b);
                        a = msgAisiPayGetReq;
                    }
                    {
                        string text = b.ReadString();
                        if (text != null)
                        {
                            a.token = text;
                        }
                        break;
                    }
                case 2:
                    if (a == null)
                    {
                        VitServer.MsgAisiPayGetReq msgAisiPayGetReq2 = new VitServer.MsgAisiPayGetReq();
                        ProtoBuf.ProtoReader.NoteObject(msgAisiPayGetReq2, b);
                        a = msgAisiPayGetReq2;
                    }
                    {
                        string text2 = b.ReadString();
                        if (text2 != null)
                        {
                            a.version = text2;
                        }
                        break;
                    }
                case 3:
                    if (a == null)
                    {
                        VitServer.MsgAisiPayGetReq msgAisiPayGetReq3 = new VitServer.MsgAisiPayGetReq();
                        ProtoBuf.ProtoReader.NoteObject(msgAisiPayGetReq3, b);
                        a = msgAisiPayGetReq3;
                    }
                    {
                        string text3 = b.ReadString();
                        if (text3 != null)
                        {
                            a.channel = text3;
                        }
                        break;
                    }
                default:
                    if (a == null)
                    {
                        VitServer.MsgAisiPayGetReq msgAisiPayGetReq4 = new VitServer.MsgAisiPayGetReq();
                        ProtoBuf.ProtoReader.NoteObject(msgAisiPayGetReq4, b);
                        a = msgAisiPayGetReq4;
                    }
                    b.AppendExtensionData(a);
                    break;
            }
        }
        if (a == null)
        {
            VitServer.MsgAisiPayGetReq msgAisiPayGetReq5 = new VitServer.MsgAisiPayGetReq();
            ProtoBuf.ProtoReader.NoteObject(msgAisiPayGetReq5, b);
            a = msgAisiPayGetReq5;
        }
        return a;
    }

    private static void Write(VitServer.MsgAisiPayGetRep a, ProtoBuf.ProtoWriter b)
    {
        if ((object)((object)a).GetType() != (object)typeof(VitServer.MsgAisiPayGetRep))
        {
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(VitServer.MsgAisiPayGetRep), ((object)a).GetType());
        }
        string order = a.order;
        if (order != null)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, b);
            ProtoBuf.ProtoWriter.WriteString(order, b);
        }
        ProtoBuf.ProtoWriter.AppendExtensionData(a, b);
    }

    private static VitServer.MsgAisiPayGetRep Read(VitServer.MsgAisiPayGetRep a, ProtoBuf.ProtoReader b)
    {
        int num;
        while ((num = b.ReadFieldHeader()) > 0)
        {
            if (num != 1)
            {
                if (a == null)
                {
                    VitServer.MsgAisiPayGetRep msgAisiPayGetRep = new VitServer.MsgAisiPayGetRep();
                    ProtoBuf.ProtoReader.NoteObject(msgAisiPayGetRep, b);
                    a = msgAisiPayGetRep;
                }
                b.AppendExtensionData(a);
            }
            else
            {
                if (a == null)
                {
                    VitServer.MsgAisiPayGetRep msgAisiPayGetRep2 = new VitServer.MsgAisiPayGetRep();
                    ProtoBuf.ProtoReader.NoteObject(msgAisiPayGetRep2, b);
                    a = msgAisiPayGetRep2;
                }
                {
                    string text = b.ReadString();
                    if (text != null)
                    {
                        a.order = text;
                    }
                }
            }
        }
        if (a == null)
        {
            VitServer.MsgAisiPayGetRep msgAisiPayGetRep3 = new VitServer.MsgAisiPayGetRep();
            ProtoBuf.ProtoReader.NoteObject(msgAisiPayGetRep3, b);
            a = msgAisiPayGetRep3;
        }
        return a;
    }

    private static void Write(VitServer.MsgAisiPayCheckReq a, ProtoBuf.ProtoWriter b)
    {
        if ((object)((object)a).GetType() != (object)typeof(VitServer.MsgAisiPayCheckReq))
        {
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(VitServer.MsgAisiPayCheckReq), ((object)a).GetType());
        }
        string token = a.token;
        if (token != null)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, b);
            ProtoBuf.ProtoWriter.WriteString(token, b);
        }
        string version = a.version;
        if (version != null)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, b);
            ProtoBuf.ProtoWriter.WriteString(version, b);
        }
        string channel = a.channel;
        if (channel != null)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.String, b);
            ProtoBuf.ProtoWriter.WriteString(channel, b);
        }
        string order = a.order;
        if (order != null)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.String, b);
            ProtoBuf.ProtoWriter.WriteString(order, b);
        }
        ProtoBuf.ProtoWriter.AppendExtensionData(a, b);
    }

    private static VitServer.MsgAisiPayCheckReq Read(VitServer.MsgAisiPayCheckReq a, ProtoBuf.ProtoReader b)
    {
        int num;
        while ((num = b.ReadFieldHeader()) > 0)
        {
            switch (num)
            {
                case 1:
                    if (a == null)
                    {
                        VitServer.MsgAisiPayCheckReq msgAisiPayCheckReq = new VitServer.MsgAisiPayCheckReq();
                        ProtoBuf.ProtoReader.NoteObject(msgAisiPayCheckReq, b);
                        a = msgAisiPayCheckReq;
                    }
                    {
                        string text = b.ReadString();
                        if (text != null)
                        {
                            a.token = text;
                        }
                        break;
                    }
                case 2:
                    if (a == null)
                    {
                        VitServer.MsgAisiPayCheckReq msgAisiPayCheckReq2 = new VitServer.MsgAisiPayCheckReq();
                        ProtoBuf.ProtoReader.NoteObject(msgAisiPayCheckReq2, b);
                        a = msgAisiPayCheckReq2;
                    }
                    {
                        string text2 = b.ReadString();
                        if (text2 != null)
                        {
                            a.version = text2;
                        }
                        break;
                    }
                case 3:
                    if (a == null)
                    {
                        VitServer.MsgAisiPayCheckReq msgAisiPayCheckReq3 = new VitServer.MsgAisiPayCheckReq();
                        ProtoBuf.ProtoReader.NoteObject(msgAisiPayCheckReq3, b);
                        a = msgAisiPayCheckReq3;
                    }
                    {
                        string text3 = b.ReadString();
                        if (text3 != null)
                        {
                            a.channel = text3;
                        }
                        break;
                    }
                case 4:
                    if (a == null)
                    {
                        VitServer.MsgAisiPayCheckReq msgAisiPayCheckReq4 = new VitServer.MsgAisiPayCheckReq();
                        ProtoBuf.ProtoReader.NoteObject(msgAisiPayCheckReq4, b);
                        a = msgAisiPayCheckReq4;
                    }
                    {
                        string text4 = b.ReadString();
                        if (text4 != null)
                        {
                            a.order = text4;
                        }
                        break;
                    }
                default:
                    if (a == null)
                    {
                        VitServer.MsgAisiPayCheckReq msgAisiPayCheckReq5 = new VitServer.MsgAisiPayCheckReq();
                        ProtoBuf.ProtoReader.NoteObject(msgAisiPayCheckReq5, b);
                        a = msgAisiPayCheckReq5;
                    }
                    b.AppendExtensionData(a);
                    break;
            }
        }
        if (a == null)
        {
            VitServer.MsgAisiPayCheckReq msgAisiPayCheckReq6 = new VitServer.MsgAisiPayCheckReq();
            ProtoBuf.ProtoReader.NoteObject(msgAisiPayCheckReq6, b);
            a = msgAisiPayCheckReq6;
        }
        return a;
    }

    private static void Write(VitServer.MsgAisiPayCheckRep a, ProtoBuf.ProtoWriter b)
    {
        if ((object)((object)a).GetType() != (object)typeof(VitServer.MsgAisiPayCheckRep))
        {
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(VitServer.MsgAisiPayCheckRep), ((object)a).GetType());
        }
        int result = a.result;
        ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, b);
        ProtoBuf.ProtoWriter.WriteInt32(result, b);
        string order = a.order;
        if (order != null)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, b);
            ProtoBuf.ProtoWriter.WriteString(order, b);
        }
        ProtoBuf.ProtoWriter.AppendExtensionData(a, b);
    }

    private static VitServer.MsgAisiPayCheckRep Read(VitServer.MsgAisiPayCheckRep a, ProtoBuf.ProtoReader b)
    {
        int num;
        while ((num = b.ReadFieldHeader()) > 0)
        {
            switch (num)
            {
                case 1:
                    if (a == null)
                    {
                        VitServer.MsgAisiPayCheckRep msgAisiPayCheckRep = new VitServer.MsgAisiPayCheckRep();
                        ProtoBuf.ProtoReader.NoteObject(msgAisiPayCheckRep, b);
                        a = msgAisiPayCheckRep;
                    }
                    a.result = b.ReadInt32();
                    break;
                case 2:
                    if (a == null)
                    {
                        VitServer.MsgAisiPayCheckRep msgAisiPayCheckRep2 = new VitServer.MsgAisiPayCheckRep();
                        ProtoBuf.ProtoReader.NoteObject(msgAisiPayCheckRep2, b);
                        a = msgAisiPayCheckRep2;
                    }
                    {
                        string text = b.ReadString();
                        if (text != null)
                        {
                            a.order = text;
                        }
                        break;
                    }
                default:
                    if (a == null)
                    {
                        VitServer.MsgAisiPayCheckRep msgAisiPayCheckRep3 = new VitServer.MsgAisiPayCheckRep();
                        ProtoBuf.ProtoReader.NoteObject(msgAisiPayCheckRep3, b);
                        a = msgAisiPayCheckRep3;
                    }
                    b.AppendExtensionData(a);
                    break;
            }
        }
        if (a == null)
        {
            VitServer.MsgAisiPayCheckRep msgAisiPayCheckRep4 = new VitServer.MsgAisiPayCheckRep();
            ProtoBuf.ProtoReader.NoteObject(msgAisiPayCheckRep4, b);
            a = msgAisiPayCheckRep4;
        }
        return a;
    }

    private static void Write(VitServer.MsgQQActivatyReq a, ProtoBuf.ProtoWriter b)
    {
        if ((object)((object)a).GetType() != (object)typeof(VitServer.MsgQQActivatyReq))
        {
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(VitServer.MsgQQActivatyReq), ((object)a).GetType());
        }
        string token = a.token;
        if (token != null)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, b);
            ProtoBuf.ProtoWriter.WriteString(token, b);
        }
        string version = a.version;
        if (version != null)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, b);
            ProtoBuf.ProtoWriter.WriteString(version, b);
        }
        string channel = a.channel;
        if (channel != null)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.String, b);
            ProtoBuf.ProtoWriter.WriteString(channel, b);
        }
        ProtoBuf.ProtoWriter.AppendExtensionData(a, b);
    }

    private static VitServer.MsgQQActivatyReq Read(VitServer.MsgQQActivatyReq a, ProtoBuf.ProtoReader b)
    {
        int num;
        while ((num = b.ReadFieldHeader()) > 0)
        {
            switch (num)
            {
                case 1:
                    if (a == null)
                    {
                        VitServer.MsgQQActivatyReq msgQQActivatyReq = new VitServer.MsgQQActivatyReq();
                        ProtoBuf.ProtoReader.NoteObject(msgQQActivatyReq, b);
                        a = msgQQActivatyReq;
                    }
                    {
                        string text = b.ReadString();
                        if (text != null)
                        {
                            a.token = text;
                        }
                        break;
                    }
                case 2:
                    if (a == null)
                    {
                        VitServer.MsgQQActivatyReq msgQQActivatyReq2 = new VitServer.MsgQQActivatyReq();
                        ProtoBuf.ProtoReader.NoteObject(msgQQActivatyReq2, b);
                        a = msgQQActivatyReq2;
                    }
                    {
                        string text2 = b.ReadString();
                        if (text2 != null)
                        {
                            a.version = text2;
                        }
                        break;
                    }
                case 3:
                    if (a == null)
                    {
                        VitServer.MsgQQActivatyReq msgQQActivatyReq3 = new VitServer.MsgQQActivatyReq();
                        ProtoBuf.ProtoReader.NoteObject(msgQQActivatyReq3, b);
                        a = msgQQActivatyReq3;
                    }
                    {
                        string text3 = b.ReadString();
                        if (text3 != null)
                        {
                            a.channel = text3;
                        }
                        break;
                    }
                default:
                    if (a == null)
                    {
                        VitServer.MsgQQActivatyReq msgQQActivatyReq4 = new VitServer.MsgQQActivatyReq();
                        ProtoBuf.ProtoReader.NoteObject(msgQQActivatyReq4, b);
                        a = msgQQActivatyReq4;
                    }
                    b.AppendExtensionData(a);
                    break;
            }
        }
        if (a == null)
        {
            VitServer.MsgQQActivatyReq msgQQActivatyReq5 = new VitServer.MsgQQActivatyReq();
            ProtoBuf.ProtoReader.NoteObject(msgQQActivatyReq5, b);
            a = msgQQActivatyReq5;
        }
        return a;
    }

    private static void Write(VitServer.MsgQQActivatyRep a, ProtoBuf.ProtoWriter b)
    {
        if ((object)((object)a).GetType() != (object)typeof(VitServer.MsgQQActivatyRep))
        {
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(VitServer.MsgQQActivatyRep), ((object)a).GetType());
        }
        int result = a.result;
        ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, b);
        ProtoBuf.ProtoWriter.WriteInt32(result, b);
        ProtoBuf.ProtoWriter.AppendExtensionData(a, b);
    }

    private static VitServer.MsgQQActivatyRep Read(VitServer.MsgQQActivatyRep a, ProtoBuf.ProtoReader b)
    {
        int num;
        while ((num = b.ReadFieldHeader()) > 0)
        {
            if (num != 1)
            {
                if (a == null)
                {
                    VitServer.MsgQQActivatyRep msgQQActivatyRep = new VitServer.MsgQQActivatyRep();
                    ProtoBuf.ProtoReader.NoteObject(msgQQActivatyRep, b);
                    a = msgQQActivatyRep;
                }
                b.AppendExtensionData(a);
            }
            else
            {
                if (a == null)
                {
                    VitServer.MsgQQActivatyRep msgQQActivatyRep2 = new VitServer.MsgQQActivatyRep();
                    ProtoBuf.ProtoReader.NoteObject(msgQQActivatyRep2, b);
                    a = msgQQActivatyRep2;
                }
                a.result = b.ReadInt32();
            }
        }
        if (a == null)
        {
            VitServer.MsgQQActivatyRep msgQQActivatyRep3 = new VitServer.MsgQQActivatyRep();
            ProtoBuf.ProtoReader.NoteObject(msgQQActivatyRep3, b);
            a = msgQQActivatyRep3;
        }
        return a;
    }

    private static void Write(VitServer.MsgQQAccountReq a, ProtoBuf.ProtoWriter b)
    {
        if ((object)((object)a).GetType() != (object)typeof(VitServer.MsgQQAccountReq))
        {
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(VitServer.MsgQQAccountReq), ((object)a).GetType());
        }
        string token = a.token;
        if (token != null)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, b);
            ProtoBuf.ProtoWriter.WriteString(token, b);
        }
        string version = a.version;
        if (version != null)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, b);
            ProtoBuf.ProtoWriter.WriteString(version, b);
        }
        string channel = a.channel;
        if (channel != null)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.String, b);
            ProtoBuf.ProtoWriter.WriteString(channel, b);
        }
        ProtoBuf.ProtoWriter.AppendExtensionData(a, b);
    }

    private static VitServer.MsgQQAccountReq Read(VitServer.MsgQQAccountReq a, ProtoBuf.ProtoReader b)
    {
        int num;
        while ((num = b.ReadFieldHeader()) > 0)
        {
            switch (num)
            {
                case 1:
                    if (a == null)
                    {
                        VitServer.MsgQQAccountReq msgQQAccountReq = new VitServer.MsgQQAccountReq();
                        ProtoBuf.ProtoReader.NoteObject(msgQQAccountReq, b);
                        a = msgQQAccountReq;
                    }
                    {
                        string text = b.ReadString();
                        if (text != null)
                        {
                            a.token = text;
                        }
                        break;
                    }
                case 2:
                    if (a == null)
                    {
                        VitServer.MsgQQAccountReq msgQQAccountReq2 = new VitServer.MsgQQAccountReq();
                        ProtoBuf.ProtoReader.NoteObject(msgQQAccountReq2, b);
                        a = msgQQAccountReq2;
                    }
                    {
                        string text2 = b.ReadString();
                        if (text2 != null)
                        {
                            a.version = text2;
                        }
                        break;
                    }
                case 3:
                    if (a == null)
                    {
                        VitServer.MsgQQAccountReq msgQQAccountReq3 = new VitServer.MsgQQAccountReq();
                        ProtoBuf.ProtoReader.NoteObject(msgQQAccountReq3, b);
                        a = msgQQAccountReq3;
                    }
                    {
                        string text3 = b.ReadString();
                        if (text3 != null)
                        {
                            a.channel = text3;
                        }
                        break;
                    }
                default:
                    if (a == null)
                    {
                        VitServer.MsgQQAccountReq msgQQAccountReq4 = new VitServer.MsgQQAccountReq();
                        ProtoBuf.ProtoReader.NoteObject(msgQQAccountReq4, b);
                        a = msgQQAccountReq4;
                    }
                    b.AppendExtensionData(a);
                    break;
            }
        }
        if (a == null)
        {
            VitServer.MsgQQAccountReq msgQQAccountReq5 = new VitServer.MsgQQAccountReq();
            ProtoBuf.ProtoReader.NoteObject(msgQQAccountReq5, b);
            a = msgQQAccountReq5;
        }
        return a;
    }

    private static void Write(VitServer.MsgQQAccountRep a, ProtoBuf.ProtoWriter b)
    {
        if ((object)((object)a).GetType() != (object)typeof(VitServer.MsgQQAccountRep))
        {
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(VitServer.MsgQQAccountRep), ((object)a).GetType());
        }
        int result = a.result;
        ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, b);
        ProtoBuf.ProtoWriter.WriteInt32(result, b);
        ProtoBuf.ProtoWriter.AppendExtensionData(a, b);
    }

    private static VitServer.MsgQQAccountRep Read(VitServer.MsgQQAccountRep a, ProtoBuf.ProtoReader b)
    {
        int num;
        while ((num = b.ReadFieldHeader()) > 0)
        {
            if (num != 1)
            {
                if (a == null)
                {
                    VitServer.MsgQQAccountRep msgQQAccountRep = new VitServer.MsgQQAccountRep();
                    ProtoBuf.ProtoReader.NoteObject(msgQQAccountRep, b);
                    a = msgQQAccountRep;
                }
                b.AppendExtensionData(a);
            }
            else
            {
                if (a == null)
                {
                    VitServer.MsgQQAccountRep msgQQAccountRep2 = new VitServer.MsgQQAccountRep();
                    ProtoBuf.ProtoReader.NoteObject(msgQQAccountRep2, b);
                    a = msgQQAccountRep2;
                }
                a.result = b.ReadInt32();
            }
        }
        if (a == null)
        {
            VitServer.MsgQQAccountRep msgQQAccountRep3 = new VitServer.MsgQQAccountRep();
            ProtoBuf.ProtoReader.NoteObject(msgQQAccountRep3, b);
            a = msgQQAccountRep3;
        }
        return a;
    }

    private static void Write(VitServer.MsgPlunderStartReq a, ProtoBuf.ProtoWriter b)
    {
        if ((object)((object)a).GetType() != (object)typeof(VitServer.MsgPlunderStartReq))
        {
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(VitServer.MsgPlunderStartReq), ((object)a).GetType());
        }
        string token = a.token;
        if (token != null)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, b);
            ProtoBuf.ProtoWriter.WriteString(token, b);
        }
        string version = a.version;
        if (version != null)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, b);
            ProtoBuf.ProtoWriter.WriteString(version, b);
        }
        string channel = a.channel;
        if (channel != null)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.String, b);
            ProtoBuf.ProtoWriter.WriteString(channel, b);
        }
        int other_guid = a.other_guid;
        ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.Variant, b);
        ProtoBuf.ProtoWriter.WriteInt32(other_guid, b);
        ProtoBuf.ProtoWriter.AppendExtensionData(a, b);
    }

    private static VitServer.MsgPlunderStartReq Read(VitServer.MsgPlunderStartReq a, ProtoBuf.ProtoReader b)
    {
        int num;
        while ((num = b.ReadFieldHeader()) > 0)
        {
            switch (num)
            {
                case 1:
                    if (a == null)
                    {
                        VitServer.MsgPlunderStartReq msgPlunderStartReq = new VitServer.MsgPlunderStartReq();
                        ProtoBuf.ProtoReader.NoteObject(msgPlunderStartReq, b);
                        a = msgPlunderStartReq;
                    }
                    {
                        string text = b.ReadString();
                        if (text != null)
                        {
                            a.token = text;
                        }
                        break;
                    }
                case 2:
                    if (a == null)
                    {
                        VitServer.MsgPlunderStartReq msgPlunderStartReq2 = new VitServer.MsgPlunderStartReq();
                        ProtoBuf.ProtoReader.NoteObject(msgPlunderStartReq2, b);
                        a = msgPlunderStartReq2;
                    }
                    {
                        string text2 = b.ReadString();
                        if (text2 != null)
                        {
                            a.version = text2;
                        }
                        break;
                    }
                case 3:
                    if (a == null)
                    {
                        VitServer.MsgPlunderStartReq msgPlunderStartReq3 = new VitServer.MsgPlunderStartReq();
                        ProtoBuf.ProtoReader.NoteObject(msgPlunderStartReq3, b);
                        a = msgPlunderStartReq3;
                    }
                    {
                        string text3 = b.ReadString();
                        if (text3 != null)
                        {
                            a.channel = text3;
                        }
                        break;
                    }
                case 4:
                    if (a == null)
                    {
                        VitServer.MsgPlunderStartReq msgPlunderStartReq4 = new VitServer.MsgPlunderStartReq();
                        ProtoBuf.ProtoReader.NoteObject(msgPlunderStartReq4, b);
                        a = msgPlunderStartReq4;
                    }
                    a.other_guid = b.ReadInt32();
                    break;
                default:
                    if (a == null)
                    {
                        VitServer.MsgPlunderStartReq msgPlunderStartReq5 = new VitServer.MsgPlunderStartReq();
                        ProtoBuf.ProtoReader.NoteObject(msgPlunderStartReq5, b);
                        a = msgPlunderStartReq5;
                    }
                    b.AppendExtensionData(a);
                    break;
            }
        }
        if (a == null)
        {
            VitServer.MsgPlunderStartReq msgPlunderStartReq6 = new VitServer.MsgPlunderStartReq();
            ProtoBuf.ProtoReader.NoteObject(msgPlunderStartReq6, b);
            a = msgPlunderStartReq6;
        }
        return a;
    }

    private static void Write(VitServer.MsgPlunderStartRep a, ProtoBuf.ProtoWriter b)
    {
        if ((object)((object)a).GetType() != (object)typeof(VitServer.MsgPlunderStartRep))
        {
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(VitServer.MsgPlunderStartRep), ((object)a).GetType());
        }
        int result = a.result;
        ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, b);
        ProtoBuf.ProtoWriter.WriteInt32(result, b);
        int underAtkCount = a.underAtkCount;
        ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, b);
        ProtoBuf.ProtoWriter.WriteInt32(underAtkCount, b);
        VitServer.Hero_Data hero = a.hero;
        if (hero != null)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.String, b);
            ProtoBuf.SubItemToken heroToken = ProtoBuf.ProtoWriter.StartSubItem(hero, b);
            Write(hero, b);
            ProtoBuf.ProtoWriter.EndSubItem(heroToken, b);
        }
        VitServer.Hero_Data generalHero = a.generalHero;
        if (generalHero != null)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.String, b);
            ProtoBuf.SubItemToken generalHeroToken = ProtoBuf.ProtoWriter.StartSubItem(generalHero, b);
            Write(generalHero, b);
            ProtoBuf.ProtoWriter.EndSubItem(generalHeroToken, b);
        }
        System.Collections.Generic.List<int> dungeonIdList = a.dungeonIdList;
        if (dungeonIdList != null)
        {
            foreach (int dungeonIdListItem in dungeonIdList)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(5, ProtoBuf.WireType.Variant, b);
                ProtoBuf.ProtoWriter.WriteInt32(dungeonIdListItem, b);
            }
        }
        ProtoBuf.ProtoWriter.AppendExtensionData(a, b);
    }

    private static VitServer.MsgPlunderStartRep Read(VitServer.MsgPlunderStartRep a, ProtoBuf.ProtoReader b)
    {
        int num;
        while ((num = b.ReadFieldHeader()) > 0)
        {
            switch (num)
            {
                case 1:
                    if (a == null)
                    {
                        VitServer.MsgPlunderStartRep msgPlunderStartRep = new VitServer.MsgPlunderStartRep();
                        ProtoBuf.ProtoReader.NoteObject(msgPlunderStartRep, b);
                        a = msgPlunderStartRep;
                    }
                    a.result = b.ReadInt32();
                    break;
                case 2:
                    if (a == null)
                    {
                        VitServer.MsgPlunderStartRep msgPlunderStartRep2 = new VitServer.MsgPlunderStartRep();
                        ProtoBuf.ProtoReader.NoteObject(msgPlunderStartRep2, b);
                        a = msgPlunderStartRep2;
                    }
                    a.underAtkCount = b.ReadInt32();
                    break;
                case 3:
                    if (a == null)
                    {
                        VitServer.MsgPlunderStartRep msgPlunderStartRep3 = new VitServer.MsgPlunderStartRep();
                        ProtoBuf.ProtoReader.NoteObject(msgPlunderStartRep3, b);
                        a = msgPlunderStartRep3;
                    }
                    {
                        ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(b);
                        a.hero = Read(a.hero, b);
                        ProtoBuf.ProtoReader.EndSubItem(token, b);
                        break;
                    }
                case 4:
                    if (a == null)
                    {
                        VitServer.MsgPlunderStartRep msgPlunderStartRep4 = new VitServer.MsgPlunderStartRep();
                        ProtoBuf.ProtoReader.NoteObject(msgPlunderStartRep4, b);
                        a = msgPlunderStartRep4;
                    }
                    {
                        ProtoBuf.SubItemToken token2 = ProtoBuf.ProtoReader.StartSubItem(b);
                        a.generalHero = Read(a.generalHero, b);
                        ProtoBuf.ProtoReader.EndSubItem(token2, b);
                        break;
                    }
                case 5:
                    if (a == null)
                    {
                        VitServer.MsgPlunderStartRep msgPlunderStartRep5 = new VitServer.MsgPlunderStartRep();
                        ProtoBuf.ProtoReader.NoteObject(msgPlunderStartRep5, b);
                        a = msgPlunderStartRep5;
                    }
                    {
                        if (a.dungeonIdList == null)
                        {
                            a.dungeonIdList = new System.Collections.Generic.List<int>();
                        }
                        a.dungeonIdList.Add(b.ReadInt32());
                        break;
                    }
                default:
                    if (a == null)
                    {
                        VitServer.MsgPlunderStartRep msgPlunderStartRep6 = new VitServer.MsgPlunderStartRep();
                        ProtoBuf.ProtoReader.NoteObject(msgPlunderStartRep6, b);
                        a = msgPlunderStartRep6;
                    }
                    b.AppendExtensionData(a);
                    break;
            }
        }
        if (a == null)
        {
            VitServer.MsgPlunderStartRep msgPlunderStartRep7 = new VitServer.MsgPlunderStartRep();
            ProtoBuf.ProtoReader.NoteObject(msgPlunderStartRep7, b);
            a = msgPlunderStartRep7;
        }
        return a;
    }

    private static void Write(VitServer.MsgPlunderEndReq a, ProtoBuf.ProtoWriter b)
    {
        if ((object)((object)a).GetType() != (object)typeof(VitServer.MsgPlunderEndReq))
        {
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(VitServer.MsgPlunderEndReq), ((object)a).GetType());
        }
        string token = a.token;
        if (token != null)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, b);
            ProtoBuf.ProtoWriter.WriteString(token, b);
        }
        string version = a.version;
        if (version != null)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, b);
            ProtoBuf.ProtoWriter.WriteString(version, b);
        }
        string channel = a.channel;
        if (channel != null)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.String, b);
            ProtoBuf.ProtoWriter.WriteString(channel, b);
        }
        int res = a.res;
        ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.Variant, b);
        ProtoBuf.ProtoWriter.WriteInt32(res, b);
        int targetUid = a.targetUid;
        ProtoBuf.ProtoWriter.WriteFieldHeader(5, ProtoBuf.WireType.Variant, b);
        ProtoBuf.ProtoWriter.WriteInt32(targetUid, b);
        System.Collections.Generic.List<int> dungeonIdList = a.dungeonIdList;
        if (dungeonIdList != null)
        {
            foreach (int dungeonIdListItem in dungeonIdList)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(6, ProtoBuf.WireType.Variant, b);
                ProtoBuf.ProtoWriter.WriteInt32(dungeonIdListItem, b);
            }
        }
        ProtoBuf.ProtoWriter.AppendExtensionData(a, b);
    }

    private static VitServer.MsgPlunderEndReq Read(VitServer.MsgPlunderEndReq a, ProtoBuf.ProtoReader b)
    {
        int num;
        while ((num = b.ReadFieldHeader()) > 0)
        {
            switch (num)
            {
                case 1:
                    if (a == null)
                    {
                        VitServer.MsgPlunderEndReq msgPlunderEndReq = new VitServer.MsgPlunderEndReq();
                        ProtoBuf.ProtoReader.NoteObject(msgPlunderEndReq, b);
                        a = msgPlunderEndReq;
                    }
                    {
                        string text = b.ReadString();
                        if (text != null)
                        {
                            a.token = text;
                        }
                        break;
                    }
                case 2:
                    if (a == null)
                    {
                        VitServer.MsgPlunderEndReq msgPlunderEndReq2 = new VitServer.MsgPlunderEndReq();
                        ProtoBuf.ProtoReader.NoteObject(msgPlunderEndReq2, b);
                        a = msgPlunderEndReq2;
                    }
                    {
                        string text2 = b.ReadString();
                        if (text2 != null)
                        {
                            a.version = text2;
                        }
                        break;
                    }
                case 3:
                    if (a == null)
                    {
                        VitServer.MsgPlunderEndReq msgPlunderEndReq3 = new VitServer.MsgPlunderEndReq();
                        ProtoBuf.ProtoReader.NoteObject(msgPlunderEndReq3, b);
                        a = msgPlunderEndReq3;
                    }
                    {
                        string text3 = b.ReadString();
                        if (text3 != null)
                        {
                            a.channel = text3;
                        }
                        break;
                    }
                case 4:
                    if (a == null)
                    {
                        VitServer.MsgPlunderEndReq msgPlunderEndReq4 = new VitServer.MsgPlunderEndReq();
                        ProtoBuf.ProtoReader.NoteObject(msgPlunderEndReq4, b);
                        a = msgPlunderEndReq4;
                    }
                    a.res = b.ReadInt32();
                    break;
                case 5:
                    if (a == null)
                    {
                        VitServer.MsgPlunderEndReq msgPlunderEndReq5 = new VitServer.MsgPlunderEndReq();
                        ProtoBuf.ProtoReader.NoteObject(msgPlunderEndReq5, b);
                        a = msgPlunderEndReq5;
                    }
                    a.targetUid = b.ReadInt32();
                    break;
                case 6:
                    if (a == null)
                    {
                        VitServer.MsgPlunderEndReq msgPlunderEndReq6 = new VitServer.MsgPlunderEndReq();
                        ProtoBuf.ProtoReader.NoteObject(msgPlunderEndReq6, b);
                        a = msgPlunderEndReq6;
                    }
                    {
                        if (a.dungeonIdList == null)
                        {
                            a.dungeonIdList = new System.Collections.Generic.List<int>();
                        }
                        a.dungeonIdList.Add(b.ReadInt32());
                        break;
                    }
                default:
                    if (a == null)
                    {
                        VitServer.MsgPlunderEndReq msgPlunderEndReq7 = new VitServer.MsgPlunderEndReq();
                        ProtoBuf.ProtoReader.NoteObject(msgPlunderEndReq7, b);
                        a = msgPlunderEndReq7;
                    }
                    b.AppendExtensionData(a);
                    break;
            }
        }
        if (a == null)
        {
            VitServer.MsgPlunderEndReq msgPlunderEndReq8 = new VitServer.MsgPlunderEndReq();
            ProtoBuf.ProtoReader.NoteObject(msgPlunderEndReq8, b);
            a = msgPlunderEndReq8;
        }
        return a;
    }

    private static void Write(VitServer.MsgPlunderEndRep a, ProtoBuf.ProtoWriter b)
    {
        if ((object)((object)a).GetType() != (object)typeof(VitServer.MsgPlunderEndRep))
        {
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(VitServer.MsgPlunderEndRep), ((object)a).GetType());
        }
        int result = a.result;
        ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, b);
        ProtoBuf.ProtoWriter.WriteInt32(result, b);
        ProtoBuf.ProtoWriter.AppendExtensionData(a, b);
    }

    private static VitServer.MsgPlunderEndRep Read(VitServer.MsgPlunderEndRep a, ProtoBuf.ProtoReader b)
    {
        int num;
        while ((num = b.ReadFieldHeader()) > 0)
        {
            if (num != 1)
            {
                if (a == null)
                {
                    VitServer.MsgPlunderEndRep msgPlunderEndRep = new VitServer.MsgPlunderEndRep();
                    ProtoBuf.ProtoReader.NoteObject(msgPlunderEndRep, b);
                    a = msgPlunderEndRep;
                }
                b.AppendExtensionData(a);
            }
            else
            {
                if (a == null)
                {
                    VitServer.MsgPlunderEndRep msgPlunderEndRep2 = new VitServer.MsgPlunderEndRep();
                    ProtoBuf.ProtoReader.NoteObject(msgPlunderEndRep2, b);
                    a = msgPlunderEndRep2;
                }
                a.result = b.ReadInt32();
            }
        }
        if (a == null)
        {
            VitServer.MsgPlunderEndRep msgPlunderEndRep3 = new VitServer.MsgPlunderEndRep();
            ProtoBuf.ProtoReader.NoteObject(msgPlunderEndRep3, b);
            a = msgPlunderEndRep3;
        }
        return a;
    }

    private static void Write(VitServer.MsgPlunderMatchListReq a, ProtoBuf.ProtoWriter b)
    {
        if ((object)((object)a).GetType() != (object)typeof(VitServer.MsgPlunderMatchListReq))
        {
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(VitServer.MsgPlunderMatchListReq), ((object)a).GetType());
        }
        string token = a.token;
        if (token != null)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, b);
            ProtoBuf.ProtoWriter.WriteString(token, b);
        }
        string version = a.version;
        if (version != null)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, b);
            ProtoBuf.ProtoWriter.WriteString(version, b);
        }
        string channel = a.channel;
        if (channel != null)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.String, b);
            ProtoBuf.ProtoWriter.WriteString(channel, b);
        }
        VitServer.PlunderPlayerData selfData = a.selfData;
        if (selfData != null)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.String, b);
            ProtoBuf.SubItemToken selfDataToken = ProtoBuf.ProtoWriter.StartSubItem(selfData, b);
            Write(selfData, b);
            ProtoBuf.ProtoWriter.EndSubItem(selfDataToken, b);
        }
        ProtoBuf.ProtoWriter.AppendExtensionData(a, b);
    }

    private static VitServer.MsgPlunderMatchListReq Read(VitServer.MsgPlunderMatchListReq a, ProtoBuf.ProtoReader b)
    {
        int num;
        while ((num = b.ReadFieldHeader()) > 0)
        {
            switch (num)
            {
                case 1:
                    if (a == null)
                    {
                        VitServer.MsgPlunderMatchListReq msgPlunderMatchListReq = new VitServer.MsgPlunderMatchListReq();
                        ProtoBuf.ProtoReader.NoteObject(msgPlunderMatchListReq, b);
                        a = msgPlunderMatchListReq;
                    }
                    {
                        string text = b.ReadString();
                        if (text != null)
                        {
                            a.token = text;
                        }
                        break;
                    }
                case 2:
                    if (a == null)
                    {
                        VitServer.MsgPlunderMatchListReq msgPlunderMatchListReq2 = new VitServer.MsgPlunderMatchListReq();
                        ProtoBuf.ProtoReader.NoteObject(msgPlunderMatchListReq2, b);
                        a = msgPlunderMatchListReq2;
                    }
                    {
                        string text2 = b.ReadString();
                        if (text2 != null)
                        {
                            a.version = text2;
                        }
                        break;
                    }
                case 3:
                    if (a == null)
                    {
                        VitServer.MsgPlunderMatchListReq msgPlunderMatchListReq3 = new VitServer.MsgPlunderMatchListReq();
                        ProtoBuf.ProtoReader.NoteObject(msgPlunderMatchListReq3, b);
                        a = msgPlunderMatchListReq3;
                    }
                    {
                        string text3 = b.ReadString();
                        if (text3 != null)
                        {
                            a.channel = text3;
                        }
                        break;
                    }
                case 4:
                    if (a == null)
                    {
                        VitServer.MsgPlunderMatchListReq msgPlunderMatchListReq4 = new VitServer.MsgPlunderMatchListReq();
                        ProtoBuf.ProtoReader.NoteObject(msgPlunderMatchListReq4, b);
                        a = msgPlunderMatchListReq4;
                    }
                    {
                        ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(b);
                        a.selfData = Read(a.selfData, b);
                        ProtoBuf.ProtoReader.EndSubItem(token, b);
                        break;
                    }
                default:
                    if (a == null)
                    {
                        VitServer.MsgPlunderMatchListReq msgPlunderMatchListReq5 = new VitServer.MsgPlunderMatchListReq();
                        ProtoBuf.ProtoReader.NoteObject(msgPlunderMatchListReq5, b);
                        a = msgPlunderMatchListReq5;
                    }
                    b.AppendExtensionData(a);
                    break;
            }
        }
        if (a == null)
        {
            VitServer.MsgPlunderMatchListReq msgPlunderMatchListReq6 = new VitServer.MsgPlunderMatchListReq();
            ProtoBuf.ProtoReader.NoteObject(msgPlunderMatchListReq6, b);
            a = msgPlunderMatchListReq6;
        }
        return a;
    }

    private static void Write(VitServer.MsgPlunderMatchListRep a, ProtoBuf.ProtoWriter b)
    {
        if ((object)((object)a).GetType() != (object)typeof(VitServer.MsgPlunderMatchListRep))
        {
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(VitServer.MsgPlunderMatchListRep), ((object)a).GetType());
        }
        int result = a.result;
        ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, b);
        ProtoBuf.ProtoWriter.WriteInt32(result, b);
        string area = a.area;
        if (area != null)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, b);
            ProtoBuf.ProtoWriter.WriteString(area, b);
        }
        System.Collections.Generic.List<VitServer.PlunderPlayerDataSimple> matchList = a.matchList;
        if (matchList != null)
        {
            foreach (VitServer.PlunderPlayerDataSimple matchListItem in matchList)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.String, b);
                ProtoBuf.SubItemToken matchListItemToken = ProtoBuf.ProtoWriter.StartSubItem(matchListItem, b);
                Write(matchListItem, b);
                ProtoBuf.ProtoWriter.EndSubItem(matchListItemToken, b);
            }
        }
        System.Collections.Generic.List<VitServer.pvpParm> pars = a.pars;
        if (pars != null)
        {
            foreach (VitServer.pvpParm parsItem in pars)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.String, b);
                ProtoBuf.SubItemToken parsItemToken = ProtoBuf.ProtoWriter.StartSubItem(parsItem, b);
                Write(parsItem, b);
                ProtoBuf.ProtoWriter.EndSubItem(parsItemToken, b);
            }
        }
        ProtoBuf.ProtoWriter.AppendExtensionData(a, b);
    }

    private static VitServer.MsgPlunderMatchListRep Read(VitServer.MsgPlunderMatchListRep a, ProtoBuf.ProtoReader b)
    {
        int num;
        while ((num = b.ReadFieldHeader()) > 0)
        {
            switch (num)
            {
                case 1:
                    if (a == null)
                    {
                        VitServer.MsgPlunderMatchListRep msgPlunderMatchListRep = new VitServer.MsgPlunderMatchListRep();
                        ProtoBuf.ProtoReader.NoteObject(msgPlunderMatchListRep, b);
                        a = msgPlunderMatchListRep;
                    }
                    a.result = b.ReadInt32();
                    break;
                case 2:
                    if (a == null)
                    {
                        VitServer.MsgPlunderMatchListRep msgPlunderMatchListRep2 = new VitServer.MsgPlunderMatchListRep();
                        ProtoBuf.ProtoReader.NoteObject(msgPlunderMatchListRep2, b);
                        a = msgPlunderMatchListRep2;
                    }
                    {
                        string text = b.ReadString();
                        if (text != null)
                        {
                            a.area = text;
                        }
                        break;
                    }
                case 3:
                    if (a == null)
                    {
                        VitServer.MsgPlunderMatchListRep msgPlunderMatchListRep3 = new VitServer.MsgPlunderMatchListRep();
                        ProtoBuf.ProtoReader.NoteObject(msgPlunderMatchListRep3, b);
                        a = msgPlunderMatchListRep3;
                    }
                    {
                        if (a.matchList == null)
                        {
                            a.matchList = new System.Collections.Generic.List<VitServer.PlunderPlayerDataSimple>();
                        }
                        ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(b);
                        a.matchList.Add(Read((VitServer.PlunderPlayerDataSimple)null, b));
                        ProtoBuf.ProtoReader.EndSubItem(token, b);
                        break;
                    }
                case 4:
                    if (a == null)
                    {
                        VitServer.MsgPlunderMatchListRep msgPlunderMatchListRep4 = new VitServer.MsgPlunderMatchListRep();
                        ProtoBuf.ProtoReader.NoteObject(msgPlunderMatchListRep4, b);
                        a = msgPlunderMatchListRep4;
                    }
                    {
                        if (a.pars == null)
                        {
                            a.pars = new System.Collections.Generic.List<VitServer.pvpParm>();
                        }
                        ProtoBuf.SubItemToken token2 = ProtoBuf.ProtoReader.StartSubItem(b);
                        a.pars.Add(Read((VitServer.pvpParm)null, b));
                        ProtoBuf.ProtoReader.EndSubItem(token2, b);
                        break;
                    }
                default:
                    if (a == null)
                    {
                        VitServer.MsgPlunderMatchListRep msgPlunderMatchListRep5 = new VitServer.MsgPlunderMatchListRep();
                        ProtoBuf.ProtoReader.NoteObject(msgPlunderMatchListRep5, b);
                        a = msgPlunderMatchListRep5;
                    }
                    b.AppendExtensionData(a);
                    break;
            }
        }
        if (a == null)
        {
            VitServer.MsgPlunderMatchListRep msgPlunderMatchListRep6 = new VitServer.MsgPlunderMatchListRep();
            ProtoBuf.ProtoReader.NoteObject(msgPlunderMatchListRep6, b);
            a = msgPlunderMatchListRep6;
        }
        return a;
    }

    private static void Write(VitServer.MsgPlunderEnemyListReq a, ProtoBuf.ProtoWriter b)
    {
        if ((object)((object)a).GetType() != (object)typeof(VitServer.MsgPlunderEnemyListReq))
        {
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(VitServer.MsgPlunderEnemyListReq), ((object)a).GetType());
        }
        string token = a.token;
        if (token != null)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, b);
            ProtoBuf.ProtoWriter.WriteString(token, b);
        }
        string version = a.version;
        if (version != null)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, b);
            ProtoBuf.ProtoWriter.WriteString(version, b);
        }
        string channel = a.channel;
        if (channel != null)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.String, b);
            ProtoBuf.ProtoWriter.WriteString(channel, b);
        }
        ProtoBuf.ProtoWriter.AppendExtensionData(a, b);
    }

    private static VitServer.MsgPlunderEnemyListReq Read(VitServer.MsgPlunderEnemyListReq a, ProtoBuf.ProtoReader b)
    {
        int num;
        while ((num = b.ReadFieldHeader()) > 0)
        {
            switch (num)
            {
                case 1:
                    if (a == null)
                    {
                        VitServer.MsgPlunderEnemyListReq msgPlunderEnemyListReq = new VitServer.MsgPlunderEnemyListReq();
                        ProtoBuf.ProtoReader.NoteObject(msgPlunderEnemyListReq, b);
                        a = msgPlunderEnemyListReq;
                    }
                    {
                        string text = b.ReadString();
                        if (text != null)
                        {
                            a.token = text;
                        }
                        break;
                    }
                case 2:
                    if (a == null)
                    {
                        VitServer.MsgPlunderEnemyListReq msgPlunderEnemyListReq2 = new VitServer.MsgPlunderEnemyListReq();
                        ProtoBuf.ProtoReader.NoteObject(msgPlunderEnemyListReq2, b);
                        a = msgPlunderEnemyListReq2;
                    }
                    {
                        string text2 = b.ReadString();
                        if (text2 != null)
                        {
                            a.version = text2;
                        }
                        break;
                    }
                case 3:
                    if (a == null)
                    {
                        VitServer.MsgPlunderEnemyListReq msgPlunderEnemyListReq3 = new VitServer.MsgPlunderEnemyListReq();
                        ProtoBuf.ProtoReader.NoteObject(msgPlunderEnemyListReq3, b);
                        a = msgPlunderEnemyListReq3;
                    }
                    {
                        string text3 = b.ReadString();
                        if (text3 != null)
                        {
                            a.channel = text3;
                        }
                        break;
                    }
                default:
                    if (a == null)
                    {
                        VitServer.MsgPlunderEnemyListReq msgPlunderEnemyListReq4 = new VitServer.MsgPlunderEnemyListReq();
                        ProtoBuf.ProtoReader.NoteObject(msgPlunderEnemyListReq4, b);
                        a = msgPlunderEnemyListReq4;
                    }
                    b.AppendExtensionData(a);
                    break;
            }
        }
        if (a == null)
        {
            VitServer.MsgPlunderEnemyListReq msgPlunderEnemyListReq5 = new VitServer.MsgPlunderEnemyListReq();
            ProtoBuf.ProtoReader.NoteObject(msgPlunderEnemyListReq5, b);
            a = msgPlunderEnemyListReq5;
        }
        return a;
    }

    private static void Write(VitServer.MsgPlunderEnemyListRep a, ProtoBuf.ProtoWriter b)
    {
        if ((object)((object)a).GetType() != (object)typeof(VitServer.MsgPlunderEnemyListRep))
        {
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(VitServer.MsgPlunderEnemyListRep), ((object)a).GetType());
        }
        int result = a.result;
        ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, b);
        ProtoBuf.ProtoWriter.WriteInt32(result, b);
        System.Collections.Generic.List<VitServer.PlunderPlayerDataSimple> enemyList = a.enemyList;
        if (enemyList != null)
        {
            foreach (VitServer.PlunderPlayerDataSimple enemyListItem in enemyList)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, b);
                ProtoBuf.SubItemToken enemyListItemToken = ProtoBuf.ProtoWriter.StartSubItem(enemyListItem, b);
                Write(enemyListItem, b);
                ProtoBuf.ProtoWriter.EndSubItem(enemyListItemToken, b);
            }
        }
        System.Collections.Generic.List<VitServer.pvpParm> pars = a.pars;
        if (pars != null)
        {
            foreach (VitServer.pvpParm parsItem in pars)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.String, b);
                ProtoBuf.SubItemToken parsItemToken = ProtoBuf.ProtoWriter.StartSubItem(parsItem, b);
                Write(parsItem, b);
                ProtoBuf.ProtoWriter.EndSubItem(parsItemToken, b);
            }
        }
        ProtoBuf.ProtoWriter.AppendExtensionData(a, b);
    }

    private static VitServer.MsgPlunderEnemyListRep Read(VitServer.MsgPlunderEnemyListRep a, ProtoBuf.ProtoReader b)
    {
        int num;
        while ((num = b.ReadFieldHeader()) > 0)
        {
            switch (num)
            {
                case 1:
                    if (a == null)
                    {
                        VitServer.MsgPlunderEnemyListRep msgPlunderEnemyListRep = new VitServer.MsgPlunderEnemyListRep();
                        ProtoBuf.ProtoReader.NoteObject(msgPlunderEnemyListRep, b);
                        a = msgPlunderEnemyListRep;
                    }
                    a.result = b.ReadInt32();
                    break;
                case 2:
                    if (a == null)
                    {
                        VitServer.MsgPlunderEnemyListRep msgPlunderEnemyListRep2 = new VitServer.MsgPlunderEnemyListRep();
                        ProtoBuf.ProtoReader.NoteObject(msgPlunderEnemyListRep2, b);
                        a = msgPlunderEnemyListRep2;
                    }
                    {
                        if (a.enemyList == null)
                        {
                            a.enemyList = new System.Collections.Generic.List<VitServer.PlunderPlayerDataSimple>();
                        }
                        ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(b);
                        a.enemyList.Add(Read((VitServer.PlunderPlayerDataSimple)null, b));
                        ProtoBuf.ProtoReader.EndSubItem(token, b);
                        break;
                    }
                case 3:
                    if (a == null)
                    {
                        VitServer.MsgPlunderEnemyListRep msgPlunderEnemyListRep3 = new VitServer.MsgPlunderEnemyListRep();
                        ProtoBuf.ProtoReader.NoteObject(msgPlunderEnemyListRep3, b);
                        a = msgPlunderEnemyListRep3;
                    }
                    {
                        if (a.pars == null)
                        {
                            a.pars = new System.Collections.Generic.List<VitServer.pvpParm>();
                        }
                        ProtoBuf.SubItemToken token2 = ProtoBuf.ProtoReader.StartSubItem(b);
                        a.pars.Add(Read((VitServer.pvpParm)null, b));
                        ProtoBuf.ProtoReader.EndSubItem(token2, b);
                        break;
                    }
                default:
                    if (a == null)
                    {
                        VitServer.MsgPlunderEnemyListRep msgPlunderEnemyListRep4 = new VitServer.MsgPlunderEnemyListRep();
                        ProtoBuf.ProtoReader.NoteObject(msgPlunderEnemyListRep4, b);
                        a = msgPlunderEnemyListRep4;
                    }
                    b.AppendExtensionData(a);
                    break;
            }
        }
        if (a == null)
        {
            VitServer.MsgPlunderEnemyListRep msgPlunderEnemyListRep5 = new VitServer.MsgPlunderEnemyListRep();
            ProtoBuf.ProtoReader.NoteObject(msgPlunderEnemyListRep5, b);
            a = msgPlunderEnemyListRep5;
        }
        return a;
    }

    private static void Write(VitServer.MsgPlunderRecordReq a, ProtoBuf.ProtoWriter b)
    {
        if ((object)((object)a).GetType() != (object)typeof(VitServer.MsgPlunderRecordReq))
        {
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(VitServer.MsgPlunderRecordReq), ((object)a).GetType());
        }
        string token = a.token;
        if (token != null)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, b);
            ProtoBuf.ProtoWriter.WriteString(token, b);
        }
        string version = a.version;
        if (version != null)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, b);
            ProtoBuf.ProtoWriter.WriteString(version, b);
        }
        string channel = a.channel;
        if (channel != null)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.String, b);
            ProtoBuf.ProtoWriter.WriteString(channel, b);
        }
        ProtoBuf.ProtoWriter.AppendExtensionData(a, b);
    }

    private static VitServer.MsgPlunderRecordReq Read(VitServer.MsgPlunderRecordReq a, ProtoBuf.ProtoReader b)
    {
        int num;
        while ((num = b.ReadFieldHeader()) > 0)
        {
            switch (num)
            {
                case 1:
                    if (a == null)
                    {
                        VitServer.MsgPlunderRecordReq msgPlunderRecordReq = new VitServer.MsgPlunderRecordReq();
                        ProtoBuf.ProtoReader.NoteObject(msgPlunderRecordReq, b);
                        a = msgPlunderRecordReq;
                    }
                    {
                        string text = b.ReadString();
                        if (text != null)
                        {
                            a.token = text;
                        }
                        break;
                    }
                case 2:
                    if (a == null)
                    {
                        VitServer.MsgPlunderRecordReq msgPlunderRecordReq2 = new VitServer.MsgPlunderRecordReq();
                        ProtoBuf.ProtoReader.NoteObject(msgPlunderRecordReq2, b);
                        a = msgPlunderRecordReq2;
                    }
                    {
                        string text2 = b.ReadString();
                        if (text2 != null)
                        {
                            a.version = text2;
                        }
                        break;
                    }
                case 3:
                    if (a == null)
                    {
                        VitServer.MsgPlunderRecordReq msgPlunderRecordReq3 = new VitServer.MsgPlunderRecordReq();
                        ProtoBuf.ProtoReader.NoteObject(msgPlunderRecordReq3, b);
                        a = msgPlunderRecordReq3;
                    }
                    {
                        string text3 = b.ReadString();
                        if (text3 != null)
                        {
                            a.channel = text3;
                        }
                        break;
                    }
                default:
                    if (a == null)
                    {
                        VitServer.MsgPlunderRecordReq msgPlunderRecordReq4 = new VitServer.MsgPlunderRecordReq();
                        ProtoBuf.ProtoReader.NoteObject(msgPlunderRecordReq4, b);
                        a = msgPlunderRecordReq4;
                    }
                    b.AppendExtensionData(a);
                    break;
            }
        }
        if (a == null)
        {
            VitServer.MsgPlunderRecordReq msgPlunderRecordReq5 = new VitServer.MsgPlunderRecordReq();
            ProtoBuf.ProtoReader.NoteObject(msgPlunderRecordReq5, b);
            a = msgPlunderRecordReq5;
        }
        return a;
    }

    private static void Write(VitServer.MsgPlunderRecordRep a, ProtoBuf.ProtoWriter b)
    {
        if ((object)((object)a).GetType() != (object)typeof(VitServer.MsgPlunderRecordRep))
        {
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(VitServer.MsgPlunderRecordRep), ((object)a).GetType());
        }
        int result = a.result;
        ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, b);
        ProtoBuf.ProtoWriter.WriteInt32(result, b);
        System.Collections.Generic.List<VitServer.PlunderRecordData> dataList = a.dataList;
        if (dataList != null)
        {
            foreach (VitServer.PlunderRecordData dataListItem in dataList)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, b);
                ProtoBuf.SubItemToken dataListItemToken = ProtoBuf.ProtoWriter.StartSubItem(dataListItem, b);
                Write(dataListItem, b);
                ProtoBuf.ProtoWriter.EndSubItem(dataListItemToken, b);
            }
        }
        ProtoBuf.ProtoWriter.AppendExtensionData(a, b);
    }

    private static VitServer.MsgPlunderRecordRep Read(VitServer.MsgPlunderRecordRep a, ProtoBuf.ProtoReader b)
    {
        int num;
        while ((num = b.ReadFieldHeader()) > 0)
        {
            switch (num)
            {
                case 1:
                    if (a == null)
                    {
                        VitServer.MsgPlunderRecordRep msgPlunderRecordRep = new VitServer.MsgPlunderRecordRep();
                        ProtoBuf.ProtoReader.NoteObject(msgPlunderRecordRep, b);
                        a = msgPlunderRecordRep;
                    }
                    a.result = b.ReadInt32();
                    break;
                case 2:
                    if (a == null)
                    {
                        VitServer.MsgPlunderRecordRep msgPlunderRecordRep2 = new VitServer.MsgPlunderRecordRep();
                        ProtoBuf.ProtoReader.NoteObject(msgPlunderRecordRep2, b);
                        a = msgPlunderRecordRep2;
                    }
                    {
                        if (a.dataList == null)
                        {
                            a.dataList = new System.Collections.Generic.List<VitServer.PlunderRecordData>();
                        }
                        ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(b);
                        a.dataList.Add(Read((VitServer.PlunderRecordData)null, b));
                        ProtoBuf.ProtoReader.EndSubItem(token, b);
                        break;
                    }
                default:
                    if (a == null)
                    {
                        VitServer.MsgPlunderRecordRep msgPlunderRecordRep3 = new VitServer.MsgPlunderRecordRep();
                        ProtoBuf.ProtoReader.NoteObject(msgPlunderRecordRep3, b);
                        a = msgPlunderRecordRep3;
                    }
                    b.AppendExtensionData(a);
                    break;
            }
        }
        if (a == null)
        {
            VitServer.MsgPlunderRecordRep msgPlunderRecordRep4 = new VitServer.MsgPlunderRecordRep();
            ProtoBuf.ProtoReader.NoteObject(msgPlunderRecordRep4, b);
            a = msgPlunderRecordRep4;
        }
        return a;
    }

    private static void Write(VitServer.MsgDungeonCollectionReq a, ProtoBuf.ProtoWriter b)
    {
        if ((object)((object)a).GetType() != (object)typeof(VitServer.MsgDungeonCollectionReq))
        {
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(VitServer.MsgDungeonCollectionReq), ((object)a).GetType());
        }
        string token = a.token;
        if (token != null)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, b);
            ProtoBuf.ProtoWriter.WriteString(token, b);
        }
        string version = a.version;
        if (version != null)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, b);
            ProtoBuf.ProtoWriter.WriteString(version, b);
        }
        string channel = a.channel;
        if (channel != null)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.String, b);
            ProtoBuf.ProtoWriter.WriteString(channel, b);
        }
        int infoType = a.infoType;
        ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.Variant, b);
        ProtoBuf.ProtoWriter.WriteInt32(infoType, b);
        VitServer.PlunderPlayerData selfData = a.selfData;
        if (selfData != null)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(5, ProtoBuf.WireType.String, b);
            ProtoBuf.SubItemToken selfDataToken = ProtoBuf.ProtoWriter.StartSubItem(selfData, b);
            Write(selfData, b);
            ProtoBuf.ProtoWriter.EndSubItem(selfDataToken, b);
        }
        ProtoBuf.ProtoWriter.AppendExtensionData(a, b);
    }

    private static VitServer.MsgDungeonCollectionReq Read(VitServer.MsgDungeonCollectionReq a, ProtoBuf.ProtoReader b)
    {
        int num;
        while ((num = b.ReadFieldHeader()) > 0)
        {
            switch (num)
            {
                case 1:
                    if (a == null)
                    {
                        VitServer.MsgDungeonCollectionReq msgDungeonCollectionReq = new VitServer.MsgDungeonCollectionReq();
                        ProtoBuf.ProtoReader.NoteObject(msgDungeonCollectionReq, b);
                        a = msgDungeonCollectionReq;
                    }
                    {
                        string text = b.ReadString();
                        if (text != null)
                        {
                            a.token = text;
                        }
                        break;
                    }
                case 2:
                    if (a == null)
                    {
                        VitServer.MsgDungeonCollectionReq msgDungeonCollectionReq2 = new VitServer.MsgDungeonCollectionReq();
                        ProtoBuf.ProtoReader.NoteObject(msgDungeonCollectionReq2, b);
                        a = msgDungeonCollectionReq2;
                    }
                    {
                        string text2 = b.ReadString();
                        if (text2 != null)
                        {
                            a.version = text2;
                        }
                        break;
                    }
                case 3:
                    if (a == null)
                    {
                        VitServer.MsgDungeonCollectionReq msgDungeonCollectionReq3 = new VitServer.MsgDungeonCollectionReq();
                        ProtoBuf.ProtoReader.NoteObject(msgDungeonCollectionReq3, b);
                        a = msgDungeonCollectionReq3;
                    }
                    {
                        string text3 = b.ReadString();
                        if (text3 != null)
                        {
                            a.channel = text3;
                        }
                        break;
                    }
                case 4:
                    if (a == null)
                    {
                        VitServer.MsgDungeonCollectionReq msgDungeonCollectionReq4 = new VitServer.MsgDungeonCollectionReq();
                        ProtoBuf.ProtoReader.NoteObject(msgDungeonCollectionReq4, b);
                        a = msgDungeonCollectionReq4;
                    }
                    a.infoType = b.ReadInt32();
                    break;
                case 5:
                    if (a == null)
                    {
                        VitServer.MsgDungeonCollectionReq msgDungeonCollectionReq5 = new VitServer.MsgDungeonCollectionReq();
                        ProtoBuf.ProtoReader.NoteObject(msgDungeonCollectionReq5, b);
                        a = msgDungeonCollectionReq5;
                    }
                    {
                        ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(b);
                        a.selfData = Read(a.selfData, b);
                        ProtoBuf.ProtoReader.EndSubItem(token, b);
                        break;
                    }
                default:
                    if (a == null)
                    {
                        VitServer.MsgDungeonCollectionReq msgDungeonCollectionReq6 = new VitServer.MsgDungeonCollectionReq();
                        ProtoBuf.ProtoReader.NoteObject(msgDungeonCollectionReq6, b);
                        a = msgDungeonCollectionReq6;
                    }
                    b.AppendExtensionData(a);
                    break;
            }
        }
        if (a == null)
        {
            VitServer.MsgDungeonCollectionReq msgDungeonCollectionReq7 = new VitServer.MsgDungeonCollectionReq();
            ProtoBuf.ProtoReader.NoteObject(msgDungeonCollectionReq7, b);
            a = msgDungeonCollectionReq7;
        }
        return a;
    }

    private static void Write(VitServer.MsgDungeonCollectionRep a, ProtoBuf.ProtoWriter b)
    {
        if ((object)((object)a).GetType() != (object)typeof(VitServer.MsgDungeonCollectionRep))
        {
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(VitServer.MsgDungeonCollectionRep), ((object)a).GetType());
        }
        int result = a.result;
        ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, b);
        ProtoBuf.ProtoWriter.WriteInt32(result, b);
        int infoType = a.infoType;
        ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, b);
        ProtoBuf.ProtoWriter.WriteInt32(infoType, b);
        int collected = a.collected;
        ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, b);
        ProtoBuf.ProtoWriter.WriteInt32(collected, b);
        int defFail = a.defFail;
        ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.Variant, b);
        ProtoBuf.ProtoWriter.WriteInt32(defFail, b);
        int atkSuc = a.atkSuc;
        ProtoBuf.ProtoWriter.WriteFieldHeader(5, ProtoBuf.WireType.Variant, b);
        ProtoBuf.ProtoWriter.WriteInt32(atkSuc, b);
        System.Collections.Generic.List<VitServer.CollectionAwardData> extraData_yday = a.extraData_yday;
        if (extraData_yday != null)
        {
            foreach (VitServer.CollectionAwardData extraData_ydayItem in extraData_yday)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(6, ProtoBuf.WireType.String, b);
                ProtoBuf.SubItemToken extraData_ydayItemToken = ProtoBuf.ProtoWriter.StartSubItem(extraData_ydayItem, b);
                Write(extraData_ydayItem, b);
                ProtoBuf.ProtoWriter.EndSubItem(extraData_ydayItemToken, b);
            }
        }
        System.Collections.Generic.List<VitServer.CollectionAwardData> extraData_tday = a.extraData_tday;
        if (extraData_tday != null)
        {
            foreach (VitServer.CollectionAwardData extraData_tdayItem in extraData_tday)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(7, ProtoBuf.WireType.String, b);
                ProtoBuf.SubItemToken extraData_tdayItemToken = ProtoBuf.ProtoWriter.StartSubItem(extraData_tdayItem, b);
                Write(extraData_tdayItem, b);
                ProtoBuf.ProtoWriter.EndSubItem(extraData_tdayItemToken, b);
            }
        }
        ProtoBuf.ProtoWriter.AppendExtensionData(a, b);
    }

    private static VitServer.MsgDungeonCollectionRep Read(VitServer.MsgDungeonCollectionRep a, ProtoBuf.ProtoReader b)
    {
        int num;
        while ((num = b.ReadFieldHeader()) > 0)
        {
            switch (num)
            {
                case 1:
                    if (a == null)
                    {
                        VitServer.MsgDungeonCollectionRep msgDungeonCollectionRep = new VitServer.MsgDungeonCollectionRep();
                        ProtoBuf.ProtoReader.NoteObject(msgDungeonCollectionRep, b);
                        a = msgDungeonCollectionRep;
                    }
                    a.result = b.ReadInt32();
                    break;
                case 2:
                    if (a == null)
                    {
                        VitServer.MsgDungeonCollectionRep msgDungeonCollectionRep2 = new VitServer.MsgDungeonCollectionRep();
                        ProtoBuf.ProtoReader.NoteObject(msgDungeonCollectionRep2, b);
                        a = msgDungeonCollectionRep2;
                    }
                    a.infoType = b.ReadInt32();
                    break;
                case 3:
                    if (a == null)
                    {
                        VitServer.MsgDungeonCollectionRep msgDungeonCollectionRep3 = new VitServer.MsgDungeonCollectionRep();
                        ProtoBuf.ProtoReader.NoteObject(msgDungeonCollectionRep3, b);
                        a = msgDungeonCollectionRep3;
                    }
                    a.collected = b.ReadInt32();
                    break;
                case 4:
                    if (a == null)
                    {
                        VitServer.MsgDungeonCollectionRep msgDungeonCollectionRep4 = new VitServer.MsgDungeonCollectionRep();
                        ProtoBuf.ProtoReader.NoteObject(msgDungeonCollectionRep4, b);
                        a = msgDungeonCollectionRep4;
                    }
                    a.defFail = b.ReadInt32();
                    break;
                case 5:
                    if (a == null)
                    {
                        VitServer.MsgDungeonCollectionRep msgDungeonCollectionRep5 = new VitServer.MsgDungeonCollectionRep();
                        ProtoBuf.ProtoReader.NoteObject(msgDungeonCollectionRep5, b);
                        a = msgDungeonCollectionRep5;
                    }
                    a.atkSuc = b.ReadInt32();
                    break;
                case 6:
                    if (a == null)
                    {
                        VitServer.MsgDungeonCollectionRep msgDungeonCollectionRep6 = new VitServer.MsgDungeonCollectionRep();
                        ProtoBuf.ProtoReader.NoteObject(msgDungeonCollectionRep6, b);
                        a = msgDungeonCollectionRep6;
                    }
                    {
                        if (a.extraData_yday == null)
                        {
                            a.extraData_yday = new System.Collections.Generic.List<VitServer.CollectionAwardData>();
                        }
                        ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(b);
                        a.extraData_yday.Add(Read((VitServer.CollectionAwardData)null, b));
                        ProtoBuf.ProtoReader.EndSubItem(token, b);
                        break;
                    }
                case 7:
                    if (a == null)
                    {
                        VitServer.MsgDungeonCollectionRep msgDungeonCollectionRep7 = new VitServer.MsgDungeonCollectionRep();
                        ProtoBuf.ProtoReader.NoteObject(msgDungeonCollectionRep7, b);
                        a = msgDungeonCollectionRep7;
                    }
                    {
                        if (a.extraData_tday == null)
                        {
                            a.extraData_tday = new System.Collections.Generic.List<VitServer.CollectionAwardData>();
                        }
                        ProtoBuf.SubItemToken token2 = ProtoBuf.ProtoReader.StartSubItem(b);
                        a.extraData_tday.Add(Read((VitServer.CollectionAwardData)null, b));
                        ProtoBuf.ProtoReader.EndSubItem(token2, b);
                        break;
                    }
                default:
                    if (a == null)
                    {
                        VitServer.MsgDungeonCollectionRep msgDungeonCollectionRep8 = new VitServer.MsgDungeonCollectionRep();
                        ProtoBuf.ProtoReader.NoteObject(msgDungeonCollectionRep8, b);
                        a = msgDungeonCollectionRep8;
                    }
                    b.AppendExtensionData(a);
                    break;
            }
        }
        if (a == null)
        {
            VitServer.MsgDungeonCollectionRep msgDungeonCollectionRep9 = new VitServer.MsgDungeonCollectionRep();
            ProtoBuf.ProtoReader.NoteObject(msgDungeonCollectionRep9, b);
            a = msgDungeonCollectionRep9;
        }
        return a;
    }

    private static void Write(VitServer.PlunderPlayerData a, ProtoBuf.ProtoWriter b)
    {
        if ((object)((object)a).GetType() != (object)typeof(VitServer.PlunderPlayerData))
        {
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(VitServer.PlunderPlayerData), ((object)a).GetType());
        }
        int guid = a.guid;
        ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, b);
        ProtoBuf.ProtoWriter.WriteInt32(guid, b);
        string name = a.name;
        if (name != null)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, b);
            ProtoBuf.ProtoWriter.WriteString(name, b);
        }
        int level = a.level;
        ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, b);
        ProtoBuf.ProtoWriter.WriteInt32(level, b);
        int fightPower = a.fightPower;
        ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.Variant, b);
        ProtoBuf.ProtoWriter.WriteInt32(fightPower, b);
        int vip = a.vip;
        ProtoBuf.ProtoWriter.WriteFieldHeader(5, ProtoBuf.WireType.Variant, b);
        ProtoBuf.ProtoWriter.WriteInt32(vip, b);
        int head = a.head;
        ProtoBuf.ProtoWriter.WriteFieldHeader(6, ProtoBuf.WireType.Variant, b);
        ProtoBuf.ProtoWriter.WriteInt32(head, b);
        int frame = a.frame;
        ProtoBuf.ProtoWriter.WriteFieldHeader(7, ProtoBuf.WireType.Variant, b);
        ProtoBuf.ProtoWriter.WriteInt32(frame, b);
        int fashion = a.fashion;
        ProtoBuf.ProtoWriter.WriteFieldHeader(8, ProtoBuf.WireType.Variant, b);
        ProtoBuf.ProtoWriter.WriteInt32(fashion, b);
        VitServer.Hero_Data selfData = a.selfData;
        if (selfData != null)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(9, ProtoBuf.WireType.String, b);
            ProtoBuf.SubItemToken selfDataToken = ProtoBuf.ProtoWriter.StartSubItem(selfData, b);
            Write(selfData, b);
            ProtoBuf.ProtoWriter.EndSubItem(selfDataToken, b);
        }
        VitServer.Hero_Data generalData = a.generalData;
        if (generalData != null)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(10, ProtoBuf.WireType.String, b);
            ProtoBuf.SubItemToken generalDataToken = ProtoBuf.ProtoWriter.StartSubItem(generalData, b);
            Write(generalData, b);
            ProtoBuf.ProtoWriter.EndSubItem(generalDataToken, b);
        }
        int dungeonCount = a.dungeonCount;
        ProtoBuf.ProtoWriter.WriteFieldHeader(11, ProtoBuf.WireType.Variant, b);
        ProtoBuf.ProtoWriter.WriteInt32(dungeonCount, b);
        System.Collections.Generic.List<VitServer.DungeonData> dungeonIdList = a.dungeonIdList;
        if (dungeonIdList != null)
        {
            foreach (VitServer.DungeonData dungeonIdListItem in dungeonIdList)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(12, ProtoBuf.WireType.String, b);
                ProtoBuf.SubItemToken dungeonIdListItemToken = ProtoBuf.ProtoWriter.StartSubItem(dungeonIdListItem, b);
                Write(dungeonIdListItem, b);
                ProtoBuf.ProtoWriter.EndSubItem(dungeonIdListItemToken, b);
            }
        }
        ProtoBuf.ProtoWriter.AppendExtensionData(a, b);
    }

    private static VitServer.PlunderPlayerData Read(VitServer.PlunderPlayerData a, ProtoBuf.ProtoReader b)
    {
        int num;
        while ((num = b.ReadFieldHeader()) > 0)
        {
            switch (num)
            {
                case 1:
                    if (a == null)
                    {
                        VitServer.PlunderPlayerData plunderPlayerData = new VitServer.PlunderPlayerData();
                        ProtoBuf.ProtoReader.NoteObject(plunderPlayerData, b);
                        a = plunderPlayerData;
                    }
                    a.guid = b.ReadInt32();
                    break;
                case 2:
                    if (a == null)
                    {
                        VitServer.PlunderPlayerData plunderPlayerData2 = new VitServer.PlunderPlayerData();
                        ProtoBuf.ProtoReader.NoteObject(plunderPlayerData2, b);
                        a = plunderPlayerData2;
                    }
                    {
                        string text = b.ReadString();
                        if (text != null)
                        {
                            a.name = text;
                        }
                        break;
                    }
                case 3:
                    if (a == null)
                    {
                        VitServer.PlunderPlayerData plunderPlayerData3 = new VitServer.PlunderPlayerData();
                        ProtoBuf.ProtoReader.NoteObject(plunderPlayerData3, b);
                        a = plunderPlayerData3;
                    }
                    a.level = b.ReadInt32();
                    break;
                case 4:
                    if (a == null)
                    {
                        VitServer.PlunderPlayerData plunderPlayerData4 = new VitServer.PlunderPlayerData();
                        ProtoBuf.ProtoReader.NoteObject(plunderPlayerData4, b);
                        a = plunderPlayerData4;
                    }
                    a.fightPower = b.ReadInt32();
                    break;
                case 5:
                    if (a == null)
                    {
                        VitServer.PlunderPlayerData plunderPlayerData5 = new VitServer.PlunderPlayerData();
                        ProtoBuf.ProtoReader.NoteObject(plunderPlayerData5, b);
                        a = plunderPlayerData5;
                    }
                    a.vip = b.ReadInt32();
                    break;
                case 6:
                    if (a == null)
                    {
                        VitServer.PlunderPlayerData plunderPlayerData6 = new VitServer.PlunderPlayerData();
                        ProtoBuf.ProtoReader.NoteObject(plunderPlayerData6, b);
                        a = plunderPlayerData6;
                    }
                    a.head = b.ReadInt32();
                    break;
                case 7:
                    if (a == null)
                    {
                        VitServer.PlunderPlayerData plunderPlayerData7 = new VitServer.PlunderPlayerData();
                        ProtoBuf.ProtoReader.NoteObject(plunderPlayerData7, b);
                        a = plunderPlayerData7;
                    }
                    a.frame = b.ReadInt32();
                    break;
                case 8:
                    if (a == null)
                    {
                        VitServer.PlunderPlayerData plunderPlayerData8 = new VitServer.PlunderPlayerData();
                        ProtoBuf.ProtoReader.NoteObject(plunderPlayerData8, b);
                        a = plunderPlayerData8;
                    }
                    a.fashion = b.ReadInt32();
                    break;
                case 9:
                    if (a == null)
                    {
                        VitServer.PlunderPlayerData plunderPlayerData9 = new VitServer.PlunderPlayerData();
                        ProtoBuf.ProtoReader.NoteObject(plunderPlayerData9, b);
                        a = plunderPlayerData9;
                    }
                    {
                        ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(b);
                        a.selfData = Read(a.selfData, b);
                        ProtoBuf.ProtoReader.EndSubItem(token, b);
                        break;
                    }
                case 10:
                    if (a == null)
                    {
                        VitServer.PlunderPlayerData plunderPlayerData10 = new VitServer.PlunderPlayerData();
                        ProtoBuf.ProtoReader.NoteObject(plunderPlayerData10, b);
                        a = plunderPlayerData10;
                    }
                    {
                        ProtoBuf.SubItemToken token2 = ProtoBuf.ProtoReader.StartSubItem(b);
                        a.generalData = Read(a.generalData, b);
                        ProtoBuf.ProtoReader.EndSubItem(token2, b);
                        break;
                    }
                case 11:
                    if (a == null)
                    {
                        VitServer.PlunderPlayerData plunderPlayerData11 = new VitServer.PlunderPlayerData();
                        ProtoBuf.ProtoReader.NoteObject(plunderPlayerData11, b);
                        a = plunderPlayerData11;
                    }
                    a.dungeonCount = b.ReadInt32();
                    break;
                case 12:
                    if (a == null)
                    {
                        VitServer.PlunderPlayerData plunderPlayerData12 = new VitServer.PlunderPlayerData();
                        ProtoBuf.ProtoReader.NoteObject(plunderPlayerData12, b);
                        a = plunderPlayerData12;
                    }
                    {
                        if (a.dungeonIdList == null)
                        {
                            a.dungeonIdList = new System.Collections.Generic.List<VitServer.DungeonData>();
                        }
                        ProtoBuf.SubItemToken token3 = ProtoBuf.ProtoReader.StartSubItem(b);
                        a.dungeonIdList.Add(Read((VitServer.DungeonData)null, b));
                        ProtoBuf.ProtoReader.EndSubItem(token3, b);
                        break;
                    }
                default:
                    if (a == null)
                    {
                        VitServer.PlunderPlayerData plunderPlayerData13 = new VitServer.PlunderPlayerData();
                        ProtoBuf.ProtoReader.NoteObject(plunderPlayerData13, b);
                        a = plunderPlayerData13;
                    }
                    b.AppendExtensionData(a);
                    break;
            }
        }
        if (a == null)
        {
            VitServer.PlunderPlayerData plunderPlayerData14 = new VitServer.PlunderPlayerData();
            ProtoBuf.ProtoReader.NoteObject(plunderPlayerData14, b);
            a = plunderPlayerData14;
        }
        return a;
    }

    private static void Write(VitServer.PlunderPlayerDataSimple a, ProtoBuf.ProtoWriter b)
    {
        if ((object)((object)a).GetType() != (object)typeof(VitServer.PlunderPlayerDataSimple))
        {
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(VitServer.PlunderPlayerDataSimple), ((object)a).GetType());
        }
        int guid = a.guid;
        ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, b);
        ProtoBuf.ProtoWriter.WriteInt32(guid, b);
        string name = a.name;
        if (name != null)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, b);
            ProtoBuf.ProtoWriter.WriteString(name, b);
        }
        int level = a.level;
        ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, b);
        ProtoBuf.ProtoWriter.WriteInt32(level, b);
        int fightPower = a.fightPower;
        ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.Variant, b);
        ProtoBuf.ProtoWriter.WriteInt32(fightPower, b);
        int vip = a.vip;
        ProtoBuf.ProtoWriter.WriteFieldHeader(5, ProtoBuf.WireType.Variant, b);
        ProtoBuf.ProtoWriter.WriteInt32(vip, b);
        int head = a.head;
        ProtoBuf.ProtoWriter.WriteFieldHeader(6, ProtoBuf.WireType.Variant, b);
        ProtoBuf.ProtoWriter.WriteInt32(head, b);
        int frame = a.frame;
        ProtoBuf.ProtoWriter.WriteFieldHeader(7, ProtoBuf.WireType.Variant, b);
        ProtoBuf.ProtoWriter.WriteInt32(frame, b);
        int fashion = a.fashion;
        ProtoBuf.ProtoWriter.WriteFieldHeader(8, ProtoBuf.WireType.Variant, b);
        ProtoBuf.ProtoWriter.WriteInt32(fashion, b);
        int dungeonCount = a.dungeonCount;
        ProtoBuf.ProtoWriter.WriteFieldHeader(9, ProtoBuf.WireType.Variant, b);
        ProtoBuf.ProtoWriter.WriteInt32(dungeonCount, b);
        ProtoBuf.ProtoWriter.AppendExtensionData(a, b);
    }

    private static VitServer.PlunderPlayerDataSimple Read(VitServer.PlunderPlayerDataSimple a, ProtoBuf.ProtoReader b)
    {
        int num;
        while ((num = b.ReadFieldHeader()) > 0)
        {
            switch (num)
            {
                case 1:
                    if (a == null)
                    {
                        VitServer.PlunderPlayerDataSimple plunderPlayerDataSimple = new VitServer.PlunderPlayerDataSimple();
                        ProtoBuf.ProtoReader.NoteObject(plunderPlayerDataSimple, b);
                        a = plunderPlayerDataSimple;
                    }
                    a.guid = b.ReadInt32();
                    break;
                case 2:
                    if (a == null)
                    {
                        VitServer.PlunderPlayerDataSimple plunderPlayerDataSimple2 = new VitServer.PlunderPlayerDataSimple();
                        ProtoBuf.ProtoReader.NoteObject(plunderPlayerDataSimple2, b);
                        a = plunderPlayerDataSimple2;
                    }
                    {
                        string text = b.ReadString();
                        if (text != null)
                        {
                            a.name = text;
                        }
                        break;
                    }
                case 3:
                    if (a == null)
                    {
                        VitServer.PlunderPlayerDataSimple plunderPlayerDataSimple3 = new VitServer.PlunderPlayerDataSimple();
                        ProtoBuf.ProtoReader.NoteObject(plunderPlayerDataSimple3, b);
                        a = plunderPlayerDataSimple3;
                    }
                    a.level = b.ReadInt32();
                    break;
                case 4:
                    if (a == null)
                    {
                        VitServer.PlunderPlayerDataSimple plunderPlayerDataSimple4 = new VitServer.PlunderPlayerDataSimple();
                        ProtoBuf.ProtoReader.NoteObject(plunderPlayerDataSimple4, b);
                        a = plunderPlayerDataSimple4;
                    }
                    a.fightPower = b.ReadInt32();
                    break;
                case 5:
                    if (a == null)
                    {
                        VitServer.PlunderPlayerDataSimple plunderPlayerDataSimple5 = new VitServer.PlunderPlayerDataSimple();
                        ProtoBuf.ProtoReader.NoteObject(plunderPlayerDataSimple5, b);
                        a = plunderPlayerDataSimple5;
                    }
                    a.vip = b.ReadInt32();
                    break;
                case 6:
                    if (a == null)
                    {
                        VitServer.PlunderPlayerDataSimple plunderPlayerDataSimple6 = new VitServer.PlunderPlayerDataSimple();
                        ProtoBuf.ProtoReader.NoteObject(plunderPlayerDataSimple6, b);
                        a = plunderPlayerDataSimple6;
                    }
                    a.head = b.ReadInt32();
                    break;
                case 7:
                    if (a == null)
                    {
                        VitServer.PlunderPlayerDataSimple plunderPlayerDataSimple7 = new VitServer.PlunderPlayerDataSimple();
                        ProtoBuf.ProtoReader.NoteObject(plunderPlayerDataSimple7, b);
                        a = plunderPlayerDataSimple7;
                    }
                    a.frame = b.ReadInt32();
                    break;
                case 8:
                    if (a == null)
                    {
                        VitServer.PlunderPlayerDataSimple plunderPlayerDataSimple8 = new VitServer.PlunderPlayerDataSimple();
                        ProtoBuf.ProtoReader.NoteObject(plunderPlayerDataSimple8, b);
                        a = plunderPlayerDataSimple8;
                    }
                    a.fashion = b.ReadInt32();
                    break;
                case 9:
                    if (a == null)
                    {
                        VitServer.PlunderPlayerDataSimple plunderPlayerDataSimple9 = new VitServer.PlunderPlayerDataSimple();
                        ProtoBuf.ProtoReader.NoteObject(plunderPlayerDataSimple9, b);
                        a = plunderPlayerDataSimple9;
                    }
                    a.dungeonCount = b.ReadInt32();
                    break;
                default:
                    if (a == null)
                    {
                        VitServer.PlunderPlayerDataSimple plunderPlayerDataSimple10 = new VitServer.PlunderPlayerDataSimple();
                        ProtoBuf.ProtoReader.NoteObject(plunderPlayerDataSimple10, b);
                        a = plunderPlayerDataSimple10;
                    }
                    b.AppendExtensionData(a);
                    break;
            }
        }
        if (a == null)
        {
            VitServer.PlunderPlayerDataSimple plunderPlayerDataSimple11 = new VitServer.PlunderPlayerDataSimple();
            ProtoBuf.ProtoReader.NoteObject(plunderPlayerDataSimple11, b);
            a = plunderPlayerDataSimple11;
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
    protected override void Serialize(int a, object b, ProtoBuf.ProtoWriter c)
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
