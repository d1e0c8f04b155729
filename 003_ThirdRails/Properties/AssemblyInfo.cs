using System.Runtime.CompilerServices;

[assembly: InternalsVisibleTo("ThirdRails.Tests")]
