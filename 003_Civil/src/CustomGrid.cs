/*
 * Recycling grid for an NGUI scroll view: SetData sizes the grid from the panel's clip rectangle,
 * and the SetList coroutine creates only enough cells for the viewport plus spare rows, binding
 * each to a data index derived from its position. The first cell is pinned to data 0 and the last
 * to the final entry, while the middle cells in itemList are moved by whole pool heights as the
 * panel scrolls. Each LateUpdate measures scroll distance from the clip offset recorded when
 * building finished, and SetPosition relocates and rebinds cells that left the view. Nothing
 * repositions until SetList sets _isReady.
 */
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using SLua;

[CustomLuaClass]
public class CustomGrid : MonoBehaviour {
    /// <summary>
    /// If left unassigned, it is looked up among parents; its UIPanel supplies the clip rectangle
    /// and offset used by all sizing and scrolling math.
    /// </summary>
    public UIScrollView ScrollView;
	public float CellWidth = 100.0f;
	public float CellHeight = 100.0f;
	/// <summary>
	/// Rows a pool cell may sit above the viewport before MoveDown relocates it further down.
	/// </summary>
	public int DumpItemN = 2;
    public Vector3 ItemScale = Vector3.one;

	private UIPanel _panel;
    [HideInInspector]
    public GameObject Area;

	// 한 줄당 아이템 개수
	private int _maxPerLine;

    //============================================================
    //item list data
    [HideInInspector]
    public GameObject ItemGo;
    /// <summary>
    /// _fItem is bound to data 0 and _lItem to the final entry; neither is in itemList, so pool
    /// moves never touch them.
    /// </summary>
    private BaseCustomItem _fItem;
    private BaseCustomItem _lItem;
    /// <summary>
    /// Recycled cells between the first and the last created cell.
    /// </summary>
    private List<BaseCustomItem> itemList = new List<BaseCustomItem>();
    private int _itemN;
    /// <summary>
    /// Cells needed to fill the viewport: the per-line count times the visible rows.
    /// </summary>
    private int _contentItemN;
    private List<object> _dataList;
	
	/// <summary>
	/// Clip offset captured after SetList resets the scroll view; later offsets are measured
	/// against it to get the scrolled distance.
	/// </summary>
	private float _listZeroOffsetX = 0.0f;
	private float _listZeroOffsetY = 0.0f;
    private int _index = 0;
    private bool _isFirst = false;
	private bool _isReady = false;
    /// <summary>
    /// Start index of the SetList loop; only ever set to 0 here, so each build begins with the
    /// template cell.
    /// </summary>
    private int _itemIdx;

    /// <summary>
    /// Returns first, pool and last cells in one array; _fItem or _lItem can be null before a
    /// build, so callers skip nulls as UpdateData does.
    /// </summary>
    public BaseCustomItem[] GetItemList() {
        var list = new List<BaseCustomItem>(itemList);
        list.Insert(0, _fItem);
        list.Add(_lItem);
        return list.ToArray();
    }

    void Start()
    {
        Init();
    }

	/// <summary>
	/// Every frame converts the scroll distance to a row index and recycles cells; skipped until
	/// pool cells exist.
	/// </summary>
	void LateUpdate() {

        if (itemList.Count <= 0)
            return;

        SetIndex(CheckFirstIndex());
	}


    //======================================================

