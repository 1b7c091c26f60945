using UnityEngine;

/// <summary>
/// The ravens of the level-ready screen, each with a tip. A raven belongs to the level index from
/// which it may fly: those of the level itself come in order, any earlier one at random.
/// </summary>
public class RavenDatabase : Singleton<RavenDatabase>
{
	[System.Serializable]
	public class RavenInfo
	{
		/// <summary>The language key of the tip.</summary>
		public string text;
		public int levelIndex;
	}

	public RavenInfo[] ravens = new RavenInfo[0];

	/// <summary>
	/// Null when no raven belongs to the level.
	/// </summary>
	public RavenInfo[] GetSequence(int levelIndex)
	{
		RavenInfo[] sequence = System.Array.FindAll(ravens, raven => raven.levelIndex == levelIndex);
		return sequence.Length > 0 ? sequence : null;
	}

	/// <summary>
	/// Null when no raven may fly yet.
	/// </summary>
	public RavenInfo GetRandom(int levelIndex)
	{
		RavenInfo[] known = System.Array.FindAll(ravens, raven => raven.levelIndex <= levelIndex);
		return known.Length > 0 ? known[Random.Range(0, known.Length)] : null;
	}
}
