/*
 * Round-trips report and lookup-input metadata through XmlSerializer and checks the defaults that
 * their Type setters derive. A fixed Guid is used so the ID's text form can be asserted exactly.
 * The lookup test also checks that the stored DataType name resolves to a loaded Type, or to null
 * when no type has that name.
 */
using System;
using System.Xml.Serialization;
using Xunit;
using ZENSANIA.Design;
using ZENSANIA.Metadatas;

namespace Backend.Tests
{
    public class MetadataTests
    {
        /// <summary>
        /// A fixed ID lets ToString be compared with the upper-case Guid text.
        /// </summary>
        private static readonly Guid Id = new Guid("0f8fad5b-d9cb-469f-a165-70867728950e");

        [Fact]
        public void ReportDefinitionLoadsBackUnderReport()
        {
            ReportMetadata report = new ReportMetadata { ID = Id, Name = "Sales", QueryText = "select * from ORDERS", Landscape = true };
            // Value is set but is not serialized, which the DoesNotContain check on <Value
            // confirms. The 日期时间 type seeds the default return os.time().
            report.Parameters.Add(new ReportMetadata.Parameter { Name = "From", Type = "日期时间", Value = DateTime.Today });
            // An explicit default is kept because the Type setter fills only an empty one.
            report.Parameters.Add(new ReportMetadata.Parameter { Name = "Top", Type = "整数", Default = "return 10" });

            string xml = Xml.Save(report);
            ReportMetadata loaded = Xml.Load<ReportMetadata>(xml);

            Assert.Contains("<Report ", xml);
            Assert.DoesNotContain("<Value", xml);
            Assert.Equal(xml, Xml.Save(loaded));
            Assert.Equal(2, loaded.Parameters.Count);
            Assert.Equal("return os.time()", loaded.Parameters[0].Default);
            Assert.Equal("return 10", loaded.Parameters[1].Default);
            Assert.Equal("0F8FAD5B-D9CB-469F-A165-70867728950E", loaded.ToString());
        }

        [Fact]
        public void ParameterTypeSeedsOnlyAnEmptyDefault()
        {
            // The Type setter writes Default only while it is empty. 小数 gives return 0, 字符 gives
            // an empty string literal, and an existing return 5 survives the change to 日期时间.
            ReportMetadata.Parameter parameter = new ReportMetadata.Parameter { Type = "小数" };
            Assert.Equal("return 0", parameter.Default);
            parameter.Default = string.Empty;
            parameter.Type = "字符";
            Assert.Equal("return \"\"", parameter.Default);
            parameter.Default = "return 5";
            parameter.Type = "日期时间";
            Assert.Equal("return 5", parameter.Default);
        }

        [Fact]
        public void LookupInputLoadsBackUnderInputAndResolvesItsType()
        {
            // Columns, filters, conditions and sorts are added with no Type, so their defaults
            // after load can be checked.
            InputMetadata input = new InputMetadata { InputID = Id, Name = "Customer", DataType = "ZENSANIA.Design.Project", Width = 400 };
            input.Columns.Add(new InputMetadata.InputColumn { Name = "Code", Caption = "编码", Visible = true, Width = 60 });
            input.Filters.Add(new InputMetadata.FilterColumn { Name = "Code", Enable = true, Value = "A" });
            input.Conditions.Add(new InputMetadata.ConditionColumn { Name = "Name" });
            input.Sorts.Add(new InputMetadata.SortColumn { Name = "Code" });

            string xml = Xml.Save(input);
            InputMetadata loaded = Xml.Load<InputMetadata>(xml);

            Assert.Contains("<Input ", xml);
            Assert.Equal(xml, Xml.Save(loaded));
            Assert.Equal("编码", loaded.Columns[0].Caption);
            // The defaults after load are = for filters, StartsWith for conditions and 升序 for
            // sorts.
            Assert.Equal("=", loaded.Filters[0].Type);
            Assert.Equal("StartsWith", loaded.Conditions[0].Type);
            Assert.Equal("升序", loaded.Sorts[0].Type);
            Assert.Equal("0F8FAD5B-D9CB-469F-A165-70867728950E", loaded.ToString());
            Assert.Equal(typeof(Project), loaded.GeTData());

            // An unknown type name gives null, while a type from outside the design library, here
            // XmlSerializer, still resolves.
            InputMetadata unknown = new InputMetadata { DataType = "ZENSANIA.Design.NoSuchType" };
            Assert.Null(unknown.GeTData());
            unknown.DataType = "System.Xml.Serialization.XmlSerializer";
            Assert.Equal(typeof(XmlSerializer), unknown.GeTData());
        }
    }
}
