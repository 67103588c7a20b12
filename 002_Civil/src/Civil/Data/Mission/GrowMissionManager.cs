/*
 * Keeps the player's grow-type missions in two id-keyed dictionaries: missions still in progress
 * and missions waiting for their reward to be claimed. The server mission packets are filtered
 * through the "task" config table, and only entries whose task type is the grow type are kept.
 * Each kept mission is sorted into one of the dictionaries by comparing its state with the
 * wait-submit state. Initialize must run before any Update or AddGrowMission call, because the
 * dictionaries are only created there. GrowMissionVO holds one mission's config and progress, and
 * GetOutputs resolves its reward list through the output data manager.
 */
namespace Civil.Data.Mission
{
    public class GrowMissionManager : IDispose
    {
        #region 基础属性

        //进行中数据
        public System.Collections.Generic.Dictionary<int,GrowMissionVO> UnfinishedMissions { get; private set; }
        //领奖中数据
        public System.Collections.Generic.Dictionary<int, GrowMissionVO> RewardMissions { get; private set; }

        /// <summary>
        /// True as soon as at least one grow mission sits in RewardMissions, meaning it has reached
        /// the wait-submit state.
        /// </summary>
        public bool HasCanGetRewardMission { get { return RewardMissions.Count > 0; } }

        #endregion

        #region 主体接口
        public GrowMissionManager()
        { }

        /// <summary>
        /// 初始化
        /// </summary>
        public override void Initialize()
        {
            // The dictionaries are created here and not in the constructor, so a call to Update or
            // AddGrowMission before Initialize hits a null reference.
            UnfinishedMissions = new System.Collections.Generic.Dictionary<int, GrowMissionVO>();
            RewardMissions = new System.Collections.Generic.Dictionary<int, GrowMissionVO>();
        }

        /// <summary>
        /// 修改属性
        /// </summary>
        public void Update(C2013_GC_GET_MISSIONS data)
        {
            // A full mission list replaces the previous state: both dictionaries are emptied
            // first, so a mission missing from this packet disappears. A null list leaves both
            // dictionaries empty.
            UnfinishedMissions.Clear();
            RewardMissions.Clear();
            if (data.missionList == null)
                return;
            for (int i = 0; i < data.missionList.Length; i++)
            {
      
                listMission mission = data.missionList[i];
                if (mission == null)
                {
                    UnityEngine.Debug.LogError("error:one of missions is null ");
                    // This handler ends the whole pass at the first null entry, so missions later
                    // in the array are not loaded.
                    return;
                }

                // Non-grow missions in the same packet are skipped here, so both dictionaries hold
                // grow missions only.
                TaskData task = (TaskData)DATA.GetItemInFileById("task", mission.missionId);
                if (task.taskType != GcMissionVo.MissionType_GROW)
                {
                    continue;
                }
                GrowMissionVO growMission = new GrowMissionVO();

                byte missionState = mission.missionState;
                // A state below wait-submit goes to UnfinishedMissions as UN_GET, and a state
                // equal to it goes to RewardMissions as GETTING. A state above it is not stored at
                // all. Only the first progress entry is read: for example, progress 3 of max 10
                // gives ProgressNum 3 and CompletionNum 10.
                if (missionState < GcMissionVo.MissionState_WAIT_SUBMIT)
                {
                    growMission.SetData(mission.missionId, GrowMissionState.UN_GET, mission.missionProgressList[0].curProgress, mission.missionProgressList[0].maxProgress);
                    // Dictionary.Add throws if the same mission id appears twice in one packet.
                    UnfinishedMissions.Add(mission.missionId, growMission);
                }
                if (missionState == GcMissionVo.MissionState_WAIT_SUBMIT)
                {
                    growMission.SetData(mission.missionId, GrowMissionState.GETTING, mission.missionProgressList[0].curProgress, mission.missionProgressList[0].maxProgress);
                    RewardMissions.Add(mission.missionId, growMission);
                }
            }
        }

        public void Update(C2013_GC_MISSION_UPDATE data)
        {
            // This update also rebuilds both dictionaries from scratch instead of patching single
            // entries, but it logs and skips a null entry instead of stopping.
            UnfinishedMissions.Clear();
            RewardMissions.Clear();
            if (data.missionList == null)
                return;
            for (int i = 0; i < data.missionList.Length; i++)
            {
                listMission mission = data.missionList[i];
                if (mission == null)
                {
                    UnityEngine.Debug.LogError("error:one of missions is null ");
                    continue;
                }

                TaskData task = (TaskData)DATA.GetItemInFileById("task", mission.missionId);
                if (task.taskType != GcMissionVo.MissionType_GROW)
                {
                    continue;
                }
                GrowMissionVO growMission = new GrowMissionVO();

                byte missionState = mission.missionState;
                if (missionState < GcMissionVo.MissionState_WAIT_SUBMIT)
                {
                    growMission.SetData(mission.missionId, GrowMissionState.UN_GET, mission.missionProgressList[0].curProgress, mission.missionProgressList[0].maxProgress);
                    UnfinishedMissions.Add(mission.missionId, growMission);
                }
                if (missionState == GcMissionVo.MissionState_WAIT_SUBMIT)
                {
                    growMission.SetData(mission.missionId, GrowMissionState.GETTING, mission.missionProgressList[0].curProgress, mission.missionProgressList[0].maxProgress);
                    RewardMissions.Add(mission.missionId, growMission);
                }
            }
        }

