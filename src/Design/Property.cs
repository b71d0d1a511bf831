/*
 * Describes one entity property for code generation: its name, CLR and database type, column,
 * sizes, key flags and UI display settings. Several setters keep flags consistent. Setting a
 * primary key also makes the property not-null, a virtual property cannot be a primary key, an
 * identity is not-null, and a timestamp forces a fixed type and mapping. Copy writes backing
 * fields directly, so none of these setter rules run while cloning.
 */
using System;
using ZENSANIA.Data;
using System.Xml.Serialization;

namespace ZENSANIA.Design
{
    [Serializable()]
    [XmlRoot("Property")]
    public class Property
    {
        #region  构造函数
        public Property()
        {
            // Reference and calculation members start empty or false. The backing fields take
            // their defaults from initializers, so Width starts at 80 and Visible at true.
            this.RefEntity = string.Empty;
            this.RefProperty = string.Empty;
            this.CalcProperty = false;
            this.CalcExpression = string.Empty;
        }
        #endregion

        #region  方法
        /// <summary>
        /// Copy assigns fields, not properties. Identity, Timestamp, Virtual, CalcProperty,
        /// CalcExpression and the UI settings keep the new instance's defaults.
        /// </summary>
        public Property Copy()
        {
            Property p = new Property();
            p.m_Name = m_Name;
            p.m_Caption = m_Caption;
            p.m_Type = m_Type;
            p.m_ColumnName = m_ColumnName;
            p.m_DbType = m_DbType;
            p.m_Size = m_Size;
            p.m_Scale = m_Scale;
            p.m_DefaultValue = m_DefaultValue;
            p.m_PrimaryKey = m_PrimaryKey;
            p.m_NotNull = m_NotNull;
            p.RefEntity = this.RefEntity;
            p.RefProperty = this.RefProperty;
            return p;
        }
        #endregion

        #region  属性

        private string m_Name = string.Empty;
        /// <summary>
        /// 名字
        /// </summary>
        public virtual string Name
        {
            get { return m_Name; }
            set { m_Name = value; }
        }

        private string m_Type = "";
        /// <summary>
        /// 类型
        /// </summary>
        public virtual string Type
        {
            get { return m_Type; }
            set { m_Type = value; }
        }

        private string m_Caption = string.Empty;
        /// <summary>
        /// 获取或设置标题（中文名称）,如果没设置则和属性名相同
        /// </summary>
        public string Caption
        {
            get
            {
                // Whitespace-only captions count as unset here, unlike the IsNullOrEmpty checks in
                // RefEntity and ChildEntity.
                if (m_Caption == null || m_Caption.Trim() == string.Empty)
                {
                    return m_Name;
                }
                return m_Caption;
            }
            set { m_Caption = value; }
        }

        private string m_ColumnName = string.Empty;
        /// <summary>
        /// 数据表列名
        /// </summary>
        public virtual string ColumnName
        {
            get { return m_ColumnName; }
            set { m_ColumnName = value; }
        }

        private string m_DbType = "";
        /// <summary>
        /// 映射数据库类型
        /// </summary>
        public virtual string DbType
        {
            get { return m_DbType; }
            set { m_DbType = value; }
        }

        private string m_DefaultValue = string.Empty;
        /// <summary>
        /// 默认值
        /// </summary>
        public string DefaultValue
        {
            get { return m_DefaultValue; }
            set { m_DefaultValue = value; }
        }

        private int m_Size;
        /// <summary>
        /// 字符类型的长度
        /// </summary>
        public int Size
        {
            get { return m_Size; }
            set
            {
                m_Size = value;
            }
        }

        private int m_Scale;
        /// <summary>
        /// 数字类型的小数位数
        /// </summary>
        public int Scale
        {
            get { return m_Scale; }
            set { m_Scale = value; }
        }

        private bool m_PrimaryKey;
        /// <summary>
        /// 该属性是否为主键
        /// </summary>
        public bool PrimaryKey
        {
            get { return m_PrimaryKey; }
            set
            {
                m_PrimaryKey = value;
                // Setting true also forces NotNull. On a virtual property the key flag is then
                // reset to false, but NotNull stays true.
                if (m_PrimaryKey)
                {
                    this.m_NotNull = true;
                    if (this.Virtual)
                        this.m_PrimaryKey = false;
                }
            }
        }

        private bool m_Identity;
        /// <summary>
        /// 是否是自增型主键
        /// </summary>
        public bool Identity
        {
            get { return m_Identity; }
            set
            {
                m_Identity = value;
                if (m_Identity)
                {
                    // This goes through the NotNull setter rather than the field; the result is
                    // the same, since true is never refused.
                    this.NotNull = true;
                }
            }
        }

