/*
 * Describes a report: its GUID, name and alias, definition and query text, size, printer and
 * orientation, print options and update cycle, plus a list of parameters. Each Parameter carries a
 * type label. Setting that type fills an empty Default with a return expression suited to it.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;

namespace ZENSANIA.Metadatas
{
    [Serializable()]
    [XmlRoot("Report")]
    public class ReportMetadata
    {
        private List<Parameter> m_Parameters = new List<Parameter>();
        #region 构造函数
        public ReportMetadata()
        {
            ID = Guid.Empty;
            // The field initializer and the constructor both create an empty list, and the
            // constructor's list replaces the first one. Parameters is non-null after
            // construction.
            Parameters = new List<Parameter>();
            Name = string.Empty;
            Alias = string.Empty;
        }
        #endregion

        #region 属性

        public Guid ID
        {
            get;
            set;
        }
        public string Name
        {
            get;
            set;
        }
        public string Alias
        {
            get;
            set;
        }
        public string Define
        {
            get;
            set;
        }
        public string QueryText
        {
            get;
            set;
        }
        public int Width
        {
            get;
            set;
        }
        public int Height
        {
            get;
            set;
        }
        public string Printer
        {
            get;
            set;
        }
        public bool Landscape
        {
            get;
            set;
        }
        public int Attributes
        {
            get;
            set;
        }

        public List<Parameter> Parameters
        {
            get { return m_Parameters; }
            set
            {
                m_Parameters = value;
            }
        }
        /// <summary>
        /// Uppercases the hyphenated GUID text of ID, matching InputMetadata.ToString.
        /// </summary>
        public override string ToString()
        {
            return ID.ToString().ToUpper();
        }

        public bool PrintMode
        {
            get;
            set;
        }

        public bool PopCondition
        {
            get;
            set;
        }

        public int UpdateCycle
        {
            get;
            set;
        }
        #endregion

        [Serializable()]
        [XmlRoot("Parameter")]
        public class Parameter
        {
            #region 构造函数
            public Parameter()
            {
                // Type is set while Default is still null, so the setter's empty check fails and
                // nothing is filled. Default then becomes empty, and the next Type assignment
                // fills it.
                Type = "字符";
                Default = string.Empty;
                Caption = string.Empty;
                Display = true;
            }
            #endregion

            #region 属性
            public string Name
            {
                get;
                set;
            }

            public string Caption
            {
                get;
                set;
            }

            public bool Readonly
            {
                get;
                set;
            }
            public bool Display
            {
                get;
                set;
            }

            private string m_Type;
            public string Type
            {
                get { return m_Type; }
                set
                {
                    m_Type = value;
                    // Default is filled only when it is exactly empty, so a user-written default
                    // survives type changes. Once filled, for example Type "整数" gives "return 0",
                    // and a later change to "日期时间" keeps "return 0".
                    if (value != null && Default == string.Empty)
                    {
                        switch (value)
                        {
                            case "日期时间":
                                Default = "return os.time()";
                                break;
                            case "整数":
                                Default = "return 0";
                                break;
                            case "小数":
                                Default = "return 0";
                                break;
                            // Any label other than the three listed, including 字符, gets an
                            // expression returning an empty string.
                            default:
                                Default = "return \"\"";
                                break;
                        }
                    }
                }
            }
            public bool NotNull
            {
                get;
                set;
            }

            public Guid InputID
            {
                get;
                set;
            }

            /// <summary>
            /// Value is excluded from XML and holds a runtime object of any type.
            /// </summary>
            [XmlIgnore]
            public object Value
            {
                get;
                set;
            }
            public string Default
            {
                get;
                set;
            }
            #endregion
        }
    }
}
