/*
 * Shows a general's 3D model and name next to the main UI. A GENERAL_INITIALIZED message looks up
 * the strategos record for the id, sets a 256 texture size and the model path, and shows the name.
 * When the base class reports the model resource is loaded, a GeneralAnimationController is
 * attached to its Animator. GENERAL_ANIMATION messages are then forwarded to that controller with
 * the model id. Animation requests that arrive before that are dropped.
 */
using Com.Game.Module;
using UnityEngine;
using System;
using Zalbetia.UI;

public class MainUIGeneralModel : ReplaceWindowModel
{
	public int GeneralId;
	public int GeneralModelId;
	
	private readonly string _generalState = "GeneralState";

	private GeneralAnimationController _controller;
	private Animator animator;

	public UILabel _generalName;

	
	public override void Initialize()
	{
		base.Initialize();
		Transform name = transform.parent.Find("Label_Name");
		_generalName = name.GetComponent<UILabel>();
		Messenger.AddListener<Civil.Const.GeneralState>(BattleEvent.GENERAL_ANIMATION.ToString(),PlayAnimation);
		Messenger.AddListener<int>(BattleEvent.GENERAL_INITIALIZED.ToString(),InitGeneralModel);
	}
	
	public void InitGeneralModel(int generalId)
	{
		// For fight script 10008 the name is cleared and no model is loaded, even if the id is
		// new.
		if(GlobalData.SceneVo.FightScript == 10008)
		{
			_generalName.text = string.Empty;
			Debug.Log("战术大师   "+ generalId);
			return;
		}
		// A repeated id returns early, so the same model is not requested again.
		if(GeneralId == generalId) return;
		GeneralId = generalId;
		
		var data = (StrategosData)DATA.GetItemInFileById("strategos", GeneralId); 
		if (data == null)
		{
			_generalName.text = string.Empty;
			Debug.Log("初始化将军失败，将军id不正确!" + GeneralId);
			return;
		}
		GeneralModelId = data.model;
		SetTextureSize(256);
		SetReplaceModelPath("Models/General/" + data.model);
		_generalName.text = data.name;
	}

	protected override void CallbackModelResourceComplete(UnityEngine.Object gameobject)
	{
		base.CallbackModelResourceComplete(gameobject);
		// The Animator is searched for under the loaded model's holder. Without one, no controller
		// exists and PlayAnimation does nothing.
		animator = modeHolder.GetComponentInChildren<Animator>();
		if(animator != null)
		{
			_controller = NGUITools.AddMissingComponent<GeneralAnimationController>(animator.gameObject);   
		}
	}

	private void PlayAnimation(Civil.Const.GeneralState state)
	{
		if (_controller != null)
		{   
			_controller.PlayAnimation(state,GeneralModelId);
		}
	}
	
	public override void Dispose()
	{
		base.Dispose();
		Messenger.RemoveListener<Civil.Const.GeneralState>(BattleEvent.GENERAL_ANIMATION.ToString(),PlayAnimation);
		Messenger.RemoveListener<int>(BattleEvent.GENERAL_INITIALIZED.ToString(),InitGeneralModel);
	}
}
