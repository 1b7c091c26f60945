// Stand-in for the game's server, which is not part of this repository: it answers the game's HTTP
// POSTs of protobuf A8_CMD envelopes on 127.0.0.1 with the reply of each command (request id + 1,
// com.elvodor.model.CmdId), keeping in memory what each player did, and serves the config.xml that
// ResourceMgr reads. Start: dotnet run --project stubs/GameServer [port]; the port is also read from
// GAME_SERVER_PORT, 7006 by default.
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Text;
using System.Threading;
using com.elvodor.model;
using ProtoBuf;

public class GameServer
{
	/// <summary>The stamina a level's start costs, and the helpers' assists a player has each day.</summary>
	const uint LevelCost = 1, AssistsADay = 3;
	/// <summary>The most stamina of the levels and of the tournament (arena): CommLevelSetting, the tournament screen.</summary>
	const uint LevelMax = 30, ArenaMax = 3;

	class Player
	{
		public UserInfo info;
		public byte[] key;
		public List<uint> friends = new List<uint>();
		public List<Mail> mails = new List<Mail>();
		public ulong lastMail;
		/// <summary>When stamina was last sent to each friend.</summary>
		public Dictionary<uint, ulong> sent = new Dictionary<uint, ulong>();
		/// <summary>The most stages of a tournament run.</summary>
		public uint bestChapter;
	}

	readonly HttpListener listener = new HttpListener();
	readonly List<Player> players = new List<Player>();
	/// <summary>Days added to the clock, so that a test can move the server to a later day.</summary>
	public ulong daysLater;
	/// <summary>The config.xml it serves, so that a test can serve another.</summary>
	public string config = "<root><version minversion=\"1.0.11\" dataversion=\"1\" /><downloads /></root>";

	public GameServer(int port)
	{
		listener.Prefixes.Add("http://127.0.0.1:" + port + "/");
	}

	public static void Main(string[] args)
	{
		string port = args.Length > 0 ? args[0] : Environment.GetEnvironmentVariable("GAME_SERVER_PORT");
		new GameServer(string.IsNullOrEmpty(port) ? 7006 : int.Parse(port)).Start();
		Console.WriteLine("Game server stand-in on http://127.0.0.1:" + (string.IsNullOrEmpty(port) ? "7006" : port) + "/");
		Thread.Sleep(Timeout.Infinite);
	}

	public void Start()
	{
		listener.Start();
		new Thread(() =>
		{
			while (listener.IsListening)
			{
				HttpListenerContext context;
				try { context = listener.GetContext(); }
				catch (HttpListenerException) { return; }
				catch (ObjectDisposedException) { return; }
				byte[] reply;
				if (context.Request.HttpMethod == "GET")
				{
					context.Response.StatusCode = context.Request.Url.AbsolutePath == "/config.xml" ? 200 : 404;
					reply = context.Response.StatusCode == 200 ? Encoding.UTF8.GetBytes(config) : new byte[0];
				}
				else
				{
					MemoryStream body = new MemoryStream();
					context.Request.InputStream.CopyTo(body);
					try { lock (players) reply = Answer(Serializer.Deserialize<A8_CMD>(new MemoryStream(body.ToArray()))); }
					catch (Exception e) { Console.Error.WriteLine(e); context.Response.StatusCode = 400; reply = new byte[0]; }
				}
				try
				{
					context.Response.OutputStream.Write(reply, 0, reply.Length);
					context.Response.Close();
				}
				catch (Exception e) when (e is HttpListenerException || e is ObjectDisposedException) { return; }
			}
		}) { IsBackground = true }.Start();
	}

	public void Stop() { listener.Close(); }

	byte[] Answer(A8_CMD request)
	{
		A8_CMD reply = new A8_CMD();
		foreach (CMD cmd in request.cmd_list)
		{
			CMD answer = new CMD { cmd_id = cmd.cmd_id + 1 };
			object parameter = null;
			answer.cmd_result = Run(request.user_id, cmd, ref parameter);
			answer.cmd_parameter = parameter as byte[] ?? (parameter == null ? new byte[0] : Bytes(parameter));
			reply.cmd_list.Add(answer);
		}
		return Bytes(reply);
	}

