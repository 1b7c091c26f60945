/*
 * Talks to the game server by wrapping each request in a protobuf A8_CMD envelope stamped with the
 * user id and key, posting it to srv_url, and handing the reply from RunRequest to a result
 * handler. Start loads the client and user ids from encrypted local storage, then GetGameState
 * waits for a nonzero server user id before it asks for the saved state. SaveGameState first moves
 * pending inventory transactions into a queue that is persisted to disk, then sends the save.
 * waitingForStateWriteAck and firstStateSyncComplete hold back further saves and alias assignment
 * while a request is outstanding. Replies are unpacked with CheckResult, which looks for the sent
 * command id plus one.
 */
using UnityEngine;
using System.Collections;
using System;
using System.IO;
using System.Collections.Generic;
using com.elvodor.model;
using ProtoBuf;
using System.Text;
using Ionic.Zlib;


using System.Security.Cryptography;
using System.Linq;
using JsonFx.Json;

// -------------------------------------------------------------------------------
//  BackendInterface
// -------------------------------------------------------------------------------
public class BackendInterface : Singleton<BackendInterface> {

	/// <summary>
	/// The numeric values index aliasSuccessfullyAssigned, so the entries must stay contiguous from
	/// zero. AliasTypeToString maps each entry to a short tag.
	/// </summary>
	public enum AliasType { 
		Facebook = 0,
		Twitter,
		GameCenter,
		GooglePlus,
		GameCircle
	}
	
	/// <summary>
	/// Holds one queued batch of serialized transactions. The timestamp is kept as a string, and
	/// SavePendingTransactions writes each record as "transactions@timeStamp".
	/// </summary>
	[Serializable]
	public class TransactionRecord {
		public string transactions;
		public string timeStamp;
	}

	[Serializable]
	private class GetStateResultRecord {
		public InventoryManager.SaveData state;
	}

	/// <summary>
	/// Awake passes each entry through Utils.UTF8Encode, in index order, to fill the game id, host,
	/// URL path and query-prefix fields below. Reordering this array without changing those
	/// assignments would mix up the URLs.
	/// </summary>
	private static readonly string[] values = new string[]{"pbz.ebobgvainqre.xavtugzner2", "freivprf.ebobgvainqre.pbz", "/tnzrfgngr?", "/hfre?", "/tnzrSevraqf?", "/hfre/nyvnf?", "/pbasvt?", "/hfre/pyrnefgngr?", "hfrevq=", "tnzrvq=", "nyvnf=", "nyvnfNhgu=", "nyvnfGlcr=", "pyvragvq=", "cyngsbez="};

	/// <summary>
	/// These stay null until Awake fills them from values.
	/// </summary>
	private static string GAME_ID;
	private static string BASE_URL;
	private static string STATE_URL;
	private static string USER_URL;
	private static string FRIENDS_URL;
	private static string ALIAS_URL;
	private static string CONFIG_URL;
	private static string CLEARSTATE_URL;
	private static string USER_VAR;
	private static string GAME_ID_VAR;
	private static string ALIAS_VAR;
	private static string ALIAS_AUTH_VAR;
	private static string ALIAS_TYPE_VAR;
	private static string CLIENT_ID_VAR;
	private static string PLATFORM_VAR;
	private static string GAME_ID_ARG;

	/// <summary>
	/// RunRequest sets this to true after a SocketException and to false after any request that
	/// completes without an exception.
	/// </summary>
	bool offline = false;
	
	static string PENDING_TRANSACTIONS_FIELD = "pending";
	/// <summary>
	/// These are the field keys in the STORAGE_FILE_NAME record, which Start and SetUserID each
	/// rewrite in full.
	/// </summary>
	static string CLIENT_ID_FIELD = "client";
	static string USER_ID_FIELD = "user";
	
	/// <summary>
	/// clientData holds the client and user ids, and transactions holds the pending transaction
	/// queue.
	/// </summary>
	static string STORAGE_FILE_NAME = "clientData";
	static string TRANSACTIONS_FILE_NAME = "transactions";

