using System.Collections.Generic;
using System.Xml;

/// <summary>
/// One level: an ItemInfo for each child of its node, in document order.
/// </summary>
public class LevelInfo : XmlInfo {

    public List<ItemInfo> items;

    public override void Parse(XmlNode xml) {
        base.Parse(xml);

        items = new List<ItemInfo>();
        foreach (XmlNode node in xml.ChildNodes) {
            ItemInfo info = new ItemInfo();
            info.Parse(node);
            items.Add(info);
        }
    }
}
