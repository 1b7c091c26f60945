/*
 * Keeps a key built from the device's unique identifier, and a server URL read on each access from
 * GAME_SERVER_URL, with a fixed default when that is unset or empty.
 */
using UnityEngine;
using System.Text;

public class Load1 : MonoBehaviour {
    public byte[] key;
    public static Load1 intance;

    void Awake() {
		key = Encoding.Default.GetBytes(SystemInfo.deviceUniqueIdentifier);
        intance = this;
    }
    public string url
    {
        get
        {
            string setting = System.Environment.GetEnvironmentVariable("GAME_SERVER_URL");
            return string.IsNullOrEmpty(setting) ? "http://203.0.113.10:7006" : setting;
        }
    }
}
