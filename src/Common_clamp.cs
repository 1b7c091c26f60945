/*
 * Sends an arena revive request to the server and handles the answer, and also provides a string
 * hash and a binary search over sorted uint lists. The request is built in layers.
 * Arena_Revive_r_Parameters is serialized into the cmd_parameter bytes of one CMD, and that CMD
 * goes into an A8_CMD envelope carrying the user id and device key. The whole envelope is posted
 * to Load1.intance.url, and the reply comes back in the same envelope shape. get_liner_hash reads
 * a UTF-8 string in 12-byte blocks and folds them into three words with MIX. It then adds the last
 * 0 to 11 bytes through Switchs before a final MIX.
 */
using UnityEngine;
using System.Collections;

using System;
using System.Collections.Generic;
using System.Text;
using com.elvodor.model;
using ProtoBuf;
using System.IO;
using System.Security.Cryptography;
using BitConverter = System.BitConverter;
using Convert = System.Convert;
/// <summary>
/// 散件公用访问类
/// </summary>
public class Common_clamp : MonoBehaviour {

    /// <summary>
    /// Set in Start, so it stays null until this component has started in a scene; the static
    /// methods below do not read it.
    /// </summary>
    static public  Common_clamp intance;//供其他类调用



	void Start () {
        intance = this;
	}
	