	/// <summary>
	/// Holds the timestamp of the newest queued batch, with -1 meaning none yet. QueueTransactions
	/// never issues a stamp at or below this value, so stamps strictly increase.
	/// </summary>
	long lastTransacionTimestamp = -1;
	
	/// <summary>
	/// A first-in-first-out queue whose head is the batch awaiting acknowledgement. It is created
	/// in Start.
	/// </summary>
	List<TransactionRecord> pendingTransactions;
	
	string clientID;
	string userID = string.Empty;
	
	/// <summary>
	/// True while a LoadState or SaveState request is outstanding. It blocks CanSaveGameState and
	/// CanAssignAlias.
	/// </summary>
	bool waitingForStateWriteAck;
	
	/// <summary>
	/// Set by GetStateResult whether or not the load succeeded, and by every save reply.
	/// </summary>
	bool firstStateSyncComplete = false;
	
	/// <summary>
	/// One flag per AliasType, sized from the number of enum names.
	/// </summary>
	bool[] aliasSuccessfullyAssigned = new bool[Enum.GetNames(typeof(AliasType)).Length];

  //网络协议
  com.elvodor.model.UserInfo m_User_info = new com.elvodor.model.UserInfo();
  /// <summary>
  /// All protobuf commands are POSTed to this single endpoint, which Awake copies from
  /// Load1.intance.url.
  /// </summary>
  string srv_url;
  /// <summary>
  /// Decoded in Awake from Load1.intance.key. It is sent as UTF-8 bytes in every envelope, and
  /// Start also uses it as the client id.
  /// </summary>
  string str_key = string.Empty;
  /// <summary>
  /// Rebuilds the inventory from m_User_info. It decodes user_bin as KnightmareSaveData when
  /// present; otherwise it passes a freshly constructed save, so InitFromUserinfo never receives
  /// null.
  /// </summary>
  public void FixInitStatus()
  {
	  com.elvodor.model.KnightmareSaveData save = new com.elvodor.model.KnightmareSaveData();
	  if (m_User_info.user_bin != null)
	  {
		  save = FromBytes<com.elvodor.model.KnightmareSaveData>(m_User_info.user_bin);
	  }
	  InventoryManager.Instance.InitFromUserinfo(save, m_User_info);
  }
  /// <summary>
  /// Replaces the server user record and reinitialises the inventory at once. A nonzero user_id set
  /// here is what releases WaitForUserId and, through it, GetGameState.
  /// </summary>
  public void SetUserInfo(com.elvodor.model.UserInfo u)
  {
	  m_User_info = u;
	  FixInitStatus();
  }
  public uint GetUserID()
  {
      return m_User_info.user_id;
  }
  /// <summary>
  /// Every outgoing envelope gets the current server user id and key. Each S_CMD overload calls
  /// this before appending its command.
  /// </summary>
  public void StampEnvelope(ref A8_CMD a)
  {
	  a.user_id = m_User_info.user_id;
      a.key = System.Text.Encoding.UTF8.GetBytes(str_key);
  }
  /// <summary>
  /// Serializes with protobuf-net into a memory stream, rewinds to position 0, and copies the whole
  /// stream into an array of exactly its length. t is only read.
  /// </summary>
  public byte[] O2Bytes<T>(ref T t)
  {
      Stream s = new MemoryStream();
      Serializer.Serialize<T>(s, t);
      s.Position = 0;
      int length = (int)s.Length;
      byte[] data = new byte[length];
      s.Read(data, 0, length);
      return data;
  }
  /// <summary>
  /// Appends one CMD to the envelope's cmd_list, serializing p as the parameter when it is not
  /// null, then serializes the whole envelope. Because a is mutated through ref, reusing an
  /// envelope would resend earlier commands, so every caller here passes a fresh A8_CMD.
  /// </summary>
  public byte[] S_CMD<P>(ref A8_CMD a, uint cmd_id, ref P p)
  {
      StampEnvelope(ref a);
      CMD cmd = new CMD();
      cmd.cmd_id = cmd_id;
      if (p != null)
      {
          cmd.cmd_parameter = O2Bytes<P>(ref p);
      }
      a.cmd_list.Add(cmd);
      return O2Bytes<A8_CMD>(ref a);
  }
  /// <summary>
  /// Same as the generic overload, but cmd_parameter is left unset.
  /// </summary>
  public byte[] S_CMD(ref A8_CMD a, uint cmd_id)
  {
      StampEnvelope(ref a);
      CMD cmd = new CMD();
      cmd.cmd_id = cmd_id;
      a.cmd_list.Add(cmd);
      return O2Bytes<A8_CMD>(ref a);
  }

