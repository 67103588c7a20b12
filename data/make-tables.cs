#:project ../Civil.csproj
// Writes the shipped config tables, data/config/<table>.bytes, through the rows' own Write: the rows one
// after another. Run from the repository root:
//     dotnet run --file data/make-tables.cs -p:UseArtifactsOutput=true -p:ArtifactsPath=/tmp/make-tables
using System.IO;

Save("localization",
	new LocalizationData { id = 1, name = "notice_title", content = "Notice" },
	new LocalizationData { id = 2, name = "common_ok", content = "OK" },
	new LocalizationData { id = 3, name = "chonglianchangshi", content = "Retry" },
	new LocalizationData { id = 4, name = "login_networkbusy_retry", content = "The network is busy. Try again?" },
	new LocalizationData { id = 5, name = "queren_31", content = "Confirm" },
	new LocalizationData { id = 6, name = "vip_recharge_function_not_open", content = "Recharge is not open yet." },
	new LocalizationData { id = 7, name = "error_1", content = "The server is busy." },
	new LocalizationData { id = 8, name = "error_2", content = "Not enough gold." });
Save("errorCode",
	new ErrorCodeData { id = 1, __tip = "error_1" },
	new ErrorCodeData { id = 2, __tip = "error_2" });
Save("common",
	new CommonData { id = 701, __val = "5" },
	new CommonData { id = 901, __val = "0" },
	new CommonData { id = 1901, __val = "1" },
	new CommonData { id = 501, __val = "5" });
// The fifteen VIP levels (GameUtils.VipLevelUpperLimit) that the start loads: level n at n*100 diamonds.
var levels = new DataBase[15];
var goods = new DataBase[15];
for (int n = 1; n <= 15; n++)
{
	levels[n - 1] = new Vip_levelData { id = n, diamond = n * 100 };
	goods[n - 1] = new Vip_goodsData { id = n, __info = "vip" };
}
Save("vip_level", levels);
Save("vip_goods", goods);
// Guild war map (GangWarMapInfo): the two spawn camps (map ids 0 and 1, type 4) and the five capture points.
Save("gang_war_loc",
	new Gang_war_locData { id = 0, type = 4, x = -300, y = 0 },
	new Gang_war_locData { id = 1, type = 4, x = 300, y = 0 },
	new Gang_war_locData { id = 2, type = 1, x = -150, y = 100 },
	new Gang_war_locData { id = 3, type = 1, x = -150, y = -100 },
	new Gang_war_locData { id = 4, type = 1, x = 0, y = 0 },
	new Gang_war_locData { id = 5, type = 1, x = 150, y = 100 },
	new Gang_war_locData { id = 6, type = 1, x = 150, y = -100 });
// Cards: card 1001 as the tavern draws it, its piece item 10010 (the pub_goods row's output, which the reveal
// and the trophy exchange show) and its star levels 0 to 4, whose materials the exchange reads. (Common row
// 501 above is the cards' highest quality, which a card tile reads.)
Save("card", new CardData { id = 1001, __name = "card_1001", __info = "" });
Save("pub_goods", new Pub_goodsData { id = 1, outputId = 1001, cupCount = 10, cardId = 1001 });
Save("new_output", new New_outputData { id = 1001, rewards = "", output_item = "10010:1:1:1", randRewards = "" });
Save("item", new ItemData { id = 10010, type = 11, quality = 1, icon = 10010, __name = "item_10010", __info = "", __nature = "",
	convert_str = "", sell = "", sell_prompt = "", use = "", consume = "", use_info = "" });
var starLevels = new DataBase[5];
for (int star = 0; star < 5; star++)
{
	starLevels[star] = new Card_star_levelData { id = 1001 * 10 + star, cardId = 1001, star = star };
}
Save("card_star_level", starLevels);

static void Save(string table, params DataBase[] rows)
{
	var wd = new WriteData();
	foreach (var row in rows)
	{
		row.Write(wd);
	}
	File.WriteAllBytes(Path.Combine("data", "config", table + ".bytes"), wd.GetData());
}
