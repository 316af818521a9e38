using System.Media;
using System.Runtime;
using System.Numerics;
using PABCSystem;
using CRT;


namespace game
{
	[EntryAttribute]
	public partial class Startup
	{
		public static char player = '☺';
		public static char finish = '*';
		/// <summary>
		/// Player, police and dollar positions start at 1,1 and are all stored in
		/// each save.
		/// </summary>
		public static int PlayerX = 1, DollarX = 1, PoliceX = 1, PlayerY = 1, DollarY = 1, PoliceY = 1;
		public static char police = '☻';
		public static char villager = '☺';
		public static int step = 0, steplake = 0, stepdollar = 0, stepvill = 0, stepvill2 = 0;
		public static int i = 0, j = 0, stepproc = -1, stepproccolor = 0;
		public static int money = 100, level = 1;
		public static char health = '♥';
		public static string chat = "";
		public static byte punktmenu = 0;
		/// <summary>
		/// Stored in saves alongside the player and police positions.
		/// </summary>
		public static int VillagerX, VillagerY; 
		public static int Health = 100;
		public static char sm = '◄';
		public static char proc = '♀';
		public static int VillagerObstacle = 0;
		public static bool preview = true;
		public static int ProcX = 3, ProcY = 3;
		public static bool lvl2 = false, lvl4 = false, lvl10 = false, cheat = false, msg1 = false;
		/// <summary>
		/// Only some of these fields, such as sfood, gfood, sklad, mymoney and theme, are written to
		/// saves; the rest reset on each run.
		/// </summary>
		public static int sfood, gfood, prod, buyprod, LevelPoints = 1, mymoney, sklad = 0, ExitState = 11, theme = 0;
		public static int pincod = 0;
		public static bool cheatpan = false, commander = false, coord = false, policeturn = true, villturn = true, procturn = true, chmon = false;
		/// <summary>
		/// Shared record reused by every save, load and date read; each read overwrites it.
		/// </summary>
		public static Tsaves save;
		public static bool IsInitialized=false;
		public static SaveSlotCollection savefile;
    }
}
