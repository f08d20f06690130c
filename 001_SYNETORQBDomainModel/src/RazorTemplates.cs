using System.CodeDom;
using System.CodeDom.Compiler;
using System.Collections.Generic;
using System.Linq;
using Microsoft.CSharp;
using RazorEngine;
using RazorEngine.Compilation;
using RazorEngine.Compilation.CSharp;
using RazorEngine.Configuration;
using RazorEngine.Templating;

namespace SYNETOR.QB.DomainModel
{
    /// <summary>
    /// RazorEngine 3.3 的模板服务（C#）。3.3 把编译器的警告也当作模板编译失败
    /// （如 Mono 上 mscorlib 与 System.Memory 都定义 System.Span 时的 CS1685），这里同新版一样只以错误为失败。
    /// </summary>
    internal static class RazorTemplates
    {
        public static readonly TemplateService Service = new TemplateService(
            new TemplateServiceConfiguration { CompilerServiceFactory = new CompilerServiceFactory() });

        private class CompilerServiceFactory : ICompilerServiceFactory
        {
            public ICompilerService CreateCompilerService(Language language)
            {
                return new CompilerService();
            }
        }

        private class CompilerService : DirectCompilerServiceBase
        {
            public CompilerService()
                : base(new CSharpRazorCodeLanguage(true), new ErrorsOnlyCodeProvider(), null)
            {
            }

            public override IEnumerable<string> IncludeAssemblies()
            {
                return new[] { typeof(Microsoft.CSharp.RuntimeBinder.Binder).Assembly.Location };
            }
        }

        private class ErrorsOnlyCodeProvider : CSharpCodeProvider
        {
            public override CompilerResults CompileAssemblyFromDom(CompilerParameters options, params CodeCompileUnit[] compilationUnits)
            {
                var results = base.CompileAssemblyFromDom(options, compilationUnits);
                foreach (var warning in results.Errors.Cast<CompilerError>().Where(x => x.IsWarning).ToList())
                {
                    results.Errors.Remove(warning);
                }
                return results;
            }
        }
    }
}