    //============================================================
    #region 기본 함수
    //============================================================
    //	초기화.
	void Init()
	{
        // Both Start and SetData call Init; the flag keeps the event subscription and the AREA
        // child from being added twice.
        if (_isFirst)
            return;

        _isFirst = true;
		AddBaseComponents ();
		SetProperty ();
        itemList.Clear();
        ScrollView.onStoppedMoving += AllItemStoped;
    }
    void AddBaseComponents()
	{
        // AREA is the parent of every cell, so layout positions are in its local space.
        Area = NGUITools.AddChild(gameObject);
        Area.name = "AREA";

        if (ScrollView == null)
        {
            ScrollView = transform.GetComponentInParent<UIScrollView>();
        }
        
        if (ScrollView == null) {
            Debug.LogError ("UIScrollView CONTENT IS WRONG LOCATION!!!!");
		}
        else
        {
            // clipRange and clipOffset are later read from this panel without null checks.
            _panel = ScrollView.gameObject.GetComponent<UIPanel>();
            if (_panel == null) {
                Debug.LogError("UIPANEL IS NULL!!!!");
            }
        }
	}
    void SetProperty()
	{
		Area.transform.localPosition = Vector3.zero;
		Area.transform.localScale = Vector3.one;
	}
    //============================================================
    #endregion
    //============================================================
    #region Item index관리
    //============================================================

    
    //============================================================
    public int Index
	{
		get{
			return _index;
		}
        // Scrolls by item index: the value is clamped to 0..Count - _contentItemN and turned into
        // a row offset; ignored for the same index or before a build has finished.
        set
        {
            if(_index == value)
                return;

            if(_dataList == null)
                return;

            if(itemList == null)
                return;

			if(_isReady == false)
				return;
			
            
            _index = Mathf.Min(Mathf.Max(0, value), _dataList.Count - _contentItemN);

            // Integer division picks the row: index 10 with 4 per line gives row 2, so the panel
            // moves 2 * CellHeight.
            float panelPosition = Mathf.CeilToInt((float)(_index / _maxPerLine)) * CellHeight;

            // 밖에서 스크롤 인덱스 세팅한 경우
            if (value > _index)
            {
                // A request beyond the clamp scrolls to the bottom: content height minus the
                // visible clip height.
                panelPosition = ScrollView.bounds.size.y - _panel.clipRange.w;
            }

            // 클램프 한후 움직임 ===============================================
            ScrollView.ResetPosition();
            // ResetPosition returns to the top first, so the relative move lands at an absolute
            // offset.
            ScrollView.MoveRelative(new Vector3(0, panelPosition));
        }
    }

    void SetIndex(int idx)
    {
        if(_dataList == null)
            return;

        if(itemList == null)
            return;
		
		if(_isReady == false)
			return;
   
        // Same clamp as the Index setter: with 50 entries and 12 visible cells the index stays
        // within 0..38.
        _index = Mathf.Min(Mathf.Max(0, idx), _dataList.Count - _contentItemN);

        SetPosition();
	}

    //============================================================
    //============================================================
    #endregion
    //============================================================
    #region Position 관련
    void AllItemStoped()
    {
        // Tells every cell, pinned first and last included, that scrolling stopped; SetList also
        // calls this once after building.
        for (int i = 0; i < itemList.Count; i++)
        {
            var item = itemList[i];
            item.OnStopedList();
        }
        if(_fItem != null)
            _fItem.OnStopedList();
        if(_lItem != null)
            _lItem.OnStopedList();
    }
    int CheckFirstIndex()
    {
        // Scrolled distance in whole rows: with CellHeight 100 and the clip offset 250 below the
        // recorded zero, this yields floor(2.5) = 2.
        return Mathf.FloorToInt((_listZeroOffsetY - _panel.clipOffset.y) / CellHeight);
    }
	//============================================================
    #endregion

	
	//============================================================
	#region 리스트초기화
    //============================================================
    private void SetData(List<object> list)
    {
        // Makes sure base components exist even if SetData runs before Start.
        Init();

        //============================================================
        // 아이템 싹 지운다
        StopAllCoroutines();
        // Stops a half-finished SetList before its cells are destroyed.
        ItemClear();

        //리스트 갯수 0개
        if (list == null || list.Count <= 0)
            return;

        //============================================================
        //ITEM 갯수에 데이타 대입
        _dataList = list;

        // 아이템 프리팹 널 체크
        if (ItemGo == null)
        {
            Debug.LogError("item is Null");
            return;
        }

        // Panel Size에서 1줄당 갯수 셈
        int maxWidthItemCnt = Mathf.FloorToInt(_panel.clipRange.z / CellWidth);
        // The per-line count is fixed by the first call; later calls reuse it even if the panel
        // width changed.
        if (_maxPerLine == 0)
        {
            _maxPerLine = maxWidthItemCnt;
        }

        // Panel Height에서 나오는 화면 갯수 측정
        int heightItemCnt = Mathf.CeilToInt(_panel.clipRange.w / CellHeight);

        // 화면에 나오는 갯수 측정
        _contentItemN = _maxPerLine * heightItemCnt;

        // 생성될 전체 아이템 갯수 ( 첫 줄 * 2 + 마지막 줄 + (위아래 필요한 1줄씩 * 화면에 나오는 아이템))
        int allItemCnt = _contentItemN + maxWidthItemCnt * 2 + 2;
        // Example: a 400x300 clip with 100x100 cells gives 4 per line, 3 visible rows, 12 visible
        // cells and 12 + 8 + 2 = 22 cells, so 50 entries create 22 cells and 10 entries only 10.
        _itemN = Mathf.Min(allItemCnt, _dataList.Count);

        //============================================================
        _itemIdx = 0;
		// Cleared so LateUpdate and the Index setter ignore the grid until the new build finishes.
		_isReady = false;

        // Coroutines cannot run on an inactive object; OnEnable starts the build later in that
        // case.
        if (gameObject.activeInHierarchy)
        {
            StartCoroutine(SetList());
        }
    }

