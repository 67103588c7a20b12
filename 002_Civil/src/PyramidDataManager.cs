/*
 * Keeps pyramid state from two sources. The static pyramid and pyramid_chest tables are loaded at
 * Initialize. Server messages replace the finished-pyramid and chest dictionaries, or update one
 * chest or the last fight result. The four dictionaries are exposed directly through read-only
 * properties, so callers see those updates in place until Initialize replaces them.
 */
using System.Collections.Generic;

public class PyramidDataManager : IDispose
{
    private Dictionary<int, PyramidVO> PyramidDictionary;

    private Dictionary<int, BoxItem> BoxDictionary;

    private Dictionary<int, PyramidMapVo> PyramidMapDictionary;

    private Dictionary<int, PyramidChestVo> PyramidChestDictionary;

    public PyramidDataManager()
    {
    }

    public int fightLevel { get; set; }

    public int modelId { get; set; }

    public byte fightResult { get; set; }

    /// <summary>
    /// Each call creates fresh dictionaries, discarding server state from earlier messages, before
    /// the static tables are loaded.
    /// </summary>
    public override void Initialize()
    {
        this.PyramidMapDictionary = new Dictionary<int, PyramidMapVo>();
        this.PyramidChestDictionary = new Dictionary<int, PyramidChestVo>();
        this.PyramidDictionary = new Dictionary<int, PyramidVO>();
        this.BoxDictionary = new Dictionary<int, BoxItem>();
        this.InitLocalData();
    }

    public Dictionary<int, PyramidVO> PyramidDic
    {
        get
        {
            return this.PyramidDictionary;
        }
    }

    public Dictionary<int, BoxItem> BoxDic
    {
        get
        {
            return this.BoxDictionary;
        }
    }

    public Dictionary<int, PyramidMapVo> PyramidMapDic
    {
        get
        {
            return this.PyramidMapDictionary;
        }
    }

    public Dictionary<int, PyramidChestVo> PyramidChestDic
    {
        get
        {
            return this.PyramidChestDictionary;
        }
    }

    /// <summary>
    /// Marks the chest at the message's index with state 2; an index with no entry is ignored.
    /// </summary>
    public void SetDataBox(C2059_GC_PYRAMID_CHEST value)
    {
        var num = (int)value.index;
        if (!this.BoxDictionary.ContainsKey(num))
        {
            return;
        }

        var boxItem = this.BoxDictionary[num];
        boxItem.state = 2;
    }

    /// <summary>
    /// Stores the latest dungeon result, overwriting the previous one.
    /// </summary>
    public void SetDataResult(C2059_GC_PYRAMID_DUN_RESULT value)
    {
        this.modelId = (int)value.modelId;
        this.fightResult = value.fightResult;
    }

    /// <summary>
    /// A null finished list clears both dictionaries and leaves fightLevel unchanged.
    /// </summary>
    public void SetDataPyramid(C2059_GC_PYRAMID_SYSTEM value)
    {
        if (value.finishPyramidsList == null)
        {
            this.PyramidDictionary.Clear();
            this.BoxDictionary.Clear();
            return;
        }

        this.PyramidDictionary.Clear();
        this.fightLevel = (int)value.fightLevel;
        var finishPyramidsList = value.finishPyramidsList;
        // Pyramids are keyed by position starting at 1, e.g. three entries get keys 1, 2 and 3.
        for (var i = 0; i < finishPyramidsList.Length; i++)
        {
            var finishPyramids = finishPyramidsList[i];
            this.PyramidDictionary.Add(i + 1, this.ParsePyramid(finishPyramids));
        }

        this.BoxDictionary.Clear();
        var receiveChestsList = value.receiveChestsList;
        // Chests are keyed by their own index; Dictionary.Add throws if two chests share one.
        for (var i = 0; i < receiveChestsList.Length; i++)
        {
            var receiveChests = receiveChestsList[i];
            this.BoxDictionary.Add((int)receiveChests.index, this.ParseBox(receiveChests));
        }
    }

    private PyramidVO ParsePyramid(listFinishPyramids obj)
    {
        return new PyramidVO
        {
            modelId = (int)obj.modelId,
            state = obj.state
        };
    }

    private BoxItem ParseBox(listReceiveChests obj)
    {
        return new BoxItem
        {
            modelId = obj.modelId,
            index = (int)obj.index,
            state = obj.state
        };
    }

    /// <summary>
    /// Skips loading when map entries already exist; both tables are keyed by row id.
    /// </summary>
    private void InitLocalData()
    {
        if (this.PyramidMapDictionary.Count > 0)
        {
            return;
        }

        var items = (Dictionary<int, object>)DATA.GetItemsByFilename("pyramid");
        var enumerator = items.GetEnumerator();
        while (enumerator.MoveNext())
        {
            var pyramidData = (PyramidData)((KeyValuePair<int, object>)enumerator.Current).Value;
            var pyramidMapVo = new PyramidMapVo();
            pyramidMapVo.ParseXml(pyramidData);
            this.PyramidMapDictionary.Add(pyramidMapVo.Id, pyramidMapVo);
        }

        var items2 = (Dictionary<int, object>)DATA.GetItemsByFilename("pyramid_chest");
        var enumerator2 = items2.GetEnumerator();
        while (enumerator2.MoveNext())
        {
            var pyramid_chestData = (Pyramid_chestData)((KeyValuePair<int, object>)enumerator2.Current).Value;
            var pyramidChestVo = new PyramidChestVo();
            pyramidChestVo.ParseXml(pyramid_chestData);
            this.PyramidChestDictionary.Add(pyramidChestVo.Id, pyramidChestVo);
        }
    }
}
