/*
 * Compiles macro source text at run time into a class library, using the C# or VB CodeDOM
 * provider. It can then find and create the first concrete class that implements a named
 * interface. A caller calls CompileScript, checks the returned results for errors, and passes the
 * compiled assembly to FindInterface. The build always references System, Windows Forms, Drawing
 * and the given executable, so a macro can use the host program's types.
 */
namespace Dalvalor
{
	using System;
	using System.Collections;
	using System.CodeDom.Compiler;
	using System.Reflection;
	using Microsoft.CSharp;
	using Microsoft.VisualBasic;

	/// <summary>
	/// マクロのソースを実行時にコンパイルします
	/// </summary>
	public class Scripting
	{
		/// <summary>
		/// マクロの言語
		/// </summary>
		public enum Languages
		{
			CSharp,
			VB
		}

		/// <summary>
		/// ソースをコンパイルします。toFile が false ならメモリ上に、true なら outputPath に出力します
		/// （VB は outputPath + ".dll"）。参照は System, System.Windows.Forms, System.Drawing,
		/// referencedExe と userAssemblies の各エントリです。
		/// </summary>
		public static CompilerResults CompileScript(string source, string referencedExe, Languages language, bool toFile, string outputPath, ArrayList userAssemblies)
		{
			CodeDomProvider provider;
			if (language==Languages.CSharp)
			{
				provider=new CSharpCodeProvider();
			}
			else
			{
				// Every value other than CSharp selects the VB provider.
				provider=new VBCodeProvider();
			}

			CompilerParameters param=new CompilerParameters();
			// The output is a library, so it has no entry point and runs only when the host loads
			// it.
			param.GenerateExecutable=false;
			param.ReferencedAssemblies.Add("System.dll");
			param.ReferencedAssemblies.Add("System.Windows.Forms.dll");
			param.ReferencedAssemblies.Add("System.Drawing.dll");
			// The executable is referenced on every call, whatever userAssemblies holds.
			param.ReferencedAssemblies.Add(referencedExe);
			if (userAssemblies!=null)
			{
				// Every entry must be a string path; the foreach cast throws InvalidCastException
				// on any other type.
				foreach (string asm in userAssemblies)
				{
					param.ReferencedAssemblies.Add(asm);
				}
			}

			if (toFile)
			{
				param.GenerateInMemory=false;
				if (language==Languages.CSharp)
				{
					param.OutputAssembly=outputPath;
				}
				else
				{
					// 呼び出し側が outputPath + ".dll" を outputPath へコピーします
					param.OutputAssembly=outputPath+".dll";
				}
			}
			else
			{
				// In memory no output path is set, and the assembly is reached through the
				// results' CompiledAssembly.
				param.GenerateInMemory=true;
			}

			CompilerResults results=provider.CompileAssemblyFromSource(param, source);
			// Compile errors do not throw here; they are reported in the Errors collection of the
			// returned results.
			provider.Dispose();
			return results;
		}

		/// <summary>
		/// アセンブリの中で interfaceName を実装している最初の型のインスタンスを返します。無ければ null
		/// </summary>
		public static object FindInterface(Assembly asm, string interfaceName)
		{
			foreach (Type type in asm.GetTypes())
			{
				// Abstract classes are skipped because they cannot be instantiated. GetInterface
				// matches by name, so interfaceName can be the interface's simple or full name.
				if (type.IsClass && !type.IsAbstract && type.GetInterface(interfaceName)!=null)
				{
					// CreateInstance needs a public parameterless constructor. Types are tried in
					// GetTypes order, so when two classes implement the interface, the first one
					// listed is used.
					return asm.CreateInstance(type.FullName);
				}
			}
			return null;
		}
	}
}
