using GameNet;
using UnityEngine;
using Net.Protocol;
using Net.Package;
using Net.ModelInfo;
using Net;

/// <summary>
/// Reply carrying guild funds, crystals and the guild shop goods list.
/// </summary>
public class C2035_GC_GET_SHOP:ProtocolBase {
	/// <summary>
	/// Command key for this reply; scripts can read it but not assign it.
	/// </summary>
	public const int CmdKey = 20351020;
///<summary>
///状态，整形
///</summary>
public short status;
///<summary>
///帮派资金，整形
///</summary>
public int gangCoin;
///<summary>
///水晶，整形
///</summary>
public int crystal;
///<summary>
///商品列表
///</summary>
public gangListGoods[] goodsList;
} // end class C2035_GC_GET_SHOP
