// Stand-in for the game server: protobuf frames over HTTP at OFFLINE_GAME_HOST, answered from its own state with the game's message classes.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using VitServer;

namespace Servers
{
	// The game's own global classes of these names would hide the protocol's.
	using Activity = VitServer.Activity;
	using ArcadeInfo = VitServer.ArcadeInfo;
	using Mail = VitServer.Mail;
	public class GameServer : HttpStandIn
	{
		public const int MonthCardDays = 30;
		// The game's own shop tables, as ShopManager.LoadDataFromStatic reads them: list type 0 (SHORTMSG) and 1 (PREFERENTIAL).
		static readonly string[] shopTables = { "Data/shop.csv", "Data/shop2.csv" };
		const int ERROR_ID = 30001, ERROR_TOKEN = 10001, ERROR_REPEAT_SIGN = 20005;

		// What a test or the start sets or adds; every player sees it.
		public Func<DateTime> Now = () => DateTime.Now;
		public string ServerName = "local";
		public string UnlockUrl = string.Empty;
		public MsgAccountOnOffRep Switches = new MsgAccountOnOffRep { result = 1, pvp = 1, arcade = 1, blood = 1, lottery = 1, clearLevel = 1, url = string.Empty, adsOption = string.Empty };
		public readonly List<Item> SignInRewards = new List<Item>();
		// The arcade rank's award tiers (rank_min <= rank < rank_max); types 4 diamonds, 8 gold, 2 a material.
		public readonly List<ArcadeAward> ArcadeAwards = new List<ArcadeAward> {
			new ArcadeAward { rank_min = 1, rank_max = 2, type1 = 4, num1 = 500, type2 = 8, num2 = 100000, type3 = 2, itemid3 = 510004, num3 = 5 },
			new ArcadeAward { rank_min = 2, rank_max = 4, type1 = 4, num1 = 300, type2 = 8, num2 = 50000, type3 = 2, itemid3 = 510003, num3 = 5 },
			new ArcadeAward { rank_min = 4, rank_max = 11, type1 = 4, num1 = 200, type2 = 8, num2 = 30000, type3 = 2, itemid3 = 510002, num3 = 5 },
			new ArcadeAward { rank_min = 11, rank_max = 51, type1 = 4, num1 = 100, type2 = 8, num2 = 10000 },
			new ArcadeAward { rank_min = 51, rank_max = 1001, type1 = 4, num1 = 50, type2 = 8, num2 = 5000 },
		};
		// Profile uploads (through /infoUploadCheck) and downloads (/infoGet) each player may make a day.
		public int DailyUploads = 1, DailyDownloads = 1;
		// Feedback, pay records, pay logs and statistics as they came in.
		public readonly List<object> Reports = new List<object>();

		public readonly List<KeyValuePair<int, Mail>> Mails = new List<KeyValuePair<int, Mail>>();
		readonly List<Activity> activities = new List<Activity>();
		readonly List<Gift> gifts = new List<Gift>();
		readonly List<string> notices = new List<string>();
		string noticeTime = string.Empty;
		readonly List<Dictionary<string, string>>[] shopItems = { new List<Dictionary<string, string>>(), new List<Dictionary<string, string>>() };
		readonly int[] shopVersions = new int[2];
		int nextMailId = 1, nextOrder = 1;

		class Route
		{
			public Type type;
			public int reqId, repId;
			public Func<object, Account, object> answer;
		}
		readonly Dictionary<string, Route> routes = new Dictionary<string, Route>();

