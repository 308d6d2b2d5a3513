using System.Runtime.CompilerServices;

[assembly: InternalsVisibleTo("EPGberekeningModel.Tests")]