	uint Run(uint user_id, CMD cmd, ref object reply)
	{
		ulong now = (ulong)DateTimeOffset.UtcNow.ToUnixTimeSeconds() + daysLater * 86400;
		if (cmd.cmd_id == CmdId.Reg)
		{
			byte[] key = Read<Reg_r_Parameters>(cmd).dev_info.Unique_id;
			Player found = players.Find(p => Convert.ToBase64String(p.key) == Convert.ToBase64String(key));
			if (found == null)
			{
				found = new Player { key = key, info = new UserInfo { user_id = (uint)(10001 + players.Count), daily_sign = new Daily_Signed_Info(), daily_task = new Daily_Task_Info(),
					comm_strlength_info = new StrlengthInfo(), arena_strlength_info = new StrlengthInfo(), assist_info = new Player_Assist_Info() } };
				players.Add(found);
				AddMail(found, CmdId.MailNotice, null, "欢迎", "欢迎来到游戏！", null);
				AddMail(found, CmdId.MailReward, null, "新手奖励", "送您300钻石、1000金币和10积分", new Mail_Attachment_Parameters { crystals = 300, coins = 1000, arena_scores = 10 });
			}
			reply = new Reg_a_Parameters { user_id = found.info.user_id, user_info = found.info };
			return 0;
		}
		uint id = cmd.cmd_id == CmdId.Login ? Read<Login_r_Parameters>(cmd).user_id : user_id;
		Player me = Find(id);
		if (me == null) return CmdId.UnknownUser;
		UserInfo info = me.info;
		NewDay(info, now);
		switch (cmd.cmd_id)
		{
		case CmdId.Login:
			info.last_login_time = now;
			reply = new Login_a_Parameters { user_info = info, server_time = now };
			return 0;
		case CmdId.SaveState:
		case CmdId.ForceSave:
			info.user_bin = cmd.cmd_parameter;
			KnightmareSaveData save = Read<KnightmareSaveData>(cmd);
			info.crystal = (int)save.crystals;
			info.coins = (int)save.coins;
			info.arena_score = (int)save.scores;
			reply = info.user_bin;
			return 0;
		case CmdId.LoadState:
			reply = info.user_bin ?? new byte[0];
			return 0;
		case CmdId.ClearState:
			info.user_bin = null;
			info.crystal = info.coins = info.arena_score = 0;
			reply = new byte[0];
			return 0;
		case CmdId.UpdateName:
			byte[] name = Read<UpdateName_r_Parameters>(cmd).nickname;
			if (name == null || name.Length == 0) return CmdId.EmptyName;
			if (players.Exists(p => p != me && p.info.nickname != null && Encoding.UTF8.GetString(p.info.nickname) == Encoding.UTF8.GetString(name))) return CmdId.NameInUse;
			info.nickname = name;
			reply = new UpdateName_a_Parameters { nickname = name };
			return 0;
		case CmdId.UpdateIcon:
			info.icon_id = (int)Read<UpdateIcon_r_Parameters>(cmd).icon_id;
			reply = new UpdateIcon_a_Parameters { icon_id = (uint)info.icon_id };
			return 0;
		case CmdId.UserInfo:
			Player other = Find(Read<UserInfo_r_Parameters>(cmd).req_id);
			if (other == null) return CmdId.UnknownUser;
			reply = new UserInfo_a_Parameters { req_info = other.info };
			return 0;
		case CmdId.UpdateEquip:
			info.user_equip.Clear();
			info.user_equip.AddRange(Read<Update_Equip_r_Parameter>(cmd).equit_list);
			reply = new Update_Equip_a_Parameter();
			return 0;
		case CmdId.Purchase:
			Purchase_r_Parameters purchase = Read<Purchase_r_Parameters>(cmd);
			if (!Pay(info, purchase.cost_money)) return CmdId.NotEnoughCrystals;
			reply = new Purchase_a_Parameters { item_id = purchase.item_id, cost_money = purchase.cost_money, left_money = new Money { crystals = (uint)info.crystal, coins = (uint)info.coins, scores = (uint)info.arena_score } };
			return 0;
		case CmdId.ArenaRevive:
			Arena_Revive_r_Parameters revive = Read<Arena_Revive_r_Parameters>(cmd);
			Money cost = new Money { crystals = revive.revive_count };
			if (!Pay(info, cost)) return CmdId.NotEnoughCrystals;
			reply = new Arena_Revive_a_Parameters { revive_count = revive.revive_count, revive_cost = cost };
			return 0;
		case CmdId.ArenaChapterFinish:
			Arena_Chapter_Finish_r_Parameter finish = Read<Arena_Chapter_Finish_r_Parameter>(cmd);
			me.bestChapter = Math.Max(me.bestChapter, finish.chapter_id);
			reply = finish;
			return 0;
		case CmdId.EnterLevel:
			EnterLevel_r_Parameters enter = Read<EnterLevel_r_Parameters>(cmd);
			StrlengthInfo levelStrlength = enter.level_id == CmdId.ArenaLevel ? info.arena_strlength_info : info.comm_strlength_info;
			Recover(levelStrlength, now, enter.level_id == CmdId.ArenaLevel);
			if (levelStrlength.cur_strlength < LevelCost) return CmdId.NotEnoughStrlength;
			if (enter.assist_id != 0)
			{
				if (Find(enter.assist_id) == null) return CmdId.UnknownUser;
				if (info.assist_info.left_assist_count == 0) return CmdId.AlreadyDone;
				info.assist_info.left_assist_count--;
				info.assist_info.last_assist_time = now;
			}
			levelStrlength.cur_strlength -= LevelCost;
			reply = new EnterLevel_a_Parameters { level_id = enter.level_id, strlength_cost = LevelCost, strlength_left = levelStrlength.cur_strlength, assist_left = info.assist_info.left_assist_count };
			return 0;
		case CmdId.Rank:
			Rank_r_Parameters rank = Read<Rank_r_Parameters>(cmd);
			List<Player> ranked = new List<Player>(players);
			ranked.Sort((a, b) => a.bestChapter != b.bestChapter ? b.bestChapter.CompareTo(a.bestChapter) : b.info.arena_score.CompareTo(a.info.arena_score));
			Rank_a_Parameters ranks = new Rank_a_Parameters { level_id = rank.level_id, rank_from = rank.rank_from };
			for (int i = 0; i < ranked.Count; i++)
			{
				UserInfo u = ranked[i].info;
				Rank_Unit unit = new Rank_Unit { user_id = u.user_id, nickname = u.nickname, level_score = u.arena_score, icon_id = u.icon_id, rank_index = i + 1, chapter_count = ranked[i].bestChapter };
				if (u.top_arena_rank == 0 || u.top_arena_rank > i + 1) u.top_arena_rank = (uint)(i + 1);
				if (i + 1 >= rank.rank_from && i + 1 <= rank.rank_to) ranks.rank_list.Add(unit);
				if (u == info) ranks.self_rank = unit;
			}
			reply = ranks;
			return 0;
		case CmdId.FriendsList:
			Friends_List_a list = new Friends_List_a();
			foreach (uint friendId in me.friends)
			{
				Friend_Unit friend = Unit(Find(friendId).info);
				friend.last_interactive_time = me.sent.TryGetValue(friendId, out ulong at) ? at : 0;
				friend.can_interactive = now - friend.last_interactive_time >= 3600 ? 1u : 0u;
				list.friends.Add(friend);
			}
			reply = list;
			return 0;
		case CmdId.FriendRecommand:
			Friend_Recommand_a_Parameters recommand = new Friend_Recommand_a_Parameters();
			uint count = Read<Friend_Recommand_r_Parameters>(cmd).req_count;
			foreach (Player p in players)
				if (p != me && !me.friends.Contains(p.info.user_id) && recommand.recommand_list.Count < count)
					recommand.recommand_list.Add(Unit(p.info));
			reply = recommand;
			return 0;
		case CmdId.FriendInvite:
		case CmdId.FriendInteractive:
			Friend_Invite_r_Parameters invite = Read<Friend_Invite_r_Parameters>(cmd);
			Player to = Find(invite.friend_id);
			if (to == null || to == me) return CmdId.UnknownUser;
			if (cmd.cmd_id == CmdId.FriendInvite)
			{
				if (me.friends.Contains(to.info.user_id)) return CmdId.AlreadyDone;
				AddMail(to, CmdId.MailFriendRequest, info, "好友申请", "请求加为好友", null);
			}
			else
			{
				if (!me.friends.Contains(to.info.user_id)) return CmdId.NotFound;
				if (me.sent.TryGetValue(to.info.user_id, out ulong last) && now - last < 3600) return CmdId.AlreadyDone;
				me.sent[to.info.user_id] = now;
				AddMail(to, CmdId.MailStrlength, info, "体力", "送您1点体力", null).expired_time = (uint)(now + 86400);
			}
			reply = new Friend_Invite_a_Parameters { user_id = info.user_id, friend_id = invite.friend_id };
			return 0;
		case CmdId.MailList:
			uint type = Read<MailList_r_Parameters>(cmd).req_mail_type;
			MailList_a_Parameters mails = new MailList_a_Parameters { update_time = now };
			mails.mail_list.AddRange(me.mails.FindAll(m => type == 0 || m.mail_type == type));
			reply = mails;
			return 0;
		case CmdId.MailRead:
			Mail mail = me.mails.Find(m => m.mail_id == Read<MailRead_r_Parameters>(cmd).mail_id);
			if (mail == null) return CmdId.NotFound;
			Reward_Info_Parameters reward = new Reward_Info_Parameters();
			if (mail.mail_type == CmdId.MailFriendRequest)
			{
				me.mails.Remove(mail);
				Player from = Find(mail.sender_id);
				if (!me.friends.Contains(mail.sender_id)) me.friends.Add(mail.sender_id);
				if (!from.friends.Contains(info.user_id)) from.friends.Add(info.user_id);
			}
			else if (mail.mail_type == CmdId.MailStrlength)
			{
				me.mails.Remove(mail);
				Recover(info.comm_strlength_info, now);
				info.comm_strlength_info.cur_strlength++;
				info.comm_strlength_info.given_strlength_ids.Add(mail.sender_id);
				info.comm_strlength_info.last_given_strlength_time = now;
			}
			else if (mail.mail_flag == 0)
			{
				mail.mail_flag = 1;
				if (mail.attachment != null) reward = Serializer.Deserialize<Reward_Info_Parameters>(new MemoryStream(mail.attachment));
				info.coins += (int)reward.coins;
				info.crystal += (int)reward.crystals;
				info.arena_score += (int)reward.arena_scores;
			}
			reply = new MailRead_a_Parameters { mail_id = mail.mail_id, mail_reward = reward };
			return 0;
		case CmdId.MailDel:
			ulong del = Read<MailDel_r_Parameters>(cmd).mail_id;
			if (me.mails.RemoveAll(m => m.mail_id == del) == 0) return CmdId.NotFound;
			reply = new MailDel_a_Parameters { mail_id = del };
			return 0;
		case CmdId.DailySign:
			if (info.daily_sign.today_signed == 1) return CmdId.AlreadyDone;
			info.daily_sign.today_signed = 1;
			info.daily_sign.continous_signed_days++;
			info.daily_sign.last_signed_time = now;
			reply = new Daily_signed_a_Parameters { sign_reward = new Reward_Info_Parameters() };
			return 0;
		case CmdId.Achievement:
			uint achievement = Read<Achievement_r_Parameters>(cmd).achievement_id;
			if (info.achievement_finished.Contains(achievement)) return CmdId.AlreadyDone;
			info.achievement_finished.Add(achievement);
			reply = new Achievement_a_Parameters { achievement_id = achievement };
			return 0;
		case CmdId.DailyTask:
			uint task = Read<Daily_Task_r_Parameters>(cmd).task_id;
			if (info.daily_task.daily_task_finished.Contains(task)) return CmdId.AlreadyDone;
			info.daily_task.daily_task_finished.Add(task);
			info.daily_task.last_update_time = now;
			reply = new Daily_Task_a_Parameters { task_id = task };
			return 0;
		case CmdId.StrlengthRecover:
			Strlength_Recover_r_Parameter recover = Read<Strlength_Recover_r_Parameter>(cmd);
			StrlengthInfo strlength = recover.level_id == CmdId.ArenaLevel ? info.arena_strlength_info : info.comm_strlength_info;
			strlength.strlength_buy_count = recover.recover_count;
			strlength.strlength_buy_time = now;
			strlength.cur_strlength = recover.level_id == CmdId.ArenaLevel ? ArenaMax : LevelMax;
			strlength.last_update_strlength_time = now;
			reply = new Strlength_Recover_a_Parameter { recover_count = recover.recover_count, level_id = recover.level_id };
			return 0;
		case CmdId.ActivityStatus:
			ActivityInfo activity = Read<ActivityInfo>(cmd);
			info.activity_info.RemoveAll(a => a.activity_id == activity.activity_id);
			info.activity_info.Add(activity);
			reply = activity;
			return 0;
		case CmdId.AssistList:
			Player_Assist_List_a_Parameter assist = new Player_Assist_List_a_Parameter();
			foreach (Player p in players)
				if (p != me)
				{
					Assist_Unit unit = new Assist_Unit { user_id = p.info.user_id, nickname = p.info.nickname ?? Encoding.UTF8.GetBytes(p.info.user_id.ToString()), icon_id = p.info.icon_id, is_friend = me.friends.Contains(p.info.user_id) ? 1u : 0u };
					unit.user_equip.AddRange(p.info.user_equip);
					assist.assist_list.Add(unit);
				}
			reply = assist;
			return 0;
		}
		return CmdId.NotFound;
	}