		public GameServer(Accounts accounts) : base(accounts)
		{
			On<MsgSignInInfoReq>("/signInInfo", 10001, 10002, (q, a) => new MsgSignInInfoRep { lastIndex = a.signCount, signed = a.signDay == Today ? 1 : 2, data = [.. SignInRewards] });
			On<MsgSignInReq>("/signIn", 10003, 10004, SignIn);
			On<MsgActivityListReq>("/activityList", 10005, 10006, (q, a) => new MsgActivityListRep { activityList = [.. activities] });
			On<MsgMailListReq>("/mailList", 10007, 10008, (q, a) => new MsgMailListRep { mailList = [.. MailsOf(a)] });
			On<MsgReadMailReq>("/readMail", 10009, 10010, ReadMail);
			On<MsgRankListReq>("/rankList", 10011, 10012, RankList);
			On<MsgDrawActivityReq>("/drawActivity", 10015, 10016, (q, a) => new MsgDrawActivityRep { result = activities.Exists(x => x.content.Exists(c => c.id == q.activityId)) ? 1 : 0 });
			On<MsgCardReq>("/cardInfo", 10017, 10018, CardInfo);
			On<MsgGiftListReq>("/giftList", 10100, 10101, (q, a) => new MsgGiftListRep { giftList = [.. gifts] });
			On<MsgNoticesReq>("/notices", 10103, 10104, (q, a) => new MsgNoticesRep { notices = string.Join("\n", notices), time = noticeTime });
			On<MsgShopVersionReq>("/shopVersion", 10105, 10106, (q, a) => new MsgShopVersionRep { note = shopVersions[0], shop = shopVersions[1] });
			On<MsgShopReq>("/shop", 10107, 10108, (q, a) => new MsgShopRep { type = q.type, shopList = ShopCsv(q.type) });

			On<MsgAccountShiftReq>("/accountShift", 20001, 20002, AccountShift);
			On<MsgAccountClearReq>("/accountClear", 20003, 20004, (q, a) => { a.boundDevice = null; return new MsgAccountClearRep { result = true }; });
			On<MsgInfoGetReq>("/infoGet", 20005, 20006, InfoGet);
			On<MsgInfoUpdateReq>("/infoUpdate", 20007, 20008, (q, a) => { a.profile = q; return new MsgInfoUpdateRep { result = 1 }; });
			On<MsgAccountOnOffReq>("/accountOnOff", 20009, 20010, (q, a) => Switches);
			On<MsgAccountBindReq>("/accountBind", 20011, 20012, (q, a) => { a.boundDevice = q.deviceid; return new MsgAccountBindRep { result = true }; });
			On<MsgUserMonitorReq>("/userMonitor", 20013, 20014, (q, a) => Report(q, new MsgUserMonitorRep { version = 1 }));
			On<MsgInfoUploadCheckReq>("/infoUploadCheck", 20056, 20057, InfoUploadCheck);
			On<MsgInfoDownloadCheckReq>("/infoDownloadCheck", 20058, 20059, (q, a) => new MsgInfoDownloadCheckRep { result = a.profile != null ? 1 : 0, infoDownloadCount = Math.Max(0, DailyDownloads - TodaysCount(a.downloads)) });
			On<MsgAccountCheckReq>("/accountCheck", 20060, 20061, (q, a) => new MsgAccountCheckRep { result = q.uid == a.uid ? 1 : 0 });

			On<MsgGetPVPListReq>("/getPVP", 20017, 20018, GetPvp);
			On<MsgStartFightReq>("/startPVPFighting", 20019, 20020, StartPvp);
			On<MsgEndFightReq>("/endPVPFighting", 20021, 20022, EndPvp);
			On<MsgGetMonthCardsReq>("/getMonthCard", 20025, 20026, (q, a) => new MsgGetMonthCardsRep { cards = { Card(a, 1), Card(a, 2) } });
			On<MsgBuyMonthCardReq>("/buyMonthCard", 20027, 20028, BuyMonthCard);
			On<MsgBuyMonthCardReq>("/takeMonthCardGift", 20029, 20030, TakeMonthCard);
			On<MsgPayRecordReq>("/payInfo", 20031, 20032, (q, a) => Report(q, new MsgPayRecordRep { result = 1 }));
			On<MsgContactReq>("/contact", 20040, 20041, (q, a) => Report(q, new MsgContactRep { result = 1 }));
			On<MsgArcadeRankReq>("/arcadeRank", 20050, 20051, ArcadeRank);
			On<MsgArcadeUpdateReq>("/arcadeUpdate", 20052, 20053, ArcadeUpdate);
			On<MsgArcadeAwardReq>("/arcadeAward", 20054, 20055, (q, a) => new MsgArcadeAwardRep { ary = [.. ArcadeAwards] });

			// Pay verifications answer unpaid.
			On<MsgPayAppleReq>("/applePay", 25001, 25002, (q, a) => new MsgPayAppleRep { result = 0, payCode = string.Empty });
			On<MsgAisiPayGetReq>("/aisiGet", 30100, 30101, (q, a) => new MsgAisiPayGetRep { order = a.uid + "-" + nextOrder++ });
			On<MsgAisiPayCheckReq>("/aisiCheck", 30102, 30103, (q, a) => new MsgAisiPayCheckRep { result = 0, order = q.order });
			// The build-integrity report is kept but not verified, and the GM switch (debug controls) stays off.
			On<MsgAndroidCodeReq>("/androidCode", 30002, 30003, (q, a) => Report(q, new MsgAndroidCodeRep { result = 0 }));
			On<MsgGMReq>("/gm", 30004, 30005, (q, a) => new MsgGMRep { result = 0 });
			On<MsgPayLogReq>("/payLog", 30006, 30007, (q, a) => Report(q, new MsgPayLogRep { result = 1 }));

			On<MsgPlunderStartReq>("/startPlunderFighting", 30300, 30301, StartPlunder);
			On<MsgPlunderEndReq>("/endPlunderFighting", 30302, 30303, EndPlunder);
			On<MsgPlunderMatchListReq>("/getPlunderMatch", 30310, 30311, PlunderMatch);
			On<MsgPlunderEnemyListReq>("/getPlunderEnemy", 30312, 30313, PlunderEnemy);
			On<MsgPlunderRecordReq>("/getPlunderRecord", 30314, 30315, (q, a) => new MsgPlunderRecordRep { result = 1, dataList = [.. a.plunderRecords] });
			On<MsgDungeonCollectionReq>("/getDungeonCollection", 30316, 30317, DungeonCollection);

			// The shop starts with the rows of the game's own shop tables, at version 0.
			for (int type = 0; type < shopTables.Length; type++) {
				string text = File.ReadAllText(Path.Combine(StandIn.Host.ResourcesRoot, shopTables[type]));
				csvDataParent table = new csvDataParent();
				table.ParseData(text);
				string[] columns = text.Split('\n')[0].Trim().Split(',');
				string[,] cells = table.getDataArray();
				for (int i = 0; i < table.num(); i++) {
					shopItems[type].Add(Enumerable.Range(0, columns.Length).ToDictionary(j => columns[j], j => cells[i, j] ?? string.Empty));
				}
			}
		}

