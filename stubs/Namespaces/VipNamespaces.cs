// Namespaces that the VIP, shop, escort, mail, exchange and pyramid files name only in `using` lines.
namespace Civil.Logic.Defination { }
namespace Civil.Logic.Guide { }
namespace Civil.Logic.Guide.Goal { }
namespace Civil.Logic.Guide.Step { }
namespace Engine.Utility { }
namespace Civil.Sound { }
namespace CustomLitJson { }
namespace LitJson { }
namespace Module { }
namespace Assets.Scripts.Model.ConfigNew { }
namespace Assets.Scripts.Model.ConfigNew.Table_Exchange_Main_table_rule { }
namespace Assets.Scripts.Model.ConfigNew.Table_Exchange_Family_Main_table_rule { }
namespace Civil.Data.Card.Extensions { }
namespace Civil.CommonItem { }