	/// <summary>A new day clears the day's sign-in, tasks and stamina gifts; a missed day or a full week starts the sign-in count again.</summary>
	static void NewDay(UserInfo info, ulong now)
	{
		ulong today = now / 86400;
		Daily_Signed_Info sign = info.daily_sign;
		if (sign.last_signed_time / 86400 != today)
		{
			sign.today_signed = 0;
			if (sign.last_signed_time / 86400 + 1 < today || sign.continous_signed_days == 7) sign.continous_signed_days = 0;
		}
		if (info.daily_task.last_update_time / 86400 != today) info.daily_task.daily_task_finished.Clear();
		if (info.comm_strlength_info.last_given_strlength_time / 86400 != today) info.comm_strlength_info.given_strlength_ids.Clear();
		if (info.assist_info.last_assist_time / 86400 != today) info.assist_info.left_assist_count = AssistsADay;
	}

	/// <summary>
	/// The stamina as the game's table (CommLevelSetting) has it: the levels' a point back each 600 s
	/// up to 30, the tournament's (arena) each 1200 s up to the 3 of its screen, counted from when it
	/// last rose; while full (also once full again) the count does not run, and stamina over the top
	/// (a friend's gift) stays until it is spent.
	/// </summary>
	static void Recover(StrlengthInfo strlength, ulong now, bool arena = false)
	{
		uint max = arena ? ArenaMax : LevelMax;
		ulong speed = arena ? 1200u : 600u;
		ulong points = strlength.cur_strlength >= max ? 0 : (now - strlength.last_update_strlength_time) / speed;
		strlength.last_update_strlength_time += points * speed;
		if (points > 0) strlength.cur_strlength = (uint)Math.Min(strlength.cur_strlength + points, max);
		if (strlength.cur_strlength >= max) strlength.last_update_strlength_time = now;
	}