        private bool m_Timestamp;
        /// <summary>
        /// 属性用于管理并发性
        /// </summary>
        public bool Timestamp
        {
            get { return m_Timestamp; }
            set
            {
                m_Timestamp = value;
                if (m_Timestamp)
                {
                    // NotNull is set before PrimaryKey is cleared. Setting Virtual to false then
                    // clears CalcProperty and CalcExpression as its own side effect.
                    this.NotNull = true;
                    this.PrimaryKey = false;
                    this.Identity = false;
                    this.Virtual = false;
                    // Fixes the mapping to a TIMESTAMP column read as byte[], overwriting any
                    // DbType and Type already set.
                    this.DbType = "TIMESTAMP";
                    this.Type = "byte[]";
                    // Caption falls back to Name, so this branch runs only when both the caption
                    // and the name are empty. For example, a blank new Property with Timestamp set
                    // gets the timestamp caption, then Name "RowVersion" and column "ROWVERSION".
                    if (string.IsNullOrEmpty(this.Caption))
                    {
                        Caption = "时间戳/并发";
                    }
                    if (string.IsNullOrEmpty(this.Name))
                    {
                        m_Name = "RowVersion";
                    }
                    if (string.IsNullOrEmpty(this.m_ColumnName))
                    {
                        m_ColumnName = "ROWVERSION";
                    }
                }
            }
        }

        private bool m_CacheUpdated;
        /// <summary>
        /// 缓存更新
        /// </summary>
        public bool CacheUpdated
        {
            get { return m_CacheUpdated; }
            set { m_CacheUpdated = value; }
        }

        private bool m_NotNull;
        /// <summary>
        /// 该属性是否为非空
        /// </summary>
        public bool NotNull
        {
            get { return m_NotNull; }
            set
            {
                m_NotNull = value;
                // The flag cannot be cleared while m_PrimaryKey is set, so setting NotNull to
                // false on a key leaves it true.
                if (!value && m_PrimaryKey)
                {
                    //主键不能为空
                    this.m_NotNull = true;
                }
            }
        }

        private bool m_Virtual;
        /// <summary>
        /// 虚拟属性不映射至数据表
        /// </summary>
        public bool Virtual
        {
            get { return m_Virtual; }
            set
            {
                // Turning virtual on drops the primary key without touching NotNull. Turning it
                // off clears CalcProperty and CalcExpression, so clearing Virtual also discards
                // any calculation settings.
                m_Virtual = value;
                if (value)
                {
                    this.m_PrimaryKey = false;
                    return;
                }
                this.CalcProperty = false;
                this.CalcExpression = string.Empty;
            }
        }

        /// <summary>
        /// 关联表
        /// </summary>
        public string RefEntity { get; set; }

        /// <summary>
        /// 关联表属性
        /// </summary>
        public string RefProperty { get; set; }

        /// <summary>
        /// 是否是计算属性
        /// </summary>
        public bool CalcProperty { get; set; }

        /// <summary>
        /// 计算属性表达式
        /// </summary>
        public string CalcExpression { get; set; }

        private bool m_Visible = true;
        /// <summary>
        /// 界面显示的字段
        /// </summary>
        public bool Visible
        {
            get { return m_Visible; }
            set { m_Visible = value; }
        }

        private int m_Width = 80;
        /// <summary>
        ///  界面显示宽度
        /// </summary>
        public int Width
        {
            get { return m_Width; }
            set { m_Width = value; }
        }

        private UIAlignment m_Alignment;
        /// <summary>
        /// 对齐方式
        /// </summary>
        public UIAlignment Alignment
        {
            get { return m_Alignment; }
            set { m_Alignment = value; }
        }
        /// <summary>
        /// 排列对齐
        /// </summary>
        [XmlIgnore()]
        public string AlignmentText
        {
            // Center and Right map to their Chinese labels, and every other value maps to the
            // left-aligned label. The property is excluded from XML because Alignment already
            // stores the choice.
            get
            {
                switch (this.Alignment)
                {
                    case UIAlignment.Center:
                        return "居中对齐";
                    case UIAlignment.Right:
                        return "右对齐";
                    default:
                        return "左对齐";
                }

            }
            // Any text other than the two exact labels, including null or the left label, sets
            // UIAlignment.Left.
            set
            {
                switch (value)
                {
                    case "居中对齐":
                        this.Alignment = UIAlignment.Center;
                        break;
                    case "右对齐":
                        this.Alignment = UIAlignment.Right;
                        break;
                    default:
                        this.Alignment = UIAlignment.Left;
                        break;
                }
            }
        }
        private string m_Format = string.Empty;
        /// <summary>
        /// 格式化
        /// </summary>
        public string Format
        {
            get { return m_Format; }
            set { m_Format = value; }
        }
        private int m_Index;
        /// <summary>
        /// 界面排序
        /// </summary>
        public int Index
        {
            get { return m_Index; }
            set { m_Index = value; }
        }
        #endregion
    }
}