  /// <summary>
  /// The caller's bytes become the parameter as-is, without serializing them again.
  /// </summary>
  public byte[] S_CMD(ref A8_CMD a, uint cmd_id, byte[] para)
  {
      StampEnvelope(ref a);
      CMD cmd = new CMD();
      cmd.cmd_id = cmd_id;
      cmd.cmd_parameter = para;
      a.cmd_list.Add(cmd);
      return O2Bytes<A8_CMD>(ref a);
  }
  public T FromBytes<T>(byte[] bytes)
  {
      Stream s = new MemoryStream(bytes);
      return Serializer.Deserialize<T>(s);
  }
  /// <summary>
  /// Scans the commands in order. The first command with a nonzero cmd_result ends the scan and
  /// returns its code, even if its id differs. A zero-result command with the wanted id has its
  /// parameter decoded into t and returns 0. If neither happens it returns 2 and leaves t
  /// untouched. Example: for [{id 5, result 0}, {id 7, result 3}], a search for 7 or for 9 both
  /// return 3.
  /// </summary>
  public UInt32 CheckResult<T>(byte[] bytes, uint cmd_id, ref T t)
  {
      A8_CMD a = FromBytes<A8_CMD>(bytes);
      int length = a.cmd_list.Count;
      for (int i = 0; i < length; i++)
      {
          CMD cmd = a.cmd_list[i];
          if (cmd.cmd_result == 0)
          {
              if (cmd.cmd_id == cmd_id)
              {
                  t = FromBytes<T>(cmd.cmd_parameter);
                  return cmd.cmd_result;
              }
          }
          else
          {
              return cmd.cmd_result;
          }
      }
      return 2;
  }
  /// <summary>
  /// Has the same scan rules as the generic overload, but hands back the raw parameter bytes. para
  /// keeps the caller's value unless a matching command is found.
  /// </summary>
  public UInt32 CheckResult(byte[] bytes, uint cmd_id, ref byte[] para)
  {
      A8_CMD a = FromBytes<A8_CMD>(bytes);
      int length = a.cmd_list.Count;
      for (int i = 0; i < length; i++)
      {
          CMD cmd = a.cmd_list[i];
          if (cmd.cmd_result == 0)
          {
              if (cmd.cmd_id == cmd_id)
              {
                  para = cmd.cmd_parameter;
                  return cmd.cmd_result;
              }
          }
          else
          {
              return cmd.cmd_result;
          }
      }
      return 2;
  }

    // 属性
    public bool Offline
    {
        get { return offline; }
    }

    public string UserID
    {
        get { return userID; }
    }

    public bool WaitingForSaveResult
    {
        get { return waitingForStateWriteAck; }
    }
	
	public bool FirstSyncComplete {
		get { return firstStateSyncComplete; }
	}
	
	// Use this for initialization
	void Awake () {
		
		// The tail of Awake reads Load1.intance, so that object has to exist when this component
		// wakes. GAME_ID_ARG is built last because it needs both GAME_ID_VAR and GAME_ID.
		GAME_ID = Utils.UTF8Encode(values[0]);
		BASE_URL = "https://" + Utils.UTF8Encode(values[1]);
		STATE_URL = Utils.UTF8Encode(values[2]);
		USER_URL = Utils.UTF8Encode(values[3]);
		FRIENDS_URL = Utils.UTF8Encode(values[4]);
		ALIAS_URL = Utils.UTF8Encode(values[5]);
		CONFIG_URL = Utils.UTF8Encode(values[6]);
		CLEARSTATE_URL = Utils.UTF8Encode(values[7]);
		USER_VAR = Utils.UTF8Encode(values[8]);
		GAME_ID_VAR = Utils.UTF8Encode(values[9]);
		ALIAS_VAR = Utils.UTF8Encode(values[10]);
		ALIAS_AUTH_VAR = Utils.UTF8Encode(values[11]);
		ALIAS_TYPE_VAR =  Utils.UTF8Encode(values[12]);
		CLIENT_ID_VAR = Utils.UTF8Encode(values[13]);
		PLATFORM_VAR = Utils.UTF8Encode(values[14]);
		GAME_ID_ARG = GAME_ID_VAR + GAME_ID;
    	srv_url = Load1.intance.url;
        str_key = Encoding.Default.GetString(Load1.intance.key);
	}
	