		public void Start() { Start(HttpMsgHandler.OFFLINE_GAME_HOST); }

		// A mail for one player (uid) or, with uid 0, for every player; returns its id.
		public int AddMail(Mail mail, int uid = 0)
		{
			lock (accounts) {
				if (mail.mailId == 0) {
					mail.mailId = nextMailId++;
				}
				Mails.Add(new KeyValuePair<int, Mail>(uid, mail));
				return mail.mailId;
			}
		}

		public void AddActivity(Activity activity) { lock (accounts) activities.Add(activity); }
		public void AddGiftBag(Gift gift) { lock (accounts) gifts.Add(gift); }

		public void AddNotice(string notice)
		{
			lock (accounts) {
				notices.Add(notice);
				noticeTime = Now().ToString("yyyy-MM-dd HH:mm:ss");
			}
		}

		// A row of shop list type (GlobalDef.ShopIndex: 0 SHORTMSG, 1 PREFERENTIAL) by column name (id, name, item_id, tab, ...);
		// the list's version goes up, so the game fetches it again.
		public void AddShopItem(int type, Dictionary<string, string> columns)
		{
			lock (accounts) {
				shopItems[type].Add(columns);
				shopVersions[type]++;
			}
		}

		DateTime Today { get { return Now().Date; } }

