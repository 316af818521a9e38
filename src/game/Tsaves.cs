namespace game
{
	/// <summary>
	/// One save slot's record: written whole by savegame and read back whole by loadgame,
	/// savedgame and datesave.
	/// </summary>
	public struct Tsaves
	{
		public int moneys, mymoneys, sfoods, gfoods, sklads, hs, lvls, levels, pxs, pys, lxs, lys, vxs, vys, fxs, fys, thems;
		public string dates;
		public bool saving, lvl2s, lvl4s, lvl10s, cheatpans, commanders;
		
		/// <summary>
		/// Gives the record its start state: no date, every number zero and every flag false.
		/// </summary>
		public void Init()
		{
			this = new Tsaves();
			dates = "";
		}
	}
}
