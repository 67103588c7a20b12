/*
 * Base for a grid cell: OnSetItemData records the cell's data index and object, then passes both
 * to a Lua callback if one was assigned through LuaOnSetItem.
 */
using UnityEngine;
using SLua;

[CustomLuaClass]
public class BaseCustomItem : WindowControl  {

    public object data;
    public int itemIndex = -1;
    public string luatable;
    LuaFunction luaFunction;

    public virtual void OnCreate()
    {
    }
    public virtual void OnStopedList()
    {
        
    }
    public virtual void OnSetItemData(int index, object obj) {
        this.itemIndex = index;
        this.data = obj;
        if (luaFunction != null) {
            luaFunction.call(index, obj);
        }
    }

    public LuaFunction LuaOnSetItem
    {
        set { luaFunction = value; }
    }
    
}
