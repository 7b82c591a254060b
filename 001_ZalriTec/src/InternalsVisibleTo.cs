// The tests (tests/Tests.csproj) reach the program's classes, most of which are internal.
[assembly: System.Runtime.CompilerServices.InternalsVisibleTo("Tests")]
