/*
 * Only clears its Text while ControllerCodeMenu.selected is below 1000; on every other page the
 * text stays as it is.
 */
using UnityEngine;
using UnityEngine.UI;

	public class BigTextR2 : MonoBehaviour {
		private GameObject MenuController;
		private ControllerCodeMenu ControllerCodeMenu;

		void Start () {
			MenuController = GameObject.Find("MenuController");
			ControllerCodeMenu= MenuController.GetComponent<ControllerCodeMenu>();
		}
		void Update () {
			if(ControllerCodeMenu.selected < 1000){
				GetComponent<Text>().text=string.Empty;
			}



		}
	}
