/*
 * Base for list and form UI definitions: it holds form and setting XML text, the bound data
 * entity, class name, caption, namespace, mapped table and assembly. Setting DataEntity fills an
 * empty ClassName, and Caption falls back to ClassName. For example, assigning only DataEntity =
 * "Order" makes ClassName and Caption both read "Order".
 */
using System;

namespace ZENSANIA.Design
{
    [Serializable()]
    public class UIMetaData
    {
        #region 属性
        public string FormXml
        {
            get;
            set;
        }
        public string SettingXml
        {
            get;
            set;
        }
        private string m_DataEntity = string.Empty;
        public string DataEntity
        {
            get { return m_DataEntity; }
            set
            {
                m_DataEntity = value;
                // Null values skip this step, and only a null or empty ClassName is replaced. An
                // explicit ClassName therefore survives later DataEntity changes, while setting
                // ClassName after DataEntity overrides it.
                if (m_DataEntity != null)
                {
                    if (m_ClassName == null || m_ClassName.Length == 0)
                    {
                        m_ClassName = m_DataEntity;
                    }
                }
            }
        }
        private string m_ClassName = string.Empty;
        public string ClassName
        {
            get { return m_ClassName; }
            set
            {
                m_ClassName = value;
            }
        }
        /// <summary>
        /// 获取或设置标题（中文名称）,如果没设置则和类名相同
        /// </summary>
        private string m_Caption = string.Empty;
        public string Caption
        {
            get
            {
                if (m_Caption == null || m_Caption.Trim() == string.Empty)
                {
                    // Null, empty or whitespace captions return ClassName, which may itself be
                    // empty.
                    return m_ClassName;
                }
                return m_Caption;
            }
            set { m_Caption = value; }
        }
        private string m_NameSpace = string.Empty;
        public string NameSpace
        {
            get { return m_NameSpace; }
            set { m_NameSpace = value; }
        }
        private string m_MapTable = string.Empty;
        /// <summary>
        /// 获取或设置所映射表名
        /// </summary>
        public string MapTable
        {
            get { return m_MapTable; }
            set { m_MapTable = value; }
        }
        private string m_Assembly = string.Empty;
        /// <summary>
        /// 获取或设置所映射程序集
        /// </summary>
        public string MapAssembly
        {
            get { return m_Assembly; }
            set
            {
                m_Assembly = value;
            }
        }
        #endregion
    }
}
