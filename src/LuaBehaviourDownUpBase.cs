/*
 * Forwards Unity Start, FixedUpdate and pointer down/up events to a Lua table proxy created by
 * SetClass, which also runs the Lua AfterInit method and exposes the underlying Lua table.
 */
using UnityEngine;
using SLua;
using UnityEngine.EventSystems;

[CustomLuaClass]
public class LuaBehaviourDownUpBase : MonoBehaviour, IPointerDownHandler,IPointerUpHandler
{
    private string luaClass;
    private LuaTableProxy table = null;

    void Start()
    {
        // Start passes the transform, unlike FixedUpdate and the pointer handlers, which call with
        // no arguments.
        if (table != null)
            table.CallMethod("Start",transform);
    }
    void FixedUpdate()
    {
        if (table != null)
            table.CallMethod("FixedUpdate");
    }

    public void OnPointerDown(PointerEventData eventData) {
        if (table != null)
            table.CallMethod("OnPointerDown");
    }

    public void OnPointerUp(PointerEventData eventData) {
        if (table != null)
            table.CallMethod("OnPointerUp");
    }
    ////用于luabehaviourdownup的初始化动作在这里。
    public LuaTable SetClass(string className)
    {
        luaClass = className;
		table = new LuaTableProxy(className);

        if (table != null)
            table.CallMethod("AfterInit",transform);
        return table.GetChunk();
    }

    public LuaTable GetClass() {
        if (table != null)
            return table.GetChunk();
        // Null until SetClass has created the proxy.
        return null;
    }
}
