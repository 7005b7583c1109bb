/*
 * Looks up a TextEditor component on its game object every frame; Start is empty.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class Counter : MonoBehaviour {

	void Start () {
	
	}
	
	void Update () {
		TextEditor text = this.gameObject.GetComponent<TextEditor>();

	}
}