		// A daily count (day, count) of an account: 0 when its day is past.
		int TodaysCount(KeyValuePair<DateTime, int> count) { return count.Key == Today ? count.Value : 0; }

		void On<T>(string path, int reqId, int repId, Func<T, Account, object> answer)
		{
			routes[path] = new Route { type = typeof(T), reqId = reqId, repId = repId, answer = (q, a) => answer((T)q, a) };
		}

		protected override byte[] Answer(HttpListenerRequest request, byte[] body, ref int status, out string contentType)
		{
			contentType = "application/octet-stream";
			string path = request.Url.AbsolutePath;
			Route route;
			if (!routes.TryGetValue(path, out route)) {
				return Pack(path, 0, Error(404, "unknown route"));
			}
			object req;
			try {
				if (body.Length < 4 || ((body[0] << 24) | (body[1] << 16) | (body[2] << 8) | body[3]) != route.reqId) {
					return Pack(path, 0, Error(400, "bad request"));
				}
				req = ProtobufDispatcher.Model.Deserialize(new MemoryStream(body, 4, body.Length - 4, false), null, route.type);
			} catch (Exception) {
				return Pack(path, 0, Error(400, "bad request"));
			}
			Account account = null;
			var tokenField = route.type.GetField("token");
			if (tokenField != null) {
				account = accounts.ByToken((string)tokenField.GetValue(req));
				if (account == null) {
					return Pack(path, 0, Error(ERROR_TOKEN, "invalid token", 3));
				}
			}
			return Pack(path, route.repId, route.answer(req, account));
		}

		static byte[] Pack(string path, int repId, object rep)
		{
			MsgErrorCodeRep error = rep as MsgErrorCodeRep;
			if (error != null) {
				error.url = path;
				return ProtobufDispatcher.Pack(ERROR_ID, error);
			}
			return ProtobufDispatcher.Pack(repId, rep);
		}

		// type: how the game shows it (0 a tip, 1 a tip then quit, 2 a short tip, 3-5 kept for the login).
		static MsgErrorCodeRep Error(int code, string str, int type = 2)
		{
			return new MsgErrorCodeRep { code = code, type = type, str = str, url = string.Empty };
		}

		object Report(object request, object reply)
		{
			Reports.Add(request);
			return reply;
		}

		object SignIn(MsgSignInReq q, Account a)
		{
			if (a.signDay == Today) {
				return Error(ERROR_REPEAT_SIGN, "already signed in today");
			}
			a.signDay = Today;
			a.signCount++;
			Item reward = SignInRewards.Count > 0 ? SignInRewards[(a.signCount - 1) % SignInRewards.Count] : new Item();
			return new MsgSignInRep { curIndex = a.signCount, data = reward };
		}

		IEnumerable<Mail> MailsOf(Account a)
		{
			foreach (var pair in Mails) {
				if (pair.Key == 0 || pair.Key == a.uid) {
					Mail m = pair.Value;
					yield return new Mail { mailId = m.mailId, title = m.title, read = a.readMails.Contains(m.mailId) ? 1 : 0, sendName = m.sendName, sendTime = m.sendTime, content = m.content, mailReward = [.. m.mailReward] };
				}
			}
		}

		// The attachment goes out once; reading the mail again answers no reward.
		object ReadMail(MsgReadMailReq q, Account a)
		{
			Mail mail = MailsOf(a).FirstOrDefault(m => m.mailId == q.mailId);
			if (mail == null) {
				return Error(10009, "no such mail");
			}
			MsgReadMailRep rep = new MsgReadMailRep { mailId = mail.mailId, delMail = 0 };
			if (a.readMails.Add(mail.mailId)) {
				rep.reward.AddRange(mail.mailReward);
			}
			return rep;
		}

