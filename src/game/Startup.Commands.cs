using static PABCSystem.PABCSystem;
using static CRT.CRT;

namespace game
{
	public partial class Startup
	{
		/// <summary>
		/// The command line that '/' opens during play while commands are on in the settings. The
		/// command is typed on the chat line; the cheat-panel commands count only while cheatpan is
		/// on. Every command ends with one step of play redrawn.
		/// </summary>
		public static void Commands()
		{
			if (commander)
			{
				panelline(51, 22, White, "/", 29);
				GotoXY(52, 22);
				var command = ReadlnString().Trim();
				switch (command)
				{
					case "help": commandhelp(); break;
					case "save": saveslots(); break;
					case "menu": ExitState = 1; break;
					case "quit": ExitState = 2; break;
					case "coord" when cheatpan: coord = switched("Координаты", coord); break;
					case "police" when cheatpan: policeturn = switched("Полиция", policeturn); break;
					case "vill" when cheatpan: villturn = switched("Жители", villturn); break;
					case "tax" when cheatpan: procturn = switched("Налоги", procturn); break;
					case "": chat = "Вы не ввели команду"; break;
					default: chat = "Неизвестная команда: " + command; break;
				}
			}
			drawstep();
		}
		
		static bool switched(string name, bool value)
		{
			chat = name + (value ? ": выкл." : ": вкл.");
			return !value;
		}
		
		static void commandhelp()
		{
			var commands = new[] { "help - список команд", "save - сохранить игру", "menu - выйти в меню", "quit - выйти из игры" };
			var cheats = new[] { "coord - координаты", "police - полиция", "vill - жители", "tax - налоги" };
			gamewindow(7, 17);
			TextColor(Black);
			GotoXY(5, 10);
			Write("Команды (вводятся после \"/\"):");
			for (int k = 0; k < 4; k++)
			{
				GotoXY(7, 12 + k);
				Write(commands[k]);
				if (cheatpan)
				{
					GotoXY(42, 12 + k);
					Write(cheats[k], " вкл/выкл");
				}
			}
			closepage(8);
		}
		
		// The four save slots, drawn and chosen as on the load screen; Enter on a slot saves there.
		static void saveslots()
		{
			var slot = 1;
			while (true)
			{
				ClrScr();
				TextColor(Black);
				rect(15, 7, 65, 21);
				GotoXY(32, 6);
				Write("┌──────────────┐");
				GotoXY(32, 8);
				Write("└──────────────┘");
				GotoXY(32, 7);
				Write("╡СОХРАНИТЬ ИГРУ╞");
				for (int n = 1; n <= 4; n++)
				{
					var used = savedgame(n);
					TextColor(used ? (n == slot ? White : Black) : (n == slot ? LightGray : DarkGray));
					GotoXY(used ? 34 : 36, 8 + 2 * n);
					Write(used ? datesave(n) : "(пусто)");
				}
				TextColor(Black);
				GotoXY(37, 19);
				Write("Выйти");
				if (slot == 5)
				{
					GotoXY(35, 19);
					Write('◄');
					GotoXY(43, 19);
					Write('►');
				}
				switch (ReadKey())
				{
					case '\r':
						if (slot < 5)
						{
							chat = (savedgame(slot) ? "Перезаписан слот " : "Игра сохранена в слот ") + slot;
							savegame(slot);
						}
						return;
					case 'S': case 's': case 'ы': case 'Ы': case '\u0406': case '\u0456': slot++; break;
					case 'W': case 'w': case 'ц': case 'Ц': slot--; break;
				}
				if (slot == 0) slot = 5; else if (slot == 6) slot = 1;
			}
		}
	}
}
