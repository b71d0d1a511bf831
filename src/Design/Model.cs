/*
 * Serializable module entry holding a name and a string buffer for the module's model. Both fields
 * start as empty strings rather than null.
 */
using System;

namespace ZENSANIA.Design
{
    /// <summary>
    /// 模块对象
    /// </summary>
    [Serializable()]
    public class Model
    {
        public Model()
        {
        }

        private string m_Name = string.Empty;
        /// <summary>
        /// 名字
        /// </summary>
        public string Name
        {
            get { return m_Name; }
            set { m_Name = value; }
        }

        private string m_Buffer = string.Empty;
        /// <summary>
        /// 模块中的模型
        /// </summary>
        public string Buffer
        {
            get { return m_Buffer; }
            set { m_Buffer = value; }
        }
    }
}