        public void AddGrowMission(C2013_GC_ADD_MISSION data)
        {
            // New missions are merged in without clearing. Dictionary.Add throws if the id is
            // already in the dictionary it is added to.
            if (data.missionAddList == null)
                return;
            for (int i = 0, max = data.missionAddList.Length; i < max; i++)
            {
                listAddMission mission = data.missionAddList[i];
                if (mission == null)
                {
                    UnityEngine.Debug.LogError("error:one of missions is null ");
                    continue;
                }

                TaskData task = (TaskData)DATA.GetItemInFileById("task", mission.missionId);

                if (task.taskType != GcMissionVo.MissionType_GROW)
                {
                    continue;
                }
                GrowMissionVO growMission = new GrowMissionVO(); 

                byte missionState = mission.missionState;
                if (missionState < GcMissionVo.MissionState_WAIT_SUBMIT)
                {
                    growMission.SetData(mission.missionId, GrowMissionState.UN_GET, mission.missionProgressList[0].curProgress, mission.missionProgressList[0].maxProgress);
                    UnfinishedMissions.Add(mission.missionId, growMission);
                }
                if (missionState == GcMissionVo.MissionState_WAIT_SUBMIT)
                {
                    growMission.SetData(mission.missionId, GrowMissionState.GETTING, mission.missionProgressList[0].curProgress, mission.missionProgressList[0].maxProgress);
                    RewardMissions.Add(mission.missionId, growMission);
                }       
            }
        }

        #region 销毁数据
        /// <summary>
        /// 内存碎片处理
        /// </summary>
        public override void Dispose(bool gc = false)
        {
            // The dictionaries are emptied but kept, so the manager can be filled again without
            // calling Initialize.
            UnfinishedMissions.Clear();
            RewardMissions.Clear();
        }
        #endregion
        #endregion
    }

    /// <summary>
    /// Display data for one grow mission: config row, state, progress, jump type, and ordering
    /// fields copied from the task table.
    /// </summary>
    public class GrowMissionVO
    {
        public TaskData StaticData;
        public int GUID;
        public GrowMissionState State;
        public int ProgressNum;
        public int CompletionNum;
        public int JumpType;
        public int prevTaskId;
        public int order_num;
        public int show_num;
        public bool FinishShow;

        public GrowMissionVO()
        {
        }

        /// <summary>
        /// The guid serves both as the mission key and as the config id. Static data comes from the
        /// mission data manager, and the prerequisite and order fields come from the "task" table.
        /// SetCompletion then adds the jump type and progress.
        /// </summary>
        public void SetData(int guid, GrowMissionState state, int progressNum, int completionNum)
        {
            GUID = guid;
            StaticData = GlobalData.MissionDataMng.GetMissionById(guid);
            State = state;

            TaskData t = (TaskData)DATA.GetItemInFileById("task", GUID);
            this.prevTaskId = t.prevTaskId;
            this.order_num = t.order_num;
            this.show_num = t.show_num;

            SetCompletion(guid, progressNum, completionNum);
        }

        /// <summary>
        /// This overload looks up static data by modelId instead of guid and sets only id, data and
        /// state. Progress, jump type and order fields keep their previous values.
        /// </summary>
        public void SetData(int guid, int modelId,GrowMissionState state)
        {
            GUID = guid;
            StaticData = GlobalData.MissionDataMng.GetMissionById(modelId);
            State = state;

        }
        #region 外部调用
        /// <summary>
        /// StaticData must already be set. The reward output id is turned into a string key, and
        /// GetNewOutPut throws if the new_output table has no row for it.
        /// </summary>
        public System.Collections.Generic.List<OutputDataBaseVO> GetOutputs()
        {
            int id = StaticData.rewardOutPutId;
            return GlobalData.OutputDataMng.GetNewOutPut(id.ToString()).NewOwnLists;
        }

        public void SetCompletion( int completionModelId, int progressNum,  int completionNum)
        {
            // SetData passes the mission id here, so the jump type comes from the same task row.
            // completionNum is the target progress.
            TaskData task = (TaskData)DATA.GetItemInFileById("task", completionModelId);
            JumpType = task.jumpEvent;
            CompletionNum = completionNum;
            ProgressNum = progressNum;
        }

        #endregion
    }
}
