using System;
using System.Reflection;

namespace ZENSANIA.Objects
{
    /// <summary>
    /// Resolves a type from the name that metadata stores as text.
    /// </summary>
    public static class ClassProvider
    {
        /// <summary>
        /// Type.GetType first (covers assembly-qualified names), else the type of that full name in
        /// the assemblies loaded in the current AppDomain; null when none holds it.
        /// </summary>
        public static Type GetType(string typeName)
        {
            Type type = Type.GetType(typeName);
            if (type != null)
            {
                return type;
            }
            foreach (Assembly assembly in AppDomain.CurrentDomain.GetAssemblies())
            {
                type = assembly.GetType(typeName);
                if (type != null)
                {
                    return type;
                }
            }
            return null;
        }
    }
}
