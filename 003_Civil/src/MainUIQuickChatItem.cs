/*
 * A quick-chat bubble that plays a fast_chat entry's sound, sets an animated icon and text, and
 * then destroys its own object 1.5 seconds later. SetCityData also shows the sender's icon and
 * name, green for the local player and white for others. Initialize must run first, since it finds
 * the child widgets and hides the sender part. SetData must follow.
 */
using UnityEngine;
using System.Collections;
using Zalbetia.UI;

public class MainUIQuickChatItem : WindowControl {

	private GameObject whole;
	private GameObject playerObj;
	private UISprite icon;
	private UISprite playerIcon;
	private UILabel label;
	private UILabel lblName;

	private UISpriteAnimation spriteAnimation;

	public override void Initialize ()
	{
		whole = transform.Find ("whole").gameObject; 
		playerObj = transform.Find ("Item").gameObject; 

		icon = whole.transform.Find ("Icon").GetComponent<UISprite> ();
		playerIcon = transform.Find ("Item/SpriteIcon").GetComponent<UISprite> ();
		lblName = transform.Find ("Item/lblName").GetComponent<UILabel> ();
		label = whole.transform.Find ("Label").GetComponent<UILabel> ();
		spriteAnimation = icon.GetComponent<UISpriteAnimation> ();
		playerObj.gameObject.SetActive (false);
	}


	/// <summary>
	/// Sets the city data.
	/// </summary>
	/// <param name="isleft">If set to <c>true</c> isleft.</param>
	/// <param name="modelId">Model identifier.</param>
	/// <param name="data">Data.</param>
	public void SetCityData(bool isleft,int modelId,ChatInfoData data)
	{
		SetData (isleft, modelId);
		// With no chat data, only the bubble is shown and the sender part stays hidden.
		if(data==null) return;
		//显示信息
		playerObj.gameObject.SetActive (true);
		playerIcon.spriteName = Util.Instance.GetPlayerIcon(data.Icon);
		if(GlobalData.PlayerVo.IsMyPlayer(data.RoleId))
		{
			lblName.text= Util.Instance.GetStringColor(data.RoleName, ColorType.Green); 
		}else
		{
			lblName.text=Util.Instance.GetStringColor(data.RoleName, ColorType.White); 
		}
	}
	/// <summary>
	/// Sets the data.
	/// </summary>
	/// <param name="isleft">If set to <c>true</c> isleft.</param>
	/// <param name="modelId">Model identifier.</param>
	public void SetData (bool isleft, int modelId){
		Fast_chatData vo = ChatVO.GetFastData(modelId);
		// play sound 
		if (vo.audioId != 0) {
			AudioPlayer.instance.PlayAudio(vo.audioId.ToString());
		}
		// An empty icon name returns before the text, icon and self-destroy are set, though the
		// sound has already played.
		string iconName = vo.iconName;
		if(string.IsNullOrEmpty(iconName))
		    return;

		string atlasName = string.Empty;
		int frame = 0;
		
		try {
			// The icon field is split on ';'. The first part becomes the animation's name prefix,
			// the third is parsed as frames per second, and the second is ignored. For example,
			// "abc;x;8" gives prefix abc at 8 frames per second. Missing parts or a non-numeric
			// third part log an error and leave the bubble unchanged.
			string[] list = iconName.Split(';');
			atlasName = list[0];
			
			frame = int.Parse(list[2]);
		} 
		catch(System.Exception) { 
			Debug.LogError("iconName wrong in fast_chat table, " + iconName);
			return;
		}
		
		// The current sprite name is cleared before the animation is pointed at the new prefix and
		// frame rate.
		icon.spriteName = string.Empty;
		spriteAnimation = icon.GetComponent<UISpriteAnimation> ();
		spriteAnimation.namePrefix = atlasName;
		spriteAnimation.framesPerSecond = frame;
		label.text = vo.content;
		if(!isleft){
			label.transform.localEulerAngles = new Vector3(0, 180, 0);
		}
		StartCoroutine (PlayAnimation ());
		
	}
	
	IEnumerator PlayAnimation(){
		yield return new WaitForSeconds(1.5f);
		GameObject.Destroy(gameObject);
	}
}