	// Use this for initialization
	void Start () {
		
		waitingForStateWriteAck = false;
		
		// Stays true unless a non-empty stored user id exists and the stored client id equals
		// str_key.
		bool clientIDNeedsToBeCreated = true;
		
		BinaryBufferReader reader = new EncryptedBinaryBufferReader(LocalStorage.Load(STORAGE_FILE_NAME));
		userID = reader.GetString(USER_ID_FIELD, null);
		
		pendingTransactions = new List<TransactionRecord>();
		
		if ( userID != null && userID != string.Empty) {
			clientID = reader.GetString(CLIENT_ID_FIELD, null);
	        // 采用本地ＩＤ
	        if( clientID == str_key){
				clientIDNeedsToBeCreated = false;
			}
		}
		
		// When the record is rebuilt, the client id becomes str_key and the user id comes from
		// PlatformTools, with null stored as empty. The record is saved before the state fetch
		// starts.
		if (clientIDNeedsToBeCreated) {
			BinaryBufferWriter writer = new EncryptedBinaryBufferWriter();
			clientID = str_key;
			writer.AddField(CLIENT_ID_FIELD, clientID);
			userID = PlatformTools.Instance.GetUserID();
			if (userID == null) {
				userID = string.Empty;
			}
			writer.AddField(USER_ID_FIELD, userID);
			
			LocalStorage.Save(STORAGE_FILE_NAME, writer.Serialize());
			
			// All three branches start the same GetGameState coroutine, which itself waits for a
			// server user id.
			if (userID == string.Empty) {
				StartCoroutine(GetGameState());
			}
			else
			{
				// fetch the game state
				StartCoroutine(GetGameState());
			}
		}
		else {
			// fetch the game state
			StartCoroutine(GetGameState());
		}
	}
	/// <summary>
	/// Yields one frame at a time until the flag is set. If userID is empty, GetGameState sends
	/// nothing, so the wait only ends once a save reply sets the flag.
	/// </summary>
	public IEnumerator WaitForFirstStateSync(){
		while (firstStateSyncComplete == false) {
			yield return null;
		}
	}

	/// <summary>
	/// Polls every frame until SetUserInfo supplies a nonzero server user id.
	/// </summary>
	public IEnumerator WaitForUserId(){
		while (m_User_info.user_id == 0) {
			yield return null;
		}
	}
	
	/// <summary>
	/// After the server id arrives, it sends LoadState only when the local userID is non-empty.
	/// Setting the ack flag before sending blocks saves until GetStateResult clears it.
	/// </summary>
	IEnumerator GetGameState(){
    yield return StartCoroutine(WaitForUserId());
		if(userID.Length>0){
			waitingForStateWriteAck = true;
	        A8_CMD a8 = new A8_CMD();
	        byte[] buffer = S_CMD(ref a8, CmdId.LoadState);
			HTTP.Request request = new HTTP.Request("POST", srv_url, buffer);
			
			StartCoroutine(RunRequest(request, GetStateResult));
		}
	}
	
	public bool CanSaveGameState() {
		return userID.Length > 0 && !waitingForStateWriteAck;
	}

  /// <summary>
  /// Sends the inventory's force data as ForceSave. Unlike SaveGameState, it neither queues
  /// transactions nor sets waitingForStateWriteAck, so it can go out while another save is
  /// outstanding.
  /// </summary>
  public void ForceSaveGameState(){
    KnightmareSaveData t = InventoryManager.Instance.GetForceData();
  
    A8_CMD a8 = new A8_CMD();
    byte[] buffer = S_CMD<KnightmareSaveData>(ref a8, CmdId.ForceSave, ref t);
    HTTP.Request request = new HTTP.Request("POST", srv_url, buffer);
    StartCoroutine(RunRequest(request, ForceSaveGameStateResult));
  }

