/*
 * These xUnit tests share one Lua state built in the static constructor, which registers the three
 * bindings and defines the Lua classes Probe, Idle and Broken, whose methods append their names to
 * a global calls string. Calls resets that string, plays the engine's part and returns what Lua
 * recorded, so each test checks an exact call order. Parallel runs are off, as every test goes
 * through that one state and its calls global.
 */
using System;
using SLua;
using UnityEngine;
using UnityEngine.EventSystems;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class Tests
{
    static readonly LuaState state = new LuaState();

    static Tests()
    {
        Lua_CSInfo.reg(state.L);
        Lua_CSShaderManager.reg(state.L);
        Lua_CustomUnityEvent.reg(state.L);
        // Each Probe method appends its name and stores its argument as self[name .. 'Arg'], so
        // Start given the transform sets StartArg; Idle defines only Start, and Broken's Start
        // raises an error.
        state.doString(@"
Probe, Idle, Broken = {}, {}, {}
for _, name in ipairs{'AfterInit', 'Start', 'FixedUpdate', 'OnPointerDown', 'OnPointerUp'} do
  Probe[name] = function(self, arg) calls = calls .. name .. ' '; self[name .. 'Arg'] = arg end
end
function Idle:Start() calls = calls .. 'Idle ' end
function Broken:Start() error('broken start') end");
    }

    static string Calls(Action engine)
    {
        state.doString("calls = ''");
        engine();
        return (string)state["calls"];
    }

    [Fact]
    public void BaseHandsStartAndFixedUpdateToItsClass()
    {
        var component = new LuaBehaviourBase();
        Assert.Equal("Start FixedUpdate FixedUpdate ", Calls(() =>
        {
            component.SetClass("Probe");
            component.SendMessage("Start");
            component.SendMessage("FixedUpdate");
            component.SendMessage("FixedUpdate");
        }));
        var idle = new LuaBehaviourBase();
        // Idle has no FixedUpdate, so that message adds nothing and only "Idle " is recorded.
        Assert.Equal("Idle ", Calls(() =>
        {
            idle.SetClass("Idle");
            idle.SendMessage("Start");
            idle.SendMessage("FixedUpdate");
        }));
    }

    [Fact]
    public void DownUpHandsEachCallAndItsTransformToItsClass()
    {
        var component = new LuaBehaviourDownUpBase();
        Assert.Null(component.GetClass());
        LuaTable instance = null;
        // SetClass itself triggers AfterInit, so it heads the expected order.
        Assert.Equal("AfterInit Start FixedUpdate OnPointerDown OnPointerUp ", Calls(() =>
        {
            instance = component.SetClass("Probe");
            component.SendMessage("Start");
            component.SendMessage("FixedUpdate");
            component.OnPointerDown(new PointerEventData());
            component.OnPointerUp(new PointerEventData());
        }));
        // AfterInit and Start both received the component's own transform, the very same object.
        Assert.Same(component.transform, instance["AfterInitArg"]);
        Assert.Same(component.transform, component.GetClass()["StartArg"]);
    }

    [Fact]
    public void UnknownClassAndLuaErrorsThrowWithTheirMessage()
    {
        Assert.Contains("Nope", Assert.ThrowsAny<Exception>(() => new LuaBehaviourBase().SetClass("Nope")).Message);
        var component = new LuaBehaviourBase();
        component.SetClass("Broken");
        Assert.Contains("broken start", Assert.ThrowsAny<Exception>(() => component.SendMessage("Start")).Message);
    }

    [Fact]
    public void CSInfoFieldsAreSharedAndTakeOnlyStrings()
    {
        // Val3 set through a and read through b shows the field is shared; assigning a table fails
        // inside pcall, so ok is false.
        var result = (LuaTable)state.doString(@"local a, b = CSInfo(), CSInfo()
a.Val3 = 'x'
return {shared = b.Val3, ok = pcall(function() b.Val3 = {} end)}");
        Assert.Equal("x", result["shared"]);
        Assert.Equal(false, result["ok"]);
        Assert.Equal("x", CSInfo.Val3);
    }

    [Fact]
    public void ShaderManagerIsOneInstanceThatFindsItsShaders()
    {
        // before is read ahead of InitShader, so it is null; calling the type, or calling
        // InitShader with a dot and no instance, both fail under pcall.
        var result = (LuaTable)state.doString(@"local m = CSShaderManager.GetInstance()
local before = m:GetUnitAlpahaShader()
m:InitShader()
return {same = m == CSShaderManager.GetInstance(), before = before, alpha = m:GetUnitAlpahaShader(),
  texture = m:GetUnitTextureShader(), construct = pcall(CSShaderManager), dot = pcall(m.InitShader)}");
        Assert.Equal(true, result["same"]);
        Assert.Null(result["before"]);
        Assert.Equal("Custom/UnitAlpha", ((Shader)result["alpha"]).name);
        Assert.Equal("Custom/UnitTexture", ((Shader)result["texture"]).name);
        Assert.Equal(false, result["construct"]);
        Assert.Equal(false, result["dot"]);
    }

    [Fact]
    public void CustomUnityEventReachesCSharp()
    {
        Assert.IsType<CustomUnityEvent>(state.doString("return CustomUnityEvent()"));
    }
}
