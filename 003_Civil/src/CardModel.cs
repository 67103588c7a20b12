/*
 * Keeps the player's card collection in step with the server: Init registers one handler per
 * reply, and the public CG_ methods only build and send requests. Every handler returns early on a
 * non-success status with an error tooltip, and some also broadcast a 0 or -1 id on failure. On
 * success most handlers look the card up by model id in GlobalData.PlayerVo, overwrite the fields
 * the reply carries, apply each attrList total through tempAttrValue, and broadcast a
 * CardSystemEvent. Draw, add and info replies instead pass the whole message to PlayerVo for bulk
 * updates.
 */
using Civil.Data.Card;
using Civil.Const;
using UnityEngine;

public class CardModel
{
	public static readonly CardModel Instance = new CardModel();
	
	private CardModel() {}
	
	public void Init()
	{
		NetService.Add(20201004, new ProtocolAction(GC_CARD_DEAL));
		NetService.Add(20076036, new ProtocolAction(GC_ADD_CARD));
		NetService.Add(20076031, new ProtocolAction(GC_CARD_INFO));
		NetService.Add(20201002, new ProtocolAction(GC_CARD_FREE_DEAL));
		NetService.Add(20076040, new ProtocolAction(GC_CARD_ITEM_COMPOSE));
		NetService.Add(20076042, new ProtocolAction(GC_CARD_BEGINNER));
		NetService.Add(20076044, new ProtocolAction(GC_CARD_EQUIP));
		NetService.Add(20076038, new ProtocolAction(GC_CARD_STAR_LEVEL));
		NetService.Add(20076050, new ProtocolAction(GC_CARD_CONVERT));
		NetService.Add(20076052, new ProtocolAction(GC_CARD_REMOVE_RED_DOT));
		NetService.Add(20076054, new ProtocolAction(GC_CARD_SWORD));
		NetService.Add(20076056, new ProtocolAction(GC_GET_STRATEGOS_ADD));
		NetService.Add(20076060, new ProtocolAction(GC_CARD_FAST_EQUIP));
		//兑换
		NetService.Add(20201006, new ProtocolAction(GC_LUCK_EXCHARGE));
		//买酒
		NetService.Add(20201008, new ProtocolAction(GC_PUB_BUY_WINE));
		
		
	}
	
	void GC_CARD_SWORD(object val)
	{
		var recv = (C2007_GC_CARD_SWORD)val;
		if (recv.status != (int)Respond.Success) {
			ApplicationGlobal.tooltip.TooltipErrorMessage (ErrorInfo.GetInfo (recv.status));
			return;
		}
		
		// If the card is not held locally the reply is ignored and no event fires.
		CardVO data = GlobalData.PlayerVo.GetCardVoByModelId (recv.cardModelId);
		if (null == data) {
			return;
		}
		
		data.CardSword = recv.sword;
		
		Messenger.Broadcast<int>(CardSystemEvent.CARDSYSTEM_SWORD.ToString(), data.CardModelId);
	}
	
	void GC_CARD_REMOVE_RED_DOT(object obj)
	{
		var recv = (C2007_GC_CARD_REMOVE_RED_DOT)obj;
		if (recv.status != (int)Respond.Success) {
			ApplicationGlobal.tooltip.TooltipErrorMessage (ErrorInfo.GetInfo (recv.status));
			return;
		}
		
		// A missing card skips clearing the red dot, but BEGINRESET is broadcast either way, and
		// it is a CardEvent, not a CardSystemEvent.
		CardVO data = GlobalData.PlayerVo.GetCardVoByModelId (recv.cardModelId);
		
		if (null != data) {
			data.CardRedHot = (byte)0;
		}
		
		Messenger.Broadcast(CardEvent.BEGINRESET.ToString());
	}
	
