public enum FunctionStateType
{
	/// <summary>
	/// Values run 401 to 409, so an unset FunctionStateType is 0, which names no member.
	/// </summary>
	CDK = 401,//记录CDK的开启状态
    Facebook = 402,//记录Facebook的开启状态
	UserCenter = 403,//用户中心
	Rechager = 404,//充值
	LoginNotice = 405,//登录公告
	OnlineRward = 406,//在线奖励
	NookWeek = 407,//拜访门客
	GM = 408,//GM按钮
	RechagerChannel = 409,//用户中心充值渠道
	RECHARGE = Rechager,
	NoobWeek = NookWeek,
	FIRST_RECHARGE_REWARDS = 410,
}
