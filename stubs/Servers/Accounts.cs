// Stand-in for the servers' account store: the login server and the game server share one, so each accepts the other's tokens.
using System;
using System.Collections.Generic;
using VitServer;

namespace Servers
{
	// The game's own global classes of these names would hide the protocol's.
	using ArcadeInfo = VitServer.ArcadeInfo;
	public class Account
	{
		public int uid;
		public string token, email, password, guestDevice, platformId, boundDevice;
		public MsgInfoUpdateReq profile;
		public DateTime signDay, cardRefreshDay, collectedDay;
		public int signCount, pvpTarget;
		// Profile uploads and downloads of a day.
		public KeyValuePair<DateTime, int> uploads, downloads;
		public Dictionary<int, DateTime> cardBought = new Dictionary<int, DateTime>(), cardTaken = new Dictionary<int, DateTime>();
		public HashSet<int> readMails = new HashSet<int>();
		public MsgRankListReq rank;
		public PVP_Data pvp;
		public PlunderPlayerData plunder;
		public List<PlunderRecordData> plunderRecords = new List<PlunderRecordData>();
		public ArcadeInfo arcade;
	}

	// The servers lock this object around every request they answer.
	public class Accounts
	{
		public readonly List<Account> all = new List<Account>();
		int nextUid = 10001;

		public Account Create()
		{
			Account account = new Account { uid = nextUid++ };
			all.Add(account);
			return account;
		}

		public string NewToken(Account account)
		{
			account.token = Guid.NewGuid().ToString("N");
			return account.token;
		}

		public Account Find(Predicate<Account> match) { return all.Find(match); }
		public Account ByToken(string token) { return string.IsNullOrEmpty(token) ? null : all.Find(a => a.token == token); }
		public Account ByUid(int uid) { return all.Find(a => a.uid == uid); }
	}
}
