/*
 * Decides which cells of a text-mode map are blocked, draws a framed window, and places and prints
 * a marker near the player. The map is closed by row 1, row 24 and columns 1 and 80, with
 * rectangular obstacles inside. playergran and IsProcBlocked test a coordinate pair against those
 * obstacles by calling InSetOf, which turns Range values and plain numbers into a PascalABC set
 * and checks membership. Each InSetOf call site owns one of the static object[] fields below as
 * its element buffer. changeproc draws random positions around PlayerX/PlayerY until IsProcBlocked
 * rejects none of them, and setproc prints proc there.
 */
namespace game {
    using System;
    
    
    public partial class Startup {
        
        /// <summary>
        /// Element buffers for playergran, one per InSetOf call there: 01/02 hold the x and y
        /// ranges of the first rectangle, 03/04 the first border test, and so on in pairs up to
        /// 25/26. Every call overwrites a buffer's contents, so no state carries from one check to
        /// the next.
        /// </summary>
        public static object[] PlayerRangeSet01;
        
        public static object[] PlayerRangeSet02;
        
        public static object[] PlayerRangeSet03;
        
        public static object[] PlayerRangeSet04;
        
        public static object[] PlayerRangeSet05;
        
        public static object[] PlayerRangeSet06;
        
        public static object[] PlayerRangeSet07;
        
        public static object[] PlayerRangeSet08;
        
        public static object[] PlayerRangeSet09;
        
        public static object[] PlayerRangeSet10;
        
        public static object[] PlayerRangeSet11;
        
        public static object[] PlayerRangeSet12;
        
        public static object[] PlayerRangeSet13;
        
        public static object[] PlayerRangeSet14;
        
        public static object[] PlayerRangeSet15;
        
        public static object[] PlayerRangeSet16;
        
        public static object[] PlayerRangeSet17;
        
        public static object[] PlayerRangeSet18;
        
        public static object[] PlayerRangeSet19;
        
        public static object[] PlayerRangeSet20;
        
        public static object[] PlayerRangeSet21;
        
        public static object[] PlayerRangeSet22;
        
        public static object[] PlayerRangeSet23;
        
        public static object[] PlayerRangeSet24;
        
        public static object[] PlayerRangeSet25;
        
        public static object[] PlayerRangeSet26;
        
        /// <summary>
        /// Element buffers for IsProcBlocked, again one per InSetOf call. Most pair up as x then y,
        /// but 25 and 26 each test a single coordinate and 29 is an x range matched with a fixed
        /// row.
        /// </summary>
        public static object[] ProcRangeSet01;
        
        public static object[] ProcRangeSet02;
        
        public static object[] ProcRangeSet03;
        
        public static object[] ProcRangeSet04;
        
        public static object[] ProcRangeSet05;
        
        public static object[] ProcRangeSet06;
        
        public static object[] ProcRangeSet07;
        
        public static object[] ProcRangeSet08;
        
        public static object[] ProcRangeSet09;
        
        public static object[] ProcRangeSet10;
        
        public static object[] ProcRangeSet11;
        
        public static object[] ProcRangeSet12;
        
        public static object[] ProcRangeSet13;
        
        public static object[] ProcRangeSet14;
        
        public static object[] ProcRangeSet15;
        
        public static object[] ProcRangeSet16;
        
        public static object[] ProcRangeSet17;
        
        public static object[] ProcRangeSet18;
        
        public static object[] ProcRangeSet19;
        
        public static object[] ProcRangeSet20;
        
        public static object[] ProcRangeSet21;
        
        public static object[] ProcRangeSet22;
        
        public static object[] ProcRangeSet23;
        
        public static object[] ProcRangeSet24;
        
        public static object[] ProcRangeSet25;
        
        public static object[] ProcRangeSet26;
        
        public static object[] ProcRangeSet27;
        
        public static object[] ProcRangeSet28;
        
        public static object[] ProcRangeSet29;
        
        public static object[] ProcRangeSet30;
        
        public static object[] ProcRangeSet31;
        
        public static object[] CollisionProbe01;
        
        public static object[] CollisionProbe02;
        
        public static object[] CollisionProbe03;
        
        public static object[] CollisionProbe04;
        
        public static object[] CollisionProbe05;
        
