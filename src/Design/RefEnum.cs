/*
 * Describes a link from a property to an enumeration type, with RefProperty, RefType and a
 * DisplayProperty. Caption stores Name into an empty caption on first read, as RefEntity does.
 */
using System;
using System.Xml.Serialization;

namespace ZENSANIA.Design
{
    [Serializable()]
    public class RefEnum
    {
        private string m_Caption = string.Empty;
        public RefEnum()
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
                // A whitespace caption is kept, since only null or empty triggers the fallback.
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

        public string DisplayProperty { get; set; }

        #endregion
        #region 方法
        public RefEnum Copy()
        {
            RefEnum EnumerationReference = new RefEnum();
            EnumerationReference.Name = this.Name;
            // Reading Caption here also stores Name into this instance's unset caption before
            // copying it.
            EnumerationReference.Caption = this.Caption;
            EnumerationReference.RefProperty = this.RefProperty;
            EnumerationReference.RefType = this.RefType;
            return EnumerationReference;
        }
        #endregion
    }
}
