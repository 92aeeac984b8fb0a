/*
 * Turns a CustomProperties collection into a class compiled at runtime, then fills an instance of
 * that class with the collection's values. CreateObject generates source with one typed property
 * per entry and compiles it in memory through the shared provider and Parameters. It then sets
 * each property by reflection, matching names through ToIdentifier. Initialize has to run before
 * compiling for its Parameters settings to apply. CompilationResult holds only the latest compile,
 * which CreateObject reads right after CompileCode, and every CreateObject call compiles a new
 * assembly.
 */
using System;
using System.CodeDom.Compiler;
using System.Reflection;
using Microsoft.CSharp;
using System.Data.SqlClient;
using System.Windows.Forms;
using SydeVel.MetaModel;

namespace SydeVel.Utilities
{
	public class RuntimeCompilerClass
	{
		/// <summary>
		/// One provider serves both compiling and CreateValidIdentifier, so identifiers are checked
		/// against the same C# rules the compiler uses.
		/// </summary>
		private CodeDomProvider RuntimeCompiler = new CSharpCodeProvider();
		private CompilerParameters Parameters = new CompilerParameters();
		private CompilerResults CompilationResult;

		public object SydeVelProperties;

		public RuntimeCompilerClass()
		{
		}

		/// <summary>
		/// Clears CompilationResult and sets the shared Parameters to build a library in memory
		/// without debug information. It returns false in every case.
		/// </summary>
		public bool Initialize()
		{
			Parameters.GenerateExecutable = false;
			Parameters.GenerateInMemory = true;
			Parameters.IncludeDebugInformation = false;
			CompilationResult = null;
			return false;
		}

		/// <summary>
		/// Emits one backing field and one public property per entry. Spaces in a name become three
		/// underscores, so "Due Date" becomes the property Due___Date over the field _Due___Date.
		/// Other characters not valid in an identifier become underscores, and a leading digit or a
		/// keyword gets one in front. Two names that map to the same identifier give compile errors.
		/// </summary>
		private string GetGeneratedClassCode(CustomProperties cCollection)
		{
			string szLoopString = "string ";

			System.Text.StringBuilder clsStringBuilder = new System.Text.StringBuilder();

			// The generated source declares namespace DynamicCollection, holding class Entity and
			// class EntityList, which derives from List<Entity>. CreateObject looks these types up
			// by those exact full names.
			clsStringBuilder.Append("using System.Collections.Generic;");
			clsStringBuilder.Append(System.Environment.NewLine);
			clsStringBuilder.Append("namespace DynamicCollection");
			clsStringBuilder.Append(System.Environment.NewLine);
			clsStringBuilder.Append(@"{");
			clsStringBuilder.Append(System.Environment.NewLine);

			clsStringBuilder.Append(@"class ");
			clsStringBuilder.Append(@"Entity");
			clsStringBuilder.Append(System.Environment.NewLine);
			clsStringBuilder.Append(@"{");
			clsStringBuilder.Append(System.Environment.NewLine);

			// Fields are emitted in a first pass and properties in a second, both typed the same
			// way: DateTimePicker entries get System.DateTime and all others get string. For
			// example, a DateTimePicker entry "Start Day" yields the field System.DateTime
			// _Start___Day; and later public System.DateTime Start___Day with get and set over it.
			// An empty collection yields an Entity with no members.
			for (int lpIdx = 0; lpIdx < cCollection.Count; lpIdx++)
			{
				if (cCollection[lpIdx].CustomPropertyType == CustomPropertyTypes.DateTimePicker)
				{
					szLoopString = "System.DateTime ";
				}
				else { szLoopString = "string "; }

				clsStringBuilder.Append(szLoopString);
				clsStringBuilder.Append(@"_" + ToIdentifier(cCollection[lpIdx].Name.ToString()));
				clsStringBuilder.Append(";");
				clsStringBuilder.Append(System.Environment.NewLine);
			}

			for (int lpIdx = 0; lpIdx < cCollection.Count; lpIdx++)
			{
				if (cCollection[lpIdx].CustomPropertyType == CustomPropertyTypes.DateTimePicker)
				{
					szLoopString = "System.DateTime ";
				}
				else { szLoopString = "string "; }


				clsStringBuilder.Append(@"public ");
				clsStringBuilder.Append(szLoopString);
				clsStringBuilder.Append(ToIdentifier(cCollection[lpIdx].Name.ToString()));
				clsStringBuilder.Append(System.Environment.NewLine);
				clsStringBuilder.Append("{");
				clsStringBuilder.Append(System.Environment.NewLine);
				clsStringBuilder.Append("get");
				clsStringBuilder.Append("{");
				clsStringBuilder.Append(@"return _" + ToIdentifier(cCollection[lpIdx].Name.ToString()) + ";");
				clsStringBuilder.Append("}");
				clsStringBuilder.Append(System.Environment.NewLine);
				clsStringBuilder.Append("set");
				clsStringBuilder.Append("{");
				clsStringBuilder.Append(@"_" + ToIdentifier(cCollection[lpIdx].Name.ToString()) + " =  value;");
				clsStringBuilder.Append(@"}");
				clsStringBuilder.Append(System.Environment.NewLine);
				clsStringBuilder.Append(@"}");
				clsStringBuilder.Append(System.Environment.NewLine);

			}

			clsStringBuilder.Append(System.Environment.NewLine);
			clsStringBuilder.Append(@"}");
			clsStringBuilder.Append(System.Environment.NewLine);
			clsStringBuilder.Append(System.Environment.NewLine);
			clsStringBuilder.Append("class EntityList:List<Entity>");
			clsStringBuilder.Append(@"{");
			clsStringBuilder.Append(@"}");
			clsStringBuilder.Append(System.Environment.NewLine);
			clsStringBuilder.Append(@"}");


			return clsStringBuilder.ToString();
		}

