// Plays the host: SLua's binder registers the bindings, and the engine drives the components.
using System;
using System.IO;
using SLua;
using UnityEngine.EventSystems;

var state = new LuaState();
Lua_CSInfo.reg(state.L);
Lua_CSShaderManager.reg(state.L);
Lua_CustomUnityEvent.reg(state.L);
// Registration comes before the script so that it can use the bound types; the first argument
// names the script, else main.lua beside the executable.
state.doFile(args.Length > 0 ? args[0] : Path.Combine(AppContext.BaseDirectory, "main.lua"));

var className = args.Length > 1 ? args[1] : "Player";
var behaviour = new LuaBehaviourBase();
var downUp = new LuaBehaviourDownUpBase();
// An unknown Lua class makes SetClass throw; its message is printed and the process exits with 1.
try
{
    Console.WriteLine("SetClass " + className);
    behaviour.SetClass(className);
    downUp.SetClass(className);
}
catch (Exception e)
{
    Console.Error.WriteLine(e.Message);
    return 1;
}
behaviour.SendMessage("Start");
downUp.SendMessage("Start");
for (int frame = 0; frame < 3; frame++)
{
    behaviour.SendMessage("FixedUpdate");
    downUp.SendMessage("FixedUpdate");
}
downUp.OnPointerDown(new PointerEventData());
downUp.OnPointerUp(new PointerEventData());
// Shows whatever the Lua instance stored under frames; if it stored none, null concatenates as an
// empty string.
Console.WriteLine("frames seen by the DownUp instance: " + downUp.GetClass()["frames"]);
return 0;
