/*
 * Reads the XML design file named by the first argument into a Project with XmlSerializer, prints
 * its entities with their properties, references, child collections and enum links, then its
 * enumerations, list forms and forms. If a second path is given, the same serializer writes the
 * loaded project back out there. The exit code is 1 when no path is given and 0 after a normal
 * run.
 */
using System;
using System.IO;
using System.Xml.Serialization;
using ZENSANIA.Design;

namespace DesignFile
{
    /// <summary>
    /// Loads a design file, prints what it holds and, given a second path, saves it there.
    /// </summary>
    public static class Program
    {
        public static int Main(string[] args)
        {
            // Without a design path there is nothing to load, so the program prints usage and
            // returns exit code 1 before touching the file system.
            if (args.Length == 0)
            {
                Console.WriteLine("usage: dotnet run --project examples/DesignFile -- <design.xml> [out.xml]");
                return 1;
            }
            // A single serializer built for Project handles both the read and the optional write,
            // so both ends use the same XML mapping.
            XmlSerializer serializer = new XmlSerializer(typeof(Project));
            Project project;
            // The reader is disposed as soon as deserializing ends. A missing file or malformed
            // XML raises an exception that is not caught here.
            using (StreamReader reader = new StreamReader(args[0]))
            {
                project = (Project)serializer.Deserialize(reader);
            }

            Console.WriteLine("Project {0} ({1})", project.Name, project.Caption);
            foreach (RootEntity entity in project.RootEntities)
            {
                Console.WriteLine("Entity {0} ({1}) table {2}", entity.ClassName, entity.Caption, entity.MapTable);
                foreach (Property property in entity.Properties)
                {
                    // AlignmentText prints the alignment as its text form rather than as the
                    // UIAlignment enum value.
                    Console.WriteLine("  Property {0} {1} column {2} ({3}) key={4} notnull={5} {6}", property.Name, property.Type,
                        property.ColumnName, property.Caption, property.PrimaryKey, property.NotNull, property.AlignmentText);
                }
                foreach (RefEntity reference in entity.RefEntities)
                {
                    Console.WriteLine("  Reference {0} -> {1}.{2}", reference.Name, reference.RefType, reference.RefKey);
                }
                foreach (ChildEntity child in entity.ChildEntities)
                {
                    Console.WriteLine("  Children {0} -> {1}", child.Name, child.ChildType);
                }
                foreach (RefEnum link in entity.RefEnums)
                {
                    Console.WriteLine("  Enum {0} -> {1}", link.Name, link.RefType);
                }
            }
            foreach (Enumeration enumeration in project.Enumerations)
            {
                Console.WriteLine("Enumeration {0}", enumeration.Name);
                foreach (EnumItem item in enumeration.Items)
                {
                    Console.WriteLine("  {0} = {1} ({2})", item.Name, item.Value, item.Caption);
                }
            }
            foreach (UIListMetaData list in project.ListForms)
            {
                Console.WriteLine("List {0} ({1})", list.DataEntity, list.Caption);
            }
            foreach (UIFormMetaData form in project.Forms)
            {
                Console.WriteLine("Form {0} ({1})", form.DataEntity, form.Caption);
            }

            // The second argument is optional. StreamWriter creates the file or overwrites an
            // existing one, and the output is the project as it was loaded.
            if (args.Length > 1)
            {
                using (StreamWriter writer = new StreamWriter(args[1]))
                {
                    serializer.Serialize(writer, project);
                }
            }
            return 0;
        }
    }
}
