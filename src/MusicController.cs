using UnityEngine;

public class MusicController : Singleton<MusicController>
{
}
