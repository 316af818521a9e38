using static PABCSystem.PABCSystem;
using static CRT.CRT;

namespace game
{
	public partial class Startup
	{
		/// <summary>
		/// A double-line frame with corners at (x1, y1) and (x2, y2), in black. Only the frame is
		/// drawn; the callers blank the inside themselves.
		/// </summary>
		public static void rect(int x1, int y1, int x2, int y2)
		{
			TextColor(Black);
			GotoXY(x1, y1);
			Write('╔', new string('═', x2 - x1 - 1), '╗');
			for (int y = y1 + 1; y < y2; y++)
			{
				GotoXY(x1, y);
				Write('║');
				GotoXY(x2, y);
				Write('║');
			}
			GotoXY(x1, y2);
			Write('╚', new string('═', x2 - x1 - 1), '╝');
		}
		
		/// <summary>
		/// The town's frame and its two status panels, in the cells that playergran keeps the player
		/// off: health, cash, level and salaries bottom left, the key hint and chat bottom right.
		/// </summary>
		public static void graph()
		{
			rect(1, 1, 80, 24);
			GotoXY(1, 20);
			Write("╠════════════╗");
			GotoXY(50, 20);
			Write("╔═════════════════════════════╣");
			for (int y = 21; y <= 23; y++)
			{
				GotoXY(14, y);
				Write('║');
				GotoXY(50, y);
				Write('║');
			}
			GotoXY(14, 24);
			Write('╩');
			GotoXY(50, 24);
			Write('╩');
			panelline(2, 21, LightRed, new string(health, System.Math.Max(0, Health)), 12);
			panelline(2, 22, Black, "Нал: " + mymoney + "$", 12);
			panelline(2, 23, Black, "Ур:" + level + " $:" + LevelPoints, 12);
			panelline(51, 21, DarkGray, commander ? "/ - ввод команды" : "M - выйти в меню", 29);
			panelline(51, 22, White, chat, 29);
			panelline(51, 23, White, "", 29);
		}
		
		// One line of a panel, clipped and padded to its width so that an older, longer value is
		// cleared.
		static void panelline(int x, int y, int color, string s, int width)
		{
			GotoXY(x, y);
			TextColor(color);
			Write(ClipShortString(s, width).PadRight(width));
		}
		
		/// <summary>
		/// The town's places in the rectangles that playergran blocks; their doors lie outside them.
		/// The lake's water changes its look on each redraw.
		/// </summary>
		public static void houses()
		{
			steplake = 1 - steplake;
			var water = steplake == 0 ? '~' : '≈';
			block(2, 2, 16, 6, 9, water, "");
			block(17, 2, 26, 5, 9, water, "");
			block(27, 2, 28, 3, 9, water, "");
			block(63, 4, 77, 9, Blue, '▓', "ПОЛИЦИЯ");
			block(39, 4, 60, 9, Brown, '▓', "БАНК");
			block(19, 15, 26, 21, Red, '▓', "ДОМ");
			block(14, 13, 17, 17, Magenta, '▓', "МАГ");
			block(50, 18, 79, 19, DarkGray, '▓', "ВОКЗАЛ - СКЛАД");
			block(37, 20, 42, 21, LightGray, '▓', "");
		}
		
		static void block(int x1, int y1, int x2, int y2, int color, char fill, string name)
		{
			TextColor(color);
			for (int y = y1; y <= y2; y++)
			{
				GotoXY(x1, y);
				Write(new string(fill, x2 - x1 + 1));
			}
			TextColor(White);
			GotoXY(x1 + (x2 - x1 + 1 - name.Length) / 2, (y1 + y2) / 2);
			Write(name);
		}
		
		/// <summary>
		/// Closes a message window: shows the prompt on its first inner row, waits for Enter and
		/// redraws the town as the places' exits do.
		/// </summary>
		public static void closepage(int row)
		{
			TextColor(Red);
			GotoXY(25, row);
			Write("(Нажмите Enter для продолжения)");
			while (ReadKey() != '\r')
			{
			}
			town();
			drawplayer();
		}
		
		// The town under the player: the same redraw as the places' exits.
		static void town()
		{
			ClrScr();
			graph();
			houses();
			SetFin();
			policemoving();
			if (level >= 2) villager01();
		}
		
		static void drawplayer()
		{
			TextColor(White);
			GotoXY(PlayerX, PlayerY);
			Write(player);
		}
		
		// One step of play: the town, the coordinates, the tax from level 4 and the player.
		static void drawstep()
		{
			town();
			coordin();
			if (level >= 4) setproc();
			drawplayer();
		}
		
		public static void MPUp()
		{
			moveplayer(0, -1);
		}
		
		public static void MPDown()
		{
			moveplayer(0, 1);
		}
		
		public static void MPLeft()
		{
			moveplayer(-1, 0);
		}
		
		public static void MPRight()
		{
			moveplayer(1, 0);
		}
		
		// Moves the player one cell where playergran allows it; a wall leaves everything as it is.
		static void moveplayer(int dx, int dy)
		{
			if (!playergran(PlayerX + dx, PlayerY + dy)) return;
			PlayerX += dx;
			PlayerY += dy;
			drawstep();
		}
	}
}