    public void SetData(List<object> list, GameObject go)
    {
        ItemGo = go;
        SetData(list);
    }
    /// <summary>
    /// Lua tables are 1-based, so entry i + 1 becomes list index i.
    /// </summary>
    public void SetData(LuaTable list,GameObject go) {
        List<object> newList = new List<object>();
        for (int i = 0, imax = list.Count(); i < imax; i++) {
            newList.Add(list[i + 1]);
        }
        ItemGo = go;
        SetData(newList);
    }
    // 이 그리드의 처음 보여지는 화면 크기에 따라 보여줄 갯수를 설정 하고 
    // 한줄 갯수가 처음에 정해지면 스스로 갯수를 조절하여 생산
    public void OnEnable()
    {
		// Rebuilds when the object returns with data but no finished build, as after SetData ran
		// while inactive or deactivation stopped SetList.
		if (_dataList == null || _dataList.Count <= 0) {
            return;
		}

        if (_isReady == false)
        {
            ItemClear();
            StartCoroutine(SetList());
        }
    }


    void ItemClear()
    {
        if (itemList == null) return;

        for (int i = itemList.Count - 1; i >= 0; i--) {
            BaseCustomItem _item = itemList[i];

            // Pool cells are clones, so they are destroyed outright.
            Destroy(_item.gameObject);
        }

        if (_fItem != null) {
            // Cell 0 is the ItemGo template itself, which must survive to be cloned by the next
            // build.
            if (_fItem.gameObject != ItemGo)
                Destroy(_fItem.gameObject);
            _fItem = null;
        }

        if (_lItem != null) {
            Destroy(_lItem.gameObject);
            _lItem = null;
        }

        itemList.Clear();
    }
    #endregion
    //============================================================


    //============================================================
    #region Position Update
    //============================================================

        /// <summary>
        /// 리스트에 참가 시킬 아이템 인스턴스
        /// 각 위치에 맞게 생성
        /// </summary>
    IEnumerator SetList() {
        // Column and row of each created cell; they advance for the pinned cells too, so pool
        // cells fill the slots between them.
        int x = 0;
        int y = 0;

        for (int i = _itemIdx; i < _itemN; i++) {

            var go = ItemGo;
            // 첫번째 대표 아이템은 ItemGo
            if (i != 0) {
                // 대표가 아닐때는 새로 하나 만든다
                go = NGUITools.AddChild(Area, ItemGo);
            }

            var _item = go.GetComponent<BaseCustomItem>();

            // Attaches the Lua behaviour named by luatable to each created cell when the build
            // starts at index 0.
            if (_itemIdx == 0 && _item.luatable !=null && _item.luatable.Length >0) {
                SingletonMono<ScriptManager>.Instance.GetScriptBehaviour(_item.luatable, go);
            }

            // 아이템 활성화
            go.SetActive(true);

            // Reparenting also moves the template cell, which was not created under AREA.
            _item.transform.parent = Area.transform;
            _item.transform.localScale = ItemScale;    

            if (i == 0) {
                _item.transform.localPosition = Vector3.zero;
                _fItem = _item;
            }
            else if(i == _itemN - 1) {
                // The last cell goes to the final data slot, not the next grid slot: 50 entries
                // with 4 per line give row 13, column 2, so it sits at (100, -1200).
                int row = Mathf.CeilToInt((float)_dataList.Count / (float)_maxPerLine);
                int line = _dataList.Count % _maxPerLine;
                if (line == 0)
                {
                    line = _maxPerLine;
                }
                Vector3 mPos = new Vector3((line - 1) * CellWidth, -((row - 1) * CellHeight), 0);
                _item.transform.localPosition = Vector3.zero + mPos;
                _lItem = _item;
            }
            else {
                _item.transform.localPosition = Vector3.zero + new Vector3(x * CellWidth, -y * CellHeight, 0);
                itemList.Add(_item);
            }

            Vector3 pos = _item.transform.localPosition;
            // Row from position: y = -1200 with CellHeight 100 gives row 12.
            int idx = Mathf.Abs(Mathf.CeilToInt(pos.y / CellHeight));

            if (i == _itemN - 1)
            {
                int line = _dataList.Count % _maxPerLine;
                if (line == 0)
                {
                    line = _maxPerLine;
                }
                // Continuing the example, the last cell gets index 12 * 4 + 1 = 49.
                idx = idx * _maxPerLine + line - 1;
            }
            else
            {
                idx = idx * _maxPerLine + x;
            }

            // OnCreate runs before the first data binding.
            _item.OnCreate();
            _item.OnSetItemData(idx, _dataList[idx]);
            x++;

            if (x >= _maxPerLine && _maxPerLine > 0)
            {
                x = 0;
                y++;
            }

			//1프레임 생산 갯수 제한
			if(i > 0 && i%4 == 0){
				// Yields after i = 4, 8, 12 and so on, spreading instantiation over frames.
				yield return new WaitForEndOfFrame();
			}
        }

        if (ScrollView == null)
        {
            ScrollView = transform.GetComponentInParent<UIScrollView>();
        }

        // Returning to the top before recording the clip offset makes that offset the zero point
        // for every scroll distance.
        ScrollView.ResetPosition();

        AllItemStoped();

        _listZeroOffsetX = _panel.clipOffset.x;
        _listZeroOffsetY = _panel.clipOffset.y;

		// Only from here on do SetIndex and the Index setter act.
		_isReady = true;

        yield return null;
    }