	void GC_CARD_CONVERT (object obj)
	{
		var recv = (C2007_GC_CARD_CONVERT)obj;
		if (recv.status != (int)Respond.Success) {
			ApplicationGlobal.tooltip.TooltipErrorMessage (ErrorInfo.GetInfo (recv.status));
			return;
		}
		
		CardVO data = GlobalData.PlayerVo.GetCardVoByModelId (recv.cardModelId);
		if (null == data) {
			data = new CardVO();
		}
		
		// When the card is not found locally, a new CardVO stands in for it here.
		data.IsNew = false;
		// IsNew and GetPass are cleared, then every field the reply carries is copied over.
		data.GetPass = 0;
		data.CardStar = (int)recv.cardStar;
		
		data.CardQuality = (int)recv.cardQuality;
		data.CardGrade = (int)recv.grade;
		data.CardSword = recv.cardSword;
		data.CardAcquire = recv.cardAcquire;
		data.CardMark = recv.cardMark;
		data.ConvertNum = recv.convertNum;
		data.CardItemNum = (int)recv.cardItemNum;
		data.RisingStarNum = recv.risingStarNum;
		data.CardRedHot = recv.cardRedHot;
		// EquipList is filled by position from the reply; the local list must be at least as long
		// as equipList.
		for (int i = 0, max = recv.equipList.Length; i < max; i++) {
			var info = recv.equipList[i];
			data.EquipList[i] = info.itemId;
		}
		
		// The event depends on card type: mercenary and hero cards get different events, and any
		// other type broadcasts nothing.
		if (data.GetCardType() ==  CardDataType.MERSENARY) {
			Messenger.Broadcast<int>(CardSystemEvent.CARDSYSTEM_GETCAMERSENARY.ToString(), data.CardModelId);
		} else if (data.GetCardType() == CardDataType.HERO) {
			Messenger.Broadcast<int>(CardSystemEvent.CARDSYSTEM_GETCAHEROCARD.ToString(), data.CardModelId);
		}
		
		// These attribute totals are set after the broadcast above has been sent.
		for (int i = 0, max = recv.attrList.Length; i < max; i++) {
			var info = recv.attrList[i];
			data.tempAttrValue.SetTotalValue(data.CardAtrributeVo.GetAttributeValueVo(info.attrId),info.attrValue);
		}
	}
	
	void GC_CARD_STAR_LEVEL (object obj)
	{
		var recv = (C2007_GC_CARD_STAR_LEVEL)obj;
		if (recv.status != (int)Respond.Success) {
			ApplicationGlobal.tooltip.TooltipErrorMessage (ErrorInfo.GetInfo (recv.status));
			// A failure still broadcasts, with id 0, so listeners can tell it apart from a success
			// carrying the card's model id.
			Messenger.Broadcast<int>(CardSystemEvent.CARDSYSTEM_CARD_ADD_STAR_ADDPROPERTY.ToString(),0);
			return;
		}

		// Expects the card to be present in PlayerVo; star, mark, item count and rising-star count
		// are taken from the reply.
		CardVO data = GlobalData.PlayerVo.GetCardVoByModelId (recv.cardModelId);
		data.CardStar = (int)recv.cardStar;
		data.CardMark = recv.cardMark;
		data.CardItemNum = (int)recv.cardItemNum;
		data.RisingStarNum = recv.risingStarNum;
		
		// Each attrId is resolved to its attribute entry, whose total is set to the reply's value.
		for (int i = 0, max = recv.attrList.Length; i < max; i++) {
			var info = recv.attrList[i];
			data.tempAttrValue.SetTotalValue(data.CardAtrributeVo.GetAttributeValueVo(info.attrId),info.attrValue);
		}
		
		Messenger.Broadcast<int>(CardSystemEvent.CARDSYSTEM_CARD_ADD_STAR_ADDPROPERTY.ToString(),data.CardModelId);
	}
	
	void GC_CARD_EQUIP(object obj)
	{
		var recv = (C2007_GC_CARD_EQUIP)obj;
		if (recv.status != (int)Respond.Success) {
			ApplicationGlobal.tooltip.TooltipErrorMessage (ErrorInfo.GetInfo (recv.status));
			// On failure 0 is broadcast for both the card id and the item id, boxed to match the
			// success call.
			Messenger.Broadcast(CardSystemEvent.CARDSYSTEM_EQUIPCOMPLETE.ToString(),(object)0,(object)0);
			return;
		}
		
		CardVO data = GlobalData.PlayerVo.GetCardVoByModelId (recv.cardModelId);

		data.CardMark = recv.cardMark;

		// pos indexes EquipList directly, and only that slot changes.
		data.EquipList[recv.pos] = recv.itemId;

		for (int i = 0, max = recv.attrList.Length; i < max; i++) {
			var info = recv.attrList[i];
			data.tempAttrValue.SetTotalValue(data.CardAtrributeVo.GetAttributeValueVo(info.attrId),info.attrValue);
		}
		
		Messenger.Broadcast(CardSystemEvent.CARDSYSTEM_EQUIPCOMPLETE.ToString(),(object)recv.cardModelId,(object)recv.itemId);
	}
	
