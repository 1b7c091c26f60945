/*
 * Freezes game time and pauses music while this object is active. On disable it spawns m_321Anime,
 * restarts the music at once and schedules ResumeGame to unpause the game flow three seconds
 * later.
 */
using UnityEngine;

public class OnekeyEnable : MonoBehaviour {
	public GameObject m_321Anime;

	void OnEnable () {
		Time.timeScale = 0;
		MusicController.Instance.PauseMusic();
	}
	
	void OnDisable () {
		EventManager.RaiseOnDestroy321();
		TutorialGameObject.Instance.CreatPrefab(m_321Anime);
		MyInvoke.Instance.CancelInvoke(ResumeGame);
		MyInvoke.Instance.Invoke(ResumeGame, 3.0f, true);
		MusicController.Instance.ResumeMusic();
		test.canshowshopT = false;
	}

	public void ResumeGame()
	{
		GameFlowController.Instance.Unpause();
	}
}
