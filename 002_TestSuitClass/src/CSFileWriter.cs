using System;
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
            // Two types sharing a simple name in different namespaces map to the same file, and
            // the later one overwrites the earlier.
            foreach ( Type type in types)
            {
               string classString = builder.GetTestClassString(type.Name, fProvider.GetClassPublicFunction(type), nameSpace);
               // The folder is joined by plain concatenation, so it must already end with a path
               // separator.
               WriteToCSFile(classString, csFileFolder + type.Name + ".cs");
            }
        }

    }
}