	/// <summary>
	/// Always queues transactions first. With writeTransactionsOnly true, nothing is sent and only
	/// the local queue may change. The ack flag is set before the coroutine starts, and RunRequest
	/// sends the request a frame later.
	/// </summary>
	public void SaveGameState(bool syncAfterSave, bool writeTransactionsOnly) {
		QueueTransactions();
		if(!writeTransactionsOnly){
			KnightmareSaveData t = InventoryManager.Instance.GetSaveData();

      A8_CMD a8 = new A8_CMD();
      byte[] buffer = S_CMD<KnightmareSaveData>(ref a8, CmdId.SaveState, ref t);
			HTTP.Request request = new HTTP.Request("POST", srv_url, buffer);
			
			waitingForStateWriteAck = true;
			StartCoroutine(RunRequest(request, SaveGameStateResult));
		}
	}
	
	
	
	/// <summary>
	/// Runs only in debug builds and only with a non-empty local user id.
	/// </summary>
	public void ClearGameState() {
		if(userID.Length > 0 && Debug.isDebugBuild) {

      A8_CMD a8 = new A8_CMD();
      byte[] buffer = S_CMD(ref a8, CmdId.ClearState);
			HTTP.Request request = new HTTP.Request("POST", srv_url, buffer);
			
			StartCoroutine(RunRequest(request, ClearStateResult));
		}
	}
	
	/// <summary>
	/// Unlike the command requests, this is a plain GET built from BASE_URL and query arguments,
	/// and its reply is only logged.
	/// </summary>
	public void GetFriendsList() {
		if (userID.Length > 0) {
			string eventURL = BASE_URL + FRIENDS_URL + USER_VAR + userID + "&" + GAME_ID_ARG;

			HTTP.Request request = new HTTP.Request("GET", eventURL);
			StartCoroutine(RunRequest(request, GetFriendsListResult));
		}
	}
	
	public void GetConfig() {
	}

	/// <summary>
	/// Any value not listed in the switch yields "none".
	/// </summary>
	string AliasTypeToString(AliasType alias) {
		string aliasType = "none";
		switch (alias) {
		case AliasType.Facebook:
			aliasType = "fb";
			break;
		case AliasType.Twitter:
			aliasType = "twitter";
			break;
		case AliasType.GameCenter:
			aliasType = "gc";
			break;
		case AliasType.GooglePlus:
			aliasType = "g+";
			break;
		case AliasType.GameCircle:
			aliasType = "az";
			break;
		}
		
		return aliasType;
	}
	
	void AliasAssigned(AliasType alias) {
		aliasSuccessfullyAssigned[(int)alias] = true;
	}
	
	public bool GetAliasAssigned(AliasType alias) {
		return aliasSuccessfullyAssigned[(int)alias];
	}
	
	public bool CanAssignAlias() {
		return firstStateSyncComplete && userID != string.Empty && !waitingForStateWriteAck;
	}
	
	public void AssignAlias(AliasType alias, string id, string auth) {
	}
	
	void CreateNewUser() {
	}
	
    /// <summary>
    /// A new batch is formed only when the queue is empty, so at most one batch is pending at a
    /// time. Newer inventory transactions stay in InventoryManager until the head batch is
    /// acknowledged. An empty JSON object or array means there is nothing to queue.
    /// </summary>
    void QueueTransactions() {
		//check if there are any pending transactions
		if (pendingTransactions.Count == 0) {
			//serialize transactions
			string transactions = InventoryManager.Instance.SerializeTransactions();
			if (transactions != "{}" && transactions != "[]") {
				//move transactions to pending transaction list
				long timeStamp = Utils.TimeSinceEpoch();
				// Example: if the last stamp was 1000 and the clock still reads 1000, this batch
				// gets 1001.
				if (timeStamp <= lastTransacionTimestamp) {
					timeStamp = lastTransacionTimestamp + 1;
				}
				
				TransactionRecord tr = new TransactionRecord();
				tr.transactions = transactions;
				tr.timeStamp = timeStamp.ToString();
				pendingTransactions.Add(tr);
				
				// The queue is written to disk before InventoryManager's copy is cleared, so the
				// batch is stored before the in-memory transactions are dropped.
				SavePendingTransactions();
				lastTransacionTimestamp = timeStamp;
				InventoryManager.Instance.ClearTransactions();
			}
		}
	}
	
