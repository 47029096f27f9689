/*
 * Finds Reference.cs files under a project directory, compiles each one, and uses reflection to
 * build async wrapper methods from the Begin/End method pairs on its ClientChannel type. The
 * static Generate creates one TaskGenerate per file through GenerateOne. The instance Generate
 * compiles the file, finds the client and channel types, and fills Namespace, ClientName and
 * Methods before handing itself to Template.MergeClass. Data for each method goes from
 * GetMethodData into Template.MergeMethod, and all class texts are joined and wrapped by
 * Template.MergeFile. A missing reference, type or End method throws MyException and stops the
 * whole run.
 */
using System;
using System.Linq;
using System.Reflection;
using System.Text;

namespace TaskEx
{
    public class TaskGenerate
    {
        /// <summary>
        /// ServiceReference.cs 路径
        /// </summary>
        private string file;
        /// <summary>
        /// ServiceReference.cs 编译后的组件对象
        /// </summary>
        private Assembly assembly;
        /// <summary>
        /// 组装中所有的类型
        /// </summary>
        private Type[] allTypes;
        /// <summary>
        /// Service Reference 的客户端类型
        /// </summary>
        private Type clientType;
        /// <summary>
        /// ClientChannel
        /// </summary>
        private Type channelType;

        /// <summary>
        /// 类所在的命名空间
        /// </summary>
        public string Namespace { get; private set; }
        /// <summary>
        /// 源代码中的客户端类的名字
        /// </summary>
        public string ClientName { get; private set; }
        /// <summary>
        /// 需要生成的方法
        /// </summary>
        public string Methods { get; private set; }

        /// <summary>
        /// 生成异步调用方法
        /// </summary>
        /// <param name="directory">项目目录</param>
        /// <returns></returns>
        public static string Generate(string directory)
        {
            // Helper.SearchFile is given the name Reference.cs, and each path it returns is
            // processed in order.
            var files = Helper.SearchFile(directory, "Reference.cs");

            // An empty search result stops the run before anything is compiled.
            if (!files.Any())
            {
                throw new MyException("当前项目找不到服务引用!");
            }

            StringBuilder sb = new StringBuilder();
            // Each file yields one merged class, and an exception from any file discards the
            // output built so far.
            foreach (string file in files)
            {
                sb.Append(GenerateOne(file));
                sb.AppendLine();
            }
            // The class texts, separated by line breaks, are wrapped once by the file template.
            return Template.MergeFile(sb.ToString());
        }

        /// <summary>
        /// 为 Reference.cs源文件生成异步方法
        /// </summary>
        /// <param name="file">Reference.cs文件路径</param>
        /// <returns></returns>
        public static string GenerateOne(string file)
        {
            return new TaskGenerate(file).Generate();
        }

        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="filePath">源文件路径</param>
        private TaskGenerate(string filePath)
        {
            // Only the path is stored here; GenerateOne calls the instance Generate right after
            // construction, and that method does all the work.
            this.file = filePath;
        }

        /// <summary>
        /// 为服务生成异步方法
        /// </summary>
        /// <returns>生成的异步方法</returns>
        private string Generate()
        {
            this.assembly = Helper.CompileToAssembly(this.file);
            this.allTypes = assembly.GetTypes();
            // The client is the first type whose name contains Client and whose direct base type's
            // name contains ClientBase. The channel is the first type whose name contains
            // ClientChannel.
            clientType = allTypes.FirstOrDefault(t => t.Name.Contains("Client") && t.BaseType != null && t.BaseType.Name.Contains("ClientBase"));
            channelType = allTypes.FirstOrDefault(t => t.Name.Contains("ClientChannel"));

            // The channel is checked before the client, so a file lacking both reports the channel
            // error.
            if (channelType == null)
            {
                throw new MyException("找不到ClientChannel类!");
            }

            if (clientType == null)
            {
                throw new MyException("找不到Client类!");
            }

            // Namespace, ClientName and Methods must be set before MergeClass reads them
            // from this instance.
            this.Namespace = clientType.Namespace;
            this.ClientName = clientType.Name;
            this.Methods = GenerateMethods();
            return Template.MergeClass(this);
        }

