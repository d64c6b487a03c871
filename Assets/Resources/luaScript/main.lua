-- The Lua entry script: CLuaManager.initLua("main") loads this module and LuaSvr.start calls main().
-- It defines the globals that C# calls and logs what reaches them.

function HandleEvent(id, param)
	print("main.lua HandleEvent: " .. tostring(id) .. " " .. tostring(param))
end

function HandleSocketData(key, pack)
	print("main.lua HandleSocketData: " .. tostring(key) .. " " .. tostring(pack))
end

function main()
	print("main.lua: main started")
end
