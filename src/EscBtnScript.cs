using UnityEngine;

public class EscBtnScript : MonoBehaviour
{

    public int SceneToChange;
	
	// Update is called once per frame
	void Update ()
    {
	    // Escape is the Android back button, so this works as back navigation.
	    if (Input.GetKeyDown(KeyCode.Escape))
	    {
            Application.LoadLevel(SceneToChange);
	    }
	}
}