        private string GenerateMethods()
        {
            // 使用反射遍历ClientChannel所有以Begin开头的方法
            StringBuilder sb = new StringBuilder();
            MethodInfo[] methods = channelType.GetMethods();
            // Every Begin method needs a matching End method, e.g. BeginGetData pairs with
            // EndGetData, and a single missing End method aborts the file.
            foreach (var beginMethod in methods.Where(m => m.Name.StartsWith("Begin")))
            {
                // Substring(5) drops the five-character Begin prefix.
                string endMethodName = "End" + beginMethod.Name.Substring(5);
                MethodInfo endMethod = methods.FirstOrDefault(m => m.Name == endMethodName);
                if (endMethod == null)
                {
                    throw new MyException(string.Format("找不到:{0}方法!", endMethodName));
                }

                sb.Append(Template.MergeMethod(GetMethodData(beginMethod, endMethod)));
                sb.AppendLine();
            }

            return sb.ToString();
        }

        /// <summary>
        /// Returns an ExpandoObject whose properties MethodName, BeginMethod, EndMethod,
        /// ReturnType, ParamsTypeAndNames and ParamsNames are read by Template.MergeMethod.
        /// </summary>
        private dynamic GetMethodData(MethodInfo beginMethod, MethodInfo endMethod)
        {
            dynamic result = new System.Dynamic.ExpandoObject();
            string methodName = beginMethod.Name.Substring(5);
            // The callback and asyncState parameters are excluded, so only the remaining request
            // parameters are exposed.
            var otherParams = beginMethod.GetParameters().Where(p => p.Name != "callback" && p.Name != "asyncState");

            // The defaults are empty strings, so void results and parameterless methods render
            // nothing in these slots.
            result.ReturnType = string.Empty;
            result.ParamsNames = string.Empty;
            result.ParamsTypeAndNames = string.Empty;
            result.MethodName = methodName + "TaskAsync";
            result.BeginMethod = beginMethod.Name;
            result.EndMethod = endMethod.Name;

            // 返回类型处理
            if (endMethod.ReturnType.Name != "Void")
            {
                // Generic types go through GetGenericTypeString, because Type.Name alone gives the
                // arity form such as List`1.
                string returnTypeName = endMethod.ReturnType.IsGenericType ? GetGenericTypeString(endMethod.ReturnType) : endMethod.ReturnType.Name;
                // For example, an End method returning Int32 gives "<Int32>".
                result.ReturnType = string.Format("<{0}>", returnTypeName);
            }

            // 参数处理
            if (otherParams.Any())
            {
                result.ParamsTypeAndNames = string.Join(",", otherParams.Select(
                    p =>
                    {
                        string typeName = p.ParameterType.IsGenericType ? GetGenericTypeString(p.ParameterType) : p.ParameterType.Name;
                        return String.Format("{0} {1}", typeName, p.Name);
                    }));
                // The leading comma lets the names follow other arguments, e.g. parameters a and b
                // give ",a,b"; with no parameters the value stays empty.
                result.ParamsNames = "," + string.Join(",", otherParams.Select(p => { return p.Name; }));
            }

            return result;
        }

        // 如失去对`的支持，可以通过截取`字符来获取类型名
        private string GetGenericTypeString(Type returnType)
        {
            // Callers only pass generic types, so this branch returns an empty string for any
            // other input.
            if (!returnType.IsGenericType)
                return string.Empty;

            string typename = returnType.GetGenericTypeDefinition().Name;
            // Strips the arity suffix, e.g. Dictionary`2 becomes Dictionary.
            typename = typename.Substring(0, typename.LastIndexOf('`'));
            // Recurses into nested generic arguments, so a type such as
            // List<Dictionary<String,Int32>> is rebuilt with short names and no namespaces.
            var genericTypes = returnType.GetGenericArguments().Select(a => a.IsGenericType ? GetGenericTypeString(a) : a.Name);
            return string.Format("{0}<{1}>", typename, string.Join(",", genericTypes));
        }
    }
}
