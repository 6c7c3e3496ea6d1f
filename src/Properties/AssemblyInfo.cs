using System.Runtime.CompilerServices;

[assembly: InternalsVisibleTo("Facturacao.Tests")]
