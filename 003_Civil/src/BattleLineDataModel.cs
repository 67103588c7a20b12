/*
 * Builds lineup requests for a strategos and applies the server's lineup update to the shared
 * strategos data. The city-war helpers flatten a twelve-slot lineup into the reused cardObjs
 * array, holding card model ids with 0 for empty slots, and pass it to
 * CitySystemDataModel.CG_CITY_EMBATTLE. EmbattleWithMercenary instead fills the reused cardObjects
 * list of CardVO and sends it through CG_EMBATTLE_UPDATE. init must run before any of these,
 * because it allocates both buffers and registers GC_EMBATTLE_UPDATE. That handler stores the
 * reply on the strategos and broadcasts a refresh when not in city war.
 */
using System;
using System.Collections.Generic;
using Civil.Data.Card;
using Civil.Data.Strategos;

public class BattleLineDataModel : BaseDataModel
{
	public static readonly BattleLineDataModel Instance = new BattleLineDataModel();
	
	/// <summary>
	/// Shared buffer of MaxLineupNum boxed ints sent as the city lineup; each call overwrites every
	/// slot, so its contents only matter between filling and sending.
	/// </summary>
	private object[] cardObjs;
	private List<CardVO> cardObjects; 
	/// <summary>
	/// Slot count for every lineup loop; any lineupCards list passed in must hold at least this
	/// many entries, or indexing it throws.
	/// </summary>
	private int MaxLineupNum = 12;
	
	public void init()
	{
		cardObjects = new List<CardVO>();
		cardObjs = new object[MaxLineupNum];
		
		NetService.Add(20528102, new ProtocolAction(this.GC_EMBATTLE_UPDATE));
	}
	
	private void GC_EMBATTLE_UPDATE(object obj)
	{
		var val = obj as C2052_GC_EMBATTLE_UPDATE;
		// When DealStatus returns true the handler stops here and no strategos data changes.
		if(DealStatus(val.status, true)) return;
		
		// The strategos named in the reply becomes current, and its sword count and city-war card
		// list are overwritten with the server's values.
		StrategosItemVO stritemvo = GlobalData.Strategosvo.GetStrategosById(val.strategosModelId);
		GlobalData.Strategosvo.CurrentStrategos = stritemvo;
		stritemvo.SwordCount = val.synthesisSword;
		stritemvo.SetCityWarCardList(val.cardModelIdList);
		// During city war the data is still updated, but the refresh event is not broadcast.
		if (!GameCommonValue.IsInCityWar) {
			Messenger.Broadcast(StrategosModuleEvent.STRATEGOS_UPDATE.ToString());
		}
	}
	
	/// <summary>
	/// 阵容中不插入佣兵
	/// </summary>
	/// <param name="strategosid">Strategosid.</param>
	public void ClearEmbattleWithoutMercenary (int strategosid)
	{
		// Array.Clear leaves nulls, so each slot is then set to a boxed 0 and the request carries
		// twelve zero ids rather than nulls.
		Array.Clear(cardObjs, 0, MaxLineupNum);
		// 先初始为0
		for(int i=0; i<MaxLineupNum; i++)
			cardObjs[i] = 0;
		
		CitySystemDataModel.Instance.CG_CITY_EMBATTLE(strategosid, cardObjs);
	}
	
