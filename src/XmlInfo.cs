using System.Xml;
using UnityEngine;

/// <summary>
/// Base of the XML data classes: parses the document handed in, or the TextAsset of that name in Resources.
/// </summary>
public class XmlInfo {

    public XmlInfo() {
    }

    public XmlInfo(string assetName) {
        XmlDocument xml = new XmlDocument();
        xml.LoadXml(Resources.Load<TextAsset>(assetName).text);
        Parse(xml);
    }

    public XmlInfo(XmlDocument xml) {
        Parse(xml);
    }

    public virtual void Parse(XmlNode xml) {
    }

    /// <summary>
    /// An absent attribute (null) reads 0.
    /// </summary>
    protected int ParseInt(XmlNode attribute) {
        return attribute == null ? 0 : int.Parse(attribute.Value);
    }
}
