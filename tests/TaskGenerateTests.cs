/*
 * Tests TaskGenerate.Generate, which takes a project folder and returns source text. GenerateFor
 * builds a throwaway project in a fresh temp folder with a Service References/DemoService
 * subfolder. It writes a Reference.cs there when one is given, runs the generator, and deletes the
 * folder whatever the outcome. The sample reference declares a contract with two Begin/End pairs
 * and a client whose nested channel implements them. One test checks the Task-returning wrappers
 * emitted for that sample; the other removes pieces of it to check each MyException message.
 */
using System;
using System.IO;
using TaskEx;
using Xunit;

namespace Tests
{
    public class TaskGenerateTests
    {
        /// <summary>
        /// A minimal service reference: GetName has a parameter and a return value, while Ping has
        /// neither, so both shapes of wrapper get generated.
        /// </summary>
        private const string Reference = @"
namespace Demo.DemoService {
    [System.ServiceModel.ServiceContractAttribute(Namespace=""http://demo.example/"")]
    public interface DemoService {
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true)]
        System.IAsyncResult BeginGetName(int id, System.AsyncCallback callback, object asyncState);
        string EndGetName(System.IAsyncResult result);
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true)]
        System.IAsyncResult BeginPing(System.AsyncCallback callback, object asyncState);
        void EndPing(System.IAsyncResult result);
    }
    public partial class DemoServiceClient : System.ServiceModel.ClientBase<DemoService> {
        private class DemoServiceClientChannel : ChannelBase<DemoService>, DemoService {
            public DemoServiceClientChannel(System.ServiceModel.ClientBase<DemoService> client) : base(client) {
            }
            public System.IAsyncResult BeginGetName(int id, System.AsyncCallback callback, object asyncState) {
                return base.BeginInvoke(""GetName"", new object[] { id }, callback, asyncState);
            }
            public string EndGetName(System.IAsyncResult result) {
                return (string)base.EndInvoke(""GetName"", new object[0], result);
            }
            public System.IAsyncResult BeginPing(System.AsyncCallback callback, object asyncState) {
                return base.BeginInvoke(""Ping"", new object[0], callback, asyncState);
            }
            public void EndPing(System.IAsyncResult result) {
                base.EndInvoke(""Ping"", new object[0], result);
            }
        }
    }
}";

        private static string GenerateFor(string reference)
        {
            // A GUID folder name gives each run its own folder, so repeated or parallel runs never
            // see each other's files.
            var directory = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString());
            var serviceDirectory = Path.Combine(directory, "Service References", "DemoService");
            Directory.CreateDirectory(serviceDirectory);
            try
            {
                // Passing null leaves the service folder empty, which stands for a project without
                // a reference file.
                if (reference != null)
                    File.WriteAllText(Path.Combine(serviceDirectory, "Reference.cs"), reference);
                return TaskGenerate.Generate(directory);
            }
            finally
            {
                Directory.Delete(directory, true);
            }
        }

        [Fact]
        public void Generate_WritesATaskWrapperPerBeginEndPair()
        {
            var code = GenerateFor(Reference);

            Assert.Contains("namespace Demo.DemoService", code);
            Assert.Contains("public partial class DemoServiceClient", code);
            Assert.Contains("public Task<String> GetNameTaskAsync(Int32 id)", code);
            // The expected text is matched exactly, including the space before the comma and the
            // trailing null passed as state after id.
            Assert.Contains("return Task<String>.Factory.FromAsync(this.Channel.BeginGetName, this.Channel.EndGetName ,id, null);", code);
            Assert.Contains("public Task PingTaskAsync()", code);
            Assert.Contains("return Task.Factory.FromAsync(this.Channel.BeginPing, this.Channel.EndPing , null);", code);
        }

        [Fact]
        public void Generate_ReportsWhatTheReferenceLacks()
        {
            Assert.Equal("当前项目找不到服务引用!", Assert.Throws<MyException>(() => GenerateFor(null)).Message);
            Assert.Equal("找不到ClientChannel类!", Assert.Throws<MyException>(
                () => GenerateFor(Reference.Replace("DemoServiceClientChannel", "DemoServiceProxy"))).Message);
            Assert.Equal("找不到Client类!", Assert.Throws<MyException>(
                () => GenerateFor(Reference.Replace("class DemoServiceClient :", "class DemoServiceProxy :"))).Message);
            // Renaming EndPing leaves BeginPing without its End partner, and the message names the
            // missing method.
            Assert.Equal("找不到:EndPing方法!", Assert.Throws<MyException>(
                () => GenerateFor(Reference.Replace("EndPing", "FinishPing"))).Message);
        }
    }
}
