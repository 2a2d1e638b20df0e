/*
 * Shows the current, minimum and maximum frame rate in the required Text every frame. The minimum
 * is tracked only after a coroutine sets a flag two seconds in, so slow frames while loading are
 * skipped.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;
using System;

[RequireComponent (typeof(Text))]
public class FPSprofiler : MonoBehaviour {
	private Text label;
	/// <summary>
	/// Starts high so the first sampled frame after loading replaces it.
	/// </summary>
	private float minFps = 1000f;
	private float maxFps = 0f;
	private bool loadEnd = false;
	
	void Start(){
		label = GetComponent<Text>();
		StartCoroutine(LoadGame());
	}
	
	void Update () {
		float current = (1f / Time.deltaTime);
		
		if(current > maxFps){
			maxFps = current;
		}
		
		if(current < minFps && loadEnd){
			minFps = current;
		}
		
		label.text = String.Format("FPS : {0:0} \nMIN FPS : {1:0} \nMAX FPS : {2:0} \n", current, minFps, maxFps);
	}
	
	IEnumerator LoadGame(){
		yield return new WaitForSeconds(2);
		loadEnd = true;
	}
}
