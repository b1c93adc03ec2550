// Stand-in fit for the served package System.Data.SQLite.EF6 1.0.115.5, run by src/Telvalia.csproj
// after the build: the package calls SQLiteConnection.ParseConnectionString(string, bool, bool), which
// System.Data.SQLite 2.0.4 no longer has. Each such call is turned into one to the overload with a
// fourth bool (strict), passed false, and the package is written to the path given second.
using System.Linq;
using Mono.Cecil;
using Mono.Cecil.Cil;

var module = ModuleDefinition.ReadModule(args[0]);
foreach (var body in module.GetTypes().SelectMany(t => t.Methods).Where(m => m.HasBody).Select(m => m.Body))
{
    var il = body.GetILProcessor();
    foreach (var call in body.Instructions.Where(i => i.Operand is MethodReference { Name: "ParseConnectionString", Parameters.Count: 3 }).ToList())
    {
        var old = (MethodReference)call.Operand;
        var strict = new MethodReference(old.Name, old.ReturnType, old.DeclaringType);
        foreach (var type in old.Parameters.Select(p => p.ParameterType).Append(module.TypeSystem.Boolean))
            strict.Parameters.Add(new ParameterDefinition(type));
        il.InsertBefore(call, il.Create(OpCodes.Ldc_I4_0));
        call.Operand = strict;
    }
}
module.Write(args[1]);
