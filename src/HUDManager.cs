using UnityEngine;

/// <summary>
/// The in-level HUD: the objective's crest and count, the roll countdown, the strike banner, the
/// move buttons and the tutorial prompt.
/// </summary>
public class HUDManager : Singleton<HUDManager>
{
	public UISprite objectiveSprite;
	public UILabel collectedLabel;
	public UILabel countdownLabel;
	public GameObject strikeBanner;
	public HUDButtonParams buttons;
	public HUDTutorial tutorial;

	private int total;

	void Start()
	{
		AbilitiesChanged(GameObject.FindWithTag("Player").GetComponent<KnightInventory>());
	}

	public void SetObjective(ObjectivesManager.ObjectiveType objective)
	{
		objectiveSprite.spriteName = Singleton<ObjectivesManager>.Instance.ObjectiveSpriteName(objective, true, false);
	}

	/// <summary>
	/// The count out of the total, or with no total to show (a tournament) the count alone.
	/// </summary>
	public void SetTotalCollects(int total, bool showTotal)
	{
		this.total = showTotal ? total : 0;
		UpdateCollected(0);
	}

	/// <summary>
	/// "collected/total", or the count alone when there is no total (a tournament).
	/// </summary>
	public void UpdateCollected(int collected)
	{
		collectedLabel.text = total > 0 ? collected + "/" + total : collected.ToString();
	}

	public void UpdateCountdown(float duration, bool success)
	{
		countdownLabel.text = duration.ToString("0.0");
		countdownLabel.color = success ? Color.green : Color.white;
	}

	public void HitBowling(bool strike, Transform pos)
	{
		strikeBanner.SetActive(strike);
	}

	/// <summary>
	/// Shows the button of each move the knight may make, and hides the others.
	/// </summary>
	public void AbilitiesChanged(KnightInventory inventory)
	{
		buttons.JumpButtonRoot.SetActive(inventory.JumpAllowed);
		buttons.SwordButtonRoot.SetActive(inventory.AttackAllowed);
		buttons.ShieldButtonRoot.SetActive(inventory.ShieldAllowed);
		buttons.DownButtonRoot.SetActive(inventory.SlideAllowed);
	}

	public void ShowTutorial(TutorialController.Topic topic)
	{
		tutorial.Show(topic);
	}

	/// <summary>
	/// The taught move's button takes taps from now on.
	/// </summary>
	public void ShowTutorialButton(TutorialController.Topic topic)
	{
		GameObject button = null;
		switch (topic)
		{
			case TutorialController.Topic.Jump:
			case TutorialController.Topic.DoubleJump:
			case TutorialController.Topic.WallJump:
				button = buttons.JumpButtonRoot;
				break;
			case TutorialController.Topic.Sword:
				button = buttons.SwordButtonRoot;
				break;
			case TutorialController.Topic.Shield:
				button = buttons.ShieldButtonRoot;
				break;
			case TutorialController.Topic.Slide:
				button = buttons.DownButtonRoot;
				break;
		}
		if (button != null)
		{
			button.GetComponent<BoxCollider>().enabled = true;
		}
	}

	public void HideTutorial()
	{
		tutorial.gameObject.SetActive(false);
	}
}
