/*
 * Defines UI color themes (CustUIStyle) and a list of them (CustUIStyleList), both written to and
 * read from XML through the DTO hooks. Each of the four color properties replaces a null or
 * whitespace value with its default. A missing color node, read as an empty string, therefore ends
 * up as the default rather than blank. Both types also accept an older format that sends only a
 * title bar color and turn it into one default style with ID 1. The list stores its styles in a
 * private List and forwards every IList member to it.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Zenlanix.Standard;
using System.Xml.Linq;

namespace Zenlanix.Fleet.Services.Styles
{
    public class CustUIStyle : DTO
    {
        public int UIStyleID { get; set; }

        public string UIStyleName { get; set; }

        /// <summary>
        /// 表示是否为系统默认的主题颜色
        /// </summary>
        public bool IsDefault { get; set; }

        /// <summary>
        /// for marking the background color of TitleBarFormBAse.f2
        /// </summary>
        private string _TitleBarColor = "#F78E1E";
        /// <summary>
        /// The field's initial value and this constant are the same color; the setter uses the
        /// constant when it falls back.
        /// </summary>
        private const string DEFAULT_TITLEBARCOLOR = "#F78E1E";
        /// <summary>
        /// Setting null, empty or whitespace stores DEFAULT_TITLEBARCOLOR instead, so the getter
        /// never returns a blank. For example, setting "  " makes it read "#F78E1E".
        /// </summary>
        public string TitleBarColor
        {
            get
            {
                return _TitleBarColor;
            }
            set
            {
                _TitleBarColor = value;
                if (string.IsNullOrWhiteSpace(_TitleBarColor))
                {
                    _TitleBarColor = DEFAULT_TITLEBARCOLOR;
                }
            }
        }

        private string _MenuBackgroundColor = "#0078D7";
        private const string DEFAULT_MENUBACKGROUNDCOLOR = "#0078D7";

        /// <summary>
        /// The same fallback rule as TitleBarColor applies, with DEFAULT_MENUBACKGROUNDCOLOR as the
        /// replacement.
        /// </summary>
        public string MenuBackgroundColor
        {
            get
            {
                return this._MenuBackgroundColor;
            }
            set
            {
                _MenuBackgroundColor = value;

                if (string.IsNullOrWhiteSpace(_MenuBackgroundColor))
                {
                    _MenuBackgroundColor = DEFAULT_MENUBACKGROUNDCOLOR;
                }
            }
        }
        
        private string _ChartTitleBackgroundColor = "#F78E1E";
        private const string DEFAULT_CHARTTITLEBACKGROUNDCOLOR = "#F78E1E";
        /// <summary>
        /// A blank value falls back to DEFAULT_CHARTTITLEBACKGROUNDCOLOR, as in the other color
        /// setters.
        /// </summary>
        public string ChartTitleBackgroundColor
        {
            get
            {
                return _ChartTitleBackgroundColor;
            }
            set
            {
                _ChartTitleBackgroundColor = value;
                if (string.IsNullOrWhiteSpace(_ChartTitleBackgroundColor))
                {
                    _ChartTitleBackgroundColor = DEFAULT_CHARTTITLEBACKGROUNDCOLOR;
                }
            }
        }

        private string _ChartBorderColor = "#F78E1E";
        private const string DEFAULT_CHARTBORDERCOLOR = "#F78E1E";
        /// <summary>
        /// A blank value falls back to DEFAULT_CHARTBORDERCOLOR, as in the other color setters.
        /// </summary>
        public string ChartBorderColor
        {
            get
            {
                return _ChartBorderColor;
            }
            set
            {
                _ChartBorderColor = value;
                if (string.IsNullOrWhiteSpace(_ChartBorderColor))
                {
                    _ChartBorderColor = DEFAULT_CHARTBORDERCOLOR;
                }
            }
        }
        
        /// <summary>
        /// The node is either a full style element with sub-nodes or a bare TitleBarColor element.
        /// The element name decides which, and it is compared ignoring case.
        /// </summary>
        protected override void OnXmlDeserialize(XElement node)
        {
            base.OnXmlDeserialize(node);

            //兼容原来直接只传输标题行的颜色的
            if (string.Compare(node.Name.LocalName, "TitleBarColor", true) == 0)
            {
                // In the older form the node's own text is the color. The style becomes ID 1 and
                // default, UIStyleName stays as it was, and the other colors keep their defaults.
                this.UIStyleID = 1;
                this.IsDefault = true;
                this.TitleBarColor = node.Value;
                // Returning here skips the sub-node reads, which would otherwise reset UIStyleID
                // to 0 and IsDefault to false from nodes that are absent.
                return;
            }

            // A missing UIStyleID gives 0, and non-numeric text throws FormatException. Missing
            // color nodes come back empty and are replaced by their defaults in the setters.
            this.UIStyleID = Convert.ToInt32(ReadSubnode(node, "UIStyleID", "0"));
            this.UIStyleName = ReadSubnode(node, "UIStyleName", string.Empty);
            // IsDefault is parsed with IsTrue from the "True" or "False" text that OnXmlSerialize
            // writes.
            this.IsDefault = IsTrue(ReadSubnode(node, "IsDefault", "False"));
            this.TitleBarColor = ReadSubnode(node, "TitleBarColor", string.Empty);
            this.MenuBackgroundColor = ReadSubnode(node, "MenuBackgroundColor", string.Empty);
            this.ChartTitleBackgroundColor = ReadSubnode(node, "ChartTitleBackgroundColor", string.Empty);
            this.ChartBorderColor = ReadSubnode(node, "ChartBorderColor", string.Empty);
        }

        protected override void OnXmlSerialize(XElement node)
        {
            base.OnXmlSerialize(node);

            // Every field is written, and the colors are never blank because the setters replace
            // blanks with defaults.
            WriteInteger(node, "UIStyleID", this.UIStyleID);
            WriteString(node, "UIStyleName", this.UIStyleName);
            WriteString(node, "IsDefault", this.IsDefault ? "True" : "False");

            WriteString(node, "TitleBarColor", this.TitleBarColor);
            WriteString(node, "MenuBackgroundColor", this.MenuBackgroundColor);
            WriteString(node, "ChartTitleBackgroundColor", this.ChartTitleBackgroundColor);
            WriteString(node, "ChartBorderColor", this.ChartBorderColor);
        }
    }

    /// <summary>
    /// Holds a mutable, ordered list of styles. In XML it becomes one "Item" child element per
    /// style, in list order.
    /// </summary>
    public class CustUIStyleList : DTO, IList<CustUIStyle>
    {
        /// <summary>
        /// This is the only storage; every IList member below forwards straight to it.
        /// </summary>
        List<CustUIStyle> Items = new List<CustUIStyle>();

        protected override void OnXmlDeserialize(XElement node)
        {
            base.OnXmlDeserialize(node);
            
            // Only the first child node decides the format. If there are no children, or the first
            // child node is not an element (for example a comment or text), nothing is loaded.
            XElement firstSubNode = node.FirstNode as XElement;
            if (firstSubNode != null && firstSubNode.Name != null)
            {
                //兼容旧的直接只传输标题行的颜色的
                if (string.Compare(firstSubNode.Name.LocalName, "TitleBarColor", true) == 0)
                {
                    // The older form becomes a single style with ID 1, marked as default and named
                    // "Default".
                    CustUIStyle custstyle = new CustUIStyle();
                    custstyle.UIStyleID = 1;
                    custstyle.IsDefault = true;
                    custstyle.UIStyleName = "Default";

                    // The color is read by name from the parent node, which holds the
                    // TitleBarColor element itself.
                    custstyle.TitleBarColor = ReadSubnode(node, "TitleBarColor", "");

                    this.Items.Add(custstyle);
                }
                else
                {
                    // Every child element becomes one style, whatever its element name, in
                    // document order. Styles are appended to the list's current contents, which
                    // are not cleared first.
                    foreach (XElement ele in node.Elements())
                    {
                        CustUIStyle custstyle = new CustUIStyle();
                        // A non-numeric UIStyleID throws FormatException and stops the load
                        // partway, leaving the styles already added in the list.
                        custstyle.UIStyleID = Convert.ToInt32(ReadSubnode(ele, "UIStyleID", "0"));
                        custstyle.UIStyleName = ReadSubnode(ele, "UIStyleName", "");
                        custstyle.IsDefault = IsTrue(ReadSubnode(ele, "IsDefault", "False"));

                        custstyle.TitleBarColor = ReadSubnode(ele, "TitleBarColor", "");
                        custstyle.MenuBackgroundColor = ReadSubnode(ele, "MenuBackgroundColor", "");
                        custstyle.ChartTitleBackgroundColor = ReadSubnode(ele, "ChartTitleBackgroundColor", "");
                        custstyle.ChartBorderColor = ReadSubnode(ele, "ChartBorderColor", "");
                        this.Items.Add(custstyle);
                    }
                }               
            }
        }

        /// <summary>
        /// The list writes each style's fields itself instead of using CustUIStyle's own
        /// serializer. A field added to CustUIStyle must therefore also be added here and in the
        /// else branch of OnXmlDeserialize.
        /// </summary>
        protected override void OnXmlSerialize(XElement node)
        {
            base.OnXmlSerialize(node);

            foreach (CustUIStyle ele in this.Items)
            {
                // The new element is attached to the node first, and then the fields are written
                // into it.
                XElement elenew = new XElement("Item");
                node.Add(elenew);

                WriteInteger(elenew, "UIStyleID", ele.UIStyleID);
                WriteString(elenew, "UIStyleName", ele.UIStyleName);
                WriteString(elenew, "IsDefault", ele.IsDefault ? "True" : "False");

                WriteString(elenew, "TitleBarColor", ele.TitleBarColor);
                WriteString(elenew, "MenuBackgroundColor", ele.MenuBackgroundColor);
                WriteString(elenew, "ChartTitleBackgroundColor", ele.ChartTitleBackgroundColor);
                WriteString(elenew, "ChartBorderColor", ele.ChartBorderColor);
            }
        }

        #region IList<CustUIStyle> 成员

        public int IndexOf(CustUIStyle item)
        {
            return this.Items.IndexOf(item);
        }

        public void Insert(int index, CustUIStyle item)
        {
            this.Items.Insert(index, item);
        }

        public void RemoveAt(int index)
        {
            this.Items.RemoveAt(index);
        }

        /// <summary>
        /// An index outside 0 to Count-1 throws ArgumentOutOfRangeException from the inner List.
        /// </summary>
        public CustUIStyle this[int index]
        {
            get
            {
                return this.Items[index];
            }
            set
            {
                this.Items[index] = value;
            }
        }

        #endregion

        #region ICollection<CustUIStyle> 成员

        public void Add(CustUIStyle item)
        {
            this.Items.Add(item);
        }

        public void Clear()
        {
            this.Items.Clear();
        }

        public bool Contains(CustUIStyle item)
        {
            return this.Items.Contains(item);
        }

        public void CopyTo(CustUIStyle[] array, int arrayIndex)
        {
            this.Items.CopyTo(array, arrayIndex);
        }

        public int Count
        {
            get { return this.Items.Count; }
        }

        /// <summary>
        /// Always false, so callers may add, insert and remove styles.
        /// </summary>
        public bool IsReadOnly
        {
            get { return false; } 
        }

        public bool Remove(CustUIStyle item)
        {
            return this.Items.Remove(item);
        }

        #endregion

        #region IEnumerable<CustUIStyle> 成员

        public System.Collections.Generic.IEnumerator<CustUIStyle> GetEnumerator()
        {
            return this.Items.GetEnumerator();
        }

        #endregion

        #region IEnumerable 成员

        /// <summary>
        /// The non-generic enumerator is the inner List's enumerator, the same one the generic
        /// GetEnumerator returns.
        /// </summary>
        System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
        {
            return this.Items.GetEnumerator();
        }

        #endregion
    }
}
