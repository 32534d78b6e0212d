/*
 * Forwards Unity Start and FixedUpdate calls to a Lua table proxy that SetClass creates.
 */
using UnityEngine;
using SLua;

[CustomLuaClass]
public class LuaBehaviourBase : MonoBehaviour
{
    private string luaClass;
    private LuaTableProxy table = null;

    void Start()
    {
        // Callbacks are skipped until SetClass sets table.
        if (table != null)
            table.CallMethod("Start");
    }
    void FixedUpdate()
    {
        if (table != null)
            table.CallMethod("FixedUpdate");
    }
    public void SetClass(string className)
    {
        luaClass = className;
		table = new LuaTableProxy(className);
    }
}