	/// <summary>
	/// Rewrites the whole transactions file with one field per queued record, keyed by its index
	/// ("0", "1", …). An empty queue writes a record with no fields.
	/// </summary>
	void SavePendingTransactions() {
		BinaryBufferWriter writer = new EncryptedBinaryBufferWriter();
		for (int i = 0; i < pendingTransactions.Count; ++i) {
			string transaction = pendingTransactions[i].transactions + "@" + pendingTransactions[i].timeStamp;
			writer.AddField(i.ToString(), transaction);
		}
		
		LocalStorage.Save(TRANSACTIONS_FILE_NAME, writer.Serialize());
	}
	
	/// <summary>
	/// Persists the new user id together with the current client id, then passes it to
	/// PlatformTools.
	/// </summary>
	void SetUserID(string newID) {
		userID = newID;
		
		BinaryBufferWriter writer = new EncryptedBinaryBufferWriter();
		writer.AddField(USER_ID_FIELD, userID);
		writer.AddField(CLIENT_ID_FIELD, clientID);
		
		LocalStorage.Save(STORAGE_FILE_NAME, writer.Serialize());
		PlatformTools.Instance.SaveUserID(userID);
	}
	
	void CreateNewUserResult(HTTP.Request request) {
	}
	
	/// <summary>
	/// Both flags change before the reply is checked, so a failed load still unblocks saves. The
	/// state is expected under LoadState + 1. An empty payload leaves the local inventory as it is,
	/// and decode errors are logged rather than thrown.
	/// </summary>
	void GetStateResult(HTTP.Request request) {
		firstStateSyncComplete = true;
		waitingForStateWriteAck = false;

    if (request.exception == null && request.response.status == 200)
    {
			byte[] saved = request.response.Bytes;
      uint result = CheckResult(request.response.Bytes, CmdId.LoadState + 1, ref saved);
      if (result == 0)
      {
				if (saved == null || saved.Length == 0) 
					return;
						
				try {
					KnightmareSaveData data = FromBytes<KnightmareSaveData>(saved);
					InventoryManager.Instance.FromNetData(data);
				} catch (System.Exception e) {
					Logger.Log(e);
				}
      }
		}
	}

  /// <summary>
  /// Logs only a nonzero result code. Transport failures and non-200 replies pass silently.
  /// </summary>
  void ForceSaveGameStateResult(HTTP.Request request)
  {
      if (request.exception == null && request.response.status == 200)
      {
        byte[] bytes = request.response.Bytes;
        uint result = CheckResult(request.response.Bytes, CmdId.ForceSave + 1, ref bytes);
        if (result != 0)
        {
            Logger.Log("Force Save failed! ");
        }
      }
  }

	/// <summary>
	/// The ack flag is cleared whatever the reply.
	/// InventoryManager.NetworkSaveCompletedWithoutUpdates is called on both the success and
	/// failure paths.
	/// </summary>
	void SaveGameStateResult(HTTP.Request request) {
		bool processingQueue = false;
		// Only a 200 reply with result code 0 counts as processed: then local transactions are
		// cleared and the head of the queue is dropped. A save the server rejects keeps both.
		if (request.exception == null && request.response.status == 200) {
        byte[] bytes = request.response.Bytes;
        uint result = CheckResult(request.response.Bytes, CmdId.SaveState + 1, ref bytes);
        if (result != 0)
        {
            Logger.Log("Save failed! ");
        }
        else
        {
            InventoryManager.Instance.NetworkSaveCompletedWithoutUpdates();
            InventoryManager.Instance.ClearTransactions();
            processingQueue = true;
        }
		}
		waitingForStateWriteAck = false;
		
		// The head is removed only when a batch was queued. QueueTransactions may then form a
		// fresh batch from transactions gathered while the save was in flight.
		if (processingQueue) {

			if (pendingTransactions.Count > 0) {
				// remove first item from transaction queue
				pendingTransactions.RemoveAt(0);
				SavePendingTransactions();
				
				// check to see if we want to combine transactions
				QueueTransactions();
				if (pendingTransactions.Count > 0) {
					// With writeTransactionsOnly true this sends no request, so a remaining batch
					// waits for the next full save.
					SaveGameState(true, true);
				}
			}
			
		}
		else {
			InventoryManager.Instance.NetworkSaveCompletedWithoutUpdates();
		}

		if (waitingForStateWriteAck == false) // if we get no response (i.e. xhr error), then just allow the sync to try again next time
		{
			firstStateSyncComplete = true;
		}
	}
	
