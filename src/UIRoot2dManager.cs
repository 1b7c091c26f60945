/*
 * Every frame, hides the screens under this UI root while an object named "UI
 * Confirmation_sc_test(Clone)" is active anywhere in the scene, and shows them again once it is
 * gone. No state is kept between frames: the choice is re-derived from the scene on each Update,
 * so opening or closing that dialog takes effect on the next frame. Children are looked up by name
 * with Transform.FindChild, which also finds inactive children, so screens switched off earlier
 * can be switched back on.
 */
using UnityEngine;

public class UIRoot2dManager : MonoBehaviour
{
		void Start ()
		{
	    
		}
	
		// Update is called once per frame
		void Update ()
		{
				// Two layouts: the level select layout when "Level Select Root" is under this
				// camera, otherwise the tournament layout.
				if (transform.FindChild ("Level Select Root") != null) {
						// GameObject.Find returns only active objects, so the hide branch lasts
						// exactly as long as the confirmation object is active; a disabled
						// confirmation counts as absent.
						if (GameObject.Find ("UI Confirmation_sc_test(Clone)") != null) {
								// The outer FindChild test still finds this root while it is
								// inactive, so the level select layout stays chosen during the
								// hide and the else branch can re-enable it.
								transform.FindChild ("Level Select Root").gameObject.SetActive (false);
				if(transform.FindChild ("UI Friends HelpScreen(Clone)")!=null)
					transform.FindChild ("UI Friends HelpScreen(Clone)").gameObject.SetActive (false);
								if (transform.FindChild ("UI Start Level(Clone)") != null)
										transform.FindChild ("UI Start Level(Clone)").gameObject.SetActive (false);
								if(transform.FindChild ("UI Friends Screen(Clone)")!=null)	
									transform.FindChild ("UI Friends Screen(Clone)").gameObject.SetActive(false);
						} else {
								transform.FindChild ("Level Select Root").gameObject.SetActive (true);
								// Each optional screen has a null check because it may not exist
								// under this root; a missing one is skipped.
								if (transform.FindChild ("UI Tournament Screen(Clone)") != null)
										transform.FindChild ("UI Tournament Screen(Clone)").gameObject.SetActive (true);
					if(transform.FindChild ("UI Friends HelpScreen(Clone)")!=null)
						transform.FindChild ("UI Friends HelpScreen(Clone)").gameObject.SetActive (true);
								if (transform.FindChild ("UI Start Level(Clone)") != null)
										transform.FindChild ("UI Start Level(Clone)").gameObject.SetActive (true);
					if(transform.FindChild ("UI Friends Screen(Clone)")!=null)	
									transform.FindChild ("UI Friends Screen(Clone)").gameObject.SetActive(true);
						}
				} else {
						// Tournament layout: the same hide and show pair, but over the two
						// tournament screens and without the friends screen.
						if (GameObject.Find ("UI Confirmation_sc_test(Clone)") != null) {
								if (transform.FindChild ("UI Tournament Screen(Clone)") != null)
										transform.FindChild ("UI Tournament Screen(Clone)").gameObject.SetActive (false);
								if (transform.FindChild ("UI Tournament Screen paihangbang(Clone)") != null)
										transform.FindChild ("UI Tournament Screen paihangbang(Clone)").gameObject.SetActive (false);
								if (transform.FindChild ("UI Friends HelpScreen(Clone)") != null)
										transform.FindChild ("UI Friends HelpScreen(Clone)").gameObject.SetActive (false);
								if (transform.FindChild ("UI Start Level(Clone)") != null)
										transform.FindChild ("UI Start Level(Clone)").gameObject.SetActive (false);
						} else {
								if (transform.FindChild ("UI Tournament Screen(Clone)") != null)
										transform.FindChild ("UI Tournament Screen(Clone)").gameObject.SetActive (true);
								if (transform.FindChild ("UI Tournament Screen paihangbang(Clone)") != null)
										transform.FindChild ("UI Tournament Screen paihangbang(Clone)").gameObject.SetActive (true);
								if (transform.FindChild ("UI Friends HelpScreen(Clone)") != null)
										transform.FindChild ("UI Friends HelpScreen(Clone)").gameObject.SetActive (true);
								if (transform.FindChild ("UI Start Level(Clone)") != null)
										transform.FindChild ("UI Start Level(Clone)").gameObject.SetActive (true);
						}
				}
		}
}
