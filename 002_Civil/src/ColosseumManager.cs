/*
 * Builds an id-keyed cache of colosseum rows the first time Initialize runs, copying each raw
 * ColosseumData into a ColosseumVo, and keeps attempt counters and the latest fight result
 * alongside it. Initialize loads only while the dictionary is still null, so later calls keep the
 * existing cache instead of reloading.
 */
using System.Collections.Generic;

public class ColosseumManager : IDispose
{
    private Dictionary<int, ColosseumVo> ColosseumDictionary;
    public int Times { get; set; }
    public int FreeTimes { get; set; }
    public long CdTimes { get; set; }
    public int OutPutId { get; set; }
    public override void Initialize()
    {
        if (ColosseumDictionary == null)
        {
            ColosseumDictionary = new Dictionary<int, ColosseumVo>();
            InitData();
        }
    }
    private void InitData()
    {
        var _data = DATA.GetItemsByFilename("colosseum") as Dictionary<int, object>;
        var _dataEnumerator = _data.GetEnumerator();
        while (_dataEnumerator.MoveNext())
        {
            ColosseumData _value = (ColosseumData)_dataEnumerator.Current.Value;
            ColosseumVo _vo = new ColosseumVo();
            _vo.ParseXML(_value);
            // Add throws on a repeated key, so every row in the colosseum data must have a
            // distinct id.
            ColosseumDictionary.Add(_vo.Id, _vo);
        }
    }
    public ColosseumFightResult fightResult = new ColosseumFightResult();
}
public class ColosseumFightResult
{
    public ColosseumFightResult() { }
    public int modelId { get; set; }
    public byte state { get; set; }
}
public class ColosseumVo
{
    public ColosseumVo() { }

    public int Id { get; set; }
    public int Battles { get; set; }
    public int Level { get; set; }
    public int outTips { get; set; }
    public string Output_id { get; set; }
    public string Wave_number { get; set; }

    /// <summary>
    /// Copies the row field by field; the row's tips value is stored as outTips.
    /// </summary>
    public void ParseXML(ColosseumData vo)
    {
        Id = vo.id;
        Battles = vo.battles;
        Level = vo.level;
        outTips = vo.tips;
        Output_id = vo.output_id;
        Wave_number = vo.wave_number;
    }
}
