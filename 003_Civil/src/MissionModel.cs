/*
 * Keeps the client's mission state in step with the server. Replies update
 * GlobalData.MissionDataMng for main missions, DailyMissionMng for daily ones and GrowMissionMng
 * for growth ones, choosing the branch from the task type read from the task config table, then
 * broadcast MissionEvent messages for the views. Main missions reaching the wait-submit state are
 * submitted automatically through CG_SUBMIT_MISSION, and a failed submit triggers a full
 * CG_GET_MISSIONS resync. Two requests keep state for their reply: the name change remembers the
 * chosen name and the talk request remembers its mission id.
 */
using Civil.Data.Mission;
using Proto;
using System;
using System.Collections.Generic;
using Telnefen.Code.Logic;
using Telnefen.Core.Base;
using UnityEngine;
using ND.Hotfix;

public class MissionModel
{
    /// <summary>
    /// When this main mission is submitted successfully, a mission start is logged to the SDK
    /// before its completion.
    /// </summary>
    public const int FASET_MAIN_MISSION_ID = 110000;
    /// <summary>
    /// Name last sent by CG_MISSION_PLAYER_NAME; the success reply writes it to the player, so only
    /// the latest request's name is applied.
    /// </summary>
    private String changename;

    private MissionModel()
    {
    }

