/// <summary>
/// The stone matrix's frame (not in the first commit): it opens on the formation, opens compose over it, and
/// hands a stone clicked in the bag (StoneMatrixBagItem) to compose when that is open, else to the formation.
/// </summary>
public class StoneMatrixPanel : JallavanDialogBase
{
	protected override void Initialize()
	{
		base.Initialize();
		Messenger.AddListener<object>("StoneMatrixModule_ClickLeftItem", OnClickLeftItem);
	}

	protected override void Dispose()
	{
		base.Dispose();
		Messenger.RemoveListener<object>("StoneMatrixModule_ClickLeftItem", OnClickLeftItem);
	}

	protected override void Show()
	{
		base.Show();
		StoneMatrixZhenfa.ShowPanel(this);
	}

	private void OnClickLeftItem(object clicked)
	{
		StoneMatrixClickEvent stone = (StoneMatrixClickEvent)clicked;
		if (WindowStack.Instance.GetWindow(WindowResId.StoneMatrixHechengPanel) != null)
			StoneMatrixHecheng.ClickLeftItem(stone.modelid, stone.curNum);
		else
			StoneMatrixZhenfa.ZhuangBei(stone.type, stone.modelid);
	}

	public static void RefreshLeftBag() { }

	public static void ShowMainMatrix()
	{
		StoneMatrixHecheng.ClosePanel();
	}

	public void ShowHeCheng()
	{
		StoneMatrixHecheng.ShowPanel(this);
	}

	public void ShowFenJie() { }

	public void ShowTujian() { }
}
