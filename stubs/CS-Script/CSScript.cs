// Stand-in for CSScriptLibrary (CS-Script): compiles script methods in memory with .NET's CSharpCodeProvider.
using System;
using System.CodeDom.Compiler;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using Microsoft.CSharp;

namespace CSScriptLibrary
{
    /// <summary>Delegate over a compiled static method; the arguments are passed as an array.</summary>
    public delegate T MethodDelegate<T>(params object[] paramters);

    /// <summary>Compilation error of a script; the message lists the compiler errors.</summary>
    public class CompilerException : ApplicationException
    {
        /// <summary>
        /// CS-Script declares CompilerException in its csscript namespace; this stub puts it in
        /// CSScriptLibrary and gives it nothing but the joined error text as its message.
        /// </summary>
        public CompilerException(string message) : base(message)
        {
        }
    }

    public static class CSScript
    {
        /// <summary>
        /// Compiles methods into the class Scripting.DynamicClass. Leading using lines stay at the top
        /// of the file; the assemblies loaded in the current domain are referenced.
        /// </summary>
        public static Assembly LoadMethod(string methodCode)
        {
            var usings = new StringBuilder();
            var body = new StringBuilder();
            bool header = true;
            foreach (string line in methodCode.Split(new[] { "\r\n", "\n" }, StringSplitOptions.None))
            {
                string trimmed = line.Trim();
                if (header && (trimmed.Length == 0 || trimmed.StartsWith("using ")))
                {
                    usings.AppendLine(line);
                    continue;
                }
                header = false;
                body.AppendLine(line);
            }
            string source = usings + "namespace Scripting" + Environment.NewLine + "{" + Environment.NewLine
                + "public class DynamicClass" + Environment.NewLine + "{" + Environment.NewLine
                + body + "}" + Environment.NewLine + "}" + Environment.NewLine;

            var parameters = new CompilerParameters { GenerateInMemory = true, GenerateExecutable = false };
            parameters.ReferencedAssemblies.AddRange(References().ToArray());
            using (var provider = new CSharpCodeProvider())
            {
                CompilerResults results = provider.CompileAssemblyFromSource(parameters, source);
                List<CompilerError> errors = results.Errors.Cast<CompilerError>().Where(e => !e.IsWarning).ToList();
                if (errors.Count > 0)
                    throw new CompilerException(string.Join(Environment.NewLine,
                        errors.Select(e => "(" + e.Line + "," + e.Column + "): error " + e.ErrorNumber + ": " + e.ErrorText)));
                return results.CompiledAssembly;
            }
        }

        private static IEnumerable<string> References()
        {
            var names = new HashSet<string>(StringComparer.OrdinalIgnoreCase);
            var references = new List<string>();
            foreach (Assembly assembly in AppDomain.CurrentDomain.GetAssemblies())
            {
                string location;
                try
                {
                    location = assembly.IsDynamic ? string.Empty : assembly.Location;
                }
                catch (NotSupportedException)
                {
                    continue;
                }
                if (string.IsNullOrEmpty(location) || !File.Exists(location))
                    continue;
                if (names.Add(assembly.GetName().Name))
                    references.Add(location);
            }
            foreach (string name in new[] { "System", "System.Core", "System.Data", "System.Windows.Forms" })
            {
                if (names.Add(name))
                    references.Add(name + ".dll");
            }
            return references;
        }
    }

    public static class CSScriptLibraryExtensionMethods
    {
        /// <summary>
        /// Finds a public static method by "Type.Method" ("*" matches any type) whose parameters accept
        /// the sample arguments and returns a delegate that invokes it.
        /// </summary>
        public static MethodDelegate<T> GetStaticMethod<T>(this Assembly assembly, string methodName, params object[] list)
        {
            int dot = methodName.LastIndexOf('.');
            string typeName = dot < 0 ? "*" : methodName.Substring(0, dot);
            string name = methodName.Substring(dot + 1);
            foreach (Type type in assembly.GetTypes())
            {
                if (typeName != "*" && type.FullName != typeName && type.Name != typeName)
                    continue;
                MethodInfo method = type.GetMethods(BindingFlags.Public | BindingFlags.Static)
                    .FirstOrDefault(m => m.Name == name && Accepts(m.GetParameters(), list));
                if (method != null)
                    return paramters => (T)method.Invoke(null, paramters);
            }
            throw new ApplicationException("Method " + methodName + " cannot be found.");
        }

        private static bool Accepts(ParameterInfo[] parameters, object[] list)
        {
            if (parameters.Length != list.Length)
                return false;
            for (int i = 0; i < list.Length; i++)
            {
                if (list[i] == null ? parameters[i].ParameterType.IsValueType : !parameters[i].ParameterType.IsInstanceOfType(list[i]))
                    return false;
            }
            return true;
        }
    }
}
