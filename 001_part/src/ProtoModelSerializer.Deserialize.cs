/*
 * Deserializes a protobuf message or data object by mapping an integer type key to one strongly
 * typed Read overload per type in the VitServer namespace, aliased here as ElvoFen. The TypeModel
 * override first divides the key by 128 to pick a bucket, then matches the exact key inside that
 * bucket, so no bucket holds more than 128 cases. The incoming value is cast to the chosen type
 * and handed, together with the ProtoReader, to that Read overload, and whatever it returns
 * becomes the result. A key with no case, whether inside a bucket or past the last one, makes the
 * method fall through and return null.
 */
using ElvoFen = VitServer;
using ProtoBuf;
using ProtoBuf.Meta;

public sealed partial class ProtoModelSerializer : ProtoBuf.Meta.TypeModel
{
    
    // Main Deserialize Method
    protected override object Deserialize(int key, object value, ProtoBuf.ProtoReader source)
    {
        // The key is copied into a local once, and both switches below test only this local.
        int num = key;
        // Integer division picks the bucket. For example, key 57 gives 57 / 128 = 0 and key 133
        // gives 133 / 128 = 1. C# division truncates toward zero, so keys from -127 to -1 also
        // give 0, while -128 gives -1, which has no bucket.
        switch (num / 128)
        {
            // Bucket 0 covers keys 0 through 127. It also receives negative keys down to -127, but
            // no inner case matches them, so they reach the break and end as null.
            case 0:
                // The inner switch compares the full key, not the remainder. That is why the cases
                // in bucket 1 are written as 128 and up rather than 0 and up.
                switch (num)
                {
                    // Key 0 is the only case that passes value without a cast. It therefore calls
                    // a different Read overload from the typed ones below.
                    case 0: return Read(value, source);
                    // Each typed case casts value to its type before the call. A non-null value of
                    // a different type makes the cast throw InvalidCastException, so a key must
                    // match the runtime type of the object being filled. A null value passes the
                    // cast as null.
                    case 1: return Read((ElvoFen.MsgSignInInfoReq)value, source);
                    case 2: return Read((ElvoFen.MsgSignInInfoRep)value, source);
                    case 3: return Read((ElvoFen.MsgSignInReq)value, source);
                    case 4: return Read((ElvoFen.MsgSignInRep)value, source);
                    case 5: return Read((ElvoFen.MsgActivityListReq)value, source);
                    case 6: return Read((ElvoFen.MsgActivityListRep)value, source);
                    case 7: return Read((ElvoFen.MsgDrawActivityReq)value, source);
                    case 8: return Read((ElvoFen.MsgDrawActivityRep)value, source);
                    case 9: return Read((ElvoFen.MsgMailListReq)value, source);
                    case 10: return Read((ElvoFen.MsgMailListRep)value, source);
                    case 11: return Read((ElvoFen.MsgReadMailReq)value, source);
                    case 12: return Read((ElvoFen.MsgReadMailRep)value, source);
                    // Keys are tied to their types only by these case labels. Renumbering a case,
                    // or moving a type to another key, changes which reader runs for incoming data
                    // with that key, and it can turn a good read into a cast failure.
                    case 13: return Read((ElvoFen.MsgRankListReq)value, source);
                    case 14: return Read((ElvoFen.MsgRankListRep)value, source);
                    case 15: return Read((ElvoFen.MsgOwnRankReq)value, source);
                    case 16: return Read((ElvoFen.MsgOwnRankRep)value, source);
                    case 17: return Read((ElvoFen.MsgCardReq)value, source);
                    case 18: return Read((ElvoFen.MsgCardRep)value, source);
                    case 19: return Read((ElvoFen.MsgAchievementInfoReq)value, source);
                    case 20: return Read((ElvoFen.MsgAchievementInfoRep)value, source);
                    case 21: return Read((ElvoFen.MsgGiftListReq)value, source);
                    case 22: return Read((ElvoFen.MsgGiftListRep)value, source);
                    case 23: return Read((ElvoFen.MsgNoticesReq)value, source);
                    case 24: return Read((ElvoFen.MsgNoticesRep)value, source);
                    case 25: return Read((ElvoFen.MsgShopVersionReq)value, source);
                    case 26: return Read((ElvoFen.MsgShopVersionRep)value, source);
                    case 27: return Read((ElvoFen.MsgShopReq)value, source);
                    case 28: return Read((ElvoFen.MsgShopRep)value, source);
                    // Keys 29 through 35 are plain data types rather than Msg types. The same
                    // switch dispatches them, so the serializer can also read objects nested
                    // inside the messages.
                    case 29: return Read((ElvoFen.Item)value, source);
                    case 30: return Read((ElvoFen.Equip)value, source);
                    case 31: return Read((ElvoFen.Content)value, source);
                    case 32: return Read((ElvoFen.Activity)value, source);
                    case 33: return Read((ElvoFen.Mail)value, source);
                    case 34: return Read((ElvoFen.Rank)value, source);
                    case 35: return Read((ElvoFen.Gift)value, source);
                    case 36: return Read((ElvoFen.MsgErrorCodeRep)value, source);
                    case 37: return Read((ElvoFen.MsgAccountShiftReq)value, source);
                    case 38: return Read((ElvoFen.MsgAccountShiftRep)value, source);
                    case 39: return Read((ElvoFen.MsgAccountClearReq)value, source);
                    case 40: return Read((ElvoFen.MsgAccountClearRep)value, source);
                    case 41: return Read((ElvoFen.MsgAccountBindReq)value, source);
                    case 42: return Read((ElvoFen.MsgAccountBindRep)value, source);
                    case 43: return Read((ElvoFen.MsgInfoGetReq)value, source);
                    case 44: return Read((ElvoFen.MsgInfoGetRep)value, source);
                    case 45: return Read((ElvoFen.MsgInfoUpdateReq)value, source);
                    case 46: return Read((ElvoFen.MsgInfoUpdateRep)value, source);
                    case 47: return Read((ElvoFen.MsgInfoUploadCheckReq)value, source);
                    case 48: return Read((ElvoFen.MsgInfoUploadCheckRep)value, source);
                    case 49: return Read((ElvoFen.MsgInfoDownloadCheckReq)value, source);
                    case 50: return Read((ElvoFen.MsgInfoDownloadCheckRep)value, source);
                    case 51: return Read((ElvoFen.MsgAccountCheckReq)value, source);
                    case 52: return Read((ElvoFen.MsgAccountCheckRep)value, source);
                    case 53: return Read((ElvoFen.MsgBroadcastUploadReq)value, source);
                    case 54: return Read((ElvoFen.MsgBroadcastUploadRep)value, source);
                    case 55: return Read((ElvoFen.MsgBroadcastDownloadReq)value, source);
                    case 56: return Read((ElvoFen.MsgBroadcastDownloadRep)value, source);
                    // Keys 57 through 65 form a run of Value types: scalar, array, map and object
                    // variants. Each one is read through its own overload, like any other key.
                    case 57: return Read((ElvoFen.ValueInt)value, source);
                    case 58: return Read((ElvoFen.ValueBool)value, source);
                    case 59: return Read((ElvoFen.ValueString)value, source);
                    case 60: return Read((ElvoFen.ValueArray)value, source);
                    case 61: return Read((ElvoFen.ValueBoolAry)value, source);
                    case 62: return Read((ElvoFen.ValueStringAry)value, source);
                    case 63: return Read((ElvoFen.ValueIntMap)value, source);
                    case 64: return Read((ElvoFen.ValueStringMap)value, source);
                    case 65: return Read((ElvoFen.ValueObject)value, source);
                    case 66: return Read((ElvoFen.MsgAccountOnOffReq)value, source);
                    case 67: return Read((ElvoFen.MsgAccountOnOffRep)value, source);
                    case 68: return Read((ElvoFen.MsgUserMonitorReq)value, source);
                    case 69: return Read((ElvoFen.MsgUserMonitorRep)value, source);
                    case 70: return Read((ElvoFen.MsgMonitorConfigReq)value, source);
                    case 71: return Read((ElvoFen.MsgMonitorConfigRep)value, source);
                    // Keys 72 through 77 are further data types, placed between message pairs. The
                    // numbering here does not keep data types and messages in separate ranges.
                    case 72: return Read((ElvoFen.PVP_Data)value, source);
                    case 73: return Read((ElvoFen.PVPSkill)value, source);
                    case 74: return Read((ElvoFen.Hero_Data)value, source);
                    case 75: return Read((ElvoFen.PVPEquip)value, source);
                    case 76: return Read((ElvoFen.pvpParm)value, source);
                    case 77: return Read((ElvoFen.PVPProperty)value, source);
                    case 78: return Read((ElvoFen.MsgGetPVPListReq)value, source);
                    case 79: return Read((ElvoFen.MsgGetPVPListRep)value, source);
                    case 80: return Read((ElvoFen.MsgStartFightReq)value, source);
                    case 81: return Read((ElvoFen.MsgStartFightRep)value, source);
                    case 82: return Read((ElvoFen.MsgEndFightReq)value, source);
                    case 83: return Read((ElvoFen.MsgEndFightRep)value, source);
                    case 84: return Read((ElvoFen.MsgPVPRefreshInfoReq)value, source);
                    case 85: return Read((ElvoFen.MsgPVPRefreshInfoRep)value, source);
                    case 86: return Read((ElvoFen.MonthCard)value, source);
                    case 87: return Read((ElvoFen.MsgGetMonthCardsReq)value, source);
                    case 88: return Read((ElvoFen.MsgGetMonthCardsRep)value, source);
                    case 89: return Read((ElvoFen.MsgBuyMonthCardReq)value, source);
                    case 90: return Read((ElvoFen.MsgBuyMonthCardRep)value, source);
                    case 91: return Read((ElvoFen.MsgTakeMonthCardGiftReq)value, source);
                    case 92: return Read((ElvoFen.MsgTakeMonthCardGiftRep)value, source);
                    case 93: return Read((ElvoFen.MsgPayRecordReq)value, source);
                    case 94: return Read((ElvoFen.MsgPayRecordRep)value, source);
                    case 95: return Read((ElvoFen.MsgPayAppleReq)value, source);
                    case 96: return Read((ElvoFen.MsgPayAppleRep)value, source);
                    case 97: return Read((ElvoFen.MsgContactReq)value, source);
                    case 98: return Read((ElvoFen.MsgContactRep)value, source);
                    case 99: return Read((ElvoFen.ArcadeInfo)value, source);
                    case 100: return Read((ElvoFen.ArcadeAward)value, source);
                    case 101: return Read((ElvoFen.MsgArcadeRankReq)value, source);
                    case 102: return Read((ElvoFen.MsgArcadeRankRep)value, source);
                    case 103: return Read((ElvoFen.MsgArcadeUpdateReq)value, source);
                    case 104: return Read((ElvoFen.MsgArcadeUpdateRep)value, source);
                    case 105: return Read((ElvoFen.MsgArcadeAwardReq)value, source);
                    case 106: return Read((ElvoFen.MsgArcadeAwardRep)value, source);
                    case 107: return Read((ElvoFen.MsgAndroidCodeReq)value, source);
                    case 108: return Read((ElvoFen.MsgAndroidCodeRep)value, source);
                    case 109: return Read((ElvoFen.MsgGMReq)value, source);
                    case 110: return Read((ElvoFen.MsgGMRep)value, source);
                    case 111: return Read((ElvoFen.MsgPayLogReq)value, source);
                    case 112: return Read((ElvoFen.MsgPayLogRep)value, source);
                    case 113: return Read((ElvoFen.MsgAisiPayGetReq)value, source);
                    case 114: return Read((ElvoFen.MsgAisiPayGetRep)value, source);
                    case 115: return Read((ElvoFen.MsgAisiPayCheckReq)value, source);
                    case 116: return Read((ElvoFen.MsgAisiPayCheckRep)value, source);
                    case 117: return Read((ElvoFen.MsgQQActivatyReq)value, source);
                    case 118: return Read((ElvoFen.MsgQQActivatyRep)value, source);
                    case 119: return Read((ElvoFen.MsgQQAccountReq)value, source);
                    case 120: return Read((ElvoFen.MsgQQAccountRep)value, source);
                    case 121: return Read((ElvoFen.MsgPlunderStartReq)value, source);
                    case 122: return Read((ElvoFen.MsgPlunderStartRep)value, source);
                    case 123: return Read((ElvoFen.MsgPlunderEndReq)value, source);
                    case 124: return Read((ElvoFen.MsgPlunderEndRep)value, source);
                    case 125: return Read((ElvoFen.MsgPlunderMatchListReq)value, source);
                    case 126: return Read((ElvoFen.MsgPlunderMatchListRep)value, source);
                    // Key 127 fills the last slot of bucket 0. Its neighbouring
                    // MsgPlunderEnemyListRep is therefore handled in bucket 1 as key 128, so
                    // adjacent keys can land in different buckets.
                    case 127: return Read((ElvoFen.MsgPlunderEnemyListReq)value, source);
                }
                // Any key that reaches this break in bucket 0 has no case here. That only happens
                // for negative keys from -127 to -1, and it leads to the null return below.
                break;
            // Bucket 1 covers keys 128 through 255, but cases exist only for 128 through 137.
            // Adding a type at key 138 or higher means adding a case here, and a key of 256 or
            // more would need a new outer case.
            case 1:
                switch (num)
                {
                    // As an example, key 128 gives 128 / 128 = 1, so it selects this bucket, and
                    // the inner switch then matches 128 exactly.
                    case 128: return Read((ElvoFen.MsgPlunderEnemyListRep)value, source);
                    case 129: return Read((ElvoFen.MsgPlunderRecordReq)value, source);
                    case 130: return Read((ElvoFen.MsgPlunderRecordRep)value, source);
                    case 131: return Read((ElvoFen.MsgDungeonCollectionReq)value, source);
                    case 132: return Read((ElvoFen.MsgDungeonCollectionRep)value, source);
                    // As a worked trace, key 133 gives 133 / 128 = 1, which enters bucket 1. Case
                    // 133 then casts value to PlunderPlayerData and reads it from source.
                    case 133: return Read((ElvoFen.PlunderPlayerData)value, source);
                    case 134: return Read((ElvoFen.PlunderPlayerDataSimple)value, source);
                    case 135: return Read((ElvoFen.PlunderRecordData)value, source);
                    case 136: return Read((ElvoFen.CollectionAwardData)value, source);
                    case 137: return Read((ElvoFen.DungeonData)value, source);
                }
                // Keys 138 through 255 reach this break without a match. They then fall through to
                // the null return below.
                break;
        }

        // This null is reached by every key that no case matches: negative keys, 138 through 255,
        // and anything above. The TypeModel caller receives null in place of a deserialized object
        // rather than an exception.
        return null;
    }
}