	void GC_CARD_FAST_EQUIP(object obj)
	{
		var recv = (C2007_GC_CARD_FAST_EQUIP)obj;
		
		if (recv.status != (int)Respond.Success)
		{
			ApplicationGlobal.tooltip.TooltipErrorMessage(ErrorInfo.GetInfo (recv.status));		
			return;
		}
		
		CardVO data = GlobalData.PlayerVo.GetCardVoByModelId (recv.cardModelId);
		
		// Slots 0 to n-1 get the reply's items in order, where n is equipList's length; later
		// slots keep their old values.
		for(int i=0, max=recv.equipList.Length; i<max; i++)
		{
			var info = recv.equipList[i];
			data.EquipList[i] = info.itemId;
		}

		for (int i = 0, max = recv.attrList.Length; i < max; i++)
		{
			var info = recv.attrList[i];
			data.tempAttrValue.SetTotalValue(data.CardAtrributeVo.GetAttributeValueVo(info.attrId),info.attrValue);
		}
		
		Messenger.Broadcast<int>(CardSystemEvent.CARDSYSTEM_FAST_EQUIP_CARD.ToString(),recv.cardModelId);
	}
	
	void GC_CARD_BEGINNER (object obj)
	{
		var recv = (C2007_GC_CARD_BEGINNER)obj;
		if (recv.status != (int)Respond.Success) {
			ApplicationGlobal.tooltip.TooltipErrorMessage (ErrorInfo.GetInfo (recv.status));
			// On failure the event carries -1 as the card id and a byte 0 as quality, both boxed
			// like the success arguments.
			Messenger.Broadcast(CardSystemEvent.CARDSYSTEM_CARD_GROW.ToString(),(object)(-1),(object)(byte)0);
			return;
		}
		
		CardVO data = GlobalData.PlayerVo.GetCardVoByModelId (recv.cardModelId);
		
		data.CardQuality = (int)recv.cardQuality;
		data.CardGrade = (int)recv.grade;
		data.CardMark = recv.cardMark;
		// The reply's previous quality and grade are stored next to the new ones.
		data.CardlastQuality = recv.lastQuality;
		data.CardlastGrade = recv.lastGrade;
		
		for (int i = 0, max = recv.attrList.Length; i < max; i++) {
			var info = recv.attrList[i];
			data.tempAttrValue.SetTotalValue(data.CardAtrributeVo.GetAttributeValueVo(info.attrId),info.attrValue);
		}
		
		Messenger.Broadcast(CardSystemEvent.CARDSYSTEM_CARD_GROW.ToString(),(object)recv.cardModelId,(object)recv.cardQuality);
	}
	
	void GC_CARD_ITEM_COMPOSE (object obj)
	{
		var recv = (C2007_GC_CARD_ITEM_COMPOSE)obj;
		if (recv.status != (int)Respond.Success) {
			ApplicationGlobal.tooltip.TooltipErrorMessage (ErrorInfo.GetInfo (recv.status));
			// Compose changes no local card data; it only forwards the new itemId, or 0 on
			// failure.
			Messenger.Broadcast<int>(CardSystemEvent.CARDSYSTEM_CARD_COMPOSE.ToString(),0);
			return;
		}
		
		Messenger.Broadcast<int>(CardSystemEvent.CARDSYSTEM_CARD_COMPOSE.ToString(),recv.itemId);
	}
	
	void GC_CARD_DEAL(object val)
	{
		var recv = (C2020_GC_PUB_DRINK)val;
		if (recv.status != (int)Respond.Success) {
			ApplicationGlobal.tooltip.TooltipErrorMessage (ErrorInfo.GetInfo (recv.status));
			return;
		}

        // PlayerVo applies the draw result first; CARDSYSTEM_DEALCARD then carries the whole
        // reply, followed by CARDSYSTEM_HAVECARD.
        GlobalData.PlayerVo.SetGetCardListDataFromServer(recv);
        Messenger.Broadcast<C2020_GC_PUB_DRINK>(CardSystemEvent.CARDSYSTEM_DEALCARD.ToString(), recv );

        Messenger.Broadcast(CardSystemEvent.CARDSYSTEM_HAVECARD.ToString());
	}
	
