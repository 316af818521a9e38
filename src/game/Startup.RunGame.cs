/*
 * Runs the whole console game: a main menu loop sends the user to the load, instructions, settings
 * or about screens, or starts or resumes a game and then runs its key-driven play loop. The shared
 * field punktmenu holds the cursor, and each screen repositions it and wraps it over its own
 * range. The local screen holds the chosen entry for one pass of the outer loop. Game state
 * (positions, money, Health, level, flags) lives in shared fields that the helper methods draw and
 * update; a new game sets them here, and a load leaves them to loadgame. The method only returns
 * when the user chooses Exit or when ExitState is 2 during play.
 */
using static PABCSystem.PABCSystem;

namespace game
{
	public partial class Startup
	{
		public static void RunGame()
		{
			// One-time setup before the first menu. Every option flag starts off except the three
			// turn flags, which gate whether meeting the police, the villager or the tax mark has
			// any effect below. Theme 1 matches the green background set next.
			CRT.CRT.HideCursor();
			commander = false;
			coord = false;
			cheat = false;
			policeturn = true;
			villturn = true;
			procturn = true;
			cheatpan = false;
			chmon = false;
			preview = false;
			theme = 1;
			CRT.CRT.TextBackground(CRT.CRT.Green);
			// This method never reads pincod; the in-game code check further down compares literal
			// key characters instead.
			pincod = 713091656;
			// Binds the four save files to array indices 0 to 3; the load screen passes slot
			// numbers 1 to 4 to savedgame, datesave and loadgame.
			AssignFile(savefile.NullBasedArray[0], "sf01.svng");
			AssignFile(savefile.NullBasedArray[1], "sf02.svng");
			AssignFile(savefile.NullBasedArray[2], "sf03.svng");
			AssignFile(savefile.NullBasedArray[3], "sf04.svng");
			// The cursor starts on the first main-menu entry. Later screens set it on their way
			// out, so the menu highlights the entry they were opened from.
			punktmenu = 1;
			
			while (true)
			{
				// Cleared on every return to the menu so that a value left by the previous session
				// cannot end or redirect the next one.
				ExitState = 0;
				var screen = 0;
				// screen stays 0 while the user only moves the cursor. Enter copies the cursor (1
				// to 5) into screen, and entry 6 returns from RunGame at once.
				while (screen == 0)
				{
					CRT.CRT.ClrScr();
					CRT.CRT.TextColor(CRT.CRT.Black);
					rect(8, 5, 72, 20);
					CRT.CRT.GotoXY(21, 4);
					Write("┌───────────────────────────────────┐");
					CRT.CRT.GotoXY(21, 6);
					Write("└───────────────────────────────────┘");
					CRT.CRT.GotoXY(21, 5);
					Write("╡Добро пожаловать в игру \"");
					CRT.CRT.TextColor(CRT.CRT.Red);
					Write("Чиновник");
					CRT.CRT.TextColor(CRT.CRT.Black);
					Write("\"!╞");
					CRT.CRT.GotoXY(29, 8);
					Write("   Новая игра");
					CRT.CRT.GotoXY(27, 10);
					Write("   Загрузить игру");
					CRT.CRT.GotoXY(30, 12);
					Write("  Инструкция");
					CRT.CRT.GotoXY(30, 14);
					Write("  Настройки");
					CRT.CRT.GotoXY(31, 16);
					Write("  Про игру");
					CRT.CRT.GotoXY(32, 18);
					Write("  Выйти");
					// The arrow x positions are fitted by hand to each label's length, so changing
					// a label means moving its arrows too.
					switch (punktmenu)
					{
						case 1:
						{
							CRT.CRT.GotoXY(30, 8);
							Write('◄');
							CRT.CRT.GotoXY(43, 8);
							Write('►');
							break;}
						
						case 2:
						{
							CRT.CRT.GotoXY(28, 10);
							Write('◄');
							CRT.CRT.GotoXY(45, 10);
							Write('►');
							break;}
						
						case 3:
						{
							CRT.CRT.GotoXY(30, 12);
							Write('◄');
							CRT.CRT.GotoXY(43, 12);
							Write('►');
							break;}
						
						case 4:
						{
							CRT.CRT.GotoXY(30, 14);
							Write('◄');
							CRT.CRT.GotoXY(42, 14);
							Write('►');
							break;}
						
						case 5:
						{
							CRT.CRT.GotoXY(31, 16);
							Write('◄');
							CRT.CRT.GotoXY(42, 16);
							Write('►');
							break;}
						
						case 6:
						{
							CRT.CRT.GotoXY(32, 18);
							Write('◄');
							CRT.CRT.GotoXY(40, 18);
							Write('►');
							break;}
						}
					// One key is read per redraw. The Cyrillic letters and the Ukrainian І/і are
					// what the same physical S and W keys produce under Russian or Ukrainian
					// layouts, so navigation works without switching layout.
					switch (CRT.CRT.ReadKey())
					{
						case '\r':
						{
							if(punktmenu == 6)
							{
								return;
							}
							screen = punktmenu;
							break;}
						
						case 'S':
						
						case 's':
						
						case 'ы':
						
						case 'Ы':
						
						case '\u0406':
						
						case '\u0456':
						{
							punktmenu++;
							break;}
						
						case 'W':
						
						case 'w':
						
						case 'ц':
						
						case 'Ц':
						{
							punktmenu--;
							break;}
						
						// Any other key shows a hint for one second. The next pass calls ClrScr,
						// which removes it.
						default:
						{
							CRT.CRT.GotoXY(1, 24);
							CRT.CRT.TextColor(CRT.CRT.DarkGray);
							writeln("(Используйте W / S перемещения. Enter - для выбора)");
							CRT.CRT.Delay(1000);
							break;}
						}
					// Wraps the cursor over the six entries: moving up from 1 gives 0, which
					// becomes 6, and moving down from 6 gives 7, which becomes 1.
					if(punktmenu == 0)
					{
						punktmenu = 6;
					}
					else if(punktmenu == 7)
					{
						punktmenu = 1;
					}
				}
				
				// Tells the code after the screens whether to skip new-game setup. It stays false
				// for every screen except a successful load.
				var loaded = false;
				if(screen == 2)
				{
					// On the load screen, cursor values 1 to 4 are the slots and 5 is Exit.
					punktmenu = 1;
					var loading = true;
					while (loading)
					{
						CRT.CRT.ClrScr();
						CRT.CRT.TextColor(CRT.CRT.Black);
						rect(15, 7, 65, 21);
						CRT.CRT.GotoXY(32, 6);
						Write("┌──────────────┐");
						CRT.CRT.GotoXY(32, 8);
						Write("└──────────────┘");
						CRT.CRT.GotoXY(32, 7);
						Write("╡ЗАГРУЗИТЬ ИГРУ╞");
						// Each slot is first drawn in black (its save date) or dark grey (empty).
						// The selected slot is then overdrawn below in white or light grey at the
						// same coordinates, so the highlight fully covers the plain text.
						if(savedgame(1))
						{
							CRT.CRT.TextColor(CRT.CRT.Black);
							CRT.CRT.GotoXY(34, 10);
							Write(datesave(1));
						}
						else
						{
							CRT.CRT.TextColor(CRT.CRT.DarkGray);
							CRT.CRT.GotoXY(36, 10);
							Write("(пусто)");
						}
						if(savedgame(2))
						{
							CRT.CRT.TextColor(CRT.CRT.Black);
							CRT.CRT.GotoXY(34, 12);
							Write(datesave(2));
						}
						else
						{
							CRT.CRT.TextColor(CRT.CRT.DarkGray);
							CRT.CRT.GotoXY(36, 12);
							Write("(пусто)");
						}
						if(savedgame(3))
						{
							CRT.CRT.TextColor(CRT.CRT.Black);
							CRT.CRT.GotoXY(34, 14);
							Write(datesave(3));
						}
						else
						{
							CRT.CRT.TextColor(CRT.CRT.DarkGray);
							CRT.CRT.GotoXY(36, 14);
							Write("(пусто)");
						}
						if(savedgame(4))
						{
							CRT.CRT.TextColor(CRT.CRT.Black);
							CRT.CRT.GotoXY(34, 16);
							Write(datesave(4));
						}
						else
						{
							CRT.CRT.TextColor(CRT.CRT.DarkGray);
							CRT.CRT.GotoXY(36, 16);
							Write("(пусто)");
						}
						CRT.CRT.TextColor(CRT.CRT.Black);
						CRT.CRT.GotoXY(37, 19);
						Write("Выйти");
						switch (punktmenu)
						{
							case 1:
							{
								if(savedgame(1))
								{
									CRT.CRT.TextColor(CRT.CRT.White);
									CRT.CRT.GotoXY(34, 10);
									Write(datesave(1));
								}
								else
								{
									CRT.CRT.TextColor(CRT.CRT.LightGray);
									CRT.CRT.GotoXY(36, 10);
									Write("(пусто)");
								}
								break;}
							
							case 2:
							{
								if(savedgame(2))
								{
									CRT.CRT.TextColor(CRT.CRT.White);
									CRT.CRT.GotoXY(34, 12);
									Write(datesave(2));
								}
								else
								{
									CRT.CRT.TextColor(CRT.CRT.LightGray);
									CRT.CRT.GotoXY(36, 12);
									Write("(пусто)");
								}
								break;}
							
							case 3:
							{
								if(savedgame(3))
								{
									CRT.CRT.TextColor(CRT.CRT.White);
									CRT.CRT.GotoXY(34, 14);
									Write(datesave(3));
								}
								else
								{
									CRT.CRT.TextColor(CRT.CRT.LightGray);
									CRT.CRT.GotoXY(36, 14);
									Write("(пусто)");
								}
								break;}
							
							case 4:
							{
								if(savedgame(4))
								{
									CRT.CRT.TextColor(CRT.CRT.White);
									CRT.CRT.GotoXY(34, 16);
									Write(datesave(4));
								}
								else
								{
									CRT.CRT.TextColor(CRT.CRT.LightGray);
									CRT.CRT.GotoXY(36, 16);
									Write("(пусто)");
								}
								break;}
							
							case 5:
							{
								CRT.CRT.GotoXY(35, 19);
								Write('◄');
								CRT.CRT.GotoXY(43, 19);
								Write('►');
								break;}
							}
						switch (CRT.CRT.ReadKey())
						{
							case '\r':
							{
								// Enter on an empty slot does nothing and the screen is redrawn.
								// On a filled slot it loads the game and leaves the screen. Exit
								// sets the cursor to 2 so the main menu highlights Load again.
								switch (punktmenu)
								{
									case 1:
									{
										if(savedgame(1))
										{
											loadgame(1);
											preview = true;
											loaded = true;
											loading = false;
										}
										break;}
									
									case 2:
									{
										if(savedgame(2))
										{
											loadgame(2);
											preview = true;
											loaded = true;
											loading = false;
										}
										break;}
									
									case 3:
									{
										if(savedgame(3))
										{
											loadgame(3);
											preview = true;
											loaded = true;
											loading = false;
										}
										break;}
									
									case 4:
									{
										if(savedgame(4))
										{
											loadgame(4);
											preview = true;
											loaded = true;
											loading = false;
										}
										break;}
									
									case 5:
									{
										punktmenu = 2;
										loading = false;
										break;}
									}
								break;}
							
							case 'S':
							
							case 's':
							
							case 'ы':
							
							case 'Ы':
							
							case '\u0406':
							
							case '\u0456':
							{
								punktmenu++;
								break;}
							
							case 'W':
							
							case 'w':
							
							case 'ц':
							
							case 'Ц':
							{
								punktmenu--;
								break;}
							}
						// Wraps the cursor over 1 to 5: 0 becomes 5 and 6 becomes 1. Unlike the
						// main menu, this screen shows no hint for unknown keys.
						if((punktmenu == 0 || punktmenu == 6))
						{
							if(punktmenu == 0)
							{
								punktmenu = 5;
							}
							else
							{
								punktmenu = 1;
							}
						}
					}
					// Exit goes back to the main menu. After a successful load, screen is still 2,
					// so none of the checks below match until the game start.
					if(!loaded)
					{
						continue;
					}
				}
				
				// Instructions and About are static pages that only Enter leaves. Any other key
				// shows a one-second hint and the page is redrawn. punktmenu is not touched, so
				// the main-menu cursor stays on the entry that opened the page.
				if(screen == 3)
				{
					while (true)
					{
						CRT.CRT.ClrScr();
						CRT.CRT.TextColor(CRT.CRT.Black);
						rect(2, 5, 79, 22);
						CRT.CRT.GotoXY(33, 4);
						Write("┌──────────┐");
						CRT.CRT.GotoXY(33, 6);
						Write("└──────────┘");
						CRT.CRT.GotoXY(33, 5);
						writeln("╡ИНСТРУКЦИЯ╞");
						CRT.CRT.GotoXY(7, 8);
						Write("Вы играете роль жадного чиновника который бессовестно крадет деньги.");
						CRT.CRT.GotoXY(7, 10);
						Write("Вас постоянно будет преследывать сотрудник полиции Сержант Петренко");
						CRT.CRT.GotoXY(7, 12);
						Write("Клавиши управления: ");
						CRT.CRT.TextColor(CRT.CRT.White);
						Write("W A S D ");
						CRT.CRT.TextColor(CRT.CRT.Black);
						Write("Выйти в меню: ");
						CRT.CRT.TextColor(CRT.CRT.White);
						Write('M');
						CRT.CRT.TextColor(CRT.CRT.Black);
						Write(" (в игре) Обозначения:");
						CRT.CRT.GotoXY(7, 14);
						CRT.CRT.TextColor(CRT.CRT.White);
						Write('☺');
						CRT.CRT.TextColor(CRT.CRT.Black);
						Write(" - Вы. ");
						CRT.CRT.TextColor(CRT.CRT.Blue);
						Write('☻');
						CRT.CRT.TextColor(CRT.CRT.Black);
						Write(" -  сержантПетренко. ");
						CRT.CRT.TextColor(CRT.CRT.Red);
						Write('$');
						CRT.CRT.TextColor(CRT.CRT.Black);
						Write(" - цель. ♀ - злой житель.");
						CRT.CRT.TextColor(CRT.CRT.Magenta);
						Write(" %");
						CRT.CRT.TextColor(CRT.CRT.Black);
						Write(" - налоги.");
						CRT.CRT.GotoXY(7, 16);
						CRT.CRT.TextColor(CRT.CRT.Red);
						Write("Не забыывайте! Раскладка всегда должна быть на ENG. А Capslock - выкл.");
						CRT.CRT.TextColor(CRT.CRT.DarkGray);
						CRT.CRT.GotoXY(7, 18);
						Write("В местах где нужно вводить кол-во (магазин/склад), для ввода жмите \"D\"");
						CRT.CRT.TextColor(CRT.CRT.Black);
						CRT.CRT.GotoXY(31, 20);
						writeln("◄ Выйти в меню ►");
						if(CRT.CRT.ReadKey() == '\r')
						{
							break;
						}
						CRT.CRT.GotoXY(1, 24);
						CRT.CRT.TextColor(CRT.CRT.DarkGray);
						writeln("(Нажмите Enter - для выхода)");
						CRT.CRT.Delay(1000);
					}
					// Restarts the outer loop, which clears ExitState and redraws the main menu.
					continue;
				}
				
				if(screen == 5)
				{
					while (true)
					{
						CRT.CRT.ClrScr();
						CRT.CRT.TextColor(CRT.CRT.Black);
						rect(3, 7, 77, 21);
						CRT.CRT.GotoXY(33, 6);
						Write("┌────────┐");
						CRT.CRT.GotoXY(33, 8);
						Write("└────────┘");
						CRT.CRT.GotoXY(33, 7);
						Write("╡ПРО ИГРУ╞");
						CRT.CRT.GotoXY(6, 10);
						Write("Игра написана на языке Pascal. В среде Pascal ABC.");
						CRT.CRT.GotoXY(6, 12);
						Write("Используемые модули: ");
						CRT.CRT.TextColor(CRT.CRT.Red);
						Write("CRT, System");
						CRT.CRT.TextColor(CRT.CRT.Black);
						Write(". Версия игры: ");
						CRT.CRT.TextColor(CRT.CRT.DarkGray);
						Write("0.1 alpha");
						CRT.CRT.TextColor(CRT.CRT.Black);
						CRT.CRT.GotoXY(6, 14);
						Write("Для получения кода игры, обратитесь по адресу: ");
						CRT.CRT.TextColor(CRT.CRT.Blue);
						Write("feedback@mail.example");
						CRT.CRT.TextColor(CRT.CRT.Black);
						CRT.CRT.GotoXY(6, 16);
						Write("Если есть идеи/предложения по поводу улучшения игры, пишите ↑");
						CRT.CRT.TextColor(CRT.CRT.DarkGray);
						CRT.CRT.GotoXY(6, 18);
						Write("Будьте добры, отправляйте письма с пометкой \"Чиновник\". Буду рад :)");
						CRT.CRT.TextColor(CRT.CRT.Black);
						CRT.CRT.GotoXY(31, 20);
						writeln("◄ Выйти в меню ►");
						if(CRT.CRT.ReadKey() == '\r')
						{
							break;
						}
						CRT.CRT.GotoXY(1, 24);
						CRT.CRT.TextColor(CRT.CRT.DarkGray);
						writeln("(Нажмите Enter - для выхода)");
						CRT.CRT.Delay(1000);
					}
					continue;
				}
				
				if(screen == 4)
				{
					// Settings rows use cursor values 2, 3 and 4 (command input, theme, exit).
					// Value 1 is never kept, because the wrap below maps 1 to 4 and 5 to 2.
					punktmenu = 2;
					var inSettings = true;
					while (inSettings)
					{
						CRT.CRT.ClrScr();
						CRT.CRT.TextColor(CRT.CRT.Black);
						rect(3, 7, 77, 21);
						CRT.CRT.GotoXY(33, 6);
						Write("┌─────────┐");
						CRT.CRT.GotoXY(33, 8);
						Write("└─────────┘");
						CRT.CRT.GotoXY(33, 7);
						Write("╡НАСТРОЙКИ╞");
						CRT.CRT.GotoXY(6, 10);
						Write("");
						CRT.CRT.GotoXY(6, 12);
						Write("Включить ввод комманд:   ");
						CRT.CRT.TextColor(CRT.CRT.Blue);
						Write(commander, "    ");
						CRT.CRT.TextColor(CRT.CRT.Black);
						if(commander) Write("(/help для помощи)");
						CRT.CRT.GotoXY(6, 14);
						Write("Выбрать цветовую тему:    ");
						CRT.CRT.TextColor(CRT.CRT.Blue);
						Write(theme);
						CRT.CRT.TextColor(CRT.CRT.Black);
						// The theme label is drawn at column 36, just past the number, so the
						// layout assumes a one-digit theme.
						switch (theme)
						{
							case 1:
							{
								CRT.CRT.GotoXY(36, 14);
								Write("(лето)");
								break;}
							
							case 2:
							{
								CRT.CRT.GotoXY(36, 14);
								Write("(зима)");
								break;}
							
							case 3:
							{
								CRT.CRT.GotoXY(36, 14);
								Write("(осень)");
								break;}
							}
						CRT.CRT.GotoXY(33, 20);
						writeln("Выйти в меню");
						switch (punktmenu)
						{
							case 2:
							{
								CRT.CRT.GotoXY(29, 12);
								Write('◄');
								CRT.CRT.GotoXY(37, 12);
								Write('►');
								break;}
							
							case 3:
							{
								CRT.CRT.GotoXY(30, 14);
								Write('◄');
								CRT.CRT.GotoXY(34, 14);
								Write('►');
								break;}
							
							case 4:
							{
								CRT.CRT.GotoXY(31, 20);
								Write('◄');
								CRT.CRT.GotoXY(46, 20);
								Write('►');
								break;}
							}
						switch (CRT.CRT.ReadKey())
						{
							case '\r':
							{
								switch (punktmenu)
								{
									case 2:
									{
										if(!commander)
										{
											commander = true;
										}
										else
										{
											commander = false;
										}
										break;}
									
									// Theme cycles 1 → 2 → 3 → 1, and the background switches at
									// once to green, cyan or brown. The game start below repeats
									// the same mapping, so the two must stay in step.
									case 3:
									{
										if(theme == 3)
										{
											theme = 1;
										}
										else
										{
											theme++;
										}
										switch (theme)
										{
											case 1:
											{
												CRT.CRT.TextBackground(CRT.CRT.Green);
												break;}
											
											case 2:
											{
												CRT.CRT.TextBackground(CRT.CRT.Cyan);
												break;}
											
											case 3:
											{
												CRT.CRT.TextBackground(CRT.CRT.Brown);
												break;}
											}
										break;}
									
									case 4:
									{
										// Leaves the cursor on 4, which is the Settings entry in
										// the main menu.
										punktmenu = 4;
										inSettings = false;
										break;}
									}
								break;}
							
							case 'S':
							
							case 's':
							
							case 'ы':
							
							case 'Ы':
							
							case '\u0406':
							
							case '\u0456':
							{
								punktmenu++;
								break;}
							
							case 'W':
							
							case 'w':
							
							case 'ц':
							
							case 'Ц':
							{
								punktmenu--;
								break;}
							
							default:
							{
								CRT.CRT.GotoXY(1, 24);
								CRT.CRT.TextColor(CRT.CRT.LightGray);
								writeln("(Используйте W / S перемещения. Enter - для выбора)");
								CRT.CRT.Delay(1000);
								break;}
							}
						if((punktmenu == 1 || punktmenu == 5))
						{
							if(punktmenu == 1)
							{
								punktmenu = 4;
							}
							else
							{
								punktmenu = 2;
							}
						}
					}
					continue;
				}
				
				// Only a new game (entry 1) reaches this block with loaded false. It sets every
				// game field that a loaded save would otherwise supply.
				if(!loaded)
				{
					LevelPoints = 0;
					CRT.CRT.ClrScr();
					// The city and time intro shows for two seconds only while preview is false. A
					// load sets preview true, and this block ends by setting it false. So a new
					// game started after a load in the same session skips the intro once.
					if(!(preview))
					{
						CRT.CRT.GotoXY(5, 20);
						Write("г.Светловодск, Кировоградская обл.");
						CRT.CRT.GotoXY(5, 22);
						Write("Время: 13:00");
						CRT.CRT.Delay(2000);
						preview = true;
					}
					CRT.CRT.ClrScr();
					steplake = 0;
					// Starting values: player at (28,18), police at (74,10), villager at (2,10),
					// 5000 in mymoney, 0 in money, Health 10, level 1. Setting the lvl flags to
					// true lets each level announcement below show once.
					PlayerX = 28;
					PlayerY = 18;
					money = 0;
					mymoney = 5000;
					Health = 10;
					level = 1;
					preview = false;
					gfood = 0;
					sfood = 1;
					prod = 5983;
					chat = "";
					step = 0;
					PoliceX = 74;
					PoliceY = 10;
					changefin();
					stepdollar = 0;
					stepvill = 0;
					VillagerX = 2;
					VillagerY = 10;
					stepproc = 0;
					stepproccolor = 0;
					changeproc();
					lvl2 = true;
					lvl4 = true;
					lvl10 = true;
					msg1 = false;
					graph();
				}
				// The sprite characters are assigned every time play starts, for new and loaded
				// games alike.
				villager = '♀';
				finish = '$';
				player = '☺';
				proc = '%';
				police = '☻';
				health = '♥';
				// The background is set before ClrScr because ClrScr fills the screen with the
				// current background colour.
				switch (theme)
				{
					case 1:
					{
						CRT.CRT.TextBackground(CRT.CRT.Green);
						break;}
					
					case 2:
					{
						CRT.CRT.TextBackground(CRT.CRT.Cyan);
						break;}
					
					case 3:
					{
						CRT.CRT.TextBackground(CRT.CRT.Brown);
						break;}
					}
				CRT.CRT.ClrScr();
				graph();
				houses();
				CRT.CRT.TextColor(CRT.CRT.White);
				CRT.CRT.GotoXY(PlayerX, PlayerY);
				Write(player);
				CRT.CRT.TextColor(CRT.CRT.Blue);
				CRT.CRT.GotoXY(PoliceX, PoliceY);
				Write(police);
				CRT.CRT.TextColor(CRT.CRT.LightRed);
				CRT.CRT.GotoXY(DollarX, DollarY);
				Write(finish);
				// The villager appears from level 2 and the tax mark from level 4. The same gates
				// are repeated on every redraw and in the collision checks.
				if(!(level < 2)) villager01();
				if(!(level < 4)) setproc();
				
				var backToMenu = false;
				while (!backToMenu)
				{
					// Cleared on every key, so the code sequence is only read right after a '0'.
					var readCode = false;
					// Each movement key, whether Latin or the same key under a Cyrillic layout,
					// calls one MP method. Keys not listed fall through with no action.
					switch (CRT.CRT.ReadKey())
					{
						case '/':
						{
							Commands();
							break;}
						
						case '0':
						{
							readCode = true;
							break;}
						
						case 'W':
						
						case 'w':
						
						case 'ц':
						
						case 'Ц':
						{
							MPUp();
							break;}
						
						case 'S':
						
						case 's':
						
						case 'ы':
						
						case 'Ы':
						
						case '\u0406':
						
						case '\u0456':
						{
							MPDown();
							break;}
						
						case 'A':
						
						case 'a':
						
						case 'ф':
						
						case 'Ф':
						{
							MPLeft();
							break;}
						
						case 'D':
						
						case 'd':
						
						case 'в':
						
						case 'В':
						{
							MPRight();
							break;}
						
						case 'M':
						
						case 'm':
						
						case 'Ь':
						
						case 'ь':
						{
							backToMenu = true;
							break;}
						}
					if(backToMenu)
					{
						break;
					}
					// The nine keys after '0' are read one at a time and compared in order. &&
					// stops at the first mismatch, so a wrong digit uses up only the keys read up
					// to that point. ExitState 1000 also enters this path.
					if(readCode || ExitState == 1000)
					{
						if(CRT.CRT.ReadKey() == '7'
							&& CRT.CRT.ReadKey() == '1'
							&& CRT.CRT.ReadKey() == '3'
							&& CRT.CRT.ReadKey() == '0'
							&& CRT.CRT.ReadKey() == '9'
							&& CRT.CRT.ReadKey() == '1'
							&& CRT.CRT.ReadKey() == '6'
							&& CRT.CRT.ReadKey() == '5'
							&& CRT.CRT.ReadKey() == '6')
						{
							// A matching code turns the panel on only when command input is
							// enabled in settings and the panel is off. In every other case it
							// turns the panel off.
							if(!(cheatpan) && commander)
							{
								chat = "Cheatpanel turn on :)";
								cheatpan = true;
							}
							else
							{
								chat = "Cheatpanel turn off :(";
								cheatpan = false;
							}
						}
						// The full redraw runs whether or not the code matched, so every entry
						// attempt leaves the screen rebuilt.
						CRT.CRT.ClrScr();
						graph();
						houses();
						SetFin();
						policemoving();
						coordin();
						if(!(level < 2)) villager01();
						if(!(level < 4)) setproc();
						CRT.CRT.TextColor(CRT.CRT.White);
						CRT.CRT.GotoXY(PlayerX, PlayerY);
						Write(player);
					}
					// ExitState 1 ends this session and returns to the main menu; 2 leaves RunGame
					// entirely; other values let play continue.
					switch (ExitState)
					{
						case 1:
						{
							ExitState = 1;
							backToMenu = true;
							break;}
						
						case 2:
						{
							ExitState = 2;
							return;
							}
						}
					if(backToMenu)
					{
						break;
					}
					// Applies the effects of the last key. The loop repeats only after a dollar is
					// picked up, so the checks run again against the new dollar position and the
					// updated level; otherwise it runs once and breaks.
					while (true)
					{
						// location() is called again for each test, so if one handler changes what
						// it returns, a later handler can run in the same pass.
						if(location() == 1) location01();
						if(location() == 2) location02();
						if(location() == 4) location04();
						if(location() == 5) location05();
						// msg1 limits the debt notice to once per game, until a new game clears
						// it.
						if(money < 0 && !(msg1))
						{
							msg1 = true;
							chat = "У вас задолжность в банке!";
						}
						// Counts only from level 2 and while villturn is set. It costs 2 health
						// and sends the villager to (74,10).
						if((PlayerX == VillagerX && PlayerY == VillagerY && level >= 2 && villturn))
						{
							chat = "Вас ранил житель (-2xp)";
							Health -= 2;
							VillagerX = 74;
							VillagerY = 10;
						}
						// Counts only from level 4 and while procturn is set. It costs 1 health
						// and random(1000), i.e. 0 to 999, from money, which can go negative and
						// trigger the debt notice on a later pass.
						if((PlayerX == ProcX && PlayerY == ProcY && level >= 4 && procturn))
						{
							Health--;
							changeproc();
							money -= random(1000);
							chat = "Вы заплатили налоги!";
						}
						// Once stepproc reaches 10, the tax mark is moved and the counter restarts
						// from 0.
						if(!(stepproc < 10))
						{
							changeproc();
							stepproc = 0;
						}
						// Each announcement shows once: its lvl flag is cleared after drawing, and
						// only new-game setup sets it true again. A loaded game keeps whatever
						// values the load left.
						if(level >= 2 && lvl2)
						{
							gamewindow(7, 17);
							CRT.CRT.GotoXY(5, 11);
							Write("Вы переходите на 2-й уровень! Будьте осторожны - появляются злые жители!");
							CRT.CRT.GotoXY(5, 13);
							Write("Они ходят со своими вилами и могут вас серьёзно поранить! Остерегайтесь!");
							CRT.CRT.GotoXY(5, 15);
							Write("Для перехода на 3-й уровень, соберите 30 \"зарплат\" (");
							CRT.CRT.TextColor(CRT.CRT.Red);
							Write('$');
							CRT.CRT.TextColor(CRT.CRT.Black);
							Write(')');
							lvl2 = false;
							closepage(8);
						}
						if(level >= 4 && lvl4)
						{
							gamewindow(7, 22);
							CRT.CRT.GotoXY(5, 11);
							Write("Поздравляем! Вы перешли на 4-й уровень! Вы собрали 40 зарплат");
							CRT.CRT.GotoXY(5, 13);
							Write("Теперь на карте будут появляться налоги (");
							CRT.CRT.TextColor(CRT.CRT.Magenta);
							Write('%');
							CRT.CRT.TextColor(CRT.CRT.Black);
							Write("),в случайном месте.");
							CRT.CRT.GotoXY(5, 15);
							Write("Наткнувшись на них, вы потеряете часть своих денег и немного здоровья. ");
							CRT.CRT.TextColor(CRT.CRT.DarkGray);
							CRT.CRT.GotoXY(5, 19);
							Write("Введите комбинацию цифр: 0 713091656 для подключения чит-панели");
							CRT.CRT.GotoXY(5, 20);
							Write("(чит-коды вводятся во время игрового процесса)");
							CRT.CRT.TextColor(CRT.CRT.Black);
							CRT.CRT.GotoXY(5, 17);
							Write("Для перехода на 5-й уровень, соберите 50 зарплат (");
							CRT.CRT.TextColor(CRT.CRT.Red);
							Write('$');
							CRT.CRT.TextColor(CRT.CRT.Black);
							Write(')');
							lvl4 = false;
							closepage(8);
						}
						if(level >= 10 && lvl10)
						{
							gamewindow(7, 17);
							CRT.CRT.GotoXY(5, 11);
							Write("Поздравляем! Вы перешли на 10-й уровень! Дальше вы играете на рекорд.");
							CRT.CRT.GotoXY(5, 13);
							Write("Т.к. игра находится в альфа разработке, мы предлагаем вам отправлять ваши");
							CRT.CRT.GotoXY(5, 15);
							Write("идеи на мой E-mail. Спасибо за уделенное время, приятной вам игры :)");
							lvl10 = false;
							closepage(8);
						}
						// Counts only while policeturn is set. Both money fields are zeroed, 4
						// health is taken, and the player and police go back to their start
						// points.
						if((PlayerX == PoliceX && PlayerY == PoliceY && policeturn))
						{
							gamewindow(10, 16);
							money = 0;
							mymoney = 0;
							graph();
							CRT.CRT.GotoXY(33, 12);
							writeln("Вас повязали!");
							CRT.CRT.GotoXY(20, 14);
							writeln("Вас нашла полиция и люстрировала все ваше имущество.");
							Health -= 4;
							chat = "Петренко снял вам -4xp";
							money = 0;
							mymoney = 0;
							PoliceX = 74;
							PoliceY = 10;
							PlayerX = 28;
							PlayerY = 18;
							closepage(11);
						}
						// At 0 health or below, the game-over page shows. break leaves this inner
						// loop, and backToMenu ends the key loop, returning to the main menu.
						if(Health <= 0)
						{
							gamewindow(10, 16);
							CRT.CRT.GotoXY(25, 12);
							writeln("Вы проиграли! Вы потеряли сознание.");
							CRT.CRT.GotoXY(15, 14);
							Write("Вас \"пытались\" вылечить в больнице, но не безуспешно :(");
							closepage(11);
							backToMenu = true;
							break;
						}
						// Not on the dollar: leave the inner loop and wait for the next key.
						if(!(PlayerX == DollarX && PlayerY == DollarY))
						{
							break;
						}
						changefin();
						LevelPoints++;
						// The reward is random(500) + 501, from 501 to 1000.
						money = money + (random(500) + 501);
						// Integer division: 19 points give level 1, 20 give 2, and 40 give 4.
						// Level 4 brings the tax mark and its announcement on the next pass of
						// this loop.
						if(LevelPoints >= 1 && LevelPoints <= 10000)
						{
							level = LevelPoints / 10;
						}
					}
				}
			}
		}
	}
}
