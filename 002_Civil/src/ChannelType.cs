/// <summary>
/// Chat channel ids with explicit values from -1 to 6, followed by aliases. For example,
/// ChannelGang answers to five more names, all equal to 1. ALL is 0, the world channel, not a
/// combination of channels.
/// </summary>
public enum ChannelType
{
    ChannelNull = -1,       //默认
    ChanenelWorld = 0,      //世界        
    ChannelGang = 1,        //帮派
    ChannelPrivate = 2,     //私聊
    ChannelSystem = 3,      //系统聊天
    ChannelWarGod = 4,      //军神轰鸣频道
    ChannelBackstage = 5,   //系统
    ChannelPersonal = 6,    //个人
    NULL = ChannelNull,
    INVALID = ChannelNull,
    WORLD = ChanenelWorld,
    ALL = ChanenelWorld,
    CHANNEL_WORLD = ChanenelWorld,
    GANG = ChannelGang,
    Gang = ChannelGang,
    GangUnion = ChannelGang,
    UNION = ChannelGang,
    Kingdom = ChannelGang,
    PRIVATE = ChannelPrivate,
    Privately = ChannelPrivate,
    SYSTEM = ChannelSystem,
    SUPPORT = ChannelWarGod,
    BIG_WORLD = ChannelWarGod,
    PERSONAL = ChannelPersonal,
}
