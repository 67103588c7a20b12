using System.Collections.Generic;

public enum WindowEventType
{
	OpenWindow,
	SwitchScene
}

/// <summary>The features that other screens send the player to ("go to X").</summary>
public enum WindowSourceType
{
	ActivityPanel, BigSailPanel, CardBagPanel, CityAttack_TownBattle, CityDiscoveryPanel, CityReset_TownReset,
	CitySweepPanel, ColosseumPanel, CruciataPanel, CruciataShadowPanel, EscortCenter, FightingMonster, GangIst,
	GangPanel, HappyShop, HouseStorePanel, MayaLandDreamlandFuben, OtherStore, PyramidMap, QualifyingPanel,
	RisingSun_MainPanel, SailWar_MainPanel, ScoopDiamondPanel, StarBattle, StarSystem, StorePanel, SuiteWindow,
	TimeShop, TrinityGhostRoom, UndeadJail, UnionShop, VipShopPanel, VipWindow, YggdrasilBranch
}

/// <summary>One step of a route: open a window, or switch from one scene to another.</summary>
public class WindowQueuePath
{
	public WindowEventType EventType;
	public WindowRes window;
	public bool lastWindow = true;
	public SceneDefinition NextSceneDefine;
	public SceneDefinition LastSceneDefine;
}

/// <summary>A route: the steps that reach a feature, and the steps that describe where it is.</summary>
public class WindowQueue
{
	public readonly List<WindowQueuePath> queuePaths = new List<WindowQueuePath>();
	public readonly List<WindowQueuePath> conditionPaths = new List<WindowQueuePath>();

	public void AddQueuePath(WindowQueuePath path) { queuePaths.Add(path); }
	public void AddConditionPath(WindowQueuePath path) { conditionPaths.Add(path); }
}

/// <summary>Routes "go to feature X": runs the registered steps in order. Unregistered features do nothing.</summary>
public class WindowQueueManager
{
	public static readonly WindowQueueManager Instance = new WindowQueueManager();
	private readonly Dictionary<WindowSourceType, WindowQueue> queues = new Dictionary<WindowSourceType, WindowQueue>();
	private readonly List<WindowRes> exceptions = new List<WindowRes>();

	public void Register(WindowSourceType source, WindowQueue queue) { queues[source] = queue; }

	/// <summary>Windows that are opened directly, not through a route.</summary>
	public void RegisterException(WindowRes res) { exceptions.Add(res); }

	public void Goto(WindowSourceType source, WindowBase parent)
	{
		WindowQueue queue;
		if (!queues.TryGetValue(source, out queue)) return;
		foreach (WindowQueuePath path in queue.queuePaths)
		{
			if (path.EventType == WindowEventType.SwitchScene) ApplicationGlobal.gameController.EnterScene(path.NextSceneDefine);
			else WindowStack.Instance.OpenWindow(path.window, parent);
		}
	}

	/// <summary>Forgets a route in progress; routes run to their end within Goto, so none is left.</summary>
	public void Clear() { }
}