        public static object[] CollisionProbe06;
        
        public static object[] CollisionProbe07;
        
        public static object[] CollisionProbe08;
        
        public static object[] CollisionProbe09;
        
        public static object[] CollisionProbe10;
        
        public static object[] CollisionProbe11;
        
        public static object[] CollisionProbe12;
        
        public static object[] CollisionProbe13;
        
        public static object[] CollisionProbe14;
        
        public static object[] CollisionProbe15;
        
        public static object[] CollisionProbe16;
        
        public static object[] CollisionProbe17;
        
        public static object[] CollisionProbe18;
        
        public static object[] CollisionProbe19;
        
        public static object[] CollisionProbe20;
        
        public static object[] CollisionProbe21;
        
        public static object[] CollisionProbe22;
        
        public static object[] CollisionProbe23;
        
        public static object[] CollisionProbe24;
        
        public static object[] CollisionProbe25;
        
        public static object[] CollisionProbe26;
        
        public static object[] CollisionProbe27;
        
        public static object[] CollisionProbe28;
        
        public static object[] CollisionProbe29;
        
        public static object[] CollisionProbe30;
        
        public static object[] CollisionProbe31;
        
        public static object[] CollisionProbe32;
        
        public static object[] CollisionProbe33;
        
        public static object[] CollisionProbe34;
        
        public static object[] CollisionProbe35;
        
        public static object[] CollisionProbe36;
        
        public static object[] CollisionProbe37;
        
        public static object[] CollisionProbe38;
        
        public static object[] CollisionProbe39;
        
        public static object[] CollisionProbe40;
        
        public static object[] CollisionProbe41;
        
        public static object[] CollisionProbe42;
        
        public static object[] CollisionProbe43;
        
        public static object[] CollisionProbe44;
        
        public static object[] CollisionProbe45;
        
        public static object[] CollisionProbe46;
        
        public static object[] CollisionProbe47;
        
        public static object[] CollisionProbe48;
        
        public static object[] CollisionProbe49;
        
        public static object[] CollisionProbe50;
        
        public static object[] FinishZoneSet01;
        
        public static object[] FinishZoneSet02;
        
        public static object[] FinishZoneSet03;
        
        public static object[] FinishZoneSet04;
        
        public static object[] FinishZoneSet05;
        
        public static object[] FinishZoneSet06;
        
        public static object[] FinishZoneSet07;
        
        public static object[] FinishZoneSet08;
        
        public static object[] FinishZoneSet09;
        
        public static object[] FinishZoneSet10;
        
        public static object[] FinishZoneSet11;
        
        public static object[] FinishZoneSet12;
        
        public static object[] FinishZoneSet13;
        
        public static object[] FinishZoneSet14;
        
        public static object[] FinishZoneSet15;
        
        public static object[] FinishZoneSet16;
        
        public static object[] FinishZoneSet17;
        
        public static object[] FinishZoneSet18;
        
        public static object[] FinishZoneSet19;
        
        public static object[] FinishZoneSet20;
        
        public static object[] FinishZoneSet21;
        
        public static object[] FinishZoneSet22;
        
        public static object[] FinishZoneSet23;
        
        public static object[] FinishZoneSet24;
        
        public static object[] FinishZoneSet25;
        
        public static object[] FinishZoneSet26;
        
        public static object[] FinishZoneSet27;
        
        public static object[] FinishZoneSet28;
        
        public static object[] FinishZoneSet29;
        
        public static object[] PoliceZoneSet01;
        
        public static object[] PoliceZoneSet02;
        
        public static object[] PoliceZoneSet03;
        
        public static object[] PoliceZoneSet04;
        
        public static object[] PoliceZoneSet05;
        
        public static object[] PoliceZoneSet06;
        
        public static object[] PoliceZoneSet07;
        
        public static object[] PoliceZoneSet08;
        
        public static object[] PoliceZoneSet09;
        
        public static object[] PoliceZoneSet10;
        
        public static object[] PoliceZoneSet11;
        
        public static object[] PoliceZoneSet12;
        
        public static object[] PoliceZoneSet13;
        
        public static object[] PoliceZoneSet14;
        
        public static object[] PoliceZoneSet15;
        
