/*
 * Holds one city_dialogue row (library, group, index and text), copied field by field in ParseXML.
 * CityDiscoveryDataManager files each row under a library by LibId and groups it by DialogueId, so
 * those two values decide where a line appears.
 */
using System;
using UnityEngine;
namespace GameData
{
    public class CityDiscoveryDialogueVo
    {
        private int libid;
        /// <summary>
        /// 对话库
        /// </summary>
        public int LibId
        {
            get { return libid; }
        }

        private int dialogueId;
        /// <summary>
        /// 对话组
        /// </summary>
        public int DialogueId
        {
            get { return dialogueId; }
        }

        private int index;
        /// <summary>
        /// 标识
        /// </summary>
        public int Index
        {
            get { return index; }
        }

        private string content;
        /// <summary>
        /// 对话内容
        /// </summary>
        public string Content
        {
            get { return content; }
        }

        public CityDiscoveryDialogueVo()
        {

        }

        /// <summary>
        /// Index is copied as given; nothing here orders the lines of a group by it.
        /// </summary>
        public void ParseXML(City_dialogueData data)
        {
            libid = data.libid;
            dialogueId = data.dialogueid;
            index = data.index;
            content = data.content;
        }
    }
}
