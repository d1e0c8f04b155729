using System.Reflection;
using System.Runtime.CompilerServices;

[assembly: AssemblyVersion("10.1.0.0")]

[assembly: InternalsVisibleTo("ThirdRails.Tests")]
