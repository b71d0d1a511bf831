/*
 * Describes an input definition: its identity, a data type name, layout and font, cached-update
 * settings, an optional script, and nested lists of display columns, filters, conditions and
 * sorts. GeTData resolves DataType to a System.Type through ClassProvider on first call and caches
 * it. ToString renders InputID as uppercase GUID text.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;
using ZENSANIA.Objects;

namespace ZENSANIA.Metadatas
{
    [Serializable()]
    [XmlRoot("Input")]
    public class InputMetadata
    {
        /// <summary>
        /// Filled lazily by GeTData and never reset, so changing DataType after a successful lookup
        /// does not change the returned type.
        /// </summary>
        private System.Type m_Type;
        public System.Type GeTData()
        {
            // If the lookup yields null, the next call tries again, because only a non-null result
            // sticks.
            if (m_Type == null)
            {
                m_Type = ClassProvider.GetType(this.DataType);
            }
            return m_Type;
        }
        #region 属性

        public Guid InputID
        {
            get;
            set;
        }
        public string Name
        {
            get;
            set;
        }

        public string DataType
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

        public int Top
        {
            get;
            set;
        }

        public bool UseCached
        {
            get;
            set;
        }

        public string UpdateField
        {
            get;
            set;
        }
        public string ValueField
        {
            get;
            set;
        }
        public string TextField
        {
            get;
            set;
        }
        public int UpdateCycle
        {
            get;
            set;
        }
        public bool UseScript
        {
            get;
            set;
        }
        public string Script
        {
            get;
            set;
        }
        public string FontName
        {
            get;
            set;
        }
        /// <summary>
        /// FontSize is decimal, so fractional sizes such as 10.5 are held exactly.
        /// </summary>
        public decimal FontSize
        {
            get;
            set;
        }



        /// <summary>
        /// Each of the four lists starts empty, and each setter stores the given list itself rather
        /// than a copy.
        /// </summary>
        private List<InputColumn> m_Columns = new List<InputColumn>();
        public List<InputColumn> Columns
        {
            get { return m_Columns; }
            set
            {
                m_Columns = value;
            }
        }

        private List<FilterColumn> m_Filters = new List<FilterColumn>();
        public List<FilterColumn> Filters
        {
            get { return m_Filters; }
            set
            {
                m_Filters = value;
            }
        }

        private List<ConditionColumn> m_Conditions = new List<ConditionColumn>();
        public List<ConditionColumn> Conditions
        {
            get { return m_Conditions; }
            set
            {
                m_Conditions = value;
            }
        }

        private List<SortColumn> m_Sorts = new List<SortColumn>();
        public List<SortColumn> Sorts
        {
            get { return m_Sorts; }
            set
            {
                m_Sorts = value;
            }
        }
        /// <summary>
        /// Uppercases the standard hyphenated GUID text, so the result is 36 characters in the same
        /// form ReportMetadata.ToString produces.
        /// </summary>
        public override string ToString()
        {
            return this.InputID.ToString().ToUpper();
        }

        /// <summary>
        /// One display column of the input: name, caption, visibility, width, order index and
        /// format string. All are plain auto-properties, so Visible starts false, unlike
        /// Property.Visible.
        /// </summary>
        [Serializable(), XmlRoot("Column")]
        public class InputColumn
        {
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

            public bool Visible
            {
                get;
                set;
            }

            public int Width
            {
                get;
                set;
            }

            public int Index
            {
                get;
                set;
            }

            public string Format
            {
                get;
                set;
            }
        }

        /// <summary>
        /// A filter on a named field. Type holds the comparison text and starts as "=", Value holds
        /// the operand, and Enable starts false.
        /// </summary>
        [Serializable(), XmlRoot("Filter")]
        public class FilterColumn
        {
            public FilterColumn()
            {
                this.Type = "=";
            }
            public string Name
            {
                get;
                set;
            }
            public bool Enable
            {
                get;
                set;
            }
            public string Type
            {
                get;
                set;
            }
            public string Value
            {
                get;
                set;
            }
        }

        /// <summary>
        /// A condition on a named field. Type starts as "StartsWith", and unlike FilterColumn no
        /// value is stored.
        /// </summary>
        [Serializable(), XmlRoot("Condition")]
        public class ConditionColumn
        {
            public ConditionColumn()
            {
                this.Type = "StartsWith";
            }
            public string Name
            {
                get;
                set;
            }
            public bool Enable
            {
                get;
                set;
            }
            public string Type
            {
                get;
                set;
            }
        }

        /// <summary>
        /// A sort on a named field. Type starts as the ascending label 升序, and Enable starts false.
        /// </summary>
        [Serializable(), XmlRoot("Sort")]
        public class SortColumn
        {
            public SortColumn()
            {
                this.Type = "升序";
            }
            public string Name
            {
                get;
                set;
            }
            public bool Enable
            {
                get;
                set;
            }
            public string Type
            {
                get;
                set;
            }
        }
        #endregion
    }
}
