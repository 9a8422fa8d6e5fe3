[assembly: System.Runtime.CompilerServices.InternalsVisibleTo("SelvaRa.Tests")]