    public static readonly MissionModel Instance = new MissionModel();
    /// <summary>
    /// Mission id remembered by CG_MISSION_TALK for GC_MISSION_TALK, which looks it up to decide on
    /// navigation.
    /// </summary>
    int missionId_;
    public void Init()
    {
        NetService.Add(20131002, GC_GET_MISSIONS);
        NetService.Add(20131010, GC_MISSION_TALK);
        NetService.Add(20131006, GC_MISSION_UPDATE);
        NetService.Add(20131004, GC_SUBMIT_MISSION);
        NetService.Add(20131008, GC_ADD_MISSION);
        NetService.Add(20131014, GC_FRISH_BATTLE);
        NetService.Add(20131012, GC_MISSION_PLAYER_NAME);

    }
    private void GC_MISSION_PLAYER_NAME(object obj)
    {
        C2013_GC_MISSION_PLAYER_NAME info = (C2013_GC_MISSION_PLAYER_NAME)obj;
		// On failure the error is shown and the name dialog is reopened for the current main
		// mission so the player can enter another name.
		if(info.status!=0){
			ApplicationGlobal.tooltip.TooltipErrorMessage(ErrorInfo.GetInfo(info.status));
			TaskData taskData = GlobalData.MissionDataMng.GetMainMission();
            NameDialogurePanel mPanel = WindowStack.Instance.OpenWindow(WindowResId.NameDialogurePanel , null , false) as NameDialogurePanel;
            mPanel.ShowInputName(taskData);
            return;
		}
        Civil.Data.Scene.PlayerVO playerVo = GlobalData.PlayerVo;
        // The name stored when the request was sent is applied here.
        playerVo.playerName = changename;

        Messenger.Broadcast(PlayerInformationEvent.EVENT_CHANGE_NAME.ToString());
        Messenger.Broadcast("sdk_create_player");

    }
    private void GC_GET_MISSIONS(object val)
    {
        C2013_GC_GET_MISSIONS info = (C2013_GC_GET_MISSIONS)val;
        if (info.status != 0) return;
        GcMissionVo vo = new GcMissionVo();
        // A fresh GcMissionVo replaces the previous one entirely, so missions cached earlier are
        // discarded.
        vo.InitData(info);
        GlobalData.MissionDataMng.GCMissionVo = vo;
        if (GlobalData.MissionDataMng.GCMissionVo != null)
        {
            TaskData taskData = GlobalData.MissionDataMng.GetMainMission();

            // The same reply also refreshes the daily and growth mission managers, each followed
            // by its own update broadcast.
            GlobalData.DailyMissionMng.Update(info);
            Messenger.Broadcast(MissionEvent.EVENT_DAILYMISSIONINFO_UPDATE.ToString());

            GlobalData.GrowMissionMng.Update(info);
            Messenger.Broadcast(MissionEvent.EVENT_GROW_FOR_WELFARE_UPDATE.ToString());

            Messenger.Broadcast<GcMissionVo>(MissionEvent.EVENT_MISSION_UPDATE.ToString(), vo);

            listMission mainInfo = GlobalData.MissionDataMng.GetPushUpMainMission();

            // A main mission that arrives already waiting for submission is submitted at once.
            if (mainInfo != null && mainInfo.missionState == GcMissionVo.MissionState_WAIT_SUBMIT) CG_SUBMIT_MISSION(mainInfo.missionId);

            Messenger.Broadcast("fo_need_check_function_open");
        }
        else
        {
            Debug.LogError("主线任务 GlobalData.MissionDataMng.MissionMainViewVo  is null");
        }
    }
    private void GC_MISSION_TALK(object val)
    {
        Debug.Log("GC_MISSION_TALK");
        C2013_GC_MISSION_TALK info = (C2013_GC_MISSION_TALK)val;
        if (info.status != 0)
        {
            return;
        }
        // Relies on missionId_ from the most recent CG_MISSION_TALK; a nonzero where value is
        // broadcast so the navigator can act on it.
        TaskData taskData = GlobalData.MissionDataMng.GetMissionById(this.missionId_);
        if (!taskData.where.Equals(0))
        {
            Messenger.Broadcast<int>(MissionEvent.EVENT_CHECK_NAVIGATOR.ToString(), taskData.where);
        }

    }
    private void GC_MISSION_UPDATE(object val)
    {
        C2013_GC_MISSION_UPDATE info = (C2013_GC_MISSION_UPDATE)val;

        if (info.status != 0) return;
        // Each entry is classified by the taskType in the task config, looked up by missionId.
        for (int i = 0; i < info.missionList.Length; i++)
        {
            TaskData task = (TaskData)DATA.GetItemInFileById("task", info.missionList[i].missionId);
           
            if (task.taskType == GcMissionVo.MissionType_MAIN)
            {
                if (GlobalData.MissionDataMng != null && GlobalData.MissionDataMng.GCMissionVo != null)
                {
                    listMission cache = GlobalData.MissionDataMng.GCMissionVo.GetMissionById(info.missionList[i].missionId);

                    // Only the state of a main mission already cached in GCMissionVo is updated;
                    // unknown ids are skipped.
                    if (cache != null) cache.missionState = info.missionList[i].missionState;
                }

                // Reaching wait-submit submits the main mission immediately.
                if (info.missionList[i].missionState == GcMissionVo.MissionState_WAIT_SUBMIT &&
                    GlobalData.MissionDataMng.GetMissionById(info.missionList[i].missionId).taskType.Equals(GcMissionVo.MissionType_MAIN))
                {
                    CG_SUBMIT_MISSION(info.missionList[i].missionId);
                }
            }
            else if (task.taskType == GcMissionVo.MissionType_DAILY)
            {
                Dictionary<int, DailyMissionVO> daily = GlobalData.DailyMissionMng.DicDailyMissions;

                // Daily missions not already in DicDailyMissions are ignored, and progress is read
                // from the first entry of missionProgressList, so each daily entry needs at least
                // one.
                if (daily.ContainsKey(info.missionList[i].missionId))
                {
                    daily[info.missionList[i].missionId].ProgressNum = info.missionList[i].missionProgressList[0].curProgress;
                    DailyMissionVO vo = daily[info.missionList[i].missionId];
                    // Wait-submit maps to CAN_COMMIT, any other state to RUNNING.
                    if (info.missionList[i].missionState == GcMissionVo.MissionState_WAIT_SUBMIT)
                    {
                        vo.SetData(info.missionList[i].missionId, DailyMissionState.CAN_COMMIT,
                            info.missionList[i].missionProgressList[0].curProgress, info.missionList[i].missionProgressList[0].maxProgress);
                    }
                    else
                    {
                        vo.SetData(info.missionList[i].missionId, DailyMissionState.RUNNING,
                            info.missionList[i].missionProgressList[0].curProgress, info.missionList[i].missionProgressList[0].maxProgress);
                    }
                }
            }
            else if (task.taskType == GcMissionVo.MissionType_GROW)
            {
                Dictionary<int, GrowMissionVO> cachList = GlobalData.GrowMissionMng.UnfinishedMissions;

                // Only growth missions still in UnfinishedMissions are handled, again using the
                // first progress entry.
                if (cachList.ContainsKey(info.missionList[i].missionId))
                {
                    cachList[info.missionList[i].missionId].ProgressNum = info.missionList[i].missionProgressList[0].curProgress;

                    if (info.missionList[i].missionState == GcMissionVo.MissionState_WAIT_SUBMIT)
                    {
                        GrowMissionVO vo = cachList[info.missionList[i].missionId];
                        vo.SetData(info.missionList[i].missionId, GrowMissionState.CAN_REWARD,
                              info.missionList[i].missionProgressList[0].curProgress, info.missionList[i].missionProgressList[0].maxProgress);
                        // A growth mission that can be rewarded moves from UnfinishedMissions to
                        // RewardMissions; Dictionary.Add throws if the id is already there.
                        Dictionary<int, GrowMissionVO> rewardList = GlobalData.GrowMissionMng.RewardMissions;
                        rewardList.Add(info.missionList[i].missionId, vo);
                        if (GlobalData.GrowMissionMng.UnfinishedMissions.ContainsKey(info.missionList[i].missionId))
                            GlobalData.GrowMissionMng.UnfinishedMissions.Remove(info.missionList[i].missionId);
                     
                        // In the world scene the completion is announced now; elsewhere FinishShow
                        // is set on the reward entry instead.
                        if (ApplicationGlobal.gameController.sceneDefinition == SceneDefinition.SCENE_WORLD)
                        {
                            Messenger.Broadcast<int>("new_grow_mission_can_commit", info.missionList[i].missionId);
                        }
                        else
                        {
                            rewardList[info.missionList[i].missionId].FinishShow = true;
                        }
                       
                    }
                }
            }
        }

        // These three broadcasts run once per reply, after every entry, whatever mission types
        // were present.
        Messenger.Broadcast(MissionEvent.EVENT_DAILYMISSIONINFO_UPDATE.ToString());
        Messenger.Broadcast(MissionEvent.EVENT_GROW_FOR_WELFARE_UPDATE.ToString());
        Messenger.Broadcast(MissionEvent.EVENT_CHECK_RED_TIP.ToString());
    }

