/*
 * Builds C# source by string replacement of placeholders: each method wraps a channel Begin/End
 * pair in FromAsync, the methods fill a partial client class, and the class fills a file with
 * using directives, so callers merge methods, then class, then file.
 */
using System;
using System.Threading.Tasks;

namespace TaskEx
{
    public static class Template
    {
        public const string FileTemplate = @"

using System;
using System.Collections.Generic;
using System.ServiceModel;
using System.Threading.Tasks;
using System.Collections.ObjectModel;

{class}

";

        public const string ClassTemplate = @"

namespace {namespace}
{
    public partial class {clientName} 
    {
        {methods}
    }
}


";

        /// <summary>
        /// {returnType} fills both Task positions, so it must be empty or a generic argument such
        /// as &lt;int&gt;. {paramsNames} sits directly after endMethod, so a non-empty value must
        /// start with a comma.
        /// </summary>
        public const string MethodTemplate = @"

        public Task{returnType} {methodName}({paramsTypeAndNames})
        {
            return Task{returnType}.Factory.FromAsync(this.Channel.{beginMethod}, this.Channel.{endMethod} {paramsNames}, null);
        }

";

        public static string MergeFile(string classString)
        {
            return FileTemplate.Trim().Replace("{class}", classString);
        }

        public static string MergeClass(dynamic data)
        {
            return ClassTemplate.Trim()
                .Replace("{namespace}", data.Namespace)
                .Replace("{clientName}", data.ClientName)
                .Replace("{methods}", data.Methods);
        }

        public static string MergeMethod(dynamic data)
        {
        return MethodTemplate.Trim()    
            .Replace("{returnType}", data.ReturnType)
            .Replace("{methodName}", data.MethodName)
            .Replace("{paramsTypeAndNames}", data.ParamsTypeAndNames)
            .Replace("{beginMethod}", data.BeginMethod)
            .Replace("{endMethod}", data.EndMethod)
            .Replace("{paramsNames}", data.ParamsNames);
        }
    }
}
