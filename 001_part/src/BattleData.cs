/*
 * Holds one battle record that Read fills and Write emits as nine values in one fixed order: ints
 * id and type, strings xy0, xy1 and r, the raw __win key, then three ints.
 */
using System;

[Serializable]
public class BattleData : DataBase
{
	public int id;
	public int type;
	public string xy0;
	public string xy1;
	public string r;
	public string __win;
	private string _win;
	public int battle_background_audio;
	public int enemies;
	public int lockOp;
	/// <summary>
	/// Looks up __win through LSTransfer.Get on first get and caches the result; Write still saves
	/// __win, so text assigned here is never written.
	/// </summary>
	public string win {
		get{
			if(_win == null){
				_win = LSTransfer.Get(__win);
			}
			return _win;
		}
		set{
			_win = value;
		}
	}
	public override void Read(ReadData rd){
		id = rd.ReadInt();
		type = rd.ReadInt();
		xy0 = rd.ReadString();
		xy1 = rd.ReadString();
		r = rd.ReadString();
		__win = rd.ReadString();
		battle_background_audio = rd.ReadInt();
		enemies = rd.ReadInt();
		lockOp = rd.ReadInt();
	}
	public override void Write(WriteData wd){
		wd.Write(id);
		wd.Write(type);
		wd.Write(xy0);
		wd.Write(xy1);
		wd.Write(r);
		wd.Write(__win);
		wd.Write(battle_background_audio);
		wd.Write(enemies);
		wd.Write(lockOp);
	}
}
