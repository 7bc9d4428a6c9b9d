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
            // The two using directives end up on one line with no newline between them, which
            // still compiles.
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

            string tap = "\t";
            StringBuilder sb = new StringBuilder();
            AddingNameSpace(sb,nameSpace);


            sb.Append(tap + "[TestFixture]")
            .Append("\n")
            .Append(tap + "public class Test" + classname)
            .Append("\n")
            .Append(tap + "{")
            .Append("\n");

            // Overloads share a name, so they produce duplicate test method names and the
            // generated class will not compile.
            for (int i=0;i<=methodForClass.Length-1;i++)
            GetTestMethodString(sb, methodForClass[i]);

            sb.Append("\n")
            .Append(tap + "}")
            .Append("\n")
            .Append("}")
            .Append("\n");
            return sb.ToString();
            

        }
        private void GetTestMethodString(StringBuilder sb,MemberInfo mi)
        {

            string tap = "\t\t";
            // An empty method list still yields a valid empty fixture class.
            sb.Append(tap + "[Test]")
            .Append("\n")
            .Append(tap + "public void Test" + mi.Name + "()")
            .Append(tap + "\n" + tap + "{\n" + tap + "}")
            .Append("\n");
            
        }


    }
}