		// Rank type 0 ranks fight, 1 star, 2 stage, 3 score, 4 level.
		static int RankNumber(MsgRankListReq r, int type)
		{
			switch (type) {
				case 0: return r.fight;
				case 1: return r.star;
				case 2: return r.stage;
				case 3: return r.score;
				default: return r.level;
			}
		}

		object RankList(MsgRankListReq q, Account a)
		{
			a.rank = q;
			List<Account> ranked = accounts.all.Where(x => x.rank != null).OrderByDescending(x => RankNumber(x.rank, q.type)).ToList();
			MsgRankListRep rep = new MsgRankListRep { type = q.type, name = ServerName, rank = ranked.IndexOf(a) + 1, number = RankNumber(q, q.type) };
			for (int i = 0; i < ranked.Count; i++) {
				MsgRankListReq r = ranked[i].rank;
				rep.rankList.Add(new Rank { rank = i + 1, uid = ranked[i].uid, name = r.username, number = RankNumber(r, q.type), level = r.level, vip = r.vip, head = r.head, frame = r.frame });
			}
			return rep;
		}

		// refreshed is 0 on a player's first call of the day.
		object CardInfo(MsgCardReq q, Account a)
		{
			MsgCardRep rep = new MsgCardRep { refreshed = a.cardRefreshDay == Today ? 1 : 0 };
			a.cardRefreshDay = Today;
			return rep;
		}

		string ShopCsv(int type)
		{
			if (type < 0 || type >= shopItems.Length) {
				return string.Empty;
			}
			List<string> columns = shopItems[type].SelectMany(row => row.Keys).Distinct().ToList();
			StringBuilder csv = new StringBuilder(string.Join(",", columns.Select(Cell)));
			foreach (var row in shopItems[type]) {
				csv.Append('\n').Append(string.Join(",", columns.Select(c => Cell(row.TryGetValue(c, out string v) ? v : string.Empty))));
			}
			return columns.Count > 0 ? csv.ToString() : string.Empty;
		}

		static string Cell(string text)
		{
			return text.IndexOfAny(new[] { ',', '"', '\n' }) < 0 ? text : "\"" + text.Replace("\"", "\"\"") + "\"";
		}

		object AccountShift(MsgAccountShiftReq q, Account a)
		{
			Account old = accounts.ByToken(q.oldToken);
			if (old != null && a.profile == null) {
				a.profile = old.profile;
			}
			return new MsgAccountShiftRep { result = old != null };
		}

		// result 1 while today's uploads are under DailyUploads; the game uploads at once on it.
		object InfoUploadCheck(MsgInfoUploadCheckReq q, Account a)
		{
			int uploads = TodaysCount(a.uploads);
			if (uploads >= DailyUploads) {
				return new MsgInfoUploadCheckRep { result = 0 };
			}
			a.uploads = new KeyValuePair<DateTime, int>(Today, uploads + 1);
			return new MsgInfoUploadCheckRep { result = 1 };
		}

		// result 0: the account is bound to another device; 1: the profile (a download of today's); 2: nothing uploaded yet.
		object InfoGet(MsgInfoGetReq q, Account a)
		{
			if (a.boundDevice != null && a.boundDevice != q.deviceid) {
				return new MsgInfoGetRep { result = 0, url = UnlockUrl };
			}
			MsgInfoUpdateReq p = a.profile;
			if (p == null) {
				return new MsgInfoGetRep { result = 2, url = string.Empty };
			}
			a.downloads = new KeyValuePair<DateTime, int>(Today, TodaysCount(a.downloads) + 1);
			return new MsgInfoGetRep { result = 1, url = string.Empty, intInfo = [.. p.intInfo], boolInfo = [.. p.boolInfo], stringInfo = [.. p.stringInfo], arrayInfo = [.. p.arrayInfo], boolAryInfo = [.. p.boolAryInfo], strAryInfo = [.. p.strAryInfo] };
		}

