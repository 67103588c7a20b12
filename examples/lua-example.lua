-- A Lua chunk run through SLua.LuaState, which registers the game's Lua_* bindings
-- (examples/lua-example.cs and tests/LuaTests.cs run it). Given a config row, it makes a protocol message, sets and
-- reads its fields, and reads the message's CmdKey.
return function(troop)
	local msg = C2035_GC_CREATE_GANG()
	msg.gangName = troop.__name .. " guild"
	msg.iconId = troop.id
	return string.format("%s %d %d", msg.gangName, msg.iconId, C2035_GC_CREATE_GANG.CmdKey)
end
