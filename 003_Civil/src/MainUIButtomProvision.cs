/*
 * Shows the provision count as a row of up to ten spot sprites and a "value/10" label.
 * UpdateProvision runs once from Initialize and then on every LASTPROVISION_CHANGE message. It
 * sets a target spot index and puts the panel into add or remove mode. Update then lights or
 * darkens one spot every 0.2 seconds until the target is reached, spawning a small effect on each
 * spot it changes. A glow effect follows the current value, and a full-light effect is on at ten
 * or more. Dispose removes the listener added in Initialize.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using Zalbetia.UI;

public class MainUIButtomProvision : WindowControl {

	private readonly float _maxValue = 10f;//粮草的最大值
	
    private UILabel _valueLabel;
	/// <summary>
	/// Animation mode: 0 is idle, 1 lights spots upward, and -1 darkens them downward.
	/// </summary>
	private int mode = 0;
	/// <summary>
	/// Index of the highest lit spot, where -1 means none are lit. Update moves it one step at a
	/// time toward maxIndex.
	/// </summary>
	private int currIndex = -1;
	private int maxIndex;
	private float delTime = 0.2f;
	private float lastTime;

	private GameObject fullEffect; //满了后的亮灯特效

	private GameObject ProcessEffect;
	private int curProvision;//当前食物值
	private bool ProcessEffectActive = false;
		
	public override void Initialize() {
		_valueLabel = transform.Find("ValueLabel").GetComponent<UILabel>();
		UpdateProvision(GlobalData.PlayerVo.LastProvision, 5);//初始化食物值

		Messenger.AddListener(BattleEvent.LASTPROVISION_CHANGE.ToString(), UpdateProvision);//监听食物值变化

		//亮灯满了的特效
		fullEffect = EffectManager.LoadEffect("Effect_ui_xing02");
        GameObjectUtility.AddGameObject(this.gameObject, fullEffect);
		fullEffect.SetActive(false);
	}

	public override void Dispose ()
	{
		Messenger.RemoveListener (BattleEvent.LASTPROVISION_CHANGE.ToString (), UpdateProvision);
	}
	
	/// <summary>
	/// Example: currIndex 2 and maxIndex 5 light spots 3, 4 and 5 over about 0.6 seconds, then mode
	/// falls back to 0. When removing, currIndex only decreases if the spot object is found.
	/// </summary>
	protected override void Update() {
		if (mode != 0) {
			if (mode == 1) {
				if (currIndex >= maxIndex) {
					mode = 0;
				} else {
					if ((Time.time - lastTime) >= delTime) {
						lastTime = Time.time;
						currIndex ++;
						GameObject obj = GetSpotObj(currIndex);
						if (obj) {
							obj.SetActive (true);
							StartCoroutine (AddEffectObj (obj.transform.parent));
						}
					}
				}
			} else {
				if (currIndex <= maxIndex) {
					mode = 0;
				} else {
					if ((Time.time - lastTime) >= delTime) {
						lastTime = Time.time;
						GameObject obj = GetSpotObj(currIndex);
						if (obj) {
							obj.SetActive (false);
							StartCoroutine (DelEffectObj (obj.transform.parent));
							currIndex --;
						}
					}
				}
			}
		}
		
	}

	public void UpdateProvision(object lastProvision,object updateProvision) {//刷新食物剩余条数
		int last = curProvision;
		curProvision = (int)lastProvision;
		// The target comes from the global player value, while the label and curProvision use the
		// message argument.
		maxIndex = GlobalData.PlayerVo.LastProvision - 1;
		// Resetting lastTime lets the first step happen on the next Update without waiting the
		// full interval.
		lastTime = 0;
		// Keeps the index inside the range the ten spots can show, -1 to 9.
		if (currIndex < -1) {
			currIndex = -1;
		}else if(currIndex > 9){
			currIndex = 9;
		}
		
		if (maxIndex > currIndex) {
			Add ();		
		} else if (maxIndex < currIndex) {
			Del ();
		}
		_valueLabel.text = lastProvision + "/" + _maxValue;

		// 进度条的特效
		ProcessEffectObj (curProvision, curProvision > last || last == _maxValue);

		if(fullEffect != null){
			fullEffect.SetActive(curProvision>=_maxValue);
		}
	}

	private void Add() {
		mode = 1;
	}

	private void Del() {
		mode = -1;
	}

	private GameObject GetSpotObj(int index) {
		if (index >= 0 && index <= 9) {
			return transform.FindChild("SpotContainer/Spot"+index+"/Sprite").gameObject;
		}
		return null;
	}

	/// <summary>
	/// Loads the glow effect on first use and places it on the spot numbered by the value itself,
	/// which is the spot just past the last lit one. At value 10 GetSpotObj returns null, so the
	/// glow is hidden.
	/// </summary>
	private void ProcessEffectObj(int index,bool isAdd){
		if (ProcessEffect == null) {
			ProcessEffect = EffectManager.LoadEffect("Effect_ui_xing01");
			ProcessEffect.transform.parent = transform.FindChild("SpotContainer");
			ProcessEffect.transform.localScale = Vector3.one;
		}
		GameObject obj = GetSpotObj(index);
		if(obj == null){
			ProcessEffectActive = false;
			ProcessEffect.SetActive(false);
			return;
		}
		ProcessEffect.transform.position = obj.transform.position;
		if (isAdd) {
			//加载光韵特效
			ProcessEffectActive = true;
			StartCoroutine (restProcessEffect ());
		}
	}

	/// <summary>
	/// The glow is switched off for one frame and then back on, so it is re-enabled afresh. The
	/// flag read after the wait decides whether it ends up visible.
	/// </summary>
	private IEnumerator restProcessEffect(){
		ProcessEffect.SetActive(false);
		yield return null;
		ProcessEffect.SetActive(ProcessEffectActive);
	}

	/// <summary>
	/// Attaches a fresh effect under the spot's parent at zero offset and unit scale. It is started
	/// as a coroutine but finishes after a single yield.
	/// </summary>
	IEnumerator AddEffectObj(Transform parent){
		GameObject effect = EffectManager.GetEffect("Effect_ui_xing03");

		effect.transform.parent = parent;
		effect.transform.localPosition = Vector3.zero;
		effect.transform.localScale = Vector3.one;
		yield return null;
	}

	IEnumerator DelEffectObj(Transform parent){
		GameObject effect = EffectManager.GetEffect("Effect_UIlcxs");

		effect.transform.parent = parent;
		effect.transform.localPosition = Vector3.zero;
		effect.transform.localScale = Vector3.one;
		yield return null;
	}
}
