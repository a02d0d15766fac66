using System;
using System.Reflection;
using System.Resources;

//
// アセンブリに関する一般情報は以下の属性セットをとおして制御されます。
// アセンブリに関連付けられている情報を変更するには
// 属性値を変更してください。
//
[assembly: AssemblyTitle("HyssopDotNetViewer")]
[assembly: AssemblyDescription("")]
[assembly: AssemblyConfiguration("")]
[assembly: AssemblyCompany("MiteTro")]
[assembly: AssemblyProduct("HyssopDotNetViewer")]
[assembly: AssemblyCopyright("Copyright ©  2022 MiteTro")]
[assembly: AssemblyTrademark("")]
[assembly: AssemblyCulture("")]

//
// アセンブリのバージョン情報は、次の 4 つの値で構成されています。
//
//      Major Version
//      Minor Version 
//      Build Number
//      Revision
//
// すべての値を指定するか、次を使用してビルド番号とリビジョン番号を
// 既定に設定できます。
// 既定値にすることができます:
//
[assembly: AssemblyVersion("1.6.0.0")]
[assembly: AssemblyFileVersion("1.6.0.0")]
