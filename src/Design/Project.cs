/*
 * Defines the root design project and the entity-description types it holds. Project gathers
 * settings for output, language, database connection and generation options, plus lists of root
 * entities, modules, references, enumerations, directories, list UIs and forms. RootEntity keeps a
 * class's properties, links to other entities, child entities and enum references, each in its own
 * list. Every list member here starts as an empty list and carries an XmlArray element name, so a
 * project serializes to XML as one tree. RefProject, RefEntity and ChildEntity each offer a Copy
 * that builds a new instance member by member.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;
using ZENSANIA.Data;
namespace ZENSANIA.Design
{
    [Serializable()]
    [XmlRoot("Project")]
    public class Project
    {
        #region 构造函数
        public Project()
        {
            // ShowDbType is the only flag set to true in the constructor. AutoProperty gets true
            // from its field initializer, and every other flag starts false.
            this.ShowDbType = true;
        }
        #endregion
        #region 属性
        private string m_Name = string.Empty;
        /// <summary>
        /// Name, Caption and Namespace are virtual so a derived project can supply them. Unlike
        /// most Caption members in this model, this Caption has no fallback to Name.
        /// </summary>
        public virtual string Name
        {
            get { return m_Name; }
            set { m_Name = value; }
        }

        private string m_Caption = string.Empty;
        public virtual string Caption
        {
            get { return m_Caption; }
            set { m_Caption = value; }
        }

        private string m_Namespace = string.Empty;
        public virtual string Namespace
        {
            get { return m_Namespace; }
            set { m_Namespace = value; }
        }

        private string m_OutPutFolder = string.Empty;
        public string OutPutFolder
        {
            get { return m_OutPutFolder; }
            set { m_OutPutFolder = value; }
        }

        /// <summary>
        /// Language and DatabaseType start at "C#" and "SQL2008" rather than empty, so a new
        /// project already names a target.
        /// </summary>
        private string m_Language = "C#";
        public string Language
        {
            get { return m_Language; }
            set { m_Language = value; }
        }
        private string m_DatabaseType = "SQL2008";
        public string DatabaseType
        {
            get { return m_DatabaseType; }
            set { m_DatabaseType = value; }
        }
        /// <summary>
        /// DbServer, DbUser, DbPassword and DbName hold the connection settings and all start as
        /// empty strings.
        /// </summary>
        private string m_DbServer = string.Empty;
        public string DbServer
        {
            get { return m_DbServer; }
            set { m_DbServer = value; }
        }
        private string m_DbUser = string.Empty;
        public string DbUser
        {
            get { return m_DbUser; }
            set { m_DbUser = value; }
        }
        private string m_DbPassword = string.Empty;
        public string DbPassword
        {
            get { return m_DbPassword; }
            set { m_DbPassword = value; }
        }
        private string m_DbName = string.Empty;
        public string DbName
        {
            get { return m_DbName; }
            set { m_DbName = value; }
        }

        private bool _Index;
        public bool Index
        {
            get
            {
                return _Index;
            }
            set
            {
                _Index = value;
            }
        }

        private bool _AutoProperty = true;
        public bool AutoProperty
        {
            get
            {
                return _AutoProperty;
            }
            set
            {
                _AutoProperty = value;
            }
        }
        public bool ColumnNameUpper
        {
            get;
            set;
        }
        public bool PropertyFirstUpper
        {
            get;
            set;
        }
        public bool ShowDbType
        {
            get;
            set;
        }
        public bool SwitchDbType
        {
            get;
            set;
        }
        public bool GeneratAddIn
        {
            get;
            set;
        }
        public bool IntegratePrint
        {
            get;
            set;
        }

        /// <summary>
        /// The field is named m_Tables but backs RootEntities, which serializes under a
        /// RootEntities element. The setter stores the given list itself rather than a copy.
        /// </summary>
        private List<RootEntity> m_Tables = new List<RootEntity>();
        [XmlArray(ElementName = "RootEntities")]
        public List<RootEntity> RootEntities
        {
            get { return m_Tables; }
            set { m_Tables = value; }
        }

        private List<Model> m_Models = new List<Model>();
        /// <summary>
        /// 模块集合
        /// </summary>
        [XmlArray(ElementName = "Models")]
        public List<Model> Models
        {
            get { return m_Models; }
            set { m_Models = value; }
        }

        private List<RefProject> m_RefProjects = new List<RefProject>();
        /// <summary>
        /// 引用集合
        /// </summary>
        [XmlArray(ElementName = "RefProjects")]
        public List<RefProject> RefProjects
        {
            get { return m_RefProjects; }
            set { m_RefProjects = value; }
        }
        private List<Enumeration> m_Enumerations = new List<Enumeration>();
        /// <summary>
        /// 枚举集合
        /// </summary>
        [XmlArray(ElementName = "Enumerations")]
        public List<Enumeration> Enumerations
        {
            get { return m_Enumerations; }
            set { m_Enumerations = value; }
        }

        /// <summary>
        /// Directorys is spelled this way in both the property and its XML element name. Renaming
        /// either would change the serialized format and stop existing project files from reading
        /// back.
        /// </summary>
        private List<Directory> m_Directorys = new List<Directory>();
        [XmlArray(ElementName = "Directorys")]
        public List<Directory> Directorys
        {
            get { return m_Directorys; }
            set { m_Directorys = value; }
        }

        /// <summary>
        /// The base version returns an empty string and reads none of the Db settings. It is
        /// virtual so a derived project can build a string from them.
        /// </summary>
        public virtual string GetConnectionString()
        {
            return string.Empty;
        }

        /// <summary>
        /// ListForms serializes under a Lists element rather than its own name. Both UI types here
        /// get all their members from UIMetaData.
        /// </summary>
        private List<UIListMetaData> m_List = new List<UIListMetaData>();
        /// <summary>
        /// 列表
        /// </summary>
        [XmlArray(ElementName = "Lists")]
        public List<UIListMetaData> ListForms
        {
            get { return m_List; }
            set { m_List = value; }
        }

        private List<UIFormMetaData> m_Forms = new List<UIFormMetaData>();
        /// <summary>
        /// 表单
        /// </summary>
        [XmlArray(ElementName = "Forms")]
        public List<UIFormMetaData> Forms
        {
            get { return m_Forms; }
            set { m_Forms = value; }
        }

        public bool AutoUI
        {
            get;
            set;
        }
        public bool MetaInteraction
        {
            get;
            set;
        }
        public bool IsNulle
        {
            get;
            set;
        }
        #endregion
    }
    /// <summary>
    /// Names a referenced project by file. Copy gives a new instance with the same FileName.
    /// </summary>
    [Serializable()]
    public class RefProject
    {
        #region 构造函数
        public RefProject()
        {
        }
        #endregion

        #region 属性
        /// <summary>
        /// 对应名字
        /// </summary>
        public string FileName
        {
            get;
            set;
        }
        #endregion

        #region 方法
        public RefProject Copy()
        {
            RefProject p = new RefProject();
            p.FileName = this.FileName;
            return p;
        }
        #endregion
    }
    /// <summary>
    /// Describes a link from an entity to another type through RefProperty, RefType and RefKey,
    /// plus Nullable and Cache flags.
    /// </summary>
    [Serializable()]
    public class RefEntity
    {
        private string m_Caption = string.Empty;
        public RefEntity()
        {
        }
        #region 属性
        public virtual string Name
        {
            get;
            set;
        }

        public string Caption
        {
            get
            {
                // An empty caption is overwritten with Name on first read, so a later Name change
                // no longer shows in Caption. A whitespace caption is kept, unlike
                // RootEntity.Caption.
                if (string.IsNullOrEmpty(m_Caption))
                {
                    m_Caption = this.Name;
                }
                return m_Caption;
            }
            set { m_Caption = value; }
        }

        //关联类型
        public string RefProperty
        {
            get;
            set;
        }

        public string RefType
        {
            get;
            set;
        }
        public string RefKey
        {
            get;
            set;
        }
        /// <summary>
        /// 可为空
        /// </summary>
        public bool Nullable
        {
            get;
            set;
        }
        public bool Cache
        {
            get;
            set;
        }
        #endregion

        #region 方法
        public RefEntity Copy()
        {
            RefEntity RefEntity = new RefEntity();
            RefEntity.Name = this.Name;
            // Reading this.Caption here pins the caption. If it was unset, both this instance and
            // the copy now store the current Name.
            RefEntity.Caption = this.Caption;
            RefEntity.RefProperty = this.RefProperty;
            RefEntity.RefType = this.RefType;
            RefEntity.RefKey = this.RefKey;
            RefEntity.Nullable = this.Nullable;
            RefEntity.Cache = this.Cache;
            return RefEntity;
        }
        #endregion
    }

    /// <summary>
    /// Describes a child collection of an entity, linked through ParentKey, ChildType and
    /// ChildProperty. Its Caption stores Name on first read, as in RefEntity.
    /// </summary>
    [Serializable()]
    public class ChildEntity
    {
        private string m_Caption = string.Empty;
        public ChildEntity()
        {
        }
        #region 属性
        public virtual string Name
        {
            get;
            set;
        }

        public string Caption
        {
            get
            {
                if (string.IsNullOrEmpty(m_Caption))
                {
                    m_Caption = this.Name;
                }
                return m_Caption;
            }
            set { m_Caption = value; }
        }

        //关联类型
        public string ParentKey
        {
            get;
            set;
        }

        public string ChildType
        {
            get;
            set;
        }
        public string ChildProperty
        {
            get;
            set;
        }
        #endregion

        #region 方法
        public ChildEntity Copy()
        {
            ChildEntity ChildEntity = new ChildEntity();            
            ChildEntity.Name = this.Name;
            // As in RefEntity.Copy, reading Caption fixes an unset caption to Name in both
            // objects.
            ChildEntity.Caption = this.Caption;
            ChildEntity.ParentKey = this.ParentKey;
            ChildEntity.ChildType = this.ChildType;
            ChildEntity.ChildProperty = this.ChildProperty;
            return ChildEntity;
        }
        #endregion
    }

    /// <summary>
    /// A list UI definition. It adds nothing to UIMetaData beyond its own XmlRoot name, ListUI.
    /// </summary>
    [Serializable()]
    [XmlRoot("ListUI")]
    public class UIListMetaData : UIMetaData
    {
        #region 构造函数
        public UIListMetaData()
            : base()
        {

        }
        #endregion
    }

    /// <summary>
    /// A form UI definition. It differs from the list UI only by type and by its XmlRoot name,
    /// FormUI.
    /// </summary>
    [Serializable()]
    [XmlRoot("FormUI")]
    public class UIFormMetaData : UIMetaData
    {
        #region 构造函数
        public UIFormMetaData()
            : base()
        {

        }
        #endregion
    }
    /// <summary>
    /// Describes one entity class: its directory, class name, namespace and mapped table, with
    /// lists of properties, entity references, child entities and enum references.
    /// </summary>
    [Serializable()]
    [XmlRoot("RootEntity")]
    public class RootEntity
    {
        private string m_Directory = string.Empty;
        private string m_ClassName = string.Empty;
        private string m_Caption = string.Empty;
        private string m_NameSpace = string.Empty;
        private string m_MapTable = string.Empty;

        /// <summary>
        /// m_Columns backs Properties, which serializes under a Properties element.
        /// </summary>
        private List<Property> m_Columns = new List<Property>();
        private List<RefEntity> m_RefEntities = new List<RefEntity>();
        private List<ChildEntity> m_ChildEntities = new List<ChildEntity>();
        private List<RefEnum> m_RefEnums = new List<RefEnum>();
        public RootEntity()
        { 
        }

        #region 属性
        public string Directory
        {
            get { return m_Directory; }
            set { m_Directory = value; }
        }
        public string ClassName
        {
            get { return m_ClassName; }
            set { m_ClassName = value; }
        }
        /// <summary>
        /// 获取或设置标题（中文名称）,如果没设置则和类名相同
        /// </summary>
        public string Caption
        {
            get
            {
                // Falls back to ClassName, not MapTable, when the caption is null, empty or
                // whitespace.
                if (m_Caption == null || m_Caption.Trim() == string.Empty)
                {
                    return m_ClassName;
                }
                return m_Caption;
            }
            set { m_Caption = value; }
        }

        /// <summary>
        /// TextPropertie is stored as given; nothing here checks it against Properties.
        /// </summary>
        public string TextPropertie
        {
            get;
            set;
        }

        public string NameSpace
        {
            get { return m_NameSpace; }
            set { m_NameSpace = value; }
        }
        /// <summary>
        /// 获取或设置所映射表名
        /// </summary>
        public string MapTable
        {
            get { return m_MapTable; }
            set { m_MapTable = value; }
        }

        [XmlArray(ElementName = "Properties")]
        public List<Property> Properties
        {
            get { return m_Columns; }
            set { m_Columns = value; }
        }
        [XmlArray(ElementName = "RefEntities")]
        public List<RefEntity> RefEntities
        {
            get { return m_RefEntities; }
            set { m_RefEntities = value; }
        }
        [XmlArray(ElementName = "ChildEntities")]
        public List<ChildEntity> ChildEntities
        {
            get { return m_ChildEntities; }
            set { m_ChildEntities = value; }
        }
        [XmlArray(ElementName = "RefEnums")]
        public List<RefEnum> RefEnums
        {
            get { return m_RefEnums; }
            set { m_RefEnums = value; }
        }
        #endregion
    }
}
