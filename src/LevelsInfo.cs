/*
 * Builds a list of levels from XML, with one LevelInfo parsed from each entry node. Each Parse
 * call starts a new list.
 */
using System.Collections.Generic;
using System.Xml;

public class LevelsInfo : XmlInfo {

    public List<LevelInfo> levels;

    public LevelsInfo() : base() {
    }

    public LevelsInfo(string assetName) : base(assetName) {
    }

    public LevelsInfo(XmlDocument xml) : base(xml) {
    }

    public override void Parse(XmlNode xml) {
        base.Parse(xml);

        levels = new List<LevelInfo>();

        // Expects the node's second child to hold, as its first child, the element whose children
        // are the level entries.
        XmlNodeList objs = xml.ChildNodes[1].ChildNodes[0].ChildNodes;

        foreach (XmlNode node in objs) {
            LevelInfo info = new LevelInfo();
            info.Parse(node);
            levels.Add(info);
        }
    }
}
