/*
 * Checks that the design model survives an XmlSerializer round trip through the Xml helper, and
 * that its setters keep related fields consistent. The tests cover Property flags, caption
 * fallbacks, Copy methods and the defaults of an empty Project. Each test builds objects in memory
 * and asserts on the values the model gives back, so every expectation here is a rule the model
 * must keep.
 */
using Xunit;
using ZENSANIA.Data;
using ZENSANIA.Design;

namespace Backend.Tests
{
    public class DesignTests
    {
        [Fact]
        public void DesignFileLoadsBackAsSaved()
        {
            // The project fills every top-level collection, so the round trip exercises each
            // mapped element name.
            Project project = new Project { Name = "Shop", Caption = "商店", DbServer = "localhost" };
            RootEntity order = new RootEntity { ClassName = "Order", MapTable = "ORDERS" };
            order.Properties.Add(new Property { Name = "ID", Type = "int", ColumnName = "ID", PrimaryKey = true, Identity = true });
            // A Property with only Timestamp set shows that the flag alone survives loading.
            order.Properties.Add(new Property { Timestamp = true });
            order.RefEntities.Add(new RefEntity { Name = "Customer", RefType = "Customer", RefKey = "CustomerID" });
            order.ChildEntities.Add(new ChildEntity { Name = "Lines", ChildType = "OrderLine", ParentKey = "OrderID" });
            order.RefEnums.Add(new RefEnum { Name = "Status", RefType = "OrderStatus", RefProperty = "StatusValue" });
            project.RootEntities.Add(order);
            Enumeration status = new Enumeration { Name = "OrderStatus" };
            status.Items.Add(new EnumItem { Name = "Open", Value = 1 });
            status.Items.Add(new EnumItem { Name = "Closed", Value = 2, Caption = "已关闭" });
            project.Enumerations.Add(status);
            project.Directorys.Add(new Directory { Name = "Sales" });
            project.Models.Add(new Model { Name = "Orders", Buffer = "<Model />" });
            project.RefProjects.Add(new RefProject { FileName = "Common.xml" });
            project.ListForms.Add(new UIListMetaData { DataEntity = "Order", FormXml = "<Grid />" });
            project.Forms.Add(new UIFormMetaData { DataEntity = "Order", Caption = "订单" });

            // Saving, loading and saving again must give the same string, so no field may be
            // dropped, defaulted differently or reordered on load.
            string xml = Xml.Save(project);
            Project loaded = Xml.Load<Project>(xml);

            Assert.Equal(xml, Xml.Save(loaded));
            // Collections serialize under their own element names, for example Items under
            // EnumItems and ListForms under Lists, not under the property names.
            foreach (string element in new[] { "<RootEntities>", "<EnumItems>", "<Directorys>", "<Lists>", "<Forms>" })
            {
                Assert.Contains(element, xml);
            }
            Property id = loaded.RootEntities[0].Properties[0];
            // Only PrimaryKey and Identity were set on ID, so NotNull being true after load comes
            // from those flags implying it.
            Assert.True(id.PrimaryKey && id.Identity && id.NotNull);
            Assert.True(loaded.RootEntities[0].Properties[1].Timestamp);
            Assert.Equal("OrderStatus", loaded.RootEntities[0].RefEnums[0].RefType);
            Assert.Equal(2, loaded.Enumerations[0].Items[1].Value);
            Assert.Equal("<Grid />", loaded.ListForms[0].FormXml);
            Assert.Equal("订单", loaded.Forms[0].Caption);

            // A bare Project element takes the constructor defaults: language C#, database
            // SQL2008, and ShowDbType and AutoProperty on.
            Project empty = Xml.Load<Project>("<Project />");
            Assert.Equal("C#", empty.Language);
            Assert.Equal("SQL2008", empty.DatabaseType);
            Assert.True(empty.ShowDbType && empty.AutoProperty);
        }

        [Fact]
        public void PropertyFlagsKeepEachOtherConsistent()
        {
            // PrimaryKey forces NotNull, and clearing NotNull has no effect while the key flag
            // holds. Virtual clears PrimaryKey and then blocks setting it again.
            Property key = new Property { PrimaryKey = true };
            Assert.True(key.NotNull);
            key.NotNull = false;
            Assert.True(key.NotNull);
            key.Virtual = true;
            Assert.False(key.PrimaryKey);
            key.PrimaryKey = true;
            Assert.False(key.PrimaryKey);

            // Clearing Virtual also clears CalcProperty and resets CalcExpression to the empty
            // string, because a calculated property must be virtual.
            Property calc = new Property { Virtual = true, CalcProperty = true, CalcExpression = "Price * Count" };
            calc.Virtual = false;
            Assert.False(calc.CalcProperty);
            Assert.Equal(string.Empty, calc.CalcExpression);

            // Identity alone also implies NotNull.
            Assert.True(new Property { Identity = true }.NotNull);

            // Timestamp overrides the key flags. It sets the TIMESTAMP db type and the byte[]
            // type, fills the empty Name, column and caption with RowVersion, ROWVERSION and
            // 时间戳/并发, forces NotNull and clears PrimaryKey and Identity.
            Property version = new Property { PrimaryKey = true, Identity = true, Timestamp = true };
            Assert.Equal("TIMESTAMP", version.DbType);
            Assert.Equal("byte[]", version.Type);
            Assert.Equal("RowVersion", version.Name);
            Assert.Equal("ROWVERSION", version.ColumnName);
            Assert.Equal("时间戳/并发", version.Caption);
            Assert.True(version.NotNull && !version.PrimaryKey && !version.Identity);
            // The initializer sets Name before Timestamp, so the existing name is kept and the
            // caption falls back to it.
            Property named = new Property { Name = "Stamp", Timestamp = true };
            Assert.Equal("Stamp", named.Caption);

            // The alignment text defaults to 左对齐. 居中对齐 maps to Center, and text it does not know,
            // such as 两端对齐, falls back to Left.
            Property aligned = new Property();
            Assert.Equal("左对齐", aligned.AlignmentText);
            aligned.AlignmentText = "居中对齐";
            Assert.Equal(UIAlignment.Center, aligned.Alignment);
            aligned.AlignmentText = "右对齐";
            Assert.Equal("右对齐", aligned.AlignmentText);
            aligned.AlignmentText = "两端对齐";
            Assert.Equal(UIAlignment.Left, aligned.Alignment);
        }