	// Update is called once per frame
	void Update () {
	
	}
    /// <summary>
    /// Must run as a coroutine started by some MonoBehaviour, since it yields on the web request.
    /// fuhuocishu becomes revive_count and level becomes level_id, both cast straight to uint, so a
    /// negative argument wraps to a large number.
    /// </summary>
    static public IEnumerator vigosscomRevive(int fuhuocishu, int level)
    {
        test.intance.Loading_Screenshow();
       
            DeviceInfo device = new DeviceInfo();
            // The same key is copied into the envelope below, so device key and envelope key
            // always match.
            device.Unique_id = Load1.intance.key;

            com.elvodor.model.A8_CMD a8 = new com.elvodor.model.A8_CMD();
            uint uid = Singleton<BackendInterface>.Instance.GetUserID();
            a8.user_id = uid;
            a8.key = device.Unique_id;

          
            com.elvodor.model.CMD cmd = new com.elvodor.model.CMD();
         
            cmd.cmd_id = CmdId.ArenaRevive;

            com.elvodor.model.Arena_Revive_r_Parameters Arena_Revive_r = new com.elvodor.model.Arena_Revive_r_Parameters();
            Arena_Revive_r.revive_count = (uint)fuhuocishu;
            Arena_Revive_r.level_id = (uint)level;
            Stream parameters = new MemoryStream();
            ProtoBuf.Serializer.Serialize<Arena_Revive_r_Parameters>(parameters, Arena_Revive_r);
            // Serialize leaves the position at the end of the stream; without rewinding, Read
            // would copy nothing and the buffer would stay zero-filled.
            parameters.Position = 0;
            int length1 = (int)parameters.Length;
            Byte[] data1 = new Byte[length1];
            parameters.Read(data1, 0, length1);
            cmd.cmd_parameter = (data1);
            a8.cmd_list.Add(cmd);//添加到A8_CMD 
            Stream streamA8 = new MemoryStream();
            ProtoBuf.Serializer.Serialize<A8_CMD>(streamA8, a8);
            streamA8.Position = 0;
            int length = (int)streamA8.Length;
            Byte[] data = new Byte[length];
            streamA8.Read(data, 0, length);

            // Passing a byte array makes WWW send a POST with that body; the yield waits until
            // either a response or an error arrives.
            WWW getData = new WWW(Load1.intance.url, data);
            yield return getData;
            // Only a null or empty error string counts as success.
            if (getData.error != null && !getData.error.Equals(string.Empty))
            {
                Debug.Log(getData.error);
                test.intance.TipsScreenshow("您的网络不好，请连接网络。。", string.Empty);
            }
            else
            {
                test.intance.Loading_Screenunshow();
                Stream stream_rec = new MemoryStream(getData.bytes);
                // The reply is decoded as an A8_CMD envelope whose cmd_list may hold several
                // commands, each handled in turn.
                com.elvodor.model.A8_CMD rec_cmd = ProtoBuf.Serializer.Deserialize<A8_CMD>(stream_rec);
                int cmd_size = rec_cmd.cmd_list.Count;

                for (int i = 0; i < cmd_size; ++i)
                {
                    com.elvodor.model.CMD rec_c = rec_cmd.cmd_list[i];
             
                    Debug.Log("cmd_result" + rec_c.cmd_result);

                    // Zero means success; any other code goes to Register.intance.resultmaneger
                    // together with the string "0".
                    if (rec_c.cmd_result == 0)
                    {
                        switch (rec_c.cmd_id)
                        {
                            // Answers carry the request id plus one; any other id in the reply is
                            // skipped.
                            case CmdId.ArenaRevive + 1:
                                {
                                    byte[] buff = rec_c.cmd_parameter;
                                    Stream oo = new MemoryStream(buff);

                                    com.elvodor.model.Arena_Revive_a_Parameters Arena_Revive_a = ProtoBuf.Serializer.Deserialize<Arena_Revive_a_Parameters>(oo);
                                    Debug.Log("revive_count" + Arena_Revive_a.revive_count);
                                    Debug.Log("revive_cost.crystals" + Arena_Revive_a.revive_cost.crystals);
                                   
                                    // Builds a comma-separated message: a fixed label, the crystal
                                    // cost, then the wallet's crystals minus that cost; with cost
                                    // 20 and 150 in the wallet the tail is ",20,130".
                                    string tempString = "补满生命值,钻石," + Arena_Revive_a.revive_cost.crystals.ToString() + ',' + (Singleton<InventoryManager>.Instance.GetWalletZuan() - Arena_Revive_a.revive_cost.crystals).ToString();

                                    // Reaches the running Unity activity through AndroidJavaClass
                                    // and calls its BuyItem method with the string, so this path
                                    // only works in an Android player.
                                    using (AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer"))
                                    {
                                        using (AndroidJavaObject jo = jc.GetStatic<AndroidJavaObject>("currentActivity"))
                                        {
                                            jo.Call("BuyItem", tempString);
                                        }
                                    }
                                    // The dialog calls run only when a GameObject with exactly
                                    // this clone name exists in the scene.
                                    if (GameObject.Find("UI Tournament Continue Screen tili 1(Clone)") != null)
                                    {
                                        UIDialogBoxButton_changeName_quan.intance.showdialog();
                                        UIDialogBoxButton_changeName_quan.intance.Closethescreen();
                                    }
                                }
                                break;

                            default: break;
                        }
                    }
                    else
                    {
                        Register.intance.resultmaneger(rec_c.cmd_result, "0");
                    }
                }
            }
      
    }
    #region 计算竟然哈希值,序列号用到这个
    //计算竟然哈希值
    public static uint get_liner_hash(string i_key, uint initVal = 0)
    {
        // initVal seeds c, so one key gives different hashes for different seeds. An empty key
        // skips both the loop and Switchs, leaving only the seed and a zero length to be mixed.
        UTF8Encoding utf8 = new UTF8Encoding();
        Byte[] encodedBytes = utf8.GetBytes(i_key);
        uint a, b, c;
        uint length = (uint)encodedBytes.Length;
        uint len = length;

        a = b = 0x9e3779b9;
        c = initVal;

        // Each pass adds bytes 0-3, 4-7 and 8-11 little-endian to a, b and c, then mixes.
        while (length >= 12)
        {
            //intun变成  bytes  

            a += (uint)(encodedBytes[0] + (((uint)encodedBytes[1]) << 8) + (((uint)encodedBytes[2]) << 16) + (((uint)encodedBytes[3]) << 24));
            b += (uint)(encodedBytes[4] + (((uint)encodedBytes[5]) << 8) + (((uint)encodedBytes[6]) << 16) + (((uint)encodedBytes[7]) << 24));
            c += (uint)(encodedBytes[8] + (((uint)encodedBytes[9]) << 8) + (((uint)encodedBytes[10]) << 16) + (((uint)encodedBytes[11]) << 24));
            MIX(ref a, ref b, ref c);
            length -= 12;
            // Moves the unread bytes to the front so the next pass and Switchs always start at
            // index 0; for a 14-byte key one pass runs, length drops to 2, and bytes 12 and 13
            // move to 0 and 1.
            Array.Copy(encodedBytes, 12, encodedBytes, 0, length);
        }
        // The original byte count is added here, not the remainder, which is why Switchs leaves
        // the low byte of c free.
        c += len;
        Switchs(length, ref a, ref b, ref c, encodedBytes);
        MIX(ref a, ref b, ref c);
        return c;
    }
    // jenkin哈希函数
    public static void Switchs(uint len, ref uint a, ref uint b, ref uint c, byte[] k)
    {
        // Each case adds one byte at its place in a, b or c and recurses with len - 1 down to case
        // 1, while len 0 adds nothing. For len 3, a gets k[2] << 16, then k[1] << 8, then k[0].
        switch (len)
        {
            case 11:
                {
                    c += (uint)k[10] << 24; Switchs(len - 1, ref a, ref b, ref c, k);
                }
                break;
            case 10:
                {
                    c += (uint)k[9] << 16; Switchs(len - 1, ref a, ref b, ref c, k);
                }
                break;
            case 9:
                {
                    c += (uint)k[8] << 8; Switchs(len - 1, ref a, ref b, ref c, k);
                }
                break;
            /* the first byte of c is reserved for the length */
            case 8:
                {
                    b += (uint)k[7] << 24; Switchs(len - 1, ref a, ref b, ref c, k);
                }
                break;
            case 7:
                {
                    b += (uint)k[6] << 16; Switchs(len - 1, ref a, ref b, ref c, k);
                }
                break;
            case 6:
                {
                    b += (uint)k[5] << 8; Switchs(len - 1, ref a, ref b, ref c, k);
                }
                break;
            case 5:
                {
                    b += k[4]; Switchs(len - 1, ref a, ref b, ref c, k);
                }
                break;
            case 4:
                {
                    a += (uint)k[3] << 24; Switchs(len - 1, ref a, ref b, ref c, k);
                }
                break;
            case 3:
                {
                    a += (uint)k[2] << 16; Switchs(len - 1, ref a, ref b, ref c, k);
                }
                break;
            case 2:
                {
                    a += (uint)k[1] << 8; Switchs(len - 1, ref a, ref b, ref c, k);
                }
                break;
            case 1:
                {
                    a += k[0]; break;
                }
        }
    }
    public static void MIX(ref uint a, ref uint b, ref uint c)
    {
        // Nine rounds of subtract and XOR-shift, changing the three words in place through ref;
        // all arithmetic wraps modulo 2^32 because uint math is unchecked by default.
        a -= b; a -= c; a ^= (c >> 13);
        b -= c; b -= a; b ^= (a << 8);
        c -= a; c -= b; c ^= (b >> 13);
        a -= b; a -= c; a ^= (c >> 12);
        b -= c; b -= a; b ^= (a << 16);
        c -= a; c -= b; c ^= (b >> 5);
        a -= b; a -= c; a ^= (c >> 3);
        b -= c; b -= a; b ^= (a << 10);
        c -= a; c -= b; c ^= (b >> 15);
    }
    /// <summary>
    /// Needs array sorted ascending and returns an index holding value, or -1; with duplicates any
    /// matching index may come back, and an empty list gives end = -1 so the loop never runs.
    /// Searching 9 in [3, 7, 9]: mid 1 holds 7, first moves to 2, mid 2 matches, result 2.
    /// </summary>
    public static int binary(List<uint> array, uint value)
    {
        int first = 0;
        int end = array.Count - 1;
        while (first <= end)
        {
            int mid = (first + end) / 2;
            if (value == array[mid])
            {
                return mid;
            }
            else if (value > array[mid])
            {
                first = mid + 1;
            }
            else if (value < array[mid])
            {
                end = mid - 1;
            }
        }
        return -1;
    }
    #endregion

}
