/*
 * Holds one row of the output config as a list of OutputDataBaseVO entries. XmlData takes the row
 * id as the key and splits output_item on commas. Entries that are exactly "0" are skipped, and
 * every other entry is parsed and added to newOwnList. GetOutputVos fills the separate ownList
 * through ParseXML in the same way.
 */
using System.Collections.Generic;
using UnityEngine;
using Civil.Data.Task;

public class OutputDataVO {

	public string Id
    {
        get { return newId; }
    }
	
	public string OutputCard
    {
        get { return output_card; }
    }

    public string OutputGeneralSkill
    {
        get { return output_general_skill; }
    }

    public string OutputGeneral
    {
        get { return output_general; }
    }

    public string OutputItem
    {
        get { return output_item; }
    }

    public string NewOutId
    {
        get { return newId; }
    }

    public string NewOutPutItem
    {
        get { return outPutItem; }
    }

    public List<OutputDataBaseVO> NewOwnLists
    {
        get { return newOwnList; }
    }

    public List<OutputDataBaseVO> OwnList
    {
        get { return ownList; }
    }


    private string id;
    private string output_card;
    private string output_general_skill;
    private string output_general;
    private string output_item;

    public string newId;
    public string outPutItem;

    private List<OutputDataBaseVO> newOwnList;
    private List<OutputDataBaseVO> ownList;

	
	public OutputDataVO()
	{
        ownList = new List<OutputDataBaseVO>();
        newOwnList = new List<OutputDataBaseVO>();
    }
	
	private void GetOutputVos(string outputData, OutputType outputType)
	{	
		string[] outputList = outputData.Split(',');
		for (int i = 0, max = outputList.Length; i < max; i++)
		{
			// Only an entry equal to "0" is skipped. Any other entry must match the "id:count"
			// form, or int.Parse throws.
			if (outputList[i].Equals("0"))
			{
				continue;
			}
			OutputDataBaseVO outputVo = new OutputDataBaseVO();
			outputVo.ParseXML(outputList[i], outputType);
			ownList.Add(outputVo);
		}
	}

    /// <summary>
    /// Id and NewOutId both return this newId string, which OutPutDataManager uses as the
    /// dictionary key.
    /// </summary>
    public void XmlData(New_outputData data)
    {
        newId = data.id.ToString();
		if (newId == "1203")
		{
			Debug.Log("");
		}
        outPutItem = data.output_item;
        GetOutPutVo(outPutItem);
    }

    private void GetOutPutVo(string outPutData)
    {
        // For example, "1001:1:5:10,0,2002:2:1:1" gives two entries: an item with "5-10" and a
        // card with "1".
        string[] outputList = outPutData.Split(',');
        for (int i = 0, max = outputList.Length; i < max; i++)
        {
            if (outputList[i].Equals("0"))
            {
                continue;
            }
            OutputDataBaseVO outputVo = new OutputDataBaseVO();
            outputVo.XmlData(outputList[i]);
            newOwnList.Add(outputVo);
        }
    }
}
