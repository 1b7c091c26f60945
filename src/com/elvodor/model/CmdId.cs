namespace com.elvodor.model
{
	/// <summary>
	/// The table read by both the client and the game's server: each request id is odd and its reply
	/// comes back under the request id + 1; then the non-zero results a reply can carry and the mail
	/// types. Result 2 is left out: BackendInterface.CheckResult gives 2 when no reply matches.
	/// </summary>
	public static class CmdId
	{
		public const uint Reg = 1;
		public const uint Login = 3;
		public const uint Purchase = 5;
		public const uint Rank = 9;
		public const uint FriendInvite = 13;
		public const uint UpdateName = 15;
		public const uint FriendsList = 17;
		public const uint UpdateIcon = 19;
		public const uint FriendRecommand = 21;
		public const uint MailList = 23;
		public const uint UserInfo = 25;
		public const uint MailRead = 27;
		public const uint MailDel = 29;
		public const uint DailySign = 31;
		public const uint Achievement = 33;
		public const uint DailyTask = 35;
		/// <summary>Stamina sent to a friend: Friend_Invite_r/a, the gift reaches the friend as a mail.</summary>
		public const uint FriendInteractive = 37;
		public const uint StrlengthRecover = 39;
		/// <summary>ActivityInfo both ways.</summary>
		public const uint ActivityStatus = 41;
		/// <summary>The revive costs revive_count crystals: the client sends the price its table asks.</summary>
		public const uint ArenaRevive = 45;
		/// <summary>A level's start: EnterLevel_r/a, the server charges the stamina and a helper's assist.</summary>
		public const uint EnterLevel = 47;
		/// <summary>A tournament run's end: Arena_Chapter_Finish_r_Parameter both ways, chapter_id the stages it reached.</summary>
		public const uint ArenaChapterFinish = 49;
		public const uint UpdateEquip = 51;
		public const uint AssistList = 57;
		/// <summary>State commands carry KnightmareSaveData; the load reply carries the saved bytes.</summary>
		public const uint SaveState = 61;
		public const uint LoadState = 63;
		public const uint ForceSave = 65;
		public const uint ClearState = 8888;

		public const uint UnknownUser = 1;
		public const uint NotEnoughCrystals = 3;
		public const uint NameInUse = 4;
		public const uint NotFound = 5;
		public const uint AlreadyDone = 6;
		public const uint EmptyName = 7;
		public const uint NotEnoughStrlength = 8;

		public const uint MailNotice = 1;
		public const uint MailReward = 2;
		public const uint MailFriendRequest = 3;
		public const uint MailStrlength = 4;
		/// <summary>The level id that stands for the tournament (arena) in rank, stamina and revive requests.</summary>
		public const uint ArenaLevel = 888;
	}
}