    void SetPosition() {
        // When every entry has its own cell there is nothing to recycle.
        if (itemList.Count + 2 == _dataList.Count)
            return;

		// Same scroll distance CheckFirstIndex divides into rows; adding it to a cell's y gives
		// the cell's height relative to the visible top.
		float distance = _listZeroOffsetY - _panel.clipOffset.y;
        for (int i = 0; i < itemList.Count; i++) {
            var _item = itemList[i];
            int dataIndex = 0; ;

            // A cell more than one row, plus a 10 unit margin, above the visible top is recycled
            // downward.
            if (_item.transform.localPosition.y + distance > CellHeight + 10)
            {
                float bottomY = Mathf.FloorToInt(itemList.Count / System.Convert.ToSingle(_maxPerLine)) * CellHeight;
                // Cells within the pool's row span above the last cell and at or right of its
                // column stay, since moving them down would pass the end of the data.
                if (_item.transform.localPosition.y - _lItem.transform.localPosition.y <= bottomY)
                {
                    if (_item.transform.localPosition.x - _lItem.transform.localPosition.x >= 0)
                    {
                        continue;
                    }
                }

                MoveDown(_item, distance);
                // Data index is recomputed from the new position with the same row and column
                // formula as SetList.
                int idx = Mathf.Abs(Mathf.CeilToInt(_item.transform.localPosition.y / CellHeight));
                int x = Mathf.Abs(Mathf.CeilToInt(_item.transform.localPosition.x / CellWidth));

                dataIndex = idx * _maxPerLine + x;
                _item.OnSetItemData(dataIndex, _dataList[dataIndex]);
            }
            else if (_item.transform.localPosition.y + distance < -CellHeight * (itemList.Count / _maxPerLine - 2)) {
                // Cells below the pool span minus two rows are recycled upward, except those
                // within the pool height below the first cell and at or left of its column.
                if (_item.transform.localPosition.y - _fItem.transform.localPosition.y > -(itemList.Count / _maxPerLine + 1) * CellHeight)
                {
                    if (_item.transform.localPosition.x - _fItem.transform.localPosition.x <= 0)
                    {
                        continue;
                    }
                }

                MoveUp(_item, distance);
                int idx = Mathf.Abs(Mathf.CeilToInt(_item.transform.localPosition.y / CellHeight));
                int x = Mathf.Abs(Mathf.CeilToInt(_item.transform.localPosition.x / CellWidth));

                dataIndex = idx * _maxPerLine + x;
                _item.OnSetItemData(dataIndex, _dataList[dataIndex]);
            }
        }
    }
    //============================================================
    //아래로 내려갈때
    void MoveDown(BaseCustomItem _item, float pos) {
        // Recursion moves the cell one pool height per call until it is no more than DumpItemN
        // rows above the view.
        if (_item.transform.localPosition.y + pos > CellHeight * DumpItemN) {
            float listBottomY = Mathf.FloorToInt(_dataList.Count / System.Convert.ToSingle(_maxPerLine)) * CellHeight;
            if (_dataList.Count % _maxPerLine != 0)
            {
                listBottomY += CellHeight;
            }

            // Pool height in units: 20 pool cells with 4 per line move a cell 500 units; this
            // product is divided as floats, while MoveUp divides the counts as integers.
            float cellMoveY = CellHeight * itemList.Count / _maxPerLine;
            // A move is refused once the cell would pass the bottom of the data rows, with a
            // partial last row counted as a full row.
            if (_item.transform.localPosition.y - cellMoveY > -listBottomY) {
                Vector3 dest = new Vector3(_item.transform.localPosition.x, _item.transform.localPosition.y - cellMoveY, 0);

                // A cell landing on the last cell's row to its right would show past the final
                // entry, so it stays.
                if (System.Math.Abs(dest.y - _lItem.transform.localPosition.y) < 0.01f)
                {
                    if(dest.x > _lItem.transform.localPosition.x)
                    {
                        return;
                    }
                }

                _item.transform.localPosition = dest;
                MoveDown(_item, pos);
            }
        }
    }
    //위로 올라갈때
    void MoveUp(BaseCustomItem _item, float pos) {
        // Mirror of MoveDown: steps up one pool height per call while still below the threshold,
        // never above y = 0 where data row 0 starts.
        if (_item.transform.localPosition.y + pos < -CellHeight * (itemList.Count / _maxPerLine - 2)) {
            float cellMoveY = CellHeight * (itemList.Count / _maxPerLine);
            if (_item.transform.localPosition.y + cellMoveY <= 0) {
                _item.transform.localPosition = new Vector3(_item.transform.localPosition.x, _item.transform.localPosition.y + cellMoveY, 0);
                MoveUp(_item, pos);
            }
        }
    }
    #endregion
    //============================================================
    public BaseCustomItem GetItem(int index)
    {
        // Pinned indexes are answered directly; others are searched among pool cells, so an index
        // not currently shown returns null.
        if(index == 0) {
            return _fItem;
        }else if (index == _dataList.Count - 1) {
            return _lItem;
        }else if ((index - 1) >= _dataList.Count) {
            return null;
        }

        var findItem = from data in itemList where (data.itemIndex == index) select data;

        var items = findItem.ToList();
        if (items == null || items.Count == 0)
        {
            return null;
        }

        return items.First();
    }

