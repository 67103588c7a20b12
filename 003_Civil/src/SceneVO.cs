/*
 * Holds the state of one battle. ParseSceneInfo copies the init message's ids and flags, looks up
 * the battle's table row by BattleId and loads the map's JSON config by MapModeId, so it must run
 * before Config or CurrentBattleData are read. The two AddEnemyAction overloads turn enemy card
 * and skill messages into EnemyActionVO entries, queued in arrival order.
 */
using System.Collections.Generic;
using System.Text.Json;
using Civil.Const;
using UnityEngine;

namespace Civil.Data.Scene
{
	/// <summary>
	/// The running battle: what C2004_GC_FIGHT_INIT set up and what the server tells during it.
	/// </summary>
	public class SceneVO
	{
		public int BattleId;
		public int MapModeId;
		public int CameraIndex;
		public int FightScript;
		public bool IsPvp;
		public SceneInfo Config;
		public BattleData CurrentBattleData;
		public long TimeLimited;
		public int TroopDirection;
		public bool HasBattleGuide;
		public bool isBattleGuid;
		public bool IsGuideGeneralSkill;
		public int selectNum;
		public int EnemyGaneralId;
		public int EnemyGeneralStar;
		public C2004_GC_ENEMY_GENERAL EnemyGaneralInfo;
		public C2004_GC_INIT_GENERAL GaneralInfo;
		public C2004_GC_FOOD_USE GcFoodUse;
		public C2004_GC_PLAYER_RESULT_FIGHT GcPlayerResult;
		public Queue<EnemyActionVO> EnemyActionVos = new Queue<EnemyActionVO>();
		public Queue<EnemyActionVO> EnemyGaneralIdSkill = new Queue<EnemyActionVO>();

		public void ParseSceneInfo(C2004_GC_FIGHT_INIT msg)
		{
			BattleId = msg.battleId;
			MapModeId = msg.mapId;
			CameraIndex = msg.camp;
			FightScript = msg.fightScript;
			// Only a pvp value of exactly 1 counts as PvP; 0, 2 or any other value gives false.
			IsPvp = msg.pvp == 1;
			// When the lookup gives null, an empty BattleData takes its place, so
			// CurrentBattleData is never null after this call.
			CurrentBattleData = (BattleData)DATA.GetItemInFileById("battle", BattleId) ?? new BattleData();
			// Config is null when the map has no config asset, as LoadConfig shows.
			Config = LoadConfig(MapModeId);
		}

		public bool IsPvPBattle()
		{
			return IsPvp;
		}

		public void AddEnemyAction(C2004_GC_ENEMY_CARD msg)
		{
			var card = new Civil.Data.Card.CardVO { CardModelId = msg.cardModelId, CardStar = msg.level, CardQuality = msg.cardQuality };
			card.FixedData = Civil.Data.Skill.SkillDataManager.GetCardSkill(msg.cardModelId);
			EnemyActionVos.Enqueue(new EnemyActionVO { ActionType = EnemyActionType.Card, cardVO = card });
		}

		public void AddEnemyAction(C2004_GC_ENEMY_SKILL msg)
		{
			var hole = new GeneralSkillHoleVO();
			// The enemy skill id goes in the generalModelId field of an otherwise empty
			// listFightGeneral, and hole.Skill is read only after SetSkillHoleData has run on it.
			hole.SetSkillHoleData(new listFightGeneral { generalModelId = msg.generalSkillId });
			EnemyActionVO vo = new EnemyActionVO { ActionType = EnemyActionType.Skill, skillVO = hole.Skill };
			EnemyActionVos.Enqueue(vo);
			// The same VO instance goes into both queues, so dequeuing it from one leaves it in
			// the other.
			EnemyGaneralIdSkill.Enqueue(vo);
		}

		public static SceneInfo LoadConfig(int mapId)
		{
			// The path is Maps/Config/ plus the map id: map 12 loads the TextAsset at
			// Maps/Config/12 under a Resources folder, and a missing asset gives null.
			TextAsset text = Resources.Load<TextAsset>("Maps/Config/" + mapId);
			// IncludeFields is set because System.Text.Json otherwise fills only properties, and
			// public fields of SceneInfo would keep their defaults.
			return text == null ? null : JsonSerializer.Deserialize<SceneInfo>(text.text, new JsonSerializerOptions { IncludeFields = true });
		}
	}
}
