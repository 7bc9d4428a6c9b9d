/*
 * NUnit tests for ClassProvider, TestClassBuilder and CSFileWriter, run against the assembly that
 * contains ClassProvider itself, found through typeof(...).Assembly.Location. The tests list that
 * assembly's public types and their public members, then generate test-class source text from
 * them. They write generated files into a fresh temporary folder and check that loading a file
 * that is not an assembly throws BadImageFormatException. No state is shared between tests, so
 * they can run in any order.
 */
using System;
using System.IO;
using System.Linq;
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
            try
            {
                string strTestDllName = typeof(TestSuitClass.ClassProvider).Assembly.Location;
                TestSuitClass.ClassProvider pro = new TestSuitClass.ClassProvider();
                Type[] ts = pro.GetAllPublicClassFromAssembly(strTestDllName);
                for (int i = 0; i <= ts.Length - 1; i++)
                    System.Console.WriteLine(ts[i].Name);
                // A superset check lets other public types appear; only these three names must be
                // present.
                Assert.That(Array.ConvertAll(ts, t => t.Name), Is.SupersetOf(new[] { "ClassProvider", "TestClassBuilder", "CSFileWriter" }));
            }
            catch (Exception e)
            {
                System.Console.WriteLine(e.Message);
                // The catch only logs the message, and the bare throw rethrows with the original
                // stack trace so NUnit still reports the failure.
                throw;
            }
        }

        [Test]
        public void TestGetPublicFunctionFromType()
        {
            try
            {
                string strTestDllName = typeof(TestSuitClass.ClassProvider).Assembly.Location;

                TestSuitClass.ClassProvider pro = new TestSuitClass.ClassProvider();
                Type[] ts = pro.GetAllPublicClassFromAssembly(strTestDllName);
                for (int i = 0; i <= ts.Length - 1; i++)
                {
                    System.Reflection.MemberInfo[] ms = pro.GetClassPublicFunction(ts[i]);
                    foreach (System.Reflection.MemberInfo m in ms)
                        System.Console.WriteLine(m.Name);
                }
                // EquivalentTo ignores order but requires exactly these two names, so a new public
                // method on ClassProvider or a duplicated name fails this test.
                Assert.That(Array.ConvertAll(pro.GetClassPublicFunction(typeof(TestSuitClass.ClassProvider)), m => m.Name),
                    Is.EquivalentTo(new[] { "GetAllPublicClassFromAssembly", "GetClassPublicFunction" }));
            }
            catch (Exception e)
            {
                System.Console.WriteLine(e.Message);
                throw;
            }
        }


        [Test]
        public void TestGetTestClassString()
        {
            string strTestDllName = typeof(TestSuitClass.ClassProvider).Assembly.Location;

            TestSuitClass.TestClassBuilder t = new TestSuitClass.TestClassBuilder();
            TestSuitClass.ClassProvider pro = new TestSuitClass.ClassProvider();
            Type type = Array.Find(pro.GetAllPublicClassFromAssembly(strTestDllName), x => x.Name == "ClassProvider");
            // "OPQ" is the target namespace, and the assertions expect the generated class and
            // methods to carry a "Test" prefix on the source names.
            string s = t.GetTestClassString(type.Name, pro.GetClassPublicFunction(type), "OPQ");
            Assert.That(s, Does.Contain("namespace OPQ"));
            Assert.That(s, Does.Contain("public class TestClassProvider"));
            Assert.That(s, Does.Contain("public void TestGetClassPublicFunction()"));

            // StringBuilder has many Append overloads, so the generated names must not collide:
            // the first becomes TestAppend and a later one TestAppend_2.
            string overloads = t.GetTestClassString("StringBuilder", pro.GetClassPublicFunction(typeof(System.Text.StringBuilder)), "OPQ");
            System.Text.RegularExpressions.MatchCollection names = System.Text.RegularExpressions.Regex.Matches(overloads, @"public void (\w+)\(\)");
            Assert.That(names.Select(m => m.Groups[1].Value), Is.Unique.And.Contains("TestAppend").And.Contains("TestAppend_2"));
        }


        [Test]
        public void TestCreateCSFileForEachClass()
        {
            string strTestDllName = typeof(TestSuitClass.ClassProvider).Assembly.Location;
            TestSuitClass.CSFileWriter f = new TestSuitClass.CSFileWriter();
            // A random subfolder keeps runs apart, and the trailing separator is needed because
            // the file name is later joined with plain concatenation.
            string folder = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName()) + Path.DirectorySeparatorChar;
            Directory.CreateDirectory(folder);
            f.CreateCSFileForeachClass(strTestDllName, "OPQ", folder);
            // One file per class is expected, named after the class plus ".cs".
            Assert.That(File.ReadAllText(folder + "ClassProvider.cs"), Does.Contain("public class TestClassProvider"));
        }

        [Test]
        public void TestGetAllPublicClassFromNonAssemblyThrows()
        {
            // GetTempFileName creates an empty file, which is overwritten with text so the path
            // exists but is not a valid assembly image.
            string path = Path.GetTempFileName();
            File.WriteAllText(path, "not an assembly");
            TestSuitClass.ClassProvider pro = new TestSuitClass.ClassProvider();
            Assert.Throws<BadImageFormatException>(() => pro.GetAllPublicClassFromAssembly(path));
        }
    }
}