		List<PVP_Data> PvpList()
		{
			return accounts.all.Where(x => x.pvp != null).Select(x => x.pvp).OrderBy(p => p.rank).ToList();
		}

		object GetPvp(MsgGetPVPListReq q, Account a)
		{
			int rank = a.pvp != null ? a.pvp.rank : accounts.all.Count(x => x.pvp != null) + 1;
			a.pvp = new PVP_Data { guid = a.uid, name = q.name, rank = rank, fightPower = q.fightPower, vip = q.vip, head = q.head, frame = q.frame, fashion = q.fashion, hero = q.selfData, generalHero = q.generalData };
			return new MsgGetPVPListRep { rank = rank, pvpList = [.. PvpList()] };
		}

		object StartPvp(MsgStartFightReq q, Account a)
		{
			Account other = accounts.ByUid(q.other_guid);
			if (other == null || other.pvp == null) {
				return Error(20019, "no such player");
			}
			a.pvpTarget = other.uid;
			return new MsgStartFightRep { hero = other.pvp.hero, generalHero = other.pvp.generalHero };
		}

		// A win against a better-ranked player swaps the two ranks.
		object EndPvp(MsgEndFightReq q, Account a)
		{
			Account other = accounts.ByUid(a.pvpTarget);
			if (a.pvp == null || other == null || other.pvp == null) {
				return Error(20021, "no fight");
			}
			if (q.res == 1 && other.pvp.rank < a.pvp.rank) {
				int rank = other.pvp.rank;
				other.pvp.rank = a.pvp.rank;
				a.pvp.rank = rank;
			}
			a.pvpTarget = 0;
			return new MsgEndFightRep { rank = a.pvp.rank, pvpList = [.. PvpList()] };
		}

		MonthCard Card(Account a, int type)
		{
			DateTime bought;
			MonthCard card = new MonthCard { cardType = type };
			if (a.cardBought.TryGetValue(type, out bought)) {
				card.days = type == 1 ? MonthCardDays - (Today - bought).Days : 0;
				card.haveBuy = type != 1 || card.days > 0;
				DateTime taken;
				card.takeToday = card.haveBuy && a.cardTaken.TryGetValue(type, out taken) && taken == Today;
			}
			return card;
		}

		object BuyMonthCard(MsgBuyMonthCardReq q, Account a)
		{
			if ((q.type != 1 && q.type != 2) || Card(a, q.type).haveBuy) {
				return Error(20027, "card not for sale");
			}
			a.cardBought[q.type] = Today;
			a.cardTaken.Remove(q.type);
			return new MsgBuyMonthCardRep { cardInfo = Card(a, q.type) };
		}

		object TakeMonthCard(MsgBuyMonthCardReq q, Account a)
		{
			MonthCard card = (q.type == 1 || q.type == 2) ? Card(a, q.type) : null;
			if (card == null || !card.haveBuy || card.takeToday) {
				return Error(20029, "nothing to take");
			}
			a.cardTaken[q.type] = Today;
			return new MsgTakeMonthCardGiftRep { cardInfo = Card(a, q.type) };
		}

		object ArcadeUpdate(MsgArcadeUpdateReq q, Account a)
		{
			a.arcade = new ArcadeInfo { uid = a.uid, name = q.name, area = ServerName, score = q.score, scoreLevel = q.scoreLevel, reviveCount = q.reviveCount, dungeon = q.dungeon, skinId = q.skinId, vip = q.vip, head = q.head, frame = q.frame };
			return new MsgArcadeUpdateRep { result = 1 };
		}

