/*
 * Compiles a VB.NET source string in memory against the SolidWorks interop assemblies, then runs
 * the public SWTDO_RUN method of the SWTDO_model type. The outcome is reported through the shared
 * text F18_AI.助理报文. CompileAndExecute clears that text, appends compiler errors or exception
 * messages, and returns whether the run finished. Main then replaces the text with a success
 * message or puts a failure message in front of those details.
 */
using System;
using System.CodeDom.Compiler;
using System.Reflection;
using Microsoft.VisualBasic;

namespace AI_Asst
{
    internal static class DynamicCodeExecution
    {
        /// <summary>
        /// Takes a single string rather than string[], so it is called directly and is not a
        /// process entry point.
        /// </summary>
        public static void Main(string dynamicCode)
        {
            // 编译并执行 SWTDO_model 模块中的 SWTDO_RUN 方法
            bool ok = CompileAndExecute(dynamicCode);
            if (ok)
            {
                F18_AI.助理报文 = "执行成功";
            }
            else
            {
                // Each detail appended earlier starts with a newline, so the failure message sits
                // on its own first line.
                F18_AI.助理报文 = "执行失败" + F18_AI.助理报文;
            }
        }



        public static bool CompileAndExecute(string code)
        {
            // Later steps only append with +=, so the text must be cleared first.
            F18_AI.助理报文 = "";
            try
            {
                // 创建编译器参数
                CompilerParameters parameters = new CompilerParameters
                {
                    GenerateInMemory = true, // 在内存中生成程序集
                    GenerateExecutable = false // 不生成可执行文件
                };
                // 添加程序集引用
                parameters.ReferencedAssemblies.Add("System.dll");
                parameters.ReferencedAssemblies.Add("System.Windows.Forms.dll");
                parameters.ReferencedAssemblies.Add("mscorlib.dll");
                parameters.ReferencedAssemblies.Add("System.Runtime.InteropServices.dll"); // SolidWorks 的 COM 引用需要

                // These assemblies are resolved from Common.CoIO.DirectoryName and must be in that
                // folder when compiling.
                parameters.ReferencedAssemblies.Add(Common.CoIO.DirectoryName + "\\SolidWorks.Interop.sldworks.dll");
                parameters.ReferencedAssemblies.Add(Common.CoIO.DirectoryName + "\\SolidWorks.Interop.swconst.dll");
                parameters.ReferencedAssemblies.Add(Common.CoIO.DirectoryName + "\\SolidWorks.Interop.swdimxpert.dll");
                parameters.ReferencedAssemblies.Add(Common.CoIO.DirectoryName + "\\SolidWorks.Interop.swpublished.dll");

                parameters.ReferencedAssemblies.Add(Common.CoIO.DirectoryName + "\\solidworkstools.dll");
                // 默认VB.NET导入
                parameters.ReferencedAssemblies.Add("C:\\Windows\\Microsoft.NET\\Framework\\v4.0.30319\\Microsoft.VisualBasic.dll");
                // 设置编译器选项
                VBCodeProvider codeProvider = new VBCodeProvider(); // 使用 VB.NET 的代码提供程序
                // Compile errors do not throw; they come back in results.Errors.
                CompilerResults results = codeProvider.CompileAssemblyFromSource(parameters, code);
                // 检查编译错误
                if (results.Errors.HasErrors)
                {
                    Console.WriteLine("编译失败！错误信息如下：");
                    // Enumerates every entry, including warnings, so warning text is appended too.
                    foreach (CompilerError error in results.Errors)
                    {
                        F18_AI.助理报文 += Environment.NewLine + error.ErrorText;
                    }
                    return false;
                }

                // 加载生成的程序集并获取 SWTDO_model 模块
                Assembly compiledAssembly = results.CompiledAssembly;
                // The lookup uses the full type name, so SWTDO_model must not be inside a
                // Namespace block.
                Type mainModule = compiledAssembly.GetType("SWTDO_model");

                if (mainModule == null)
                {
                    // These early returns add nothing to the message, so Main shows only the
                    // failure prefix.
                    Console.WriteLine("未找到入口模块 'SWTDO_model'。");
                    return false;
                }

                // 获取 SWTDO_RUN 方法
                MethodInfo mainMethod = mainModule.GetMethod("SWTDO_RUN");

                if (mainMethod == null)
                {
                    Console.WriteLine("未找到入口方法 'SWTDO_RUN'。");
                    return false;
                }

                // 直接执行 SWTDO_RUN 方法
                mainMethod.Invoke(null, null);
                return true;
            }
            catch (Exception ex)
            {
                // 输出异常信息（SWTDO_RUN 抛出时取其原因）
                Exception cause = (ex as TargetInvocationException)?.InnerException ?? ex;
                Console.WriteLine("执行动态代码时发生异常：" + cause.Message);
                F18_AI.助理报文 += Environment.NewLine + cause.Message;
                return false;
            }
        }

    }
}
