using System.IO;
using System.Runtime.CompilerServices;
using Civil.Const;
using UnityEngine;
using Xunit;

[Collection("Engine")]
public class BattleTests
{
	static string Views([CallerFilePath] string file = "")
	{
		return Path.Combine(Path.GetDirectoryName(file), "..", "views");
	}

	// Job 16: the commander skill tooltip shows the skill's name, description, food cost and level.
	[Fact]
	public void SkillTooltipShowsTheSkill()
	{
		Resources.folder = Views();
		GameObject go = Object.Instantiate(Resources.Load("UI/Battle/TooltipSkillInfo")) as GameObject;
		var tip = go.AddComponent<TooltipSkillInfo>();
		tip.Initialize();
		try
		{
			tip.UpdateSkillInfo(new GeneralSkillDataVO { SkillName = "Fire", SkillInfo = "Burns", FoodConsume = 3, Level = 2 });
			Assert.Equal("Fire", (tip.Find("NameLabel") as UILabel).text);
			Assert.Equal("Burns", (tip.Find("InfoLabel") as UILabel).text);
			Assert.Equal("3", (tip.Find("Label_Cost") as UILabel).text);
			Assert.StartsWith("2", (tip.Find("LevelLabel") as UILabel).text);
			// A null skill keeps what is shown.
			tip.UpdateSkillInfo(null);
			Assert.Equal("Fire", (tip.Find("NameLabel") as UILabel).text);
		}
		finally
		{
			Object.DestroyImmediate(go);
		}
	}

	// The battle's phases: the init phase completes at once and starts its children; a running
	// phase ignores a second start and a finished one a second completion.
	[Fact]
	public void InitPhaseCompletesAndStartsTheNext()
	{
		int done = 0, ended = 0;
		var end = new BattleEndProcess();
		end.OnCompleteAction = () => ended++;
		var init = new BattleInitProcess();
		init.OnCompleteAction = () => done++;
		init.AddChild(end).StartProcess();
		Assert.Equal(1, done);
		Assert.Equal(1, ended);
		init.CompleteProcess();
		Assert.Equal(1, done);
	}
}