	/// <summary>
	/// 阵容中不插入佣兵
	/// </summary>
	/// <param name="strategosid">Strategosid.</param>
	/// <param name="Cardvo">Cardvo.</param>
	/// <param name="lineupCards">Lineup cards.</param>
	/// <param name="isAdd">If set to <c>true</c> is add.</param>
	public void EmbattleWithOutMercenary (int strategosid, CardVO Cardvo, List<object> lineupCards, bool isAdd = true)
	{
		// i ends one past the last occupied slot, so the new card goes after the last card, not
		// into the first gap; e.g. cards in slots 0 and 3 give i = 4, so Cardvo lands in slot 4
		// while slots 1 and 2 stay 0.
		int i = 0;
		Array.Clear(cardObjs, 0, MaxLineupNum);
		
		// 目前阵容是已上场的
		for(int j=0; j<MaxLineupNum; j++) {
			if(lineupCards[j] == null) {
				cardObjs[j] = 0;
			} else {
				cardObjs[j] = ((CardVO)lineupCards[j]).CardModelId;
				i = j+1;
			}
		}
		
		// If slot 11 is occupied, i reaches 12 and the card is not added; with isAdd false the
		// current lineup is resent unchanged.
		if(isAdd && i < MaxLineupNum)
			cardObjs[i] = Cardvo.CardModelId;
		
		CitySystemDataModel.Instance.CG_CITY_EMBATTLE(strategosid, cardObjs);
	}
	/// <summary>
	/// 阵容中不插入佣兵
	/// </summary>
	/// <param name="strategosid">Strategosid.</param>
	/// <param name="Cardvo">Cardvo.</param>
	/// <param name="lineupCards">Lineup cards.</param>
	public void EmbattleWithOutMercenary (int strategosid, CardVO Cardvo, List<CardVO> lineupCards)
	{
		// Same placement rule as the object-list overload, but a null Cardvo replaces the isAdd
		// flag, so passing null resends the current lineup.
		int i = 0;
		Array.Clear(cardObjs, 0, MaxLineupNum);
		
		// 目前阵容是已上场的
		for(int j=0; j<MaxLineupNum; j++) {
			if(lineupCards[j] == null) {
				cardObjs[j] = 0;
			} else {
				cardObjs[j] = lineupCards[j].CardModelId;
				i = j+1;
			}
		}

		if(i < MaxLineupNum && Cardvo != null)
			cardObjs[i] = Cardvo.CardModelId;
		
		CitySystemDataModel.Instance.CG_CITY_EMBATTLE(strategosid, cardObjs);
	}
	
	/// <summary>
	/// 阵容插入佣兵
	/// </summary>
	/// <param name="strategosid">Strategosid.</param>
	/// <param name="Cardvo">Cardvo.</param>
	/// <param name="lineupCards">Lineup cards.</param>
	/// <param name="isAdd">If set to <c>true</c> is add.</param>
	public void EmbattleWithMercenary (int strategosid, CardVO Cardvo, List<object> lineupCards, bool isAdd = true)
	{
		// Rebuilt on every call; empty slots stay as null entries so each card keeps its slot
		// position in the request.
		cardObjects.Clear();
		
		int i = 0;
		
		for(int j=0; j<MaxLineupNum; j++) {
			if(lineupCards[j] == null) {
				cardObjects.Add(null);
			} else {
				cardObjects.Add((CardVO)lineupCards[j]);
				i = j+1;
			}
		}
		
		if(isAdd && i < MaxLineupNum)
			cardObjects[i] = Cardvo;
		
		// Goes through CG_EMBATTLE_UPDATE with the GameCommonValue.Battle handler id, not through
		// the city request.
		CG_EMBATTLE_UPDATE(strategosid, (int)GameCommonValue.Battle, cardObjects);
	}
	
	/// <summary>
	/// 挑战县城 进入战斗
	/// </summary>
	/// <param name="battleid">可能是城市或者竞技（1.城市、2.竞技）	</param>
	public void CG_EMBATTLE_FIGHT (int battleid)
	{ 
		var request = new C2052_CG_EMBATTLE_FIGHT_8100();
		request.battleHandlerId = battleid;        //可能是城市或者竞技（1.城市、2.竞技）

		NetService.Send(request); 
	}
	
	/// <summary>
	/// Cs the emebattle update.
	/// </summary>
	/// <param name="strategosid">武将ID</param>
	/// <param name="battleid">可能是城市或者竞技（1.城市、2.竞技）	</param>
	/// <param name="cardlist">卡牌集合</param>
	public void CG_EMBATTLE_UPDATE (int strategosid, int battleid, List<CardVO> cardlist)
	{
		// One entry per slot: a positive instance Id is sent when present, otherwise the
		// CardModelId; a null card gives an entry with neither set, which keeps later positions
		// aligned.
		listCardModelId[] cardModelList = new listCardModelId[cardlist.Count];
		
		int length = cardlist.Count;
		
		for(int k=0; k<length; k++) {
			listCardModelId tempVo = new listCardModelId();
			if(cardlist[k] != null) {
				if(cardlist[k].Id > 0) {
					tempVo.id = cardlist[k].Id;
				} else {
					tempVo.cardModelId = cardlist[k].CardModelId;	
				}
			}
			
			cardModelList[k] = tempVo;
		}

		var request = new C2052_CG_EMBATTLE_UPDATE_8101();
		request.strategosModelId = strategosid;        //武将ID
		request.battleHandlerId = battleid;        //可能是城市或者竞技（1.城市、2.竞技）	
		request.cardModelIdList = cardModelList;       // 卡牌集合
		
		NetService.Send(request); 
	}
}
