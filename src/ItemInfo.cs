/*
 * Holds one item's position, level and grid size. Parse reads these from the node's attributes
 * after the base class has parsed its own part.
 */
using System.Xml;

public class ItemInfo : XmlInfo {
    private int _x;
    private int _y;

    private int _level;

    private int _rows;
    private int _cols;

    public ItemInfo() : base() {
    }

    public ItemInfo(string assetName) : base(assetName) {
    }

    public ItemInfo(XmlDocument xml) : base(xml) {
    }

    public int x { get { return _x; } }
    public int y { get { return _y; } }
    public int level { get { return _level; } }
    public int rows { get { return _rows; } }

    public int cols { get { return _cols; } }

    public override void Parse(XmlNode xml) {
        base.Parse(xml);

        // Each attribute is looked up by name, so a missing one reaches ParseInt as null.
        _x = ParseInt(xml.Attributes.GetNamedItem("x"));
        _y = ParseInt(xml.Attributes.GetNamedItem("y"));
        _level = ParseInt(xml.Attributes.GetNamedItem("level"));

        _rows = ParseInt(xml.Attributes.GetNamedItem("rows"));
        _cols = ParseInt(xml.Attributes.GetNamedItem("cols"));

    }
}
