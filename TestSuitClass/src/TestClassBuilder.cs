/*
 * Generates C# source text for an NUnit fixture: a namespace header, a class named Test plus the
 * type name, and one empty [Test] method per given method. GetTestClassString drives the output
 * and calls GetTestMethodString for each method, all appending to one shared StringBuilder.
 */
using System;
using System.Linq;
using System.Text;
using System.Reflection;

namespace TestSuitClass
{
    public class TestClassBuilder
    {
       public TestClassBuilder()
        { }

        private void AddingNameSpace(StringBuilder sb,string nameSpace)
        {
            // Emits the using lines and opens the namespace brace, which GetTestClassString closes
            // with its final brace.
            sb.Append("using System;")
              .Append("using NUnit.Framework;")
              .Append("\n")
              .Append("namespace " + nameSpace)
              .Append("\n")
              .Append("{")
              .Append("\n");

        }
        public string GetTestClassString(String classname, MemberInfo[] methodForClass,string nameSpace)
        {

            string tab = "\t";
            StringBuilder sb = new StringBuilder();
            AddingNameSpace(sb,nameSpace);


            sb.Append(tab + "[TestFixture]")
            .Append("\n")
            .Append(tab + "public class Test" + classname)
            .Append("\n")
            .Append(tab + "{")
            .Append("\n");

            // Overloads share a name, so each one after the first gets its number as a suffix.
            for (int i=0;i<=methodForClass.Length-1;i++)
            {
                int overload = 1;
                // Counts earlier methods with the same name; for Foo, Bar, Foo the counts are 1,
                // 1, 2, giving TestFoo, TestBar and TestFoo_2.
                for (int j = 0; j < i; j++)
                    if (methodForClass[j].Name == methodForClass[i].Name)
                        overload++;
                GetTestMethodString(sb, methodForClass[i], overload);
            }

            sb.Append("\n")
            .Append(tab + "}")
            .Append("\n")
            .Append("}")
            .Append("\n");
            return sb.ToString();
            

        }
        private void GetTestMethodString(StringBuilder sb,MemberInfo mi,int overload)
        {

            string tab = "\t\t";
            // Each test is an empty public void method with no parameters.
            sb.Append(tab + "[Test]")
            .Append("\n")
            .Append(tab + "public void Test" + mi.Name + (overload > 1 ? "_" + overload : "") + "()")
            .Append(tab + "\n" + tab + "{\n" + tab + "}")
            .Append("\n");
            
        }


    }
}
