/*
 * Declares a holder of ScannerArguments and an internal interface that describes a scanner through
 * string properties and an object Tag.
 */
#region Using Directives

using System;

#endregion

namespace SydeVel.ScanEngine 
{
	public interface IScannerArguments
	{
		ScannerArguments ScanArgs{get;set;}
	} 

	internal interface IScanner
	{
		string Assembly{get;set;}

		string AssemblyPath{get;set;}

		string CheckSum{get;set;}

		string Class{get;set;}

		string Description{get;set;}

		string EngineBuild{get;set;}

		string ID{get;set;}

		string Key{get;set;}

		string MachineName{get;set;}

		string Name{get;set;}

		string ProgId{get;set;}

		string ScannerIcon{get;set;}

		string ScannerType{get;set;}

		object Tag{get;set;}

		string Version{get;set;}

		string WizardTab{get;set;}
	}
}