    private void GC_SUBMIT_MISSION(object val)
    {
        C2013_GC_SUBMIT_MISSION info = (C2013_GC_SUBMIT_MISSION)val;

        // A rejected submit resyncs the whole mission list from the server instead of showing an
        // error.
        if (info.status != 0)
        {
            CG_GET_MISSIONS();
            return;
        }
        int missionId = info.missionId;

        if (GlobalData.MissionDataMng.GCMissionVo != null)
        {
            listMission listMission = GlobalData.MissionDataMng.GCMissionVo.GetMissionById(missionId);

            if (listMission != null)
            {
                // The mission is recorded as finished and its cached state set to FINISH before
                // any SDK logging.
                GlobalData.MissionDataMng.GCMissionVo.AddFinishMissionById(listMission.missionId);
                listMission.missionState = GcMissionVo.MissionState_FINISH; 
                TaskData task = (TaskData)DATA.GetItemInFileById("task", listMission.missionId);
                if (task.taskType == GcMissionVo.MissionType_MAIN)
                {
                    if(listMission.missionId == FASET_MAIN_MISSION_ID)
                    {
                        SDKLogData.MissionStart(listMission.missionId);
                    }
                    SDKLogData.MissionCompleted(listMission.missionId);
                    Messenger.Broadcast<int>(MissionEvent.EVENT_MISSION_SUBMIT_SUCCESS.ToString(), missionId);
                }

            }
        }


        // The daily and growth cleanup runs even when GCMissionVo is null or lacks the id, each
        // removal guarded by its own ContainsKey check.
        if (GlobalData.DailyMissionMng.DicDailyMissions.ContainsKey(missionId))
        {
            GlobalData.DailyMissionMng.Remove(missionId);
            Messenger.Broadcast(MissionEvent.EVENT_DAILYMISSIONINFO_UPDATE.ToString());
        }
        if (GlobalData.GrowMissionMng.RewardMissions.ContainsKey(missionId))
        {
            GlobalData.GrowMissionMng.RewardMissions.Remove(missionId);
            Messenger.Broadcast(MissionEvent.EVENT_GROW_FOR_WELFARE_UPDATE.ToString());
        }
    }

