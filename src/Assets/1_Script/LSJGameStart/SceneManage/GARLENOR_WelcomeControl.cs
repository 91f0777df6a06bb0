using UnityEngine;

// The welcome scene's controller (GARLENOR_WelconScene, on "Main Camera").
public class GARLENOR_WelcomeControl : MonoBehaviour {

	public int nCase;
}
