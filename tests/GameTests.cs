/*
 * Runs the whole game through Startup.Main on scripted keys read from Console.In, with its screen
 * output captured, and then checks Startup's static fields and the captured text. The game's
 * state, the console and the working directory are all process-wide, so tests run one at a time
 * and each test instance switches to a fresh temporary folder that holds its save files. SaveGame
 * sets a known state by assigning fields and writes it to slot 1; PlaySaved then loads that slot
 * from the main menu, plays keys and leaves through the menu again. Play fails both when the game
 * needs more keys than the script holds, since the key readers throw at the end of input, and when
 * keys are left over.
 */
using System;
using System.IO;
using System.Runtime.InteropServices;
using game;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace game.Tests
{
	/// <summary>
	/// Drives the game as Main joins it, on scripted keys, in a folder of its own for the save files.
	/// </summary>
	public class GameTests
	{
		/// <summary>
		/// All ANSI output of the test lands here and is never cleared, so Contains checks match
		/// any text shown at any point of the test.
		/// </summary>
		readonly StringWriter screen = new StringWriter();
		
		[DllImport("libc")]
		static extern int open(string path, int flags);
		
		[DllImport("libc")]
		static extern int dup2(int from, int to);
		
		// Standard input is /dev/null, so the keys always come from Console.In, never from a
		// terminal the tests were started in.
		static GameTests()
		{
			// Flags 0 opens /dev/null read-only; dup2 puts it on descriptor 0, which makes
			// Console.IsInputRedirected true, so CRT.ReadKey reads Console.In, the StringReader
			// that Play installs.
			dup2(open("/dev/null", 0), 0);
		}
		
		public GameTests()
		{
			// xUnit builds a new instance for each test, so every test gets an empty folder and a
			// slot saved by one test never shows as used in another; SavedGame_LoadsBack relies on
			// slot 2 being empty.
			var folder = Path.Combine(Path.GetTempPath(), "game-tests-" + Guid.NewGuid().ToString("N"));
			Directory.CreateDirectory(folder);
			// Relative file paths, such as those of the save files, now resolve inside the test's
			// folder.
			Directory.SetCurrentDirectory(folder);
			Console.SetOut(screen);
		}
		
		void Play(string keys)
		{
			Console.SetIn(new StringReader(keys));
			Startup.Main();
			// Peek returns -1 only when the reader is exhausted, so a script with keys to spare
			// fails here.
			Assert.Equal(-1, Console.In.Peek());
		}
		
		// Writes a game into slot 1 with the player at (30, 12), the police at its start and the
		// salary at (40, 14); change then sets anything else.
		void SaveGame(Action change)
		{
			// On the main menu "w" wraps from the first item to "Выйти" and Enter ends the game,
			// so Main has run once before the fields below are set and saved.
			Play("w\r");
			Startup.money = 0;
			Startup.mymoney = 1000;
			Startup.sfood = 3;
			Startup.gfood = 0;
			Startup.sklad = 0;
			Startup.Health = 10;
			Startup.LevelPoints = 5;
			Startup.level = 1;
			Startup.PlayerX = 30;
			Startup.PlayerY = 12;
			Startup.PoliceX = 74;
			Startup.PoliceY = 10;
			Startup.VillagerX = 2;
			Startup.VillagerY = 10;
			Startup.DollarX = 40;
			Startup.DollarY = 14;
			Startup.commander = false;
			Startup.cheatpan = false;
			Startup.lvl2 = Startup.lvl4 = Startup.lvl10 = false;
			Startup.theme = 1;
			change();
			// Every field set above goes into slot 1 together.
			Startup.savegame(1);
			// Saves don't keep the step counters: these let the police move on the first step
			// after the load, and the villager only from then on.
			Startup.step = 0;
			Startup.stepvill = 1;
		}
		
		// Loads slot 1 from the main menu, plays the keys, and goes back through the menu to "Выйти".
		void PlaySaved(string keys, string after = "mw\r")
		{
			// "s" selects loading, the first Enter opens the slots and the second loads slot 1;
			// the default tail leaves with "m", then "w" wraps the menu to "Выйти" and Enter ends
			// the game.
			Play("s\r\r" + keys + after);
		}
		
		[Fact]
		public void MainMenu_WrapsBothWays_AndEnterOnExitEndsTheGame()
		{
			// Six moves down from the first of six items wrap back to it (2, 3, 4, 5, 6, 1), and
			// "w" wraps up to 6.
			Play("ssssssw\r");
			Assert.Equal(6, Startup.punktmenu);
			Assert.Contains("Чиновник", screen.ToString());
		}
		
		[Fact]
		public void SavedGame_LoadsBack_AndUnusedSlotReadsAsNotSaved()
		{
			SaveGame(() => { Startup.sklad = 7; Startup.commander = true; });
			// These values differ from the saved ones, so the assert after loadgame shows the load
			// restoring them.
			Startup.mymoney = 1;
			Startup.sklad = 0;
			Startup.PlayerX = 2;
			Startup.commander = false;
			
			Assert.True(Startup.savedgame(1));
			Assert.False(Startup.savedgame(2));
			// The date has no zero padding, for example "5.3." for the fifth of March.
			Assert.StartsWith(DateTime.Now.Day + "." + DateTime.Now.Month + ".", Startup.datesave(1));
			Startup.loadgame(1);
			Assert.Equal((1000, 7, 30, true), (Startup.mymoney, Startup.sklad, Startup.PlayerX, Startup.commander));
		}
		
		[Fact]
		public void Walking_WallsStopThePlayer_FreeCellsLetHimPass()
		{
			// Left of column 2 lies the frame, and above (3, 7) lies the lake, which covers rows 2
			// to 6; the cell below is free.
			Startup.PlayerX = 2;
			Startup.PlayerY = 7;
			Startup.MPLeft();
			Assert.Equal((2, 7), (Startup.PlayerX, Startup.PlayerY));
			Startup.MPRight();
			Assert.Equal((3, 7), (Startup.PlayerX, Startup.PlayerY));
			Startup.MPUp();
			Assert.Equal((3, 7), (Startup.PlayerX, Startup.PlayerY));
			Startup.MPDown();
			Assert.Equal((3, 8), (Startup.PlayerX, Startup.PlayerY));
		}
		
		[Fact]
		public void Salary_PickedUpOnAStep_RaisesMoneyAndSalaries()
		{
			// The salary sits one cell to the right, so the single "d" steps onto it: salaries
			// rise from 5 to 6 and the deposit gains between 501 and 1000.
			SaveGame(() => { Startup.DollarX = 31; Startup.DollarY = 12; });
			PlaySaved("d");
			Assert.Equal(6, Startup.LevelPoints);
			Assert.InRange(Startup.money, 501, 1000);
		}
		
		[Fact]
		public void Police_CatchingThePlayer_CostsHealthAndSendsBothBack()
		{
			SaveGame(() => { Startup.PoliceX = 31; Startup.PoliceY = 12; });
			// Stepping onto the police opens a message that Enter closes; health drops from 10 to
			// 6 and both deposit and cash go to zero.
			PlaySaved("d\r");
			Assert.Equal((6, 0, 0), (Startup.Health, Startup.money, Startup.mymoney));
			Assert.Equal((28, 18, 74, 10), (Startup.PlayerX, Startup.PlayerY, Startup.PoliceX, Startup.PoliceY));
		}
		
		[Fact]
		public void ChangeFin_NeverPutsTheSalaryOnTheBankDoor()
		{
			Startup.ProcX = 45;
			for (int n = 0; n < 3000; n++)
			{
				Startup.changefin();
				// Row 10 in columns 43 to 47 lies just below the bank block, which ends at row 9.
				Assert.False(Startup.DollarY == 10 && Startup.DollarX >= 43 && Startup.DollarX <= 47);
			}
		}
		
		[Fact]
		public void ChangeProc_NeverPutsTheTaxOnTheShop()
		{
			(Startup.PlayerX, Startup.PlayerY) = (19, 14);
			for (int n = 0; n < 2000; n++)
			{
				Startup.changeproc();
				// These are the shop block's columns 14 to 17 and rows 13 to 17.
				Assert.False(Startup.ProcX >= 14 && Startup.ProcX <= 17 && Startup.ProcY >= 13 && Startup.ProcY <= 17);
			}
		}
		
		[Fact]
		public void Warehouse_MovesFoodBothWays_ButNoMoreThanThereIs()
		{
			SaveGame(() => { Startup.PlayerX = 65; Startup.PlayerY = 16; });
			PlaySaved("s" + "s\r" + "wd2\ns\r" + "wd-1\ns\r" + "wd5\ns\r" + "s\r");
			Assert.Equal((2, 1), (Startup.sfood, Startup.sklad));
			Assert.Equal((65, 16), (Startup.PlayerX, Startup.PlayerY));
			Assert.Contains("(вы ничего не выбрали)", screen.ToString());
			Assert.Contains("(недостаточно еды)", screen.ToString());
		}
		
		[Fact]
		public void SaveCommand_WritesTheChosenSlot_AndQuitEndsTheGame()
		{
			SaveGame(() => Startup.commander = true);
			// The save screen starts on slot 1, so "s" picks slot 2; it was empty, which gives the
			// "сохранена" text rather than "Перезаписан".
			Play("s\r\r" + "/save\ns\r" + "/quit\n");
			Assert.Equal("Игра сохранена в слот 2", Startup.chat);
			Assert.True(Startup.savedgame(2));
			Startup.PlayerX = 2;
			Startup.loadgame(2);
			Assert.Equal(30, Startup.PlayerX);
		}
		
		[Fact]
		public void MenuCommand_ReturnsToTheMainMenu()
		{
			SaveGame(() => Startup.commander = true);
			PlaySaved("/menu\n", "w\r");
			Assert.Equal(6, Startup.punktmenu);
		}
		
		[Fact]
		public void CheatCommands_CountOnlyWithThePanelOn_AndEmptyOrUnknownSayWhy()
		{
			SaveGame(() => Startup.commander = true);
			// With cheatpan off, "coord" falls to the unknown-command text, and a bare "/" gives
			// the empty-command text.
			Play("s\r\r" + "/coord\n/\n/quit\n");
			Assert.False(Startup.coord);
			Assert.Contains("Неизвестная команда: coord", screen.ToString());
			Assert.Contains("Вы не ввели команду", screen.ToString());
			
			Play("s\r\r" + "0713091656" + "/coord\n/police\n/quit\n");
			// With cheatpan on, each command flips its flag, so coord goes from false to true.
			Assert.True(Startup.coord);
			Assert.False(Startup.policeturn);
		}

		[Fact]
		public void NewGame_StartsInTownWithItsStartValues()
		{
			Play("\r" + "mw\r");
			// Enter on the first menu item starts a new game, and "m" with "w" and Enter leaves it
			// again.
			Assert.Equal((28, 18, 5000, 10, 5983), (Startup.PlayerX, Startup.PlayerY, Startup.mymoney, Startup.Health, Startup.prod));
			Assert.Contains("г.Светловодск", screen.ToString());
		}
		
		[Fact]
		public void InfoScreens_OpenAndReturnOnEnter_AndSettingsCycleTheTheme()
		{
			Play("ss\r\r" + "ss\r\r" + "w\r" + "s\r" + "s\r" + "ss\r");
			Assert.Contains("ИНСТРУКЦИЯ", screen.ToString());
			Assert.Contains("ПРО ИГРУ", screen.ToString());
			Assert.Equal(2, Startup.theme);
		}
		
		[Fact]
		public void Home_CooksAndEatsFood_AndLeavesByTheDoor()
		{
			SaveGame(() => { Startup.PlayerX = 28; Startup.PlayerY = 18; Startup.Health = 5; });
			PlaySaved("a" + "ss\r" + "w\r" + "ss\r");
			// Eating uses one of three food units and raises health from 5 to 6; the deposit goes
			// from 0 to -1000.
			Assert.Equal((2, 0, 6, -1000), (Startup.sfood, Startup.gfood, Startup.Health, Startup.money));
			Assert.Equal((28, 18), (Startup.PlayerX, Startup.PlayerY));
		}
		
		[Fact]
		public void Shop_SellsFoodForCash()
		{
			SaveGame(() => { Startup.PlayerX = 12; Startup.PlayerY = 15; });
			Startup.prod = 100;
			PlaySaved("d" + "d2\ns\r\r" + "s\r");
			// Two units empty the 1000 in cash and take two from the shop's stock of 100.
			Assert.Equal((5, 98, 0), (Startup.sfood, Startup.prod, Startup.mymoney));
			Assert.Equal((12, 15), (Startup.PlayerX, Startup.PlayerY));
			
			// The order is paid for even when the stock holds less than twice it.
			SaveGame(() => { Startup.PlayerX = 12; Startup.PlayerY = 15; });
			Startup.prod = 3;
			PlaySaved("d" + "d2\ns\r\r" + "s\r");
			Assert.Equal((5, 1, 0, 0), (Startup.sfood, Startup.prod, Startup.mymoney, Startup.buyprod));
			
			// Short stock, and a cost over the bank's 900000 limit, hand over no food.
			SaveGame(() => { Startup.PlayerX = 12; Startup.PlayerY = 15; });
			Startup.prod = 1;
			PlaySaved("d" + "d2\ns\r" + "s\r");
			Assert.Equal((3, 1, 1000), (Startup.sfood, Startup.prod, Startup.mymoney));
			Startup.prod = 5983;
			PlaySaved("d" + "d2000\ns\r" + "s\r");
			Assert.Equal((3, 5983, 1000, 0), (Startup.sfood, Startup.prod, Startup.mymoney, Startup.money));
		}
		
		[Fact]
		public void Bank_TakesADepositFromCash()
		{
			SaveGame(() => { Startup.PlayerX = 44; Startup.PlayerY = 11; });
			PlaySaved("w" + "s\r" + "400\n" + "\r\r" + "sss\r");
			// Typing 400 moves 400 from cash into the deposit.
			Assert.Equal((400, 600), (Startup.money, Startup.mymoney));
			Assert.Equal((44, 11), (Startup.PlayerX, Startup.PlayerY));
		}
		
		[Fact]
		public void LevelIntro_ShowsOnceAtLevel2_AndClosesOnEnter()
		{
			SaveGame(() => { Startup.DollarX = 31; Startup.DollarY = 12; Startup.LevelPoints = 19; Startup.lvl2 = true; Startup.VillagerX = 70; });
			PlaySaved("d\r");
			// Salaries reach 20 with the one picked up, which makes level 2; the pending intro is
			// shown and its flag cleared.
			Assert.Equal((2, false), (Startup.level, Startup.lvl2));
			Assert.Contains("Вы переходите на 2-й уровень!", screen.ToString());
		}
		
		[Fact]
		public void Villagers_AndTaxes_CostHealthWhenMetFromTheirLevels()
		{
			SaveGame(() => { Startup.VillagerX = 31; Startup.VillagerY = 12; Startup.LevelPoints = 20; Startup.level = 2; });
			PlaySaved("d");
			// At level 2 meeting the villager costs two health and sends him back to (74, 10).
			Assert.Equal((8, 74, 10), (Startup.Health, Startup.VillagerX, Startup.VillagerY));
			
			SaveGame(() => { Startup.LevelPoints = 40; Startup.level = 4; });
			Startup.ProcX = 31;
			Startup.ProcY = 12;
			PlaySaved("d");
			Assert.Equal(9, Startup.Health);
			// At level 4 the tax costs one health and takes up to 999 from the deposit, which can
			// go below zero.
			Assert.InRange(Startup.money, -999, 0);
		}
	}
}