    private void GC_ADD_MISSION(object val)
    {
        C2013_GC_ADD_MISSION info = (C2013_GC_ADD_MISSION)val;
        if (info.status != 0)
        {
            ApplicationGlobal.tooltip.TooltipErrorMessage(ErrorInfo.GetInfo(info.status));
            return;
        }
        for (int i = 0, iMax = info.missionAddList.Length; i < iMax; i++)
        {
            int missionId = info.missionAddList[i].missionId;
            byte missionState = info.missionAddList[i].missionState;

            TaskData task = (TaskData)DATA.GetItemInFileById("task", missionId);

            if (task.taskType == GcMissionVo.MissionType_MAIN)
            {

                listMission cache = new listMission();
                cache.missionId = missionId;
                cache.missionState = missionState;

                // A null GCMissionVo returns from the whole handler, so later entries and the
                // daily and growth updates below are skipped too.
                if (GlobalData.MissionDataMng.GCMissionVo == null) return;

                GlobalData.MissionDataMng.GCMissionVo.AddMission(cache);
                TaskData taskData = GlobalData.MissionDataMng.GetMainMission();
                // The SDK start log uses the main mission returned by GetMainMission after the
                // add, not necessarily the id just added.
                SDKLogData.MissionStart(taskData.id);
                  Messenger.Broadcast<GcMissionVo>(MissionEvent.EVENT_MISSION_ADD_SUCCESS.ToString(), GlobalData.MissionDataMng.GCMissionVo);

                if (ApplicationGlobal.gameController.sceneDefinition == SceneDefinition.SCENE_WORLD)
                {
                    Messenger.Broadcast(MissionEvent.EVENT_MISSION_ADD_SUCCESS_UPDATE.ToString());
                }

                // Main missions that arrive as FINISH or WAIT_SUBMIT are submitted straight away.
                if (cache.missionState == GcMissionVo.MissionState_FINISH)
                {
                    CG_SUBMIT_MISSION(info.missionAddList[i].missionId);
                }

                else if (cache.missionState == GcMissionVo.MissionState_WAIT_SUBMIT)
                {
                    Instance.CG_SUBMIT_MISSION(missionId);
                }
            }
        }
        
        // Daily and growth managers read the whole add list themselves, including non-main entries
        // skipped above.
        GlobalData.DailyMissionMng.Update(info);
        Messenger.Broadcast(MissionEvent.EVENT_DAILYMISSIONINFO_UPDATE.ToString());
        GlobalData.GrowMissionMng.AddGrowMission(info);
        Messenger.Broadcast(MissionEvent.EVENT_GROW_FOR_WELFARE_UPDATE.ToString());
    }

    private void GC_FRISH_BATTLE(object val)
    {
        C2013_GC_FRISH_BATTLE info = (C2013_GC_FRISH_BATTLE)val;
        // Only a failure has an effect: its error is shown as a tooltip.
        if(info.status!=0){
			ApplicationGlobal.tooltip.TooltipErrorMessage(ErrorInfo.GetInfo(info.status));
            return;
		}
    }

    public void CG_GET_MISSIONS()
    {
        C2013_CG_GET_MISSIONS_1001 cgData = new C2013_CG_GET_MISSIONS_1001();
        NetService.Send(cgData);
    }

    /// <summary>
    /// Called by the player and automatically by the update, add and mission-list handlers; its
    /// reply goes to GC_SUBMIT_MISSION.
    /// </summary>
    public void CG_SUBMIT_MISSION(int missionId)
    {
        C2013_CG_SUBMIT_MISSION_1003 cgData = new C2013_CG_SUBMIT_MISSION_1003();
        cgData.missionId = missionId;
        NetService.Send(cgData);
    }

    /// <summary>
    /// talkId is sent, while missionId is kept locally for the reply handler.
    /// </summary>
    public void CG_MISSION_TALK(int talkId, int missionId)
    {
        C2013_CG_MISSION_TALK_1009 send = new C2013_CG_MISSION_TALK_1009();
        send.talkId = talkId;
        missionId_ = missionId;

        NetService.Send(send);
    }

    public void CG_MISSION_PLAYER_NAME(int missionid, String t_name)
    {
        C2013_CG_MISSION_PLAYER_NAME_1011 send = new C2013_CG_MISSION_PLAYER_NAME_1011();
        send.name = t_name;
        changename = t_name;

        NetService.Send(send);
    }

	public void CG_FRISH_BATTLE(int dunId)
	{
		C2013_CG_FRISH_BATTLE_1013 send = new C2013_CG_FRISH_BATTLE_1013();
		NetService.Send(send);
	}
}
