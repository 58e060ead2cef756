/*
 * Converts server mail messages into local Mail objects, kept by mail id in a lazily created
 * singleton. decode replaces the whole table on each call, and the read queries answer from
 * whatever the last decode stored.
 */
using UnityEngine;
using System.Linq;
using System.Collections.Generic;
using VitServer;

/// <summary>
/// One reward line, copied field for field from the server message.
/// </summary>
public class MailReward {
    public int item = 0;
    public int type = 0;
    public int number = 0;
}
public class Mail {
    public int mailId = 0;
    public string title;
    /// <summary>
    /// 1 means read and 0 unread; isReaded and hasNew test only these two values.
    /// </summary>
    public int read = 0;
    public string sendName;
    public string sendTime;
    public string content;
    public List<MailReward> reward = new List<MailReward>();
}

public class MailDataManager {
    public Dictionary<int, Mail> mailDataList = new Dictionary<int, Mail>();

    private static MailDataManager instance;
    private MailDataManager() {
    }

    public static MailDataManager getInstance() {
        if (instance == null) {
            instance = new MailDataManager();
        }
        return instance;
    }
    //msg数据转换成游戏数据
    public void decode(List<VitServer.Mail> mailList) {
        // Mails absent from the new list are dropped; a repeated id keeps the later message.
        mailDataList.Clear();
        for (int i = 0; i < mailList.Count; i++) {//msg--class
            Mail mailData = new Mail();
            mailData.mailId = mailList[i].mailId;
            mailData.title = mailList[i].title;
            mailData.read = mailList[i].read;
            mailData.sendName = mailList[i].sendName;
            mailData.sendTime = mailList[i].sendTime;
            mailData.content = mailList[i].content;
            for (int j = 0; j < mailList[i].mailReward.Count; j++) {
                MailReward rewardItem = new MailReward();
                rewardItem.item = mailList[i].mailReward[j].item;
                rewardItem.type = mailList[i].mailReward[j].type;
                rewardItem.number = mailList[i].mailReward[j].number;
                mailData.reward.Add(rewardItem);
            }
            if (!mailDataList.ContainsKey(mailData.mailId)) {
                mailDataList.Add(mailData.mailId, mailData);
            } else {
                mailDataList[mailData.mailId] = mailData;
            }
        }
    }
    //判断是否已读 mailId
    public bool isReaded(int mailID) {
        // An unknown id counts as not read.
        if (mailDataList.ContainsKey(mailID) && mailDataList[mailID].read == 1) {
            return true;
        } else {
            return false;
        }
    }
    //是否有未读的邮件
    public bool hasNew() {
        // True as soon as one stored mail has read equal to 0; an empty table gives false.
        for (int i = 0; i < mailDataList.Count; i++) {
            if (mailDataList.ElementAt(i).Value.read == 0) {
                return true;
            }
        }
        return false;
    }

}