		// The list comes sorted (the game ranks by position); number is the player's place, 0 when not listed.
		object ArcadeRank(MsgArcadeRankReq q, Account a)
		{
			List<ArcadeInfo> list = accounts.all.Where(x => x.arcade != null).Select(x => x.arcade).OrderByDescending(x => x.score).ToList();
			return new MsgArcadeRankRep { number = list.IndexOf(a.arcade) + 1, area = ServerName, rankList = [.. list] };
		}

		static PlunderPlayerDataSimple Simple(PlunderPlayerData d)
		{
			return new PlunderPlayerDataSimple { guid = d.guid, name = d.name, level = d.level, fightPower = d.fightPower, vip = d.vip, head = d.head, frame = d.frame, fashion = d.fashion, dungeonCount = d.dungeonCount };
		}

		object PlunderMatch(MsgPlunderMatchListReq q, Account a)
		{
			if (q.selfData != null) {
				q.selfData.guid = a.uid;
				a.plunder = q.selfData;
			}
			return new MsgPlunderMatchListRep { result = 1, area = ServerName, matchList = [.. accounts.all.Where(x => x != a && x.plunder != null).Select(x => Simple(x.plunder))] };
		}

		object PlunderEnemy(MsgPlunderEnemyListReq q, Account a)
		{
			var enemies = a.plunderRecords.Where(r => r.isAtk == 0).Select(r => accounts.ByUid(r.uid)).Where(x => x != null && x.plunder != null).Distinct();
			return new MsgPlunderEnemyListRep { result = 1, enemyList = [.. enemies.Select(x => Simple(x.plunder))] };
		}

		object StartPlunder(MsgPlunderStartReq q, Account a)
		{
			Account other = accounts.ByUid(q.other_guid);
			if (other == null || other.plunder == null || other == a) {
				return new MsgPlunderStartRep { result = 0 };
			}
			List<int> dungeons = other.plunder.dungeonIdList.Select(d => d.id).ToList();
			return new MsgPlunderStartRep { result = 1, underAtkCount = dungeons.Count, dungeonIdList = [.. dungeons], hero = other.plunder.selfData, generalHero = other.plunder.generalData };
		}

		// Both sides get a record; result is the attack's outcome, isAtk tells whose side the record is.
		object EndPlunder(MsgPlunderEndReq q, Account a)
		{
			Account other = accounts.ByUid(q.targetUid);
			if (other == null || other == a) {
				return new MsgPlunderEndRep { result = 0 };
			}
			string time = Now().ToString("yyyy-MM-dd HH:mm:ss");
			a.plunderRecords.Add(new PlunderRecordData { uid = other.uid, name = other.plunder != null ? other.plunder.name : string.Empty, isAtk = 1, result = q.res, time = time, area = ServerName });
			other.plunderRecords.Add(new PlunderRecordData { uid = a.uid, name = a.plunder != null ? a.plunder.name : string.Empty, isAtk = 0, result = q.res, time = time, area = ServerName });
			return new MsgPlunderEndRep { result = 1 };
		}

		// infoType 1 (GET_INFO) reports today's state; 2 (GET_AWARD) takes the daily collection once a day.
		object DungeonCollection(MsgDungeonCollectionReq q, Account a)
		{
			MsgDungeonCollectionRep rep = new MsgDungeonCollectionRep { result = 1, infoType = q.infoType };
			if (q.infoType == 1) {
				if (q.selfData != null) {
					q.selfData.guid = a.uid;
					a.plunder = q.selfData;
				}
				string today = Today.ToString("yyyy-MM-dd");
				var todays = a.plunderRecords.Where(r => r.time.StartsWith(today)).ToList();
				rep.collected = a.collectedDay == Today ? 1 : 0;
				rep.defFail = todays.Count(r => r.isAtk == 0 && r.result == 1);
				rep.atkSuc = todays.Count(r => r.isAtk == 1 && r.result == 1);
			} else if (a.collectedDay == Today) {
				rep.result = 0;
			} else {
				a.collectedDay = Today;
			}
			return rep;
		}
	}
}
