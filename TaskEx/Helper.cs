/*
 * Turns WCF client proxy files into Task-returning wrapper source. It finds every Reference.cs
 * file under a directory and compiles each one in memory against System,
 * System.Runtime.Serialization and System.ServiceModel. It then reflects over the compiled types,
 * reading the namespace and name of the ClientBase-derived client and pairing each Begin method on
 * the channel type with its End method. The collected names and type strings go into expando
 * objects, which Template merges into method text, then class text, then one file.
 */
using System;
using System.Collections.Generic;
using System.CodeDom.Compiler;
using Microsoft.CSharp;
using System.Reflection;
using System.Dynamic;
using System.Linq;
using System.IO;
using System.Text;

namespace TaskEx
{
    public static class Helper
    {
        public static string Generate(string directory)
        {
            // Searches the directory and all its subdirectories, matching the file name exactly.
            var list = SearchFile(directory, "Reference.cs");

            var sb = new StringBuilder();
            foreach (var file in list)
            {
                sb.Append(GenerateOne(file));
                sb.AppendLine();
            }

            // Each proxy's class text is followed by a line break before the combined text goes to
            // the file template.
            return Template.MergeFile(sb.ToString());
        }

        private static string GenerateOne(string file)
        {
            Assembly assembly = CompileToAssembly(file);

            // The first type whose name contains ClientChannel supplies the Begin/End pairs.
            Type client = assembly.GetTypes().FirstOrDefault(t => t.Name.Contains("ClientChannel"));

            // 基本信息
            dynamic classData = GetClassData(assembly);


            MethodInfo[] methods = client.GetMethods();

            // 异步方法
            StringBuilder methodsString = new StringBuilder();
            foreach (var beginMethod in methods.Where(m => m.Name.StartsWith("Begin")))
            {
                // Substring(5) drops "Begin", so BeginGetUser is paired with EndGetUser.
                var endMethodName = "End" + beginMethod.Name.Substring(5);

                MethodInfo endMethod = methods.FirstOrDefault(m => m.Name == endMethodName);
                // One Begin method without a matching End method stops the whole generation with
                // an exception.
                if (endMethod == null) throw new Exception(string.Format("找不到:{0}", endMethodName));

                methodsString.Append(Template.MergeMethod(GetMethodData(beginMethod, endMethod)));
                methodsString.AppendLine();
            }

            // The merged method text is added to the expando that already holds Namespace and
            // ClientName, and the class template receives all three.
            classData.Methods = methodsString.ToString();

            return Template.MergeClass(classData);
        }

        internal static Assembly CompileToAssembly(string file)
        {
            CSharpCodeProvider codeProvider = new CSharpCodeProvider();
            CompilerParameters parameters = new CompilerParameters();
            parameters.ReferencedAssemblies.Add("System.dll");
            parameters.ReferencedAssemblies.Add("System.Runtime.Serialization.dll");
            parameters.ReferencedAssemblies.Add("System.ServiceModel.dll");
            parameters.GenerateExecutable = false;
            parameters.GenerateInMemory = true;

            CompilerResults cr = codeProvider.CompileAssemblyFromFile(parameters, file);
            return cr.CompiledAssembly;
        }

        private static dynamic GetClassData(Assembly assembly)
        {
            dynamic result = new ExpandoObject();

            Type[] types = assembly.GetTypes();
            // Needs a type whose name contains Client and whose base type's name contains
            // ClientBase; otherwise this throws.
            Type clientType = types.FirstOrDefault(t => t.Name.Contains("Client") && t.BaseType.Name.Contains("ClientBase"));
            if (clientType == null) throw new Exception("clientType为空！");

            result.Namespace = clientType.Namespace;
            result.ClientName = clientType.Name;

            return result;
        }

        private static dynamic GetMethodData(MethodInfo beginMethod, MethodInfo endMethod)
        {
            dynamic result = new ExpandoObject();

            var methodName = beginMethod.Name.Substring(5);
            // callback and asyncState carry the asynchronous call itself, so only the operation's
            // own arguments are kept.
            var otherParams = beginMethod.GetParameters().Where(p => p.Name != "callback" && p.Name != "asyncState");

            // Empty defaults mean a void result or an operation with no arguments still gives the
            // templates a value for every field.
            result.ReturnType = string.Empty;
            result.ParamsNames = string.Empty;
            result.ParamsTypeAndNames = string.Empty;
            result.MethodName = methodName + "TaskAsync";
            result.BeginMethod = beginMethod.Name;
            result.EndMethod = endMethod.Name;

            // The result type comes from the End method. For example, an End method returning
            // string gives "<String>", and List<User> gives "<List<User>>".
            if (endMethod.ReturnType.Name != "Void")
            {
                var typeName = endMethod.ReturnType.IsGenericType ? GetGenericTypeString(endMethod.ReturnType) : endMethod.ReturnType.Name;
                result.ReturnType = string.Format("<{0}>", typeName);
            }

            if (otherParams.Any())
            {
                result.ParamsTypeAndNames = string.Join(",", otherParams.Select(p =>
                {
                    var typeName = p.ParameterType.IsGenericType ? GetGenericTypeString(p.ParameterType) : p.ParameterType.Name;
                    return string.Format("{0} {1}", typeName, p.Name);
                }));

                // Unlike ParamsTypeAndNames ("Int32 id,String name"), the names list starts with a
                // comma, for example ",id,name".
                result.ParamsNames = "," + string.Join(",", otherParams.Select(p =>
                {
                    return p.Name;
                }));
            }

            return result;
        }

        private static string GetGenericTypeString(Type returnType)
        {
            if (!returnType.IsGenericType) return string.Empty;

            var typeName = returnType.GetGenericTypeDefinition().Name;
            // A generic definition's Name carries an arity suffix, so "Dictionary`2" is cut to
            // "Dictionary". Arguments use only Name, which drops namespaces, and a nested generic
            // argument keeps its suffix, as in "List`1".
            typeName = typeName.Substring(0, typeName.LastIndexOf('`'));

            var childTypeNames = from a in returnType.GetGenericArguments()
                                 select a.Name;

            return string.Format("{0}<{1}>", typeName, string.Join(",", childTypeNames));
        }

        internal static List<string> SearchFile(string fileDirectory, string fileName)
        {
            DirectoryInfo info = new DirectoryInfo(fileDirectory);
            FileSystemInfo[] infos = info.GetFileSystemInfos();
            List<string> files = new List<string>();
            foreach (FileSystemInfo f in infos)
            {
                // Matching files are added as they are found, and each subdirectory is searched
                // fully, depth-first, before the next entry.
                if (f is FileInfo)
                    if (f.Name == fileName)
                        files.Add(f.FullName);
                if (f is DirectoryInfo)
                    files.AddRange(SearchFile(f.FullName, fileName));
            }
            return files;
        }
    }
}