        public static object[] PoliceZoneSet16;
        
        public static object[] PoliceZoneSet17;
        
        public static object[] PoliceZoneSet18;
        
        public static object[] PoliceZoneSet19;
        
        public static object[] PoliceZoneSet20;
        
        public static object[] PoliceZoneSet21;
        
        public static object[] PoliceZoneSet22;
        
        public static object[] PoliceZoneSet23;
        
        public static object[] PoliceZoneSet24;
        
        public static object[] PoliceZoneSet25;
        
        public static object[] PoliceZoneSet26;
        
        public static object[] PoliceZoneSet27;
        
        public static object[] PoliceZoneSet28;
        
        public static object[] PoliceZoneSet29;
        
        public static object[] PoliceZoneSet30;
        
        public static object[] PoliceZoneSet31;
        
        public static object[] PoliceZoneSet32;
        
        public static object[] PoliceZoneSet33;
        
        public static object[] PoliceZoneSet34;
        
        public static object[] PoliceZoneSet35;
        
        public static object[] PoliceZoneSet36;
        
        public static object[] PoliceZoneSet37;
        
        public static object[] PoliceZoneSet38;
        
        public static object[] PoliceZoneSet39;
        
        public static object[] PoliceZoneSet40;
        
        public static object[] PoliceZoneSet41;
        
        public static object[] PoliceZoneSet42;
        
        /// <summary>
        /// Wraps a PascalABC diapason, an inclusive low..high element. Inside a set it stands for
        /// every integer between the bounds, so Range(63, 77) admits both 63 and 77.
        /// </summary>
        private static object Range(int low, int high) {
            return PABCSystem.PABCSystem.CreateDiapason(low, high);
        }
        
        /// <summary>
        /// Resizes the caller's buffer to exactly items.Length, copies the items in, builds a set
        /// from them and reports whether value is a member. Items may mix Range elements with plain
        /// numbers, as in the (27, 28) call below. Because set is passed by ref, the resized array
        /// is written back into the static field. After the first call the length matches, and
        /// Array.Resize keeps the same array instead of allocating a new one.
        /// </summary>
        private static bool InSetOf(ref object[] set, object value, params object[] items) {
            System.Array.Resize<object>(ref set, items.Length);
            for (int i = 0; (i < items.Length); i++) {
                set[i] = items[i];
            }
            return PABCSystem.PABCSystem.InSet(value, PABCSystem.PABCSystem.CreateSet(set));
        }
        