		/// <summary>
		/// Worked case: "2nd Item-No" becomes "2nd___Item-No", then "2nd___Item_No" once the hyphen
		/// is replaced, then "_2nd___Item_No" because of the leading digit. An empty name gives
		/// "_", and a null name throws at Replace.
		/// </summary>
		private string ToIdentifier(string szName)
		{
			System.Text.StringBuilder sbName = new System.Text.StringBuilder();
			foreach (char c in szName.Replace(" ", "___"))
			{
				sbName.Append(char.IsLetterOrDigit(c) || c == '_' ? c : '_');
			}
			if (sbName.Length == 0 || char.IsDigit(sbName[0]))
			{
				sbName.Insert(0, '_');
			}
			return RuntimeCompiler.CreateValidIdentifier(sbName.ToString());
		}

		public void CompileCode(string SourceCode)
		{
			// Compiles with the shared Parameters and keeps the result for CreateObject.
			// Errors.Count counts warnings as well as errors, so this branch runs on warnings
			// alone.
			CompilationResult = RuntimeCompiler.CompileAssemblyFromSource(Parameters, SourceCode);
			if (CompilationResult.Errors.Count > 0)
			{
				CompilerErrorCollection oCompilerErrors = CompilationResult.Errors;

				System.Text.StringBuilder sbErrorMessage = new System.Text.StringBuilder();
				foreach (CompilerError cmpError in oCompilerErrors)
				{
					sbErrorMessage.Append("\n" + cmpError.ErrorText);
				}
			}
		}

		/// <summary>
		/// Property names are matched by applying the same name mapping used when the class was
		/// generated. If that rule changes in one place and not the other, values are silently
		/// left unset.
		/// </summary>
		public object CreateObject(CustomProperties cCollection)
		{
			CompileCode(GetGeneratedClassCode(cCollection));

			object oClass;

			object oList = CompilationResult.CompiledAssembly.CreateInstance("DynamicCollection.EntityList");


			// Entity declares no constructor, so CreateInstance uses its implicit parameterless
			// one.
			oClass = CompilationResult.CompiledAssembly.CreateInstance("DynamicCollection.Entity");


			PropertyInfo[] piarray = oClass.GetType().GetProperties();
			// For each generated property, the first entry whose mapped name matches is applied
			// and the inner scan stops. An entry whose name matches no property is never set, and
			// nothing reports it.
			foreach (PropertyInfo pi in piarray)
			{

				for (int lpIdx = 0; lpIdx < cCollection.Count; lpIdx++)
				{
					if (ToIdentifier(cCollection[lpIdx].property.Name) == pi.Name)
					{
						if (cCollection[lpIdx].CustomPropertyType == CustomPropertyTypes.DateTimePicker)
						{
							// Convert.ToDateTime turns null into DateTime.MinValue and throws
							// FormatException for a string it cannot parse.
							pi.SetValue(oClass, Convert.ToDateTime(cCollection[lpIdx].property.Value), null);
						}
						else
						{
							// The value is passed as is. Because the property is a string, a value
							// of any other type makes SetValue throw ArgumentException.
							pi.SetValue(oClass, cCollection[lpIdx].property.Value, null);
						}
						break;
					}
				}
			}

			object[] oArray = new object[1];
			oArray[0] = oClass;

			// Returns the single filled Entity, typed as object.
			return oClass;
		}

		public object CompileListToObject(object collection)
		{

			return null;
		}

	}
}
