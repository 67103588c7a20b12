/*
 * Holds all goto rows for one item, grouped by goto type. ParseXML adds one row at a time, and
 * GetGoToType returns the types in display order.
 */
using System.Collections.Generic;
using System.Linq;

public class OutputGoToVo
{
    private int itemId;

    private Dictionary<OutputGoToType, List<Output_gotoData>> map_type;

    public OutputGoToVo()
    {
    }

    public int ItemId
    {
        get
        {
            return this.itemId;
        }
    }

    /// <summary>
    /// Each type's list is reordered in place. The last orderby is the primary key, and since
    /// OrderBy is stable the earlier one breaks ties. Open routes therefore come before closed
    /// ones, and within each group the best rows come first, because false sorts before true.
    /// Example: A open best 0, B closed best 1, C open best 1 gives C, A, B. Types are then ranked
    /// by their first row the same way.
    /// </summary>
    public List<OutputGoToType> GetGoToType()
    {
        var list = this.map_type.Keys.ToList();
        var count = list.Count;
        for (var i = 0; i < count; i++)
        {
            var list2 = this.map_type[list[i]];
            this.map_type[list[i]] = (from ii in list2
            orderby ii.best == 0
            orderby !GameUtils.CheckOutputGotoOpen(ii)
            select ii).ToList<Output_gotoData>();
        }

        return (from i in this.map_type.Keys
                orderby this.map_type[i][0].best == 0
                orderby !GameUtils.CheckOutputGotoOpen(this.map_type[i][0])
                select i).ToList<OutputGoToType>();
    }

    public List<Output_gotoData> GetGoToTypeList(OutputGoToType type)
    {
        return (!this.map_type.ContainsKey(type)) ? null : this.map_type[type];
    }

    /// <summary>
    /// Every row added should share one item id, since each call overwrites itemId.
    /// </summary>
    public void ParseXML(Output_gotoData data)
    {
        if (this.map_type == null)
        {
            this.map_type = new Dictionary<OutputGoToType, List<Output_gotoData>>();
        }

        this.itemId = data.item_id;
        var type = (OutputGoToType)data.type;
        if (this.map_type.ContainsKey(type))
        {
            if (this.map_type[type] == null)
            {
                var value = new List<Output_gotoData>();
                this.map_type[type] = value;
            }

            this.map_type[type].Add(data);
        }
        else
        {
            var list = new List<Output_gotoData>
            {
                data
            };
            var value2 = list;
            this.map_type.Add(type, value2);
        }
    }
}