	void GC_ADD_CARD(object val)
	{
		var recv = (C2007_GC_ADD_CARD)val;
		// Chat data is set from the reply before the status check, so it runs even when the reply
		// failed.
		GlobalData.Chatvo.SetPersonalData (recv);
		if (recv.status != (int)Respond.Success) {
			ApplicationGlobal.tooltip.TooltipErrorMessage (ErrorInfo.GetInfo (recv.status));
			return;
		}

		GlobalData.PlayerVo.SetGetCardListDataFromServer(recv);

		Messenger.Broadcast(CardSystemEvent.CARDSYSTEM_HAVECARD.ToString());
	}
	
	void GC_CARD_INFO(object val)
	{
		var recv = (C2007_GC_CARD_INFO)val;
		if (recv.status != (int)Respond.Success) {
			ApplicationGlobal.tooltip.TooltipErrorMessage (ErrorInfo.GetInfo (recv.status));
			return;
		}
		
		// The whole card list is applied from the reply, then BEGINRESET and CARDSYSTEM_HAVECARD
		// are broadcast in that order.
		GlobalData.PlayerVo.SetCardListDataFromServer (recv);
		
		Messenger.Broadcast(CardSystemEvent.BEGINRESET.ToString ());
	
		Messenger.Broadcast(CardSystemEvent.CARDSYSTEM_HAVECARD.ToString());
	}
	
	void GC_CARD_FREE_DEAL(object val)
	{
		var recv = (C2020_GC_PUB_FREE_DRINK)val;

		if (recv.status != (int)Respond.Success) {
			ApplicationGlobal.tooltip.TooltipErrorMessage (ErrorInfo.GetInfo (recv.status));
			return;
		}
		// Draw timers and counts are refreshed; note the mapping leftDiamondCount to DiamondCount
		// and diamondCount to TenDiamondCount.
		GlobalData.PlayerVo.DiamondTime = recv.diamondTime;
		GlobalData.PlayerVo.GoldTime = recv.goldTime;
		GlobalData.PlayerVo.DiamondCount = recv.leftDiamondCount;
		GlobalData.PlayerVo.TenDiamondCount = recv.diamondCount;
		GlobalData.PlayerVo.GoldCount = recv.goldCount;
		GlobalData.PlayerVo.cup = recv.cupCount;
		Messenger.Broadcast(CardSystemEvent.CARDSYSTEM_DEAL_BIGCAR.ToString());
	}
	
	void GC_GET_STRATEGOS_ADD(object val)
	{
		var recv = (C2007_GC_GET_STRATEGOS_ADD)val;

		// Success changes no local state and broadcasts nothing.
		if (recv.status != (int)Respond.Success) {
			ApplicationGlobal.tooltip.TooltipErrorMessage (ErrorInfo.GetInfo (recv.status));
			return;
		}
	}
	
	public void GC_LUCK_EXCHARGE(object val)
	{
		var recv = (C2020_GC_PUB_EXCHARGE)val;

		if (recv.status != (int)Respond.Success)
		{
			ApplicationGlobal.tooltip.TooltipErrorMessage (ErrorInfo.GetInfo (recv.status));
			return;
		}
		
		// The exchange event is broadcast before cup is updated from capCount.
		Messenger.Broadcast(CardSystemEvent.CARDSYSTEM_EXCHANGE.ToString());
		GlobalData.PlayerVo.cup = recv.capCount;
	}
	
	void GC_PUB_BUY_WINE(object val)
	{
		var recv = (C2020_GC_PUB_BUY_WINE)val;
		
		if (recv.status != (int)Respond.Success)
		{
			ApplicationGlobal.tooltip.TooltipErrorMessage (ErrorInfo.GetInfo (recv.status));		
			return;
		}
		
		// Only broadcasts; no local counts change on success.
		Messenger.Broadcast(CardSystemEvent.CARDSYSTEM_BUY_WINE.ToString());
	}

	/// <summary>
	/// 玩家请求卡牌详细信息
	/// </summary>
	public void CG_CARD_INFO()
	{
		var request = new C2007_CG_CARD_INFO_6030();
		
		NetService.Send(request);
	}

	/// <summary>
	/// 抽卡协议
	/// </summary>
	/// <param name="type">0 or 1</param>
	public void CG_CARD_DEAL(byte type,byte free)
	{
		// type and free are copied as given; the reply arrives in GC_CARD_DEAL.
		var request = new C2020_CG_PUB_DRINK_1003();
		
		request.type = type;
		request.free = free;
		
		NetService.Send(request);
	}
	
	/// <summary>
	/// 卡牌进阶
	/// </summary>
	/// <param name="cardModelId">卡牌模板id</param>
	public void CG_CARD_STAR_LEVEL(int cardModelId)
	{
		var request = new C2007_CG_CARD_STAR_LEVEL_6037();
		
		request.cardModelId = cardModelId;
		
		NetService.Send(request);
	}
	