        /// <summary>
        /// Returns false when (x, y) lies on the border or in any obstacle rectangle, true
        /// otherwise. Every test runs even after one has matched. Order does not matter, because a
        /// test can only clear passable and never set it again. Example: (70, 5) has x in 63..77
        /// and y in 4..9, so the first test clears it. (30, 12) matches none of the tests and stays
        /// passable.
        /// </summary>
        public static bool playergran(int x, int y) {
            bool passable = true;
            if ((InSetOf(ref PlayerRangeSet01, x, Range(63, 77)) 
                        && InSetOf(ref PlayerRangeSet02, y, Range(4, 9)))) {
                passable = false;
            }
            // Top edge and left edge: row 1 anywhere in columns 1..80, or column 1 anywhere in
            // rows 1..25.
            if (((InSetOf(ref PlayerRangeSet03, x, Range(1, 80)) && (y == 1)) 
                        || ((x == 1) && InSetOf(ref PlayerRangeSet04, y, Range(1, 25))))) {
                passable = false;
            }
            // Bottom edge row 24 and right edge column 80 close the other two sides.
            if (((InSetOf(ref PlayerRangeSet05, x, Range(1, 80)) && (y == 24)) 
                        || ((x == 80) && InSetOf(ref PlayerRangeSet06, y, Range(1, 25))))) {
                passable = false;
            }
            if ((InSetOf(ref PlayerRangeSet07, x, Range(50, 80)) 
                        && InSetOf(ref PlayerRangeSet08, y, Range(20, 24)))) {
                passable = false;
            }
            if ((InSetOf(ref PlayerRangeSet09, x, Range(2, 14)) 
                        && InSetOf(ref PlayerRangeSet10, y, Range(20, 24)))) {
                passable = false;
            }
            if ((InSetOf(ref PlayerRangeSet11, x, Range(19, 26)) 
                        && InSetOf(ref PlayerRangeSet12, y, Range(15, 21)))) {
                passable = false;
            }
            if ((InSetOf(ref PlayerRangeSet13, x, Range(39, 60)) 
                        && InSetOf(ref PlayerRangeSet14, y, Range(4, 9)))) {
                passable = false;
            }
            if ((InSetOf(ref PlayerRangeSet15, x, Range(2, 16)) 
                        && InSetOf(ref PlayerRangeSet16, y, Range(2, 6)))) {
                passable = false;
            }
            if ((InSetOf(ref PlayerRangeSet17, x, Range(17, 26)) 
                        && InSetOf(ref PlayerRangeSet18, y, Range(2, 5)))) {
                passable = false;
            }
            // Plain numbers instead of Range: only x 27 or 28 together with y 2 or 3, a block of
            // four cells.
            if ((InSetOf(ref PlayerRangeSet19, x, 27, 28) 
                        && InSetOf(ref PlayerRangeSet20, y, 2, 3))) {
                passable = false;
            }
            // Rows 18..19 here. IsProcBlocked uses rows 17..19 for the same columns, so row 17 in
            // columns 50..79 is open to the player but closed to the marker.
            if ((InSetOf(ref PlayerRangeSet21, x, Range(50, 79)) 
                        && InSetOf(ref PlayerRangeSet22, y, Range(18, 19)))) {
                passable = false;
            }
            if ((InSetOf(ref PlayerRangeSet23, x, Range(37, 42)) 
                        && InSetOf(ref PlayerRangeSet24, y, Range(20, 21)))) {
                passable = false;
            }
            if ((InSetOf(ref PlayerRangeSet25, x, Range(14, 17)) 
                        && InSetOf(ref PlayerRangeSet26, y, Range(13, 17)))) {
                passable = false;
            }
            return passable;
        }

        /// <summary>
        /// Draws a double-line box in black text with its left edge at column 3. The top border
        /// goes on row y1. Each row strictly between y1 and y2 gets side walls with a blank
        /// interior.
        /// </summary>
        public static void gamewindow(int y1, int y2) {
            CRT.CRT.TextColor(CRT.CRT.Black);
            CRT.CRT.GotoXY(3, y1);
            PABCSystem.PABCSystem.Write("╔══════════════════════════════════════════════════════════════════════════╗");
            // Rows run from y1 + 1 to y2 - 1 inclusive. For y1 = 5 and y2 = 8, rows 6 and 7 get
            // the side walls.
            for (int row = (y1 + 1); (row <= (y2 - 1)); row++) {
                CRT.CRT.GotoXY(3, row);
                PABCSystem.PABCSystem.Write("║                                                                          ║");
                CRT.CRT.GotoXY(3, y2);
                PABCSystem.PABCSystem.Write("╚══════════════════════════════════════════════════════════════════════════╝");
                CRT.CRT.GotoXY(1, 1);
            }
        }
        
        /// <summary>
        /// Prints proc at (ProcX, ProcY), so changeproc should have set a valid position first. The
        /// colour alternates through stepproccolor. A call that finds 0 uses Magenta and stores 1,
        /// and the next call uses colour 13 and stores 0 again. stepproc counts the draws.
        /// </summary>
        public static void setproc() {
            CRT.CRT.GotoXY(ProcX, ProcY);
            if ((stepproccolor == 0)) {
                CRT.CRT.TextColor(CRT.CRT.Magenta);
                stepproccolor = 1;
            }
            else {
                CRT.CRT.TextColor(13);
                stepproccolor = 0;
            }
            PABCSystem.PABCSystem.Write(proc);
            stepproc = (stepproc + 1);
        }
        
        /// <summary>
        /// Picks a new marker position within 10 columns and 6 rows of the player, repeating until
        /// IsProcBlocked returns false. The loop ends only once a draw lands on a cell that no test
        /// rejects.
        /// </summary>
        public static void changeproc() {
            do {
                // PABCSystem.random(n) yields 0..n-1, so random(21) adds an offset of -10..+10 to
                // PlayerX. With the player at column 40, the candidates span columns 30..50.
                ProcX = ((PlayerX - 10) 
                            + PABCSystem.PABCSystem.random(21));
                // random(13) gives offsets of -6..+6. With the player at row 12, candidate rows
                // run from 6 to 18, and draws near the top can land at zero or below.
                ProcY = ((PlayerY - 6) 
                            + PABCSystem.PABCSystem.random(13));
            }
            while (IsProcBlocked());
        }
        
