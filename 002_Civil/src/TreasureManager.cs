/*
 * Builds a lookup of TreasureItemVo by treasure id from the "common_treasure" config. Initialize
 * returns early once the lookup exists, so the data is loaded only once, and Dispose leaves it in
 * place. GetTreasureById returns null for an id that is not in the lookup.
 */
using System.Collections.Generic;



public class TreasureManager : IDispose
{
    private Dictionary<int, object> treasureData;
    private Dictionary<int, TreasureItemVo> treasureItemData;

    public TreasureManager()
    {
    }

    public override void Initialize()
    {
        if (treasureItemData != null)
            return;
        treasureData = new Dictionary<int, object>();
        treasureItemData = new Dictionary<int, TreasureItemVo>();
        InitData();

    }

    private void InitData()
    {
        treasureData = (Dictionary<int, object>)DATA.GetItemsByFilename("common_treasure");
        foreach (var item in treasureData)
        {
            TreasureItemVo tmpVo = new TreasureItemVo();
            tmpVo.ParseXmlTreasurData((Common_treasureData)item.Value);
            // Keyed by the parsed treasureId. Two config rows with the same id make Dictionary.Add
            // throw.
            treasureItemData.Add(tmpVo.treasureId, tmpVo);
        }
    }


    /// <summary>
    /// 得到对应id的vo
    /// </summary>
    /// <param name="id"></param>
    /// <returns></returns>
    public TreasureItemVo GetTreasureById(int id)
    {
        if (!treasureItemData.ContainsKey(id))
            return null;


        return treasureItemData[id];
    }

    public override void Dispose(bool gc = false)
    {
    }
}




/// <summary>
/// Display and output fields for one treasure box, copied from a Common_treasureData row by
/// ParseXmlTreasurData.
/// </summary>
public class TreasureItemVo
{
    public int treasureId;  //多个output的id 
    public string treasureName;
    public int treasureOutPutId;  // 获取output的id
    public string treasureOpenTips;  //开启宝箱提示
    public string treasureWarn;   //点击提示


    public TreasureItemVo()
    {
    }

    public void ParseXmlTreasurData(Common_treasureData data)
    {
        this.treasureId = data.id;
        this.treasureName = data.treasure_name;
        this.treasureOutPutId = data.output_id;
        this.treasureOpenTips = data.treasure_openTips;
        this.treasureWarn = data.treasure_warn;


    }

}
