/*
 * Groups every output_goto table row by item id into one OutputGoToVo per item and serves lookups
 * by item id. Initialize builds the map only while it is still null, and Dispose leaves it in
 * place.
 */
using System.Collections.Generic;

public class OutputGoToManager : IDispose
{
    private Dictionary<int, OutputGoToVo> map_dataVo;

    public OutputGoToManager()
    {
    }

    public override void Initialize()
    {
        if (this.map_dataVo == null)
        {
            this.map_dataVo = new Dictionary<int, OutputGoToVo>();
            this.InitData();
        }
    }

    /// <summary>
    /// Returns null for items that have no rows.
    /// </summary>
    public OutputGoToVo GetDataByItemId(int itemId)
    {
        return (!this.map_dataVo.ContainsKey(itemId)) ? null : this.map_dataVo[itemId];
    }

    /// <summary>
    /// The first row for an item creates its Vo; later rows for the same item are appended to it
    /// through ParseXML.
    /// </summary>
    private void InitData()
    {
        var items = (Dictionary<int, object>)DATA.GetItemsByFilename("output_goto");
        var enumerator = items.GetEnumerator();
        while (enumerator.MoveNext())
        {
            var output_gotoData = (Output_gotoData)((KeyValuePair<int, object>)enumerator.Current).Value;
            if (this.map_dataVo.ContainsKey(output_gotoData.item_id))
            {
                var outputGoToVo = this.map_dataVo[output_gotoData.item_id];
                outputGoToVo.ParseXML(output_gotoData);
            }
            else
            {
                var outputGoToVo2 = new OutputGoToVo();
                outputGoToVo2.ParseXML(output_gotoData);
                this.map_dataVo.Add(outputGoToVo2.ItemId, outputGoToVo2);
            }
        }
    }

    public override void Dispose(bool gc = false)
    {
    }
}