	static bool Pay(UserInfo info, Money cost)
	{
		if (info.crystal < cost.crystals || info.coins < cost.coins || info.arena_score < cost.scores) return false;
		info.crystal -= (int)cost.crystals;
		info.coins -= (int)cost.coins;
		info.arena_score -= (int)cost.scores;
		return true;
	}

	Mail AddMail(Player to, uint type, UserInfo from, string title, string content, Mail_Attachment_Parameters attachment)
	{
		Mail mail = new Mail { mail_id = ++to.lastMail, receiver_id = to.info.user_id, mail_type = type, title = Encoding.UTF8.GetBytes(title), content = Encoding.UTF8.GetBytes(content),
			create_time = (ulong)DateTimeOffset.UtcNow.ToUnixTimeSeconds(), attachment = attachment == null ? null : Bytes(attachment) };
		if (from != null)
		{
			mail.sender_id = from.user_id;
			mail.sender_name = from.nickname;
			mail.icon_id = (uint)from.icon_id;
		}
		to.mails.Add(mail);
		return mail;
	}

	Player Find(uint user_id) { return players.Find(p => p.info.user_id == user_id); }

	static Friend_Unit Unit(UserInfo u)
	{
		Friend_Unit unit = new Friend_Unit { user_id = u.user_id, nickname = u.nickname, icon_id = u.icon_id, last_login_time = u.last_login_time };
		unit.user_equip.AddRange(u.user_equip);
		return unit;
	}

	static T Read<T>(CMD cmd) { return Serializer.Deserialize<T>(new MemoryStream(cmd.cmd_parameter ?? new byte[0])); }

	static byte[] Bytes(object message)
	{
		MemoryStream stream = new MemoryStream();
		Serializer.NonGeneric.Serialize(stream, message);
		return stream.ToArray();
	}
}
