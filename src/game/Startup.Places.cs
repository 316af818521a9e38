/*
 * Four in-game place screens: home, grocery shop, station warehouse and bank. Each method runs a
 * while(true) menu loop that redraws its window, puts a white '>' at the selected row, and reads
 * keys: 'w' and 's' move the cursor with wrap-around, Enter acts, and on input rows 'd' opens
 * number entry. Actions change static game state shared between the screens: raw and cooked food
 * (sfood, gfood), cash (mymoney), the bank balance (money, below zero meaning debt), shop stock
 * (prod), warehouse stock (sklad) and Health. The only way out is a goto to a label after the
 * loop, which rebuilds the town screen and puts the player at a fixed spot for that building.
 */
using static PABCSystem.PABCSystem;
using static CRT.CRT;

namespace game {
	public partial class Startup
	{
		/// <summary>
		/// Home menu with four rows: sleep, eat, cook and exit. Sleep and exit leave the screen;
		/// eat and cook change food, Health and money, then redraw.
		/// </summary>
		static public void location01()
		{
			// Selected row, 1 to 4. Moving past either end gives 0 or 5, which the check at the
			// bottom of the loop wraps around.
			var menup = 1;
			while (true)
			{
				// The whole window is redrawn on every pass, so a red warning from the last pass
				// is drawn over.
				gamewindow(4, 22);
				TextColor(LightGray);
				GotoXY(5, 6);
				Write("Вы зашли к себе домой. Выберите действие:");
				GotoXY(7, 8);
				Write("Поспать 1 ночь");
				
				GotoXY(7, 10);
				Write("Сьесть 1 еденицу еды (+1xp)");
				
				GotoXY(7, 12);
				Write("Приготовить 1 еденицу еды (-1000$ за газ/електричество)");
				
				TextColor(DarkGray);
				
				GotoXY(5, 14);
				Write("Состояние холодильника:");
				
				GotoXY(7, 16);
				Write("Сырая еда: ");TextColor(DarkGray);Write(sfood);
				
				TextColor(DarkGray);
				GotoXY(7, 18);
				Write("Приготовленная еда: ");TextColor(DarkGray);Write(gfood);
				TextColor(LightGray);
				GotoXY(37, 20);
				Write("Выйти");
				
				TextColor(White);
				
				// The arrow goes two columns left of its row's label, in White, after the labels
				// are drawn.
				switch (menup)//стрелка
				{
						case 1: GotoXY(5, 8); Write('>');  break;
						case 2: GotoXY(5, 10); Write('>'); break;
						case 3: GotoXY(5, 12); Write('>'); break;
						case 4: GotoXY(35, 20); Write('>'); break;
				}
				
				// Only 'w', 's' and Enter are handled. Any other key just redraws the same menu.
				switch (ReadKey())
				{			
					case 'w': menup--; break;
					case 's': menup++; break;
					case '\r':
						switch (menup)
						{
							// Sleeping sets the police and villager coordinates and the chat
							// message, then leaves through the same exit as "Выйти".
							case 1:
								PoliceX = 74;
								PoliceY = 10;
								VillagerX = 2;
								VillagerY = 10;
								chat = "Вы хорошо выспались :)";
								// A goto is the only way out of the while(true) loop, so the code
								// after the loop runs only when the player leaves.
								goto location2;
							case 2:
								// Eating needs cooked food and Health below 10, so Health never
								// goes past 10 this way. For example, Health 9 with gfood 2 gives
								// Health 10 and gfood 1; the next try shows the "not hungry"
								// message.
								if(gfood > 0)
								{
									if(Health < 10)
									{
										gfood -= 1;
										Health += 1;
									
									}
									else
									{
										TextColor(Red);
										GotoXY(29, 14);
										Write("(вам не хочется есть)");
										// The 500 ms pause keeps the red message on screen before
										// the next pass redraws the window.
										Delay(500);
									}
								}
								else
								{
									GotoXY(29, 14);
									TextColor(Red);
									Write("(недостаточно еды)");
									Delay(500);
								}
								break;
							case 3:
								// Cooking turns one raw unit into one cooked unit and takes 1000
								// from money without checking it. A low balance can go below zero,
								// which the bank screen shows as debt.
								if(sfood > 0)
								{
									sfood -= 1;
									gfood +=1;
									money -= 1000;
									
								}
								else
								{
									GotoXY(29, 14);
									TextColor(Red);
									Write("(недостаточно еды)");
									Delay(500);
								}
								break;
							case 4:
								goto location2;
						}
						break;
				}
				// Wraps the cursor: 0 becomes 4, 5 becomes 1.
				if (menup == 5 || menup == 0)//об конечных точек
				{
					if (menup == 0) 
						menup = 4;
					else 
						menup = 1;
				}
			}location2://----------------------------------------------------------------------------
				ClrScr();
				// Leaving calls ClrScr, graph, houses, SetFin and policemoving, the same sequence
				// the other places use.
				graph();
				houses();
				SetFin();
				policemoving();
			
			// villager01 is called only from level 2 upward.
			if(level >= 2)
				villager01();
			
			// The player comes back at a fixed cell for this building, then the player glyph is
			// drawn there in White.
			PlayerX = 28;
			PlayerY = 18;
			GotoXY(PlayerX, PlayerY);
			TextColor(White);
			Write(player);
		}
		/// <summary>
		/// Grocery shop with three rows: amount entry, pay, exit. A positive buyprod buys from the
		/// shop stock prod at 500 each. A negative buyprod sells raw food to the shop at 450 each.
		/// </summary>
		static public void location04()//продуктовый магазин
		{
			var menup = 1;
			while (true)
			{
				gamewindow(4, 23);
				TextColor(LightGray);
				GotoXY(5, 6);
				Write("Вы зашли в продуктовый магазин. Выберите действие:");
				GotoXY(7, 10);
				Write("Введите кол-во продуктов для покупки/продажи: ");
				
				GotoXY(53, 9);
				Write("╓──────╖");
				GotoXY(53, 10);
				Write("║      ║");
				GotoXY(53, 11);
				Write("╙──────╜");
				GotoXY(7, 12);
				TextColor(DarkGray);
				Write("(для продажи, поставьте \"-\" перед кол-вом)");
				
				TextColor(LightGray);
				GotoXY(7, 14);
				Write("Оплатить");
				TextColor(DarkGray);
				
				// The preview follows the sign of buyprod. For example, buyprod 4 shows "4
				// продуктов (2000$)" and buyprod -3 shows "3 продуктов (1350$)".
				if(buyprod >= 0)
				{
					GotoXY(7, 16);
					Write("На кассе: ", buyprod, " продуктов (", buyprod * 500, "$)");
				}
				else
				{
					GotoXY(7, 16);
					Write("На продажу: ", buyprod * -1, " продуктов (", -buyprod * 450, "$)");
				}
				
				GotoXY(7, 18);
				TextColor(DarkGray);
				Write("Состояние склада: ");
				Write(prod," продуктов");
				
				TextColor(LightGray);
				GotoXY(37, 21);
				Write("Выйти");
				
				TextColor(White);
				
				// Row 1 reads its own key before the shared ReadKey below. 's' and 'w' set the row
				// directly and use continue, so that second read is skipped. 'w' from row 1 jumps
				// to the exit row.
				switch (menup)//стрелка
				{
					case 1: GotoXY(5, 10);
						Write('>');
						switch (ReadKey())//Стрелк. вертиик.
						{	
							case 'd': //d
								GotoXY(55, 10);
								TextColor(LightGray);
								// Reads an integer straight into the shared buyprod. Afterwards
								// control drops to the shared ReadKey, so one more key is needed
								// before the screen reacts.
								Read(ref buyprod);
								TextColor(White);
								GotoXY(5, 10);
								break;
							case 's': 
								menup = 2; 
								continue; 
							case 'w': 
								menup = 3; 
								continue;	
						}
					break;
					case 2: GotoXY(5, 14); 
						Write('>');
						break;
					case 3: GotoXY(35, 21); 
						Write('>'); 
						break;
				}
				// The second key read. It handles rows 2 and 3, and also row 1 when its first key
				// was 'd' or a key row 1 does not handle.
				switch (ReadKey())//Стрелка Гориз.
				{			
					case 'w': menup--; break;
					case 's': menup++; break;
					case '\r':
						switch (menup)
						{
							case 2: 
								// With buyprod 0 both later blocks are skipped, so only the
								// message appears.
								if (buyprod == 0)
								{
									GotoXY(17, 14);
									TextColor(Red);
									Write("(вы ничего не выбрали)");
									Delay(500);
								}
								if(buyprod>0)
								{
									// The receipt is a framed box whose inside, columns 24 to 46
									// and rows 4 to 21, is blanked with spaces before text is
									// written.
									rect(23,3,47,22);
									for (int x1=24; x1<=46; x1++)
										for (int y1=4; y1<=21; y1++)
											{	//+продукты,цена,итог:,цена продуктов, итог кол-во продуктов * цену
												GotoXY(x1,y1);
												Write(" ");
											}
									
									TextColor(LightGray);
									GotoXY(25, 5);
									Write("Товарный чек:");
									
									TextColor(LightGray);
									GotoXY(26, 7);
									Write("Продукты : ");TextColor(Blue);Write(buyprod);TextColor(LightGray);Write(" штук.");
									TextColor(LightGray);
									GotoXY(26, 9);
									Write("Цена за 1 продукт: ");
									TextColor(10);
									
									GotoXY(26, 11);
									Write("500$");
									TextColor(LightGray);
											
									TextColor(Black);
									GotoXY(25, 13);
									Write("=====================");
									TextColor(LightGray);
									
									GotoXY(25, 15);
									Write("Итоговая цена: ");
									TextColor(10);
									Write((buyprod * 500), '$');
									
									// If the cost is more than the cash on hand, the receipt names
									// the bank as payer, matching the payment choice below.
									if(buyprod * 500 > mymoney)
									{
										TextColor(LightGray);
										GotoXY(25, 17);
										Write("Оплатил: ");
										TextColor(10);
										Write("Central Bank");
										
										TextColor(DarkGray);
										GotoXY(28, 18);
										Write("Ознакомьтесь с");
										GotoXY(27, 19);
										Write("правилами банка!");
									}
									
									TextColor(Red);
									GotoXY(25, 20);
									Write("Положить чек в карман");
									TextColor(Red);
									GotoXY(27, 21);
									Write(" (Нажмите Enter)");
									
									// A purchase goes through only if the shop stock covers it. If
									// not, nothing changes, buyprod keeps its value, and the break
									// goes back to the menu.
									if(prod >= buyprod)
									{
											// Cash pays when it covers the cost; otherwise the
											// bank balance is charged and may go negative. A
											// single purchase over 900000 is cancelled: buyprod is
											// reset and no food moves. For example, cash 3000 and
											// buyprod 10 charges money 5000, but buyprod 2000
											// (1000000) is cancelled.
											if(buyprod * 500 > mymoney)
											{
												if(buyprod * 500 > 900000)
												{
													buyprod = 0;
													continue;
												}
												else
													money -= 500 * buyprod;
											}
											else
												mymoney -= 500 * buyprod;
											
											// Stock moves from the shop to the player's raw food,
											// and buyprod is cleared so the preview shows zero.
											sfood += buyprod;
											prod -= buyprod;
											buyprod = 0;
											// Only Enter clears the screen and rebuilds the town
											// before re-entering the shop loop. Another key falls
											// out of the switch and the menu is redrawn without
											// clearing.
											switch (ReadKey())
											{
												case '\r': 	
													ClrScr();
													graph();
													houses();
													SetFin();
													policemoving();
													continue;
											}
									}
								}
								if(buyprod < 0)
								{
									rect(23,3,47,22);
									for (int x1=24; x1<=46; x1++)
										for (int y1=4; y1<=21; y1++)
											{
												GotoXY(x1,y1);
												Write(" ");
											}
									
									TextColor(LightGray);
									GotoXY(25, 5);
									Write("Продажа товаров:");
									
									TextColor(LightGray);
									GotoXY(26, 7);
									Write("Продукты : ");TextColor(Blue);Write(buyprod * -1);TextColor(LightGray);Write(" штук.");
									TextColor(LightGray);
									GotoXY(26, 9);
									Write("Цена за 1 продукт: ");
									TextColor(10);
									
									GotoXY(26, 11);
									Write("450$");
									TextColor(LightGray);
											
									TextColor(Black);
									GotoXY(25, 13);
									Write("=====================");
									TextColor(LightGray);
									
									GotoXY(25, 15);
									Write("Вы получаете: ");
									TextColor(10);
									Write((buyprod * -1 * 450), '$');
									
									TextColor(Red);
									GotoXY(25, 20);
									Write("Положить чек в карман");
									TextColor(Red);
									GotoXY(27, 21);
									Write(" (Нажмите Enter)");
									
									// Selling needs enough raw food. With buyprod -3, sfood drops
									// by 3, prod rises by 3, and mymoney rises by 1350 because
									// -450 * -3 is positive. Sales always pay in cash.
									if(sfood >= -buyprod)
									{
										sfood += buyprod;
										prod -= buyprod;
										mymoney -= 450 * buyprod;
										
										buyprod = 0;
										switch (ReadKey())
										{
											case '\r': 	
												ClrScr();
												graph();
												houses();
												SetFin();
												policemoving();
												continue;
												
										}
									}
								}
								
								break;
								
							case 3: goto location2; 
						}
						break;
				}
				// Wraps the cursor: 0 becomes 3, 4 becomes 1.
				if (menup == 4 || menup == 0)//об конечных точек
				{
					if (menup == 0) 
						menup = 3;
					else 
						menup = 1;
				}
			}
			location2://----------------------------------------------------------------------------
				ClrScr();
				graph();
				houses();
				SetFin();
				policemoving();
			
			if(level >= 2) villager01();
			
			// The player's position outside the shop.
			PlayerX = 12;
			PlayerY = 15;
			GotoXY(PlayerX, PlayerY);
			TextColor(White);
			Write(player);
		}
		/// <summary>
		/// The station's warehouse. A positive amount puts that much raw food into the warehouse
		/// and a negative one takes it back out, never more than there is on either side.
		/// </summary>
		static public void location05()//склад
		{
			var menup = 1;
			// The amount being entered. Being local, it starts at 0 on every visit and keeps its
			// value across redraws until a transfer succeeds.
			var amount = 0;
			while (true)
			{
				gamewindow(4, 22);
				TextColor(LightGray);
				GotoXY(5, 6);
				Write("Вы зашли на склад вокзала. Выберите действие:");
				GotoXY(7, 10);
				Write("Введите кол-во продуктов для склада: ");
				GotoXY(53, 9);
				Write("╓──────╖");
				GotoXY(53, 10);
				// Padding to five characters lets a shorter number fully cover a longer one. For
				// example, 12 is drawn as "12   ".
				Write("║ ", amount.ToString().PadRight(5), "║");
				GotoXY(53, 11);
				Write("╙──────╜");
				GotoXY(7, 12);
				TextColor(DarkGray);
				Write("(чтобы забрать со склада, поставьте \"-\" перед кол-вом)");
				TextColor(LightGray);
				GotoXY(7, 14);
				Write("Подтвердить");
				TextColor(DarkGray);
				GotoXY(7, 16);
				Write("Сырая еда: ", sfood);
				GotoXY(7, 18);
				Write("На складе: ", sklad);
				TextColor(LightGray);
				GotoXY(37, 20);
				Write("Выйти");
				TextColor(White);
				// As in the shop, row 1 reads its own key: 'd' opens the amount entry.
				switch (menup)//стрелка
				{
					case 1: GotoXY(5, 10);
						Write('>');
						switch (ReadKey())
						{
							case 'd':
								GotoXY(55, 10);
								TextColor(LightGray);
								// Blanks the field before reading, so digits from the last entry
								// do not stay next to the new ones.
								Write("     ");
								GotoXY(55, 10);
								Read(ref amount);
								TextColor(White);
								break;
							case 's': menup = 2; continue;
							case 'w': menup = 3; continue;
						}
						break;
					case 2: GotoXY(5, 14); Write('>'); break;
					case 3: GotoXY(35, 20); Write('>'); break;
				}
				switch (ReadKey())
				{
					case 'w': menup--; break;
					case 's': menup++; break;
					case '\r':
						if (menup == 3) goto location2;
						// Confirm moves amount from raw food into the warehouse. A positive amount
						// is checked against sfood, a negative one against sklad. For example,
						// amount 5 with sfood 8 and sklad 0 gives sfood 3 and sklad 5; amount -2
						// needs sklad of at least 2.
						if (menup == 2)
						{
							TextColor(Red);
							GotoXY(20, 14);
							if (amount == 0)
								Write("(вы ничего не выбрали)");
							else if (amount > sfood || -amount > sklad)
								Write("(недостаточно еды)");
							else
							{
								sfood -= amount;
								sklad += amount;
								amount = 0;
								// A successful transfer breaks out here and skips the pause. Only
								// the two error messages reach Delay.
								break;
							}
							Delay(500);
						}
						break;
				}
				// Wraps the cursor: 0 becomes 3, 4 becomes 1.
				if (menup == 4 || menup == 0)//об конечных точек
				{
					if (menup == 0) 
						menup = 3;
					else 
						menup = 1;
				}
			}
			// The exit leaves the player one row above the entrance, so the next step doesn't
			// enter again.
			location2:
				town();
			// Only PlayerY is set; PlayerX keeps whatever value it had when the player entered.
			PlayerY = 16;
			drawplayer();
		}
		/// <summary>
		/// Bank with five rows: withdraw, deposit, repay, terms and exit. money is the account
		/// balance, where a negative value is debt, and mymoney is cash. Money moves only between
		/// these two.
		/// </summary>
		static public void location02()
		{
			// Entry buffers: d for withdrawals, g for deposits and repayments. Each is reset to 0
			// once its transfer is done.
			int d,g;
			d = 0;
			g = 0;
			int menup = 1;
			while(true)
			{
				gamewindow(3, 22);
				TextColor(LightGray);
				GotoXY(5, 5);
				Write("Вы зашли в Центральный Банк. Выберите действие:");
				GotoXY(7, 8);
				Write("Снять деньги со счета");
				
				GotoXY(7, 10);
				Write("Положить на счет");
				
				GotoXY(7,12);
				Write("Выплатить задолжность");
				
				GotoXY(7,14);
				Write("Условия выплаты кредита");
				TextColor(DarkGray);
				GotoXY(7, 16);
				Write("Счет в банке: ");
				// A balance below zero is shown as 0$ here and as debt on the next line, where
				// -money turns it positive.
				if (money >= 0) Write(money,'$'); else Write("0$");
				

				TextColor(LightGray);
				TextColor(DarkGray);
				GotoXY(7, 18);
				Write("Задолжность банку: ");
				if (money < 0) Write((money*-1),'$'); else Write("0$");
				TextColor(LightGray);
				GotoXY(37, 20);
				Write("Выйти");
				
				TextColor(White);
				
				switch (menup)//стрелка
				{
						case 1: GotoXY(5, 8); Write('>'); break;
						case 2: GotoXY(5, 10); Write('>'); break;
						case 3: GotoXY(5, 12); Write('>'); break;
						case 4: GotoXY(5, 14);  Write('>');  break;
						case 5: GotoXY(35, 20); Write('>'); break;
				}
				switch (ReadKey())
				{
					case 's': menup++; break;
					case 'w': menup--; break;
					case '\r':
						switch (menup)
						{
							case 1:
								// Withdrawal is refused while in debt or at a zero balance.
								if(money < 0)
								{
									TextColor(Red);
									GotoXY(29, 8);
									Write("(у вас имеется задолжность)");
									Delay(500);
								}
								else if(money == 0)
								{
									TextColor(Red);
									GotoXY(29, 8);
									Write("(на вашем счету 0$)");
									Delay(500);
								}
								else
								{
									// The prompt repeats until 0 <= d <= money. For example, with
									// money 3000, entering 5000 asks again, while 2000 gives
									// mymoney +2000 and money 1000.
									do
									{
										rect(15, 9, 65, 19);
										for (int x1=16; x1<=64; x1++)
											for (int y1=10; y1<=18; y1++)
												{
													GotoXY(x1,y1);
													Write(" ");
												}
										
										GotoXY(20, 11);
										Write("Введите сумму которую желаете снять:");
										GotoXY(35, 13);
										Write("╓─────────╖");
										GotoXY(35, 14);
										Write("║         ║");
										GotoXY(35, 15);
										Write("╙─────────╜");
										GotoXY(35, 17);
										Write("Снять сумму");
										GotoXY(37, 14);
										Read(ref d);
									}
									while (d > money || d < 0);
									mymoney += d;
									money -= d;
									d = 0;
									
									GotoXY(33, 17);
									Write('>');
									// The first Enter shows the success box. The loop ends only if
									// the next key is also Enter; otherwise the box is redrawn on
									// the next Enter. The 13 compares against the char code of
									// Enter.
									while(true)
										if(ReadKey() == 13)
										{
											rect(20, 11, 60, 17);
											for (int x1=16; x1<=64; x1++)
												for (int y1=10; y1<=18; y1++)
												{
													GotoXY(x1,y1);
													Write(" ");
												}
											GotoXY(22, 13);
											Write("    Операция успешно выполнена!");
											TextColor(Red);
											GotoXY(22, 15);
											Write("    (Нажмите Enter для выхода)");
											if(ReadKey() == 13)
											{
												break;
											}
										}
								}
								break;
							// Deposit. The 0$ cash warning only shows a message and the entry box
							// still opens. Entry repeats until the amount is not negative and
							// fits in the cash on hand.
							case 2: 
								do
								{
									if(mymoney == 0)
									{
										GotoXY(24, 10);
										TextColor(Red);
										Write("(У вас недостаточно денег наличными)");
										Delay(500);
									}
									rect(15, 9, 65, 19);
									for (int x1=16; x1<=64; x1++)
										for (int y1=10; y1<=18; y1++)
										{
											GotoXY(x1,y1);
											Write(" ");
										}
									GotoXY(19, 11);
									Write("Введите сумму которую желаете положить:");
									GotoXY(35, 13);
									Write("╓─────────╖");
									GotoXY(35, 14);
									Write("║         ║");
									GotoXY(35, 15);
									Write("╙─────────╜");
									GotoXY(33, 17);
									Write("Положить сумму");
									GotoXY(37, 14);
									Read(ref g);
								}
								while (g > mymoney || g < 0);
								// Same transfer in the other direction: cash goes into the
								// account.
								mymoney -= g;
								money += g;
								g = 0;
								GotoXY(31, 17);
								Write('>');
								while(true)
									if(ReadKey() == 13)
									{
										rect(20, 11, 60, 17);
										for (int x1=16; x1<=64; x1++)
											for (int y1=10; y1<=18; y1++)
											{
												GotoXY(x1,y1);
												Write(" ");
											}
										GotoXY(22, 13);
										Write("    Деньги успешно внесены на счет!");
										TextColor(Red);
										GotoXY(22, 15);
										Write("      (Нажмите Enter для выхода)");
										if(ReadKey() == 13)
										{
											break;
										}
									}

								break;
							case 3:
								// Repayment opens only when in debt. The amount is limited by
								// cash, not by the debt, so paying more than owed makes the
								// balance positive. For example, money -1000 and g 1500 gives
								// money 500.
								if(money < 0)
								{
									do
									{
										rect(15, 9, 65, 19);
										for (int x1=16; x1<=64; x1++)
											for (int y1=10; y1<=18; y1++)
											{
												GotoXY(x1,y1);
												Write(" ");
											}
										GotoXY(19, 11);
										Write("Введите сумму которую желаете положить:");
										GotoXY(35, 13);
										Write("╓─────────╖");
										GotoXY(35, 14);
										Write("║         ║");
										GotoXY(35, 15);
										Write("╙─────────╜");
										GotoXY(33, 17);
										Write("Положить сумму");
										GotoXY(37, 14);
										Read(ref g);
									}
									while (g > mymoney || g < 0);
									mymoney -= g;
									money += g;
									g = 0;
									GotoXY(31, 17);
									Write('>');
									while(true)
										if(ReadKey() == 13)
										{
											rect(20, 11, 60, 17);
											for (int x1=16; x1<=64; x1++)
												for (int y1=10; y1<=18; y1++)
												{
													GotoXY(x1,y1);
													Write(" ");
												}
											GotoXY(22, 13);
											Write("     Платеж успешно выполнен");
											TextColor(Red);
											GotoXY(22, 15);
											Write("    (Нажмите Enter для выхода)");
											if(ReadKey() == 13)
											{
												break;
											}
										}
									// continue goes back to the menu, so the "no debts" message
									// below shows only when there was no debt.
									continue;
								}
								TextColor(LightGray);
								GotoXY(29, 12);
								Write("(у вас нет задолжностей)");
								Delay(500);
								break;
							case 4: 
								// The terms screen is drawn over the bank window. Enter continues
								// to a redraw, and any other key reaches the break, which also
								// returns to the menu.
								gamewindow(3, 22);
								TextColor(LightGray);
								GotoXY(5, 5);
								Write("    Вас обеспечивает банк. В случае если у вас недостаточно денег на");
								GotoXY(5, 7);
								Write("покупку своих товаров, мы оплатим их. Максимальная сумма, которую");
								GotoXY(5, 9);
								Write("мы можем предоставить - "); 
								TextColor(10);
								Write("900 000 $");
								TextColor(LightGray);
								GotoXY(5, 11);
								Write("    Условия использования наших услуг:");
								GotoXY(5, 13);
								Write("Вы обязаны выплачивать каждую неделю по "); 
								TextColor(10);
								Write("5 000 $ ");
								TextColor(LightGray);
								TextColor(DarkGray);
								GotoXY(5, 17);
								Write("(Одна игровая неделя это 7 полученых зарплат)");
								TextColor(LightGray);
								GotoXY(5, 15);
								Write("В случае не выплаты, мы вынуждены будем применить силу!");
								TextColor(LightGray);
								GotoXY(5, 19);
								Write("Спасибо что пользуетесь Central Bank of Svetlovodsk");
								TextColor(DarkGray);
								GotoXY(22, 21);
								Write("    (Нажмите Enter для выхода)");
								TextColor(LightGray);
								switch (ReadKey())
								{
									case '\r':
										continue;
								}
								break;
							case 5: goto location2;
						}
						break;
				}
				// Wraps the cursor: 0 becomes 5, 6 becomes 1.
				if (menup == 6 || menup == 0)//об конечных точек
				{
					if (menup == 0) 
						menup = 5;
					else 
						menup = 1;
				}
			}
			
			location2://----------------------------------------------------------------------------
				ClrScr();
				graph();
				houses();
				SetFin();
				policemoving();
			
			if(level >= 2) villager01();
			
			// The player's position outside the bank.
			PlayerX = 44;
			PlayerY = 11;
			GotoXY(PlayerX, PlayerY);
			TextColor(White);
			Write(player);
		}
	}
}