        /// <summary>
        /// True when (ProcX, ProcY) cannot hold the marker. It rejects the player's obstacles and
        /// border, with the slightly different row and column bands noted above. It also rejects
        /// positions off the map and a handful of single cells. Example: (45, 16) is passable for
        /// playergran but blocked here by the columns 43..46, row 16 test.
        /// </summary>
        private static bool IsProcBlocked() {
            // The || chain stops at the first true term, so later buffers are filled only when
            // every earlier test failed. The off-map terms reject x in 80..100, y in 25..40 and
            // either coordinate at or below zero. Those ranges cover candidates that changeproc
            // draws past the right and bottom edges of the map. The single-cell terms reject only
            // exact matches: (27, 18), (74, 10) and (13, 15), plus columns 43..47 on row 10.
            return (InSetOf(ref ProcRangeSet01, ProcX, Range(63, 77)) && InSetOf(ref ProcRangeSet02, ProcY, Range(4, 9)))
                || (InSetOf(ref ProcRangeSet03, ProcX, Range(1, 80)) && (ProcY == 1))
                || ((ProcX == 1) && InSetOf(ref ProcRangeSet04, ProcY, Range(1, 25)))
                || (InSetOf(ref ProcRangeSet05, ProcX, Range(1, 80)) && (ProcY == 24))
                || ((ProcX == 80) && InSetOf(ref ProcRangeSet06, ProcY, Range(1, 25)))
                || (InSetOf(ref ProcRangeSet07, ProcX, Range(50, 80)) && InSetOf(ref ProcRangeSet08, ProcY, Range(20, 24)))
                || (InSetOf(ref ProcRangeSet09, ProcX, Range(2, 14)) && InSetOf(ref ProcRangeSet10, ProcY, Range(20, 24)))
                || (InSetOf(ref ProcRangeSet11, ProcX, Range(19, 26)) && InSetOf(ref ProcRangeSet12, ProcY, Range(15, 21)))
                || (InSetOf(ref ProcRangeSet13, ProcX, Range(39, 60)) && InSetOf(ref ProcRangeSet14, ProcY, Range(4, 9)))
                || (InSetOf(ref ProcRangeSet15, ProcX, Range(2, 16)) && InSetOf(ref ProcRangeSet16, ProcY, Range(2, 6)))
                || (InSetOf(ref ProcRangeSet17, ProcX, Range(17, 26)) && InSetOf(ref ProcRangeSet18, ProcY, Range(2, 5)))
                || (InSetOf(ref ProcRangeSet19, ProcX, 27, 28) && InSetOf(ref ProcRangeSet20, ProcY, 2, 3))
                || (InSetOf(ref ProcRangeSet21, ProcX, Range(50, 79)) && InSetOf(ref ProcRangeSet22, ProcY, Range(17, 19)))
                || (InSetOf(ref ProcRangeSet23, ProcX, Range(43, 46)) && InSetOf(ref ProcRangeSet24, ProcY, 16))
                || InSetOf(ref ProcRangeSet25, ProcX, Range(80, 100))
                || InSetOf(ref ProcRangeSet26, ProcY, Range(25, 40))
                || (ProcX <= 0)
                || (ProcY <= 0)
                || (InSetOf(ref ProcRangeSet27, ProcX, Range(37, 42)) && InSetOf(ref ProcRangeSet28, ProcY, Range(20, 21)))
                || ((ProcX == 27) && (ProcY == 18))
                || (InSetOf(ref ProcRangeSet29, ProcX, Range(43, 47)) && (ProcY == 10))
                || ((ProcX == 74) && (ProcY == 10))
                || ((ProcX == 13) && (ProcY == 15))
                || (InSetOf(ref ProcRangeSet30, ProcX, Range(14, 17)) && InSetOf(ref ProcRangeSet31, ProcY, Range(13, 17)));
        }
    }
}
