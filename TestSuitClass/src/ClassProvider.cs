/*
 * Reflection helpers that load an assembly's types and list a type's own methods.
 */
using System;
using System.Reflection;

namespace TestSuitClass
{
    public class ClassProvider
    {
        public ClassProvider()
        {

        }
        public Type[] GetAllPublicClassFromAssembly(string fileName)
        {

            try
            {
                Assembly assembly = Assembly.LoadFrom(fileName);
                // GetTypes returns every type the assembly defines, not only public ones.
                Type[] types = assembly.GetTypes();

                return types;
            }
            catch (BadImageFormatException ex)
            {
                throw ex;

            }

        }

        public MemberInfo[] GetClassPublicFunction(Type type)
        {
            // Inherited and static methods are excluded; property accessors count as methods and
            // are kept.
            MemberInfo[] info = type.GetMethods(BindingFlags.Public | BindingFlags.Instance | BindingFlags.DeclaredOnly);
            return info;
            
        }
       
    }
}