        [Fact]
        public void PropertyCopyKeepsItsListedFields()
        {
            // The source sets every field that Copy is expected to carry, together with Identity
            // and a non-default Width.
            Property source = new Property { Name = "Price", Caption = "单价", Type = "decimal", ColumnName = "PRICE", DbType = "DECIMAL",
                Size = 18, Scale = 2, DefaultValue = "0", PrimaryKey = true, Identity = true, RefEntity = "Product", RefProperty = "ID", Width = 120 };

            Property copy = source.Copy();

            Assert.Equal(new object[] { "Price", "单价", "decimal", "PRICE", "DECIMAL", 18, 2, "0", true, true, "Product", "ID" },
                new object[] { copy.Name, copy.Caption, copy.Type, copy.ColumnName, copy.DbType, copy.Size, copy.Scale, copy.DefaultValue,
                    copy.PrimaryKey, copy.NotNull, copy.RefEntity, copy.RefProperty });
            // Copy does not carry Identity. Width resets to 80 instead of the source's 120, while
            // NotNull stays true through PrimaryKey.
            Assert.False(copy.Identity);
            Assert.Equal(80, copy.Width);
        }

        [Fact]
        public void BlankCaptionsFallBackToNames()
        {
            // A caption that is blank or only whitespace falls back to the name, for example " "
            // becomes Order.
            Assert.Equal("Order", new RootEntity { ClassName = "Order", Caption = " " }.Caption);
            Assert.Equal("Price", new Property { Name = "Price" }.Caption);
            Assert.Equal("OrderStatus", new Enumeration { Name = "OrderStatus" }.Caption);
            Assert.Equal("Open", new EnumItem { Name = "Open" }.Caption);
            Assert.Equal("Order", new UIListMetaData { ClassName = "Order" }.Caption);

            RefEntity reference = new RefEntity { Name = "Customer" };
            ChildEntity child = new ChildEntity { Name = "Lines" };
            RefEnum link = new RefEnum { Name = "Status" };
            Assert.Equal("Customer", reference.Caption);
            Assert.Equal("Lines", child.Caption);
            Assert.Equal("Status", link.Caption);
            // After a caption has been read once as its fallback, renaming does not change it, so
            // Customer, Lines and Status stay.
            reference.Name = child.Name = link.Name = "Renamed";
            Assert.Equal("Customer", reference.Caption);
            Assert.Equal("Lines", child.Caption);
            Assert.Equal("Status", link.Caption);

            // The Directory caption holds Sales, the first non-empty name set, and ignores the
            // later Archive.
            Directory folder = new Directory { Name = string.Empty };
            folder.Name = "Sales";
            folder.Name = "Archive";
            Assert.Equal("Sales", folder.Caption);

            // ClassName takes the first DataEntity and keeps it when DataEntity changes.
            UIFormMetaData form = new UIFormMetaData { DataEntity = "Order" };
            Assert.Equal("Order", form.ClassName);
            form.DataEntity = "Customer";
            Assert.Equal("Order", form.ClassName);
        }

        [Fact]
        public void CopiesCarryTheirFields()
        {
            // The copy keeps Value 1, and because its caption was never read its fallback follows
            // the new name Opened.
            EnumItem item = new EnumItem { Name = "Open", Value = 1 }.Copy();
            item.Name = "Opened";
            Assert.Equal(1, item.Value);
            Assert.Equal("Opened", item.Caption);

            Assert.Equal("Common.xml", new RefProject { FileName = "Common.xml" }.Copy().FileName);

            // RefEntity.Copy carries every listed field, so the caption falls back to the copied
            // name Customer.
            RefEntity reference = new RefEntity { Name = "Customer", RefProperty = "CustomerID", RefType = "Customer", RefKey = "ID", Nullable = true, Cache = true }.Copy();
            Assert.Equal(new object[] { "Customer", "Customer", "CustomerID", "Customer", "ID", true, true },
                new object[] { reference.Name, reference.Caption, reference.RefProperty, reference.RefType, reference.RefKey, reference.Nullable, reference.Cache });

            ChildEntity child = new ChildEntity { Name = "Lines", Caption = "明细", ParentKey = "OrderID", ChildType = "OrderLine", ChildProperty = "Order" }.Copy();
            Assert.Equal(new[] { "Lines", "明细", "OrderID", "OrderLine", "Order" },
                new[] { child.Name, child.Caption, child.ParentKey, child.ChildType, child.ChildProperty });

            RefEnum link = new RefEnum { Name = "Status", RefProperty = "StatusValue", RefType = "OrderStatus", DisplayProperty = "StatusText" }.Copy();
            Assert.Equal(new[] { "Status", "Status", "StatusValue", "OrderStatus" },
                new[] { link.Name, link.Caption, link.RefProperty, link.RefType });
            // RefEnum.Copy does not carry DisplayProperty, so it comes back null.
            Assert.Null(link.DisplayProperty);
        }
    }
}
