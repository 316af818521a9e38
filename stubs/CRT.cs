// Stand-in for the CRT runtime unit (cursor, colours, keys), which no package registry serves.
// Output goes to Console.Out as ANSI escape sequences; keys come from the console, or from
// Console.In when input is redirected, so a scripted run or a test can drive the game.
using System;
using System.IO;
using System.Threading;

namespace CRT
{
	public static class CRT
	{
		public const int Black = 0, Blue = 1, Green = 2, Cyan = 3, Red = 4, Magenta = 5, Brown = 6, LightGray = 7;
		public const int DarkGray = 8, LightRed = 12, White = 15;
		
		// The classic text screen numbers its colours blue first, ANSI red first.
		static readonly int[] ansi = { 0, 4, 2, 6, 1, 5, 3, 7 };
		
		/// <summary>Moves the cursor to a column and row, both counted from 1.</summary>
		public static void GotoXY(int x, int y)
		{
			Console.Out.Write("\x1b[" + y + ";" + x + "H");
		}
		
		public static void TextColor(int color)
		{
			Console.Out.Write("\x1b[" + ((color < 8 ? 30 : 90) + ansi[color & 7]) + "m");
		}
		
		public static void TextBackground(int color)
		{
			Console.Out.Write("\x1b[" + ((color < 8 ? 40 : 100) + ansi[color & 7]) + "m");
		}
		
		/// <summary>Fills the whole screen with the current background and puts the cursor home.</summary>
		public static void ClrScr()
		{
			Console.Out.Write("\x1b[2J\x1b[H");
		}
		
		/// <summary>
		/// Waits for one key and returns its char without echo; Enter is '\r'. Redirected input
		/// gives its next char, a newline counting as Enter, and throws at its end.
		/// </summary>
		public static char ReadKey()
		{
			Console.Out.Flush();
			if (!Console.IsInputRedirected)
				return Console.ReadKey(true).KeyChar;
			int c = Console.In.Read();
			if (c < 0)
				throw new EndOfStreamException("ReadKey: no input left");
			return c == '\n' ? '\r' : (char)c;
		}
		
		public static void Delay(int ms)
		{
			Console.Out.Flush();
			Thread.Sleep(ms);
		}
		
		public static void HideCursor()
		{
			Console.Out.Write("\x1b[?25l");
		}
	}
}

namespace CRT_implementation______
{
	public static class CRT_implementation______
	{
		// The unit's set-up: the screen's box-drawing glyphs and Russian texts need UTF-8 output.
		public static void __InitModule__()
		{
			Console.OutputEncoding = new System.Text.UTF8Encoding(false);
		}
	}
}
