/*
 * Holds the HUD's action-button roots and publishes the most recently enabled instance in a static
 * field. While enabled, it follows EventManager.OnFourButton and switches the jump, sword, shield
 * and down buttons' box colliders together. The one-key button is switched off on enable and by
 * closeTheonekeybutton.
 */
using UnityEngine;

public class HUDButtonParams : MonoBehaviour
{

    public GameObject jumpButtonRoot;
    public GameObject swordButtonRoot;
    public GameObject shieldButtonRoot;
    public GameObject downButtonRoot;
    public GameObject oneKeyButtonRoot;

    /// <summary>
    /// This is set in OnEnable and not cleared on disable, so it can refer to a disabled instance.
    /// </summary>
    public static HUDButtonParams instance;

    public GameObject JumpButtonRoot { get { return jumpButtonRoot; } }
    public GameObject SwordButtonRoot { get { return swordButtonRoot; } }
    public GameObject ShieldButtonRoot { get { return shieldButtonRoot; } }
    public GameObject DownButtonRoot { get { return downButtonRoot; } }
    //=====================================================================================================================================

    //=====================================================================================================================================
    void OnEnable()
	{
        instance = this;
		EventManager.OnFourButton += new EventManager.FourButtonEventHandler(ButtonActiveSet);

        ObjectivesManager.ObjectiveType objective = Singleton<ObjectivesManager>.Instance.SelectedObjective;
        if (objective == ObjectivesManager.ObjectiveType.CompleteLevel && !Singleton<ObjectivesManager>.Instance.IsObjectiveCompleted(TutorialGameObject.Instance.TutorialLevelName, ObjectivesManager.ObjectiveType.CompleteLevel))
        {
            oneKeyButtonRoot.SetActive(false);
        }
        else
        {
            oneKeyButtonRoot.SetActive(false);
        }
	}

    public void closeTheonekeybutton()
    {
        oneKeyButtonRoot.SetActive(false);
    }
    void OnDisable()
	{
		// Removing a fresh delegate for the same method undoes the OnEnable subscription, because
		// delegate equality compares target and method.
		EventManager.OnFourButton -= new EventManager.FourButtonEventHandler(ButtonActiveSet);
	}
	//=====================================================================================================================================
	void ButtonActiveSet(bool active)
	{
		// Only the colliders change, so the buttons stay drawn but stop receiving collider hits.
		jumpButtonRoot.GetComponent<BoxCollider>().enabled = active;
		swordButtonRoot.GetComponent<BoxCollider>().enabled = active;
		shieldButtonRoot.GetComponent<BoxCollider>().enabled = active;
		downButtonRoot.GetComponent<BoxCollider>().enabled = active;
	}
	//=====================================================================================================================================
}
