using System;
using NUnit.Framework;

namespace TestSuit
{
    [TestFixture]
    public class AssemblyClassTests
    {
        public AssemblyClassTests()
        {
        }

        [Test]
        public void TestGetAllPublicFileFromAssembly()
        {
            // Any exception is only written to the console, so this test passes even when the
            // library cannot be loaded or inspected.
            try
            {
                // The absolute path requires a Debug build at this exact location.
                string strTestDllName = "D:\\Work\\Study\\InitInsertSqlScript\\InitInsertSqlScript\\bin\\Debug\\InitInsertSqlScript.dll";
                TestSuitClass.ClassProvider pro = new TestSuitClass.ClassProvider();
                Type[] ts = pro.GetAllPublicClassFromAssembly(strTestDllName);
                // The bound Length - 1 with <= visits every element, and an empty array prints
                // nothing.
                for (int i = 0; i <= ts.Length - 1; i++)
                    System.Console.WriteLine(ts[i].Name);
            }
            catch (Exception e)
            {
                System.Console.WriteLine(e.Message);
            }
        }

        [Test]
        public void TestGetPublicFunctionFromType()
        {
            // As above, failures are printed rather than failing the test.
            try
            {
                string strTestDllName = "D:\\Work\\Study\\InitInsertSqlScript\\InitInsertSqlScript\\bin\\Debug\\InitInsertSqlScript.dll";

                TestSuitClass.ClassProvider pro = new TestSuitClass.ClassProvider();
                Type[] ts = pro.GetAllPublicClassFromAssembly(strTestDllName);
                for (int i = 0; i <= ts.Length - 1; i++)
                {
                    System.Reflection.MemberInfo[] ms = pro.GetClassPublicFunction(ts[i]);
                    foreach (System.Reflection.MemberInfo m in ms)
                        System.Console.WriteLine(m.Name);
                }
            }
            catch (Exception e)
            {
                System.Console.WriteLine(e.Message);
            }
        }


        [Test]
        public void TestGetTestClassString()
        {
            string strTestDllName = "D:\\Work\\Study\\InitInsertSqlScript\\InitInsertSqlScript\\bin\\Debug\\InitInsertSqlScript.dll";

            // This only constructs the builder, so the test fails only if the constructor throws.
            TestSuitClass.TestClassBuilder t = new TestSuitClass.TestClassBuilder();
        }


        [Test]
        public void TestCreateCSFileForEachClass()
        {
            string strTestDllName = "D:\\Work\\Study\\InitInsertSqlScript\\InitInsertSqlScript\\bin\\Debug\\InitInsertSqlScript.dll";
            TestSuitClass.CSFileWriter f = new TestSuitClass.CSFileWriter();
            // Without a try block, any exception thrown here fails the test.
            f.CreateCSFileForeachClass(strTestDllName, "OPQ", @"D:\evvodor\");
        }
    }
}
