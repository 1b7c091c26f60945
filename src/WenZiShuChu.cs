using UnityEngine;

/// <summary>
/// Writes the tutorial's commentary into the label beside it a character at a time, in real time,
/// since the game stands still while the tutorial speaks.
/// </summary>
public class WenZiShuChu : MonoBehaviour
{
	public string m_JieShuoNeiRong;
	public float charactersPerSecond = 20;

	private float startTime;

	void OnEnable()
	{
		startTime = Time.realtimeSinceStartup;
	}

	void Update()
	{
		int count = Mathf.Min(m_JieShuoNeiRong.Length, (int)((Time.realtimeSinceStartup - startTime) * charactersPerSecond));
		GetComponent<UILabel>().text = m_JieShuoNeiRong.Substring(0, count);
	}
}
