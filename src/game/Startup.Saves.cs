/*
 * Saves and restores game state through numbered save slots, and reports which special spot the
 * player stands on. Slot numbers are 1-based and map to savefile.NullBasedArray[n-1]. Each slot
 * method opens the file, reads or writes one Tsaves record, then closes it. All of them share the
 * static save record, so any read replaces what it held before. savegame stores the same game
 * fields that loadgame restores, plus a timestamp and the saving flag, and savedgame and datesave
 * read those two back.
 */
using System;
using System.Media;
using System.Runtime;
using System.Numerics;
using PABCSystem;
using CRT;


namespace game
{
	public partial class Startup
	{
		public static bool savedgame(int n)
		{
			// n must be at least 1, since slot n is read from index n-1.
			PABCSystem.PABCSystem.Reset(savefile.NullBasedArray[n-1]);
			save=(Tsaves)PABCSystem.PABCSystem.TypedFileRead(savefile.NullBasedArray[n-1]);
			// Returns the stored flag, which savegame always sets to true before writing.
			bool Result=save.saving;
			PABCSystem.PABCSystem.CloseFile(savefile.NullBasedArray[n-1]);
			return Result;
		}
		public static void loadgame(int n)
		{
			PABCSystem.PABCSystem.Reset(savefile.NullBasedArray[n-1]);
			save=(Tsaves)PABCSystem.PABCSystem.TypedFileRead(savefile.NullBasedArray[n-1]);
			// Only the in-memory record is marked; nothing is written back to the file here.
			save.saving=true;
			money=save.moneys;
			mymoney=save.mymoneys;
			sfood=save.sfoods;
			gfood=save.gfoods;
			sklad=save.sklads;
			Health=save.hs;
			LevelPoints=save.lvls;
			PlayerX=save.pxs;
			PlayerY=save.pys;
			PoliceX=save.lxs;
			PoliceY=save.lys;
			VillagerX=save.vxs;
			VillagerY=save.vys;
			DollarX=save.fxs;
			DollarY=save.fys;
			level=save.levels;
			lvl10=save.lvl10s;
			lvl4=save.lvl4s;
			lvl2=save.lvl2s;
			cheatpan=save.cheatpans;
			commander=save.commanders;
			theme=save.thems;
			PABCSystem.PABCSystem.CloseFile(savefile.NullBasedArray[n-1]);
		}
		public static void savegame(int n)
		{
			// Rewrite empties the slot first, so the single record written below replaces any
			// earlier save.
			PABCSystem.PABCSystem.Rewrite(savefile.NullBasedArray[n-1]);
			save.saving=true;
			DateTime now=PABCSystem.PABCSystem.Now;
			// Builds day.month.year - hour:minute with no zero padding, so minute 7 shows as :7,
			// clipped to 40 characters.
			save.dates=PABCSystem.PABCSystem.ClipShortString(PABCSystem.PABCSystem.IntToStr(now.Day)+"."+PABCSystem.PABCSystem.IntToStr(now.Month)+"."+PABCSystem.PABCSystem.IntToStr(now.Year)+" - "+PABCSystem.PABCSystem.IntToStr(now.Hour)+":"+PABCSystem.PABCSystem.IntToStr(now.Minute),40);
			save.moneys=money;
			save.mymoneys=mymoney;
			save.sfoods=sfood;
			save.gfoods=gfood;
			save.sklads=sklad;
			save.hs=Health;
			save.lvls=LevelPoints;
			save.pxs=PlayerX;
			save.pys=PlayerY;
			save.lxs=PoliceX;
			save.lys=PoliceY;
			save.vxs=VillagerX;
			save.vys=VillagerY;
			save.fxs=DollarX;
			save.fys=DollarY;
			save.levels=level;
			save.lvl10s=lvl10;
			save.lvl4s=lvl4;
			save.lvl2s=lvl2;
			save.cheatpans=cheatpan;
			save.commanders=commander;
			save.thems=theme;
			PABCSystem.PABCSystem.Write(savefile.NullBasedArray[n-1],save);
			PABCSystem.PABCSystem.CloseFile(savefile.NullBasedArray[n-1]);
		}
		public static string datesave(int n)
		{
			string Result="";
			PABCSystem.PABCSystem.Reset(savefile.NullBasedArray[n-1]);
			save=(Tsaves)PABCSystem.PABCSystem.TypedFileRead(savefile.NullBasedArray[n-1]);
			Result=save.dates;
			PABCSystem.PABCSystem.CloseFile(savefile.NullBasedArray[n-1]);
			return Result;
		}
		public static void coordin()
		{
			// The text color changes even when coord is false and nothing is printed.
			CRT.CRT.TextColor(CRT.CRT.DarkGray);
			if (coord) 
			{
				CRT.CRT.GotoXY(2,2);
				PABCSystem.PABCSystem.Write("player: X:",PlayerX," Y:",PlayerY);
				CRT.CRT.GotoXY(2,3);
				PABCSystem.PABCSystem.Write("police X:",PoliceX," Y:",PoliceY);
				CRT.CRT.GotoXY(2,4);
				PABCSystem.PABCSystem.Write("dollar X:",DollarX," Y:",DollarY);
			}
		}
		public static int location()
		{
			int Result=0;
			// Returns 0 off all five spots, which don't overlap; for example, PlayerX 45 and
			// PlayerY 10 falls in 43..47 on row 10 and gives 2.
			if ((PlayerX==27) && (PlayerY==18)) Result=1;
			if ((PABCSystem.PABCSystem.InSet(PlayerX,PABCSystem.PABCSystem.CreateSet(PABCSystem.PABCSystem.CreateDiapason(43,47)))) && (PlayerY==10)) Result=2;
			if ((PlayerX==74) && (PlayerY==10)) Result=3;
			if ((PlayerX==13) && (PlayerY==15)) Result=4;
			if ((PABCSystem.PABCSystem.InSet(PlayerX,PABCSystem.PABCSystem.CreateSet(PABCSystem.PABCSystem.CreateDiapason(62,68)))) && (PlayerY==17)) Result=5;
			return Result;
		}
	}
}
