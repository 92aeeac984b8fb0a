/*
 * Turns a collection of custom property definitions into a runtime type. It emits C# source for an
 * Entity class with one backing field and one get/set property per definition, and compiles that
 * source with the CodeDOM C# provider. It then creates an Entity instance and copies each
 * definition's value into the matching property by reflection. Initialize sets the compiler
 * parameters that every later compile reuses, and CreateObject reads the CompilationResult that
 * CompileCode stores.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.CodeDom;
using System.CodeDom.Compiler;
using Microsoft.CSharp;
using System.Reflection;

namespace SydeVel.Utilities
{
    public class RuntimeCompilerClass
    {
        CodeDomProvider RuntimeCompiler = new CSharpCodeProvider();
        CompilerParameters Parameters = new CompilerParameters();
        CompilerResults CompilationResult;
        

        public object SydeVelProperties;
        public RuntimeCompilerClass()
        {

        }
        /// <summary>
        /// Requests an in-memory library built without debug information and clears any previous
        /// result. It returns false in every case.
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
        /// For a date property named Due Date, the emitted source contains the field
        /// System.DateTime _Due___Date; and a public property Due___Date whose get returns
        /// _Due___Date and whose set assigns value to it.
        /// </summary>
        private string GetGeneratedClassCode(SydeVel.MetaModel.CustomProperties cCollection)
        {
            String PropertyDataType = "string ";
            StringBuilder buffer = new StringBuilder();
            buffer.Append("using System.Collections.Generic;");
            buffer.Append(Environment.NewLine);
            buffer.Append("namespace DynamicCollection");
            buffer.Append(Environment.NewLine);
            buffer.Append("{");
            buffer.Append(Environment.NewLine);
            buffer.Append("class ");
            buffer.Append("Entity");
            buffer.Append(Environment.NewLine);
            buffer.Append("{");
            buffer.Append(Environment.NewLine);
            //Write out class attributes
            for (int i = 0; i < cCollection.Count; i++)
            {
                if (cCollection[i].CustomPropertyType == SydeVel.MetaModel.CustomPropertyTypes.DateTimePicker)
                {
                    PropertyDataType = "System.DateTime ";
                }
                else
                {
                    PropertyDataType = "string ";
                }
                buffer.Append(PropertyDataType);
                buffer.Append("_" + ToIdentifier(cCollection[i].Name.ToString()));
                buffer.Append(";");
                buffer.Append(Environment.NewLine);
            }
            //write out class properties
            for (int i = 0; i < (cCollection.Count); i++)
            {
                if (cCollection[i].CustomPropertyType == SydeVel.MetaModel.CustomPropertyTypes.DateTimePicker)
                {
                    PropertyDataType = "System.DateTime ";
                }
                else
                {
                    PropertyDataType = "string ";
                }
                buffer.Append("public ");
                buffer.Append(PropertyDataType);
                buffer.Append(ToIdentifier(cCollection[i].Name.ToString()));
                buffer.Append(Environment.NewLine);
                buffer.Append("{");
                buffer.Append(Environment.NewLine);
                buffer.Append("get");
                buffer.Append("{");
                buffer.Append("return _" + ToIdentifier(cCollection[i].Name.ToString()) + ";");
                buffer.Append("}");
                buffer.Append(Environment.NewLine);
                buffer.Append("set");
                buffer.Append("{");
                buffer.Append("_" + ToIdentifier(cCollection[i].Name.ToString()) + " =  value;");
                buffer.Append("}");
                buffer.Append(Environment.NewLine);
                buffer.Append("}");
                buffer.Append(Environment.NewLine);
            }
            buffer.Append(Environment.NewLine);
            //Close Class
            buffer.Append("}");
            buffer.Append(Environment.NewLine);
            buffer.Append(Environment.NewLine);
            buffer.Append("class EntityList:List<Entity>");
            buffer.Append("{");
            buffer.Append("}");
            buffer.Append(Environment.NewLine);
            buffer.Append("}");

            return buffer.ToString();

        }
        /// <summary>
        /// Each space becomes three underscores, and any other character that is not a letter,
        /// digit or underscore becomes one underscore. A leading underscore is added when the
        /// result is empty or starts with a digit, so 2nd-Phase gives _2nd_Phase. Different names
        /// can collide: A-B and A.B both give A_B, which makes the generated class declare
        /// duplicate members and fail to compile.
        /// </summary>
        private string ToIdentifier(string name)
        {
            StringBuilder id = new StringBuilder();
            foreach (char c in name.Replace(" ", "___"))
            {
                id.Append(char.IsLetterOrDigit(c) || c == '_' ? c : '_');
            }
            if (id.Length == 0 || char.IsDigit(id[0]))
            {
                id.Insert(0, '_');
            }
            return RuntimeCompiler.CreateValidIdentifier(id.ToString());
        }
        /// <summary>
        /// Compiles with the parameters set by Initialize and keeps the results in
        /// CompilationResult, which CreateObject reads next.
        /// </summary>
        public void CompileCode(string SourceCode)
        {
            CompilationResult = RuntimeCompiler.CompileAssemblyFromSource(Parameters, SourceCode);
            if (CompilationResult.Errors.Count > 0)
            {
                CompilerErrorCollection compilerErrors = CompilationResult.Errors;
                StringBuilder Errortext = new StringBuilder();
                //Handle the compilation Errors
                foreach (CompilerError CompErr in compilerErrors)
                {
                    Errortext.Append("\n" + CompErr.ErrorText);
                }
            }
        }
        public object CreateObject(SydeVel.MetaModel.CustomProperties cCollection)
        {
            CompileCode(this.GetGeneratedClassCode(cCollection));
            Object ListObject = CompilationResult.CompiledAssembly.CreateInstance("DynamicCollection.EntityList");
            Object EntityObject = CompilationResult.CompiledAssembly.CreateInstance("DynamicCollection.Entity");
            // GetProperties returns only public properties, so the generated backing fields are
            // not visited. The generated classes are not public, but CreateInstance still reaches
            // them through reflection.
            PropertyInfo[] properties = EntityObject.GetType().GetProperties();
            foreach (PropertyInfo property in properties)
            {
                for (int i = 0; i <= (cCollection.Count - 1); i++)
                {
                    // Matches on the same name mapping used during code
                    // generation. If the two ever differ, the property is silently left at its
                    // default.
                    if (ToIdentifier(cCollection[i].property.Name) == property.Name)
                    {
                        // Date values pass through Convert.ToDateTime. For other types, Value is
                        // assigned as is and must be a string or null, because the generated
                        // property is string-typed and SetValue rejects other types. The break
                        // stops the inner scan once a match has been filled.
                        if (cCollection[i].CustomPropertyType == SydeVel.MetaModel.CustomPropertyTypes.DateTimePicker)
                        {
                            property.SetValue(EntityObject, Convert.ToDateTime(cCollection[i].property.Value), null);
                            break;
                        }
                        else
                        {
                            property.SetValue(EntityObject, cCollection[i].property.Value, null);
                            break;
                        }
                    }
                }
            }
            Object[] paramaters = { EntityObject };
            return EntityObject;
        }
        public object CompileListToObject(object collection)
        {
            return null;
        }
    }
}
