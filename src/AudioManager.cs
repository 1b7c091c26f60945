using UnityEngine;

public class AudioManager : Singleton<AudioManager>
{
}
