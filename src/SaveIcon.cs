/*
 * Shows save-slot icon myid only while the scene's controller has its selected value in a set
 * range and that slot's PlayerPrefs Day key is nonzero. The range is ControllerCodeTitle.selected
 * 2000 to 2999 in title_1 and ControllerCodeMenu.selected 7000 to 7999 in menu_1. Start looks up
 * the controller by name only for its own scene. Update recomputes on each frame and then applies
 * it as alpha 0 or 1.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class SaveIcon : MonoBehaviour
{
	public int myid;
	public int on;
	
	SpriteRenderer SpriteRenderer;
	
	GameObject TitleController;
	ControllerCodeTitle ControllerCodeTitle;
	
	GameObject MenuController;
	ControllerCodeMenu ControllerCodeMenu;
	
	// Use this for initialization
	void Start ()
	{
		if(SceneManager.GetActiveScene().name == "title_1")
		{
		TitleController = GameObject.Find ("TitleController");
		ControllerCodeTitle = TitleController.GetComponent<ControllerCodeTitle>();
		}
		
		if(SceneManager.GetActiveScene().name == "menu_1")
		{
		MenuController = GameObject.Find ("MenuController");
		ControllerCodeMenu = MenuController.GetComponent<ControllerCodeMenu>();
		}
		
		SpriteRenderer = this.gameObject.GetComponent<SpriteRenderer>();
	}
	
	// Update is called once per frame
	void Update ()
	{
		if(SceneManager.GetActiveScene().name == "title_1")
		{
		// PlayerPrefs.GetInt returns 0 for a missing key, so a slot that was never written also
		// counts as empty.
		if(myid == 1 && PlayerPrefs.GetInt("Day1") == 0 && ControllerCodeTitle.selected >= 2000 && ControllerCodeTitle.selected < 3000)
		{on = 0;}
		if(myid == 1 && PlayerPrefs.GetInt("Day1") != 0 && ControllerCodeTitle.selected >= 2000 && ControllerCodeTitle.selected < 3000)
		{on = 1;}

		if(myid == 2 && PlayerPrefs.GetInt("Day2") == 0 && ControllerCodeTitle.selected >= 2000 && ControllerCodeTitle.selected < 3000)
		{on = 0;}
		if(myid == 2 && PlayerPrefs.GetInt("Day2") != 0 && ControllerCodeTitle.selected >= 2000 && ControllerCodeTitle.selected < 3000)
		{on = 1;}
		
		if(myid == 3 && PlayerPrefs.GetInt("Day3") == 0 && ControllerCodeTitle.selected >= 2000 && ControllerCodeTitle.selected < 3000)
		{on = 0;}
		if(myid == 3 && PlayerPrefs.GetInt("Day3") != 0 && ControllerCodeTitle.selected >= 2000 && ControllerCodeTitle.selected < 3000)
		{on = 1;}
		
		// Below 2000 the icon hides. From 3000 up none of these tests match, and on keeps its
		// previous value.
		if(ControllerCodeTitle.selected < 2000)
		{on = 0;}
		}
		
		if(SceneManager.GetActiveScene().name == "menu_1")
		{
		if(myid == 1 && PlayerPrefs.GetInt("Day1") == 0 && ControllerCodeMenu.selected >= 7000 && ControllerCodeMenu.selected <= 7999)
		{on = 0;}
		if(myid == 1 && PlayerPrefs.GetInt("Day1") != 0 && ControllerCodeMenu.selected >= 7000 && ControllerCodeMenu.selected <= 7999)
		{on = 1;}

		if(myid == 2 && PlayerPrefs.GetInt("Day2") == 0 && ControllerCodeMenu.selected >= 7000 && ControllerCodeMenu.selected <= 7999)
		{on = 0;}
		if(myid == 2 && PlayerPrefs.GetInt("Day2") != 0 && ControllerCodeMenu.selected >= 7000 && ControllerCodeMenu.selected <= 7999)
		{on = 1;}
		
		if(myid == 3 && PlayerPrefs.GetInt("Day3") == 0 && ControllerCodeMenu.selected >= 7000 && ControllerCodeMenu.selected <= 7999)
		{on = 0;}
		if(myid == 3 && PlayerPrefs.GetInt("Day3") != 0 && ControllerCodeMenu.selected >= 7000 && ControllerCodeMenu.selected <= 7999)
		{on = 1;}
		
		if(ControllerCodeMenu.selected < 7000)
		{on = 0;}
		
		// Selections above 8000 hide the icon. Exactly 8000 matches no test, so on stays
		// unchanged.
		if(ControllerCodeMenu.selected > 8000)
		{on = 0;}
		}
		
		// In other scenes on keeps whatever value it holds, and values other than 0 or 1 leave the
		// color as it was.
		if(on == 0)
		{
		SpriteRenderer.color = new Color(1.0f, 1.0f, 1.0f, 0.0f);
		}
		else if(on == 1)
		{
		SpriteRenderer.color = new Color(1.0f, 1.0f, 1.0f, 1.0f);
		}

	}
}