	/// <summary>
	/// 免费抽酒
	/// </summary>
	public void CG_CARD_FREE_DEAL()
	{
		var request = new C2020_CG_PUB_FREE_DRINK_1001();
		

		
		NetService.Send(request);
	}
	
	/// <summary>
	/// 酿酒，卡牌碎片合成卡牌
	/// </summary>
	/// <param name="itemId">碎片id</param>
	public void CG_CARD_ITEM_COMPOSE(int itemId)
	{
		var request = new C2007_CG_CARD_ITEM_COMPOSE_6039();
		
		request.itemId = itemId;
		
		NetService.Send(request);
	}
	
	/// <summary>
	/// 卡牌升品
	/// </summary>
	/// <param name="cardModelId">卡牌id</param>
	public void CG_CARD_BEGINNER(int cardModelId)
	{
		var request = new C2007_CG_CARD_BEGINNER_6041();
		
		request.cardModelId = cardModelId;
		
		NetService.Send(request);
	}
	
	public void CG_CARD_FAST_ADVANCE(int cardModelId)
	{
		var request = new C2007_CG_CARD_FAST_ADVANCE_6057();
		
		request.cardModelId = cardModelId;
		
		NetService.Send(request);
	}
	
	/// <summary>
	/// pos is the equipment slot; GC_CARD_EQUIP later writes the returned item into EquipList at
	/// the reply's pos.
	/// </summary>
	public void CG_CARD_EQUIP(int cardModelId,int itemModuleId,byte pos)
	{
		var request = new C2007_CG_CARD_EQUIP_6043();
		
		request.cardModelId = cardModelId;
		
		request.itemId = itemModuleId;
		request.pos = pos;
		
		NetService.Send(request);
	}
	
	/// <summary>
	/// 转换卡牌
	/// </summary>
	/// <param name="cardModelId">卡牌id</param>
	public void CG_CARD_CONVERT(int cardModelId)
	{
		// The reply arrives in GC_CARD_CONVERT, which copies the converted card's fields and
		// attributes.
		var request = new C2007_CG_CARD_CONVERT_6049();
		
		request.cardModelId = cardModelId;
		
		NetService.Send(request);
	}
	
	/// <summary>
	/// 去掉红点
	/// </summary>
	/// <param name="cardModelId">卡牌模板id</param>
	public void CG_CARD_REMOVE_RED_DOT(int cardModelId)
	{
		var request = new C2007_CG_CARD_REMOVE_RED_DOT_6051();
		
		request.cardModelId = cardModelId;
		
		NetService.Send(request);
	}
	/// <summary>
	/// 卡牌品级变化 
	/// </summary>
	/// <param name="cardModelId">卡牌模板id</param>
	public void CG_CARD_SWORD(int cardModelId)
	{
		// The reply arrives in GC_CARD_SWORD, which updates CardSword only if the card is held
		// locally.
		var request = new C2007_CG_CARD_SWORD_6053();
		request.cardModelId = cardModelId;
		
		NetService.Send(request);
	}
	
	/// <summary>
	/// 使用酒充当武将卡牌
	/// </summary>
	public void CG_GET_STRATEGOS_ADD()
	{
		var request = new C2007_CG_GET_STRATEGOS_ADD_6055();
		
		NetService.Send(request);
	}
	
	public void CG_CARD_FAST_EQUIP(int cardModelId)
	{
		// The reply arrives in GC_CARD_FAST_EQUIP, which rewrites the equipment slots in order.
		var request = new C2007_CG_CARD_FAST_EQUIP_6059();
		
		request.cardModelId = cardModelId;
		
		NetService.Send(request);
	}

	/// <summary>
	/// 兑换
	/// </summary>
	public void CG_LUCK_EXCHARGE(int goodsId)
	{
		var request = new C2020_CG_PUB_EXCHARGE_1005();
		
		request.goodsId = goodsId;
		
		NetService.Send(request);
	}

	/// <summary>
	/// 购买酒
	/// </summary>
	public void CG_PUB_BUY_WINE(int id)
	{
		// The id is copied as given; the reply handler GC_PUB_BUY_WINE only broadcasts
		// CARDSYSTEM_BUY_WINE.
		var request = new C2020_CG_PUB_BUY_WINE_1007();
		request.id = id;
		NetService.Send(request);
	}
}