    public int GetDataLength()
    {
        if (_dataList == null)
        {
            return 0;
        }

        return _dataList.Count;
    }

    /// <summary>
    /// Rebinds each cell with the object it already holds, letting cells refresh their display.
    /// </summary>
    public void UpdateData() {
        foreach (var item in GetItemList()) {
            if(item == null)
                continue;
            item.OnSetItemData(item.itemIndex, item.data);
        }
    }

    /// <summary>
    /// Swaps the data list without rebuilding; each cell keeps its index and takes the new entry
    /// there, so the list must reach the highest bound index.
    /// </summary>
    public void UpdateData(List<object> list) {
        _dataList = list;
        foreach (var item in GetItemList()){
            if(item == null)
                continue;
            item.OnSetItemData(item.itemIndex, _dataList[item.itemIndex]);
        }
    }

    public void UpdateData(LuaTable list) {
        List<object> newList = new List<object>();
        for (int i = 0, imax = list.Count(); i < imax; i++) {
            newList.Add(list[i + 1]);
        }
        UpdateData(newList);
    }

    /// <summary>
    /// Like UpdateData(list), but the pinned cells are bound to 0 and to the new list's last index.
    /// </summary>
    public void UpdataData2(List<object> list) {
        _dataList = list;
        if (_fItem != null) {
            _fItem.OnSetItemData(0,list[0]);
        }
        if (_lItem != null) {
            _lItem.OnSetItemData(list.Count - 1, list[list.Count - 1]);
        }
        for (int i = 0,imax = itemList.Count; i < imax; i++) {
            itemList[i].OnSetItemData(itemList[i].itemIndex, list[itemList[i].itemIndex]);
        }
    }
}
