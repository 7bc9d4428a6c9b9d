/*
 * Loads an assembly, builds an NUnit fixture skeleton for each type it defines with
 * TestClassBuilder, and saves each skeleton as a .cs file, with ClassProvider supplying the types
 * and their methods.
 */
using System;
using System.Collections.Generic;
using System.IO;

namespace TestSuitClass
{
    public class CSFileWriter
    {
       public CSFileWriter()
        {


        }

        private void WriteToCSFile(string classString, string path)
        {
            // Creates the file, or overwrites one already at that path.
            using (StreamWriter writer = new StreamWriter(path))
            {
                writer.Write(classString);
                writer.Close();
            }
        }

        public void CreateCSFileForeachClass(string fileName,string nameSpace,string csFileFolder)
        {
            ClassProvider fProvider = new ClassProvider();
            Type[] types =  fProvider.GetAllPublicClassFromAssembly(fileName);
            TestClassBuilder builder = new TestClassBuilder();
            // A type whose simple name is already taken is written under its full name.
            HashSet<string> fileNames = new HashSet<string>();
            foreach ( Type type in types)
            {
               string classString = builder.GetTestClassString(type.Name, fProvider.GetClassPublicFunction(type), nameSpace);
               // The folder is joined by plain concatenation, so it needs a trailing separator;
               // A.Foo then B.Foo yield Foo.cs and B.Foo.cs.
               WriteToCSFile(classString, csFileFolder + (fileNames.Add(type.Name) ? type.Name : type.FullName) + ".cs");
            }
        }

    }
}
