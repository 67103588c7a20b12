/*
 * A popup listing one chest's rewards. Initialize finds the grid and the row template. SetBoxesId,
 * which the caller runs as a coroutine, removes earlier rows and looks up the chest's output id.
 * It then builds one row per output entry from the template and repositions the grid.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class PyramidRewardPanel : JallavanDialogBase
{
    private UIGrid gridObj;
    private GameObject itemPrfab;

    private List<GameObject> itemList;

    private List<PyRewardItem> rewardList;
    protected override void Initialize()
    {
        base.Initialize();
        allowMaskClick = true;
        gridObj = this.Find("Reward_Grid") as UIGrid;
        itemPrfab = this.Find("RewardItem") as GameObject;
        (this.Find("Label_Title") as  UILabel).text = LS.Str("Pyramidmap_center_title");
    }

    public IEnumerator SetBoxesId(int modelId)
    {
        AudioManager.Play(AudioEnum.Audio_Tips_Window);
        // The first call creates the lists; later calls destroy the earlier rows so that reopening
        // does not stack them.
        if (rewardList == null)
        {
            itemList = new List<GameObject>();
            rewardList = new List<PyRewardItem>();
            
        }
        else
        {
            for (int i = 0; i < itemList.Count; i++)
            {
                GameObject temgo = itemList[i];
                temgo.transform.parent = null;//由父节点断开引用;
               
                DestroyImmediate(temgo);
            }
            itemList.Clear();
            rewardList.Clear();
        }
        Dictionary<int, PyramidChestVo> map_Boxes = GlobalData.PyramidDataManager.PyramidChestDic;
        // The chest must exist for modelId; a missing key throws from the indexer.
        PyramidChestVo vo = map_Boxes[modelId];
        OutputDataVO outVo = GlobalData.OutputDataMng.GetNewOutPut(vo.Output_id.ToString());
        for (int i = 0; i < outVo.NewOwnLists.Count; i++)
        {
            GameObject go = null;
            go = NGUITools.AddChild(gridObj.gameObject, itemPrfab);
            itemList.Add(go);
            // The clone is activated explicitly so it shows even if the template is inactive.
            NGUITools.SetActive(go, true);
            PyRewardItem PyramidReward = NGUITools.AddMissingComponent<PyRewardItem>(go);
            PyramidReward.UpdataData(outVo.NewOwnLists[i]);
            rewardList.Add(PyramidReward);
        }

        // Repositioning runs once, after all rows are added.
        gridObj.Reposition();
        yield return null;
    }
}
