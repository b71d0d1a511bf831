/*
 * Describes an enumeration and its items for the design model, shaped for XML serialization, with
 * the items written under an EnumItems element. Both types return Name as Caption while the stored
 * caption is null or whitespace. EnumItem.Copy builds a new item from the current one, including
 * its raw stored caption.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;

namespace ZENSANIA.Design
{
    [Serializable()]
    [XmlRoot("Enumeration")]
    public class Enumeration
    {
        #region 构造函数
        public Enumeration()
        {
            this.Directory = string.Empty;
            this.Name = string.Empty;
            this.Caption = string.Empty;
            // New enumerations default to an int base type. BaseType is virtual, so a subclass may
            // override it.
            this.BaseType = "int";
            // Items starts as an empty list, so callers can add items without a null check.
            this.Items = new List<EnumItem>();
        }
        #endregion

        public string Directory
        {
            get;
            set;
        }
        /// <summary>
        /// 名字
        /// </summary>
        public string Name
        {
            get;
            set;
        }

        private string m_Caption = string.Empty;
        /// <summary>
        /// 获取或设置标题（中文名称）,如果没设置则和类名相同
        /// </summary>
        public string Caption
        {
            get
            {
                // A whitespace-only caption such as " " counts as unset, so the getter returns
                // Name instead.
                if (m_Caption == null || m_Caption.Trim() == string.Empty)
                {
                    return this.Name;
                }
                return m_Caption;
            }
            set { m_Caption = value; }
        }

        /// <summary>
        /// 名称空间
        /// </summary>
        public string NameSpace
        {
            get;
            set;
        }

        public virtual string BaseType
        {
            get;
            set;
        }

        /// <summary>
        /// 所有属性的名字
        /// </summary>
        [XmlArray(ElementName = "EnumItems")]
        public List<EnumItem> Items
        {
            get;
            set;
        }
    }

    [Serializable()]
    [XmlRoot("EnumItem")]
    public class EnumItem
    {
        public EnumItem()
        {
            this.Name = string.Empty;
            this.m_Caption = string.Empty;
        }

        public string Name
        {
            get;
            set;
        }

        /// <summary>
        /// Value is a long, so an item can hold numbers beyond the int range whatever BaseType
        /// names.
        /// </summary>
        public long Value
        {
            get;
            set;
        }

        private string m_Caption = string.Empty;
        public string Caption
        {
            get
            {
                if (m_Caption == null || m_Caption.Trim() == string.Empty)
                {
                    return this.Name;
                }
                return m_Caption;
            }
            set { m_Caption = value; }
        }
        public EnumItem Copy()
        {
            EnumItem p = new EnumItem();
            p.Name = this.Name;
            p.Value = this.Value;
            // This copies the raw field rather than the Caption getter. An unset caption therefore
            // stays unset in the copy and keeps following the copy's Name.
            p.m_Caption = this.m_Caption;
            return p;
        }
    }
}
