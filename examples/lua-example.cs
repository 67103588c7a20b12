#:project ../Civil.csproj
// Runs examples/lua-example.lua as the host would: the Lua state that registers the game assembly's Lua_*
// bindings loads the chunk, which is called with a config row; prints what it returns. From the repository root:
//     dotnet run --file examples/lua-example.cs
using System;
using System.IO;
using SLua;

using var lua = new LuaState(typeof(TroopData).Assembly);
var example = (LuaFunction)lua.doString(File.ReadAllText(Path.Combine("examples", "lua-example.lua")));
Console.WriteLine(example.call(new TroopData { id = 12, __name = "Archers" }));