	/// <summary>
	/// On success it wipes the inventory, the pending queue and its file, and replaces m_User_info
	/// with a new UserInfo.
	/// </summary>
	void ClearStateResult(HTTP.Request request) {
    if (request.exception == null && request.response.status == 200)
    {
        byte[] bytes = request.response.Bytes;
        uint result = CheckResult(request.response.Bytes, CmdId.ClearState + 1, ref bytes);
        if (result == 0)
        {
            InventoryManager.Instance.Clear();
            pendingTransactions.Clear();
            SavePendingTransactions();
				m_User_info = new UserInfo();
        }
		}
	}
	
	/// <summary>
	/// Parses the JSON reply. When action is "merged", it adopts the returned userid, persists it,
	/// and pushes a full save under that id. A cast on an unexpected type throws and is logged by
	/// the catch. The closing log line runs for any 200 reply, even when parsing failed.
	/// </summary>
	void AssignAliasResult(HTTP.Request request) {
		this.waitingForStateWriteAck = false;
		
		if (request.exception == null && request.response.status == 200) {
		
			// player mapped with existing account - load the mapped account
			string result = request.response.Text;
			
			try {
				JsonReader reader = new JsonReader(result);
				Dictionary<string, object> res = reader.Deserialize<Dictionary<string, object>>();
				if (res.ContainsKey("action") && (string)res["action"] == "merged") {
					string newUserID = (string)res["userid"];
					
					SetUserID(newUserID);
					
					Logger.Log("User merged: " + userID);
					SaveGameState(true, false);
				}
			}
			catch (System.Exception e) {
				Logger.Log(e);
			}
			
			Logger.Log("Assigned alias to user.");
		}
	}
	
	void GetFriendsListResult(HTTP.Request request) {
		if (request.exception == null && request.response.status == 200) {
			string result = request.response.Text;
			Logger.Log("Got friends list: " + result);
		}
	}
	
	/// <summary>
	/// The config text is logged and then handed to ConfigManager, and errors from saving it are
	/// logged.
	/// </summary>
	void GetConfigResult(HTTP.Request request) {
		if (request.exception == null && request.response.status == 200) {
			string result = request.response.Text;
			Logger.Log("Got config: " + result);
			try {
				ConfigManager.Instance.SaveConfig(result);
			} catch (System.Exception e) {
				Logger.Log(e);
			}
		}
	}
	
	
	/// <summary>
	/// Waits one frame before sending, then polls isDone every frame. Only a SocketException marks
	/// the client offline; any completion without an exception clears offline, whatever the status.
	/// The delegate runs in every case, including exceptions, so each handler checks
	/// request.exception itself.
	/// </summary>
	protected IEnumerator RunRequest(HTTP.Request request, Action<HTTP.Request> resultDelegate) {
		yield return null;

    Logger.Log(request.uri);

    request.Send();
		while (request.isDone == false) {
			yield return null;
		}
		
		if (request.exception != null) {
			Logger.Log ("Request exception: " + request.exception.ToString());
			if (request.exception is System.Net.Sockets.SocketException) {
				offline = true;
			}
		}
		else {
			offline = false;
			if (request.response.status == 400) {
				Logger.Log(request.response.Text);
				}
		}
		
		if (resultDelegate != null) {
			resultDelegate(request);
		}
	}
}
