/*
 * Reads the XML config chosen by scene id into public fields. A path node sets diagonal, and a
 * camera node sets cameraLock, the four bounds and an id-to-string map read from its child nodes.
 * Other tags are skipped.
 */
using UnityEngine;
using System.Collections.Generic;
using System.Security;

namespace Civil.Modules.Battle.Data
{
    public class SceneConfig
    {
        public Dictionary<int, string> cameraList = new Dictionary<int, string>();

        public bool cameraLock;
        public int top;
        public int buttom;
        public int right;
        public int left;
        public bool diagonal;

        public void Load(int sceneId)
        {
            SecurityElement xml = GameTool.LoadXmlAsset("Data/config/" + sceneId);
            for (int i = 0; i < xml.Children.Count; i++)
            {
                var node = (SecurityElement)xml.Children[i];
                if (node.Tag == "path")
                {
                    // Only the exact text "true" gives true; any other value, or a missing
                    // attribute, gives false.
                    diagonal = node.Attribute("diagonal") == "true";
                }
                else if (node.Tag == "camera")
                {
                    cameraLock = node.Attribute("lock") == "true";
                    // A missing or non-numeric bound makes int.Parse throw, which stops the load
                    // partway through.
                    top = int.Parse(node.Attribute("top"));
                    buttom = int.Parse(node.Attribute("buttom"));
                    right = int.Parse(node.Attribute("right"));
                    left = int.Parse(node.Attribute("left"));
                    for (int j = 0; j < node.Children.Count; j++)
                    {
                        var child = (SecurityElement)node.Children[j];
                        var key = int.Parse(child.Attribute("id"));
                        // Add throws on a repeated id. Ids added by an earlier Load on the same
                        // instance count too, since the map is never cleared.
                        cameraList.Add(key, child.Attribute("value"));
                    }
                }

            }
        }

        public void Dispose()
        {
            
        }
    }
}
