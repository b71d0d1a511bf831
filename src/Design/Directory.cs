/*
 * Serializable design-model entry for a directory, which pairs a name with a display caption that
 * falls back to the name.
 */
using System;

namespace ZENSANIA.Design
{
    [Serializable()]
    public class Directory
    {
        #region 属性
        private string m_Name = string.Empty;
        /// <summary>
        ///名称
        /// </summary>
        public string Name
        {
            get { return m_Name; }
            set
            {
                m_Name = value;
                // This only fills an empty caption. Setting Name to "A" and then to "B" leaves the
                // stored caption as "A" until Caption is set directly.
                if (value.Length > 0 && m_Caption.Length == 0)
                    m_Caption = value;
            }
        }

        private string m_Caption = string.Empty;
        /// <summary>
        /// 获取或设置标题（中文名称）,如果没设置则和名称相同
        /// </summary>
        public string Caption
        {
            get
            {
                if (m_Caption == null || m_Caption.Trim() == string.Empty)
                {
                    return m_Name;
                }
                return m_Caption;
            }
            set { m_Caption = value; }
        }

        #endregion
    }
}
