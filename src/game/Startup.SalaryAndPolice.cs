/*
 * Places a finish marker, moves a police marker toward the player, and draws the finish marker.
 * changefin keeps drawing random cells until one lies outside a fixed list of rectangles, border
 * rows and single cells, and stores it in DollarX/DollarY. SetFin draws the finish string at that
 * cell, so it shows the intended spot only after changefin has run. policemoving moves the police
 * one step toward PlayerX/PlayerY, but only on every other call. It refuses a move when the
 * diagonal neighbour in that direction lies in one of several rectangles, many of which are also
 * excluded for the finish.
 */
using System;
namespace game
{
public partial class Startup
{
/// <summary>
/// Rejection sampling: each pass draws a candidate cell, and any matching exclusion test throws it
/// away with continue. The only exit is the break at the end, so the loop ends once a candidate
/// passes every test. Many cells pass, for example (30,10), so a retry is always possible.
/// </summary>
public static void changefin() {
while (true)
{
// PABCSystem.random(n) returns 0..n-1, so DollarY falls in 2..24 and DollarX in 2..78. Changing
// these offsets changes which border checks below can ever match.
DollarY = PABCSystem.PABCSystem.random(23) + 2;
DollarX = PABCSystem.PABCSystem.random(77) + 2;
// Each zone array is a shared static field that is resized and refilled on every pass before
// CreateSet reads it. The Y-range arrays are filled inside inline lambdas, and because &&
// short-circuits they are only filled when the X test has already matched.
System.Array.Resize(ref FinishZoneSet01, 1);
FinishZoneSet01[0] = PABCSystem.PABCSystem.CreateDiapason(63, 77);
// Rejects the rectangle x 63..77, y 4..9. Example: random(77)=70 and random(23)=3 give DollarX=72
// and DollarY=5, which falls inside, so the loop draws again.
if (PABCSystem.PABCSystem.InSet(DollarX, PABCSystem.PABCSystem.CreateSet(FinishZoneSet01))
    && PABCSystem.PABCSystem.InSet(DollarY, PABCSystem.PABCSystem.CreateSet(
new System.Func<object[]>(()=>{System.Array.Resize(ref FinishZoneSet02, 1);FinishZoneSet02[0] = PABCSystem.PABCSystem.CreateDiapason(4, 9);return FinishZoneSet02;})())))
    continue;
System.Array.Resize(ref FinishZoneSet03, 1);
FinishZoneSet03[0] = PABCSystem.PABCSystem.CreateDiapason(1, 80);
// Rejects the top row (y=1 across x 1..80) and the left column (x=1 across y 1..25).
if ((PABCSystem.PABCSystem.InSet(DollarX, PABCSystem.PABCSystem.CreateSet(FinishZoneSet03)) && DollarY == 1)
    || (DollarX == 1 && PABCSystem.PABCSystem.InSet(DollarY, PABCSystem.PABCSystem.CreateSet(
new System.Func<object[]>(()=>{System.Array.Resize(ref FinishZoneSet04, 1);FinishZoneSet04[0] = PABCSystem.PABCSystem.CreateDiapason(1, 25);return FinishZoneSet04;})()))))
    continue;
System.Array.Resize(ref FinishZoneSet05, 1);
FinishZoneSet05[0] = PABCSystem.PABCSystem.CreateDiapason(1, 80);
// Rejects the row y=24 across x 1..80 and the column x=80 across y 1..25. With DollarY able to
// reach 24, the whole bottom row of the sampled range is excluded here.
if ((PABCSystem.PABCSystem.InSet(DollarX, PABCSystem.PABCSystem.CreateSet(FinishZoneSet05)) && DollarY == 24)
    || (DollarX == 80 && PABCSystem.PABCSystem.InSet(DollarY, PABCSystem.PABCSystem.CreateSet(
new System.Func<object[]>(()=>{System.Array.Resize(ref FinishZoneSet06, 1);FinishZoneSet06[0] = PABCSystem.PABCSystem.CreateDiapason(1, 25);return FinishZoneSet06;})()))))
    continue;
System.Array.Resize(ref FinishZoneSet07, 1);
FinishZoneSet07[0] = PABCSystem.PABCSystem.CreateDiapason(50, 80);
// The next several tests each reject one rectangle, given as an X range times a Y range. Both
// bounds of CreateDiapason are included, so 50..80 by 20..24 covers 31×5 cells.
if (PABCSystem.PABCSystem.InSet(DollarX, PABCSystem.PABCSystem.CreateSet(FinishZoneSet07))
    && PABCSystem.PABCSystem.InSet(DollarY, PABCSystem.PABCSystem.CreateSet(
new System.Func<object[]>(()=>{System.Array.Resize(ref FinishZoneSet08, 1);FinishZoneSet08[0] = PABCSystem.PABCSystem.CreateDiapason(20, 24);return FinishZoneSet08;})())))
    continue;
System.Array.Resize(ref FinishZoneSet09, 1);
FinishZoneSet09[0] = PABCSystem.PABCSystem.CreateDiapason(2, 14);
if (PABCSystem.PABCSystem.InSet(DollarX, PABCSystem.PABCSystem.CreateSet(FinishZoneSet09))
    && PABCSystem.PABCSystem.InSet(DollarY, PABCSystem.PABCSystem.CreateSet(
new System.Func<object[]>(()=>{System.Array.Resize(ref FinishZoneSet10, 1);FinishZoneSet10[0] = PABCSystem.PABCSystem.CreateDiapason(20, 24);return FinishZoneSet10;})())))
    continue;
System.Array.Resize(ref FinishZoneSet11, 1);
FinishZoneSet11[0] = PABCSystem.PABCSystem.CreateDiapason(19, 26);
if (PABCSystem.PABCSystem.InSet(DollarX, PABCSystem.PABCSystem.CreateSet(FinishZoneSet11))
    && PABCSystem.PABCSystem.InSet(DollarY, PABCSystem.PABCSystem.CreateSet(
new System.Func<object[]>(()=>{System.Array.Resize(ref FinishZoneSet12, 1);FinishZoneSet12[0] = PABCSystem.PABCSystem.CreateDiapason(15, 21);return FinishZoneSet12;})())))
    continue;
System.Array.Resize(ref FinishZoneSet13, 1);
FinishZoneSet13[0] = PABCSystem.PABCSystem.CreateDiapason(39, 60);
if (PABCSystem.PABCSystem.InSet(DollarX, PABCSystem.PABCSystem.CreateSet(FinishZoneSet13))
    && PABCSystem.PABCSystem.InSet(DollarY, PABCSystem.PABCSystem.CreateSet(
new System.Func<object[]>(()=>{System.Array.Resize(ref FinishZoneSet14, 1);FinishZoneSet14[0] = PABCSystem.PABCSystem.CreateDiapason(4, 9);return FinishZoneSet14;})())))
    continue;
System.Array.Resize(ref FinishZoneSet15, 1);
FinishZoneSet15[0] = PABCSystem.PABCSystem.CreateDiapason(14, 17);
if (PABCSystem.PABCSystem.InSet(DollarX, PABCSystem.PABCSystem.CreateSet(FinishZoneSet15))
    && PABCSystem.PABCSystem.InSet(DollarY, PABCSystem.PABCSystem.CreateSet(
new System.Func<object[]>(()=>{System.Array.Resize(ref FinishZoneSet16, 1);FinishZoneSet16[0] = PABCSystem.PABCSystem.CreateDiapason(13, 17);return FinishZoneSet16;})())))
    continue;
System.Array.Resize(ref FinishZoneSet17, 1);
FinishZoneSet17[0] = PABCSystem.PABCSystem.CreateDiapason(2, 16);
if (PABCSystem.PABCSystem.InSet(DollarX, PABCSystem.PABCSystem.CreateSet(FinishZoneSet17))
    && PABCSystem.PABCSystem.InSet(DollarY, PABCSystem.PABCSystem.CreateSet(
new System.Func<object[]>(()=>{System.Array.Resize(ref FinishZoneSet18, 1);FinishZoneSet18[0] = PABCSystem.PABCSystem.CreateDiapason(2, 6);return FinishZoneSet18;})())))
    continue;
System.Array.Resize(ref FinishZoneSet19, 1);
FinishZoneSet19[0] = PABCSystem.PABCSystem.CreateDiapason(17, 26);
if (PABCSystem.PABCSystem.InSet(DollarX, PABCSystem.PABCSystem.CreateSet(FinishZoneSet19))
    && PABCSystem.PABCSystem.InSet(DollarY, PABCSystem.PABCSystem.CreateSet(
new System.Func<object[]>(()=>{System.Array.Resize(ref FinishZoneSet20, 1);FinishZoneSet20[0] = PABCSystem.PABCSystem.CreateDiapason(2, 5);return FinishZoneSet20;})())))
    continue;
// Unlike the other zones, this set is built from two single values rather than a range. With the Y
// set {2,3}, the test rejects exactly four cells: (27,2), (27,3), (28,2) and (28,3).
System.Array.Resize(ref FinishZoneSet21, 2);
FinishZoneSet21[0] = 27;
FinishZoneSet21[1] = 28;
if (PABCSystem.PABCSystem.InSet(DollarX, PABCSystem.PABCSystem.CreateSet(FinishZoneSet21))
    && PABCSystem.PABCSystem.InSet(DollarY, PABCSystem.PABCSystem.CreateSet(
new System.Func<object[]>(()=>{System.Array.Resize(ref FinishZoneSet22, 2);FinishZoneSet22[0] = 2;FinishZoneSet22[1] = 3;return FinishZoneSet22;})())))
    continue;
System.Array.Resize(ref FinishZoneSet23, 1);
FinishZoneSet23[0] = PABCSystem.PABCSystem.CreateDiapason(50, 79);
if (PABCSystem.PABCSystem.InSet(DollarX, PABCSystem.PABCSystem.CreateSet(FinishZoneSet23))
    && PABCSystem.PABCSystem.InSet(DollarY, PABCSystem.PABCSystem.CreateSet(
new System.Func<object[]>(()=>{System.Array.Resize(ref FinishZoneSet24, 1);FinishZoneSet24[0] = PABCSystem.PABCSystem.CreateDiapason(17, 19);return FinishZoneSet24;})())))
    continue;
System.Array.Resize(ref FinishZoneSet25, 1);
FinishZoneSet25[0] = PABCSystem.PABCSystem.CreateDiapason(43, 46);
// The Y set holds the single value 16, so this rejects only the row segment x 43..46 at y=16.
if (PABCSystem.PABCSystem.InSet(DollarX, PABCSystem.PABCSystem.CreateSet(FinishZoneSet25))
    && PABCSystem.PABCSystem.InSet(DollarY, PABCSystem.PABCSystem.CreateSet(
new System.Func<object[]>(()=>{System.Array.Resize(ref FinishZoneSet26, 1);FinishZoneSet26[0] = 16;return FinishZoneSet26;})())))
    continue;
System.Array.Resize(ref FinishZoneSet27, 1);
FinishZoneSet27[0] = PABCSystem.PABCSystem.CreateDiapason(37, 42);
if (PABCSystem.PABCSystem.InSet(DollarX, PABCSystem.PABCSystem.CreateSet(FinishZoneSet27))
    && PABCSystem.PABCSystem.InSet(DollarY, PABCSystem.PABCSystem.CreateSet(
new System.Func<object[]>(()=>{System.Array.Resize(ref FinishZoneSet28, 1);FinishZoneSet28[0] = PABCSystem.PABCSystem.CreateDiapason(20, 21);return FinishZoneSet28;})())))
    continue;
// The tests from here to the break reject a single cell or a one-row segment rather than a
// rectangle.
if (DollarX == 27 && DollarY == 18)
    continue;
System.Array.Resize(ref FinishZoneSet29, 1);
FinishZoneSet29[0] = PABCSystem.PABCSystem.CreateDiapason(43, 47);
if (PABCSystem.PABCSystem.InSet(DollarX, PABCSystem.PABCSystem.CreateSet(FinishZoneSet29)) && DollarY == 10)
    continue;
if (DollarX == 74 && DollarY == 10)
    continue;
if (DollarX == 13 && DollarY == 15)
    continue;
// Reached only when no test matched. DollarX and DollarY keep the accepted cell for SetFin to
// draw.
break;
}
}
/// <summary>
/// Called repeatedly. It moves the police at most one cell on each axis, toward the player, and
/// only on alternate calls. It then always redraws the police string in blue at its current
/// position.
/// </summary>
public static void policemoving() {
// 0 means no blocked diagonal was found. Codes 1, 2, 3 and 4 mark the blocked neighbour at
// (+X,+Y), (+X,-Y), (-X,+Y) and (-X,-Y). Only one code is held, so when several tests match, the
// last one assigned wins.
int obstacle = default(int);
// step alternates movement. A call that makes step 1 moves the police; the next call makes it 2,
// takes the else branch, and resets it to 0. Example: starting from 0, the calls go move, no move,
// move, and so on.
step = step + 1;
if (step == 1) {
// Each test offsets the police position by ±1 on both axes and checks whether that diagonal
// neighbour lies in a zone. These zone arrays, like the finish ones, are shared statics rebuilt on
// every call.
System.Array.Resize(ref PoliceZoneSet01, 1);
PoliceZoneSet01[0] = PABCSystem.PABCSystem.CreateDiapason(63, 77);
if (PABCSystem.PABCSystem.InSet(PoliceX + 1, PABCSystem.PABCSystem.CreateSet(PoliceZoneSet01))
    && PABCSystem.PABCSystem.InSet(PoliceY + 1, PABCSystem.PABCSystem.CreateSet(
new System.Func<object[]>(()=>{System.Array.Resize(ref PoliceZoneSet02, 1);PoliceZoneSet02[0] = PABCSystem.PABCSystem.CreateDiapason(4, 9);return PoliceZoneSet02;})())))
    obstacle = 1;
System.Array.Resize(ref PoliceZoneSet03, 1);
PoliceZoneSet03[0] = PABCSystem.PABCSystem.CreateDiapason(63, 77);
if (PABCSystem.PABCSystem.InSet(PoliceX + 1, PABCSystem.PABCSystem.CreateSet(PoliceZoneSet03))
    && PABCSystem.PABCSystem.InSet(PoliceY - 1, PABCSystem.PABCSystem.CreateSet(
new System.Func<object[]>(()=>{System.Array.Resize(ref PoliceZoneSet04, 1);PoliceZoneSet04[0] = PABCSystem.PABCSystem.CreateDiapason(4, 9);return PoliceZoneSet04;})())))
    obstacle = 2;
System.Array.Resize(ref PoliceZoneSet05, 1);
PoliceZoneSet05[0] = PABCSystem.PABCSystem.CreateDiapason(63, 77);
if (PABCSystem.PABCSystem.InSet(PoliceX - 1, PABCSystem.PABCSystem.CreateSet(PoliceZoneSet05))
    && PABCSystem.PABCSystem.InSet(PoliceY + 1, PABCSystem.PABCSystem.CreateSet(
new System.Func<object[]>(()=>{System.Array.Resize(ref PoliceZoneSet06, 1);PoliceZoneSet06[0] = PABCSystem.PABCSystem.CreateDiapason(4, 9);return PoliceZoneSet06;})())))
    obstacle = 3;
System.Array.Resize(ref PoliceZoneSet07, 1);
PoliceZoneSet07[0] = PABCSystem.PABCSystem.CreateDiapason(63, 77);
if (PABCSystem.PABCSystem.InSet(PoliceX - 1, PABCSystem.PABCSystem.CreateSet(PoliceZoneSet07))
    && PABCSystem.PABCSystem.InSet(PoliceY - 1, PABCSystem.PABCSystem.CreateSet(
new System.Func<object[]>(()=>{System.Array.Resize(ref PoliceZoneSet08, 1);PoliceZoneSet08[0] = PABCSystem.PABCSystem.CreateDiapason(4, 9);return PoliceZoneSet08;})())))
    obstacle = 4;
// For this zone and the next one, only the +Y diagonals are tested (codes 1 and 3). The police is
// therefore stopped only when heading down into them.
System.Array.Resize(ref PoliceZoneSet09, 1);
PoliceZoneSet09[0] = PABCSystem.PABCSystem.CreateDiapason(50, 80);
if (PABCSystem.PABCSystem.InSet(PoliceX + 1, PABCSystem.PABCSystem.CreateSet(PoliceZoneSet09))
    && PABCSystem.PABCSystem.InSet(PoliceY + 1, PABCSystem.PABCSystem.CreateSet(
new System.Func<object[]>(()=>{System.Array.Resize(ref PoliceZoneSet10, 1);PoliceZoneSet10[0] = PABCSystem.PABCSystem.CreateDiapason(18, 24);return PoliceZoneSet10;})())))
    obstacle = 1;
System.Array.Resize(ref PoliceZoneSet11, 1);
PoliceZoneSet11[0] = PABCSystem.PABCSystem.CreateDiapason(2, 14);
if (PABCSystem.PABCSystem.InSet(PoliceX + 1, PABCSystem.PABCSystem.CreateSet(PoliceZoneSet11))
    && PABCSystem.PABCSystem.InSet(PoliceY + 1, PABCSystem.PABCSystem.CreateSet(
new System.Func<object[]>(()=>{System.Array.Resize(ref PoliceZoneSet12, 1);PoliceZoneSet12[0] = PABCSystem.PABCSystem.CreateDiapason(20, 24);return PoliceZoneSet12;})())))
    obstacle = 1;
System.Array.Resize(ref PoliceZoneSet13, 1);
PoliceZoneSet13[0] = PABCSystem.PABCSystem.CreateDiapason(2, 14);
if (PABCSystem.PABCSystem.InSet(PoliceX - 1, PABCSystem.PABCSystem.CreateSet(PoliceZoneSet13))
    && PABCSystem.PABCSystem.InSet(PoliceY + 1, PABCSystem.PABCSystem.CreateSet(
new System.Func<object[]>(()=>{System.Array.Resize(ref PoliceZoneSet14, 1);PoliceZoneSet14[0] = PABCSystem.PABCSystem.CreateDiapason(20, 24);return PoliceZoneSet14;})())))
    obstacle = 3;
System.Array.Resize(ref PoliceZoneSet15, 1);
PoliceZoneSet15[0] = PABCSystem.PABCSystem.CreateDiapason(39, 60);
if (PABCSystem.PABCSystem.InSet(PoliceX + 1, PABCSystem.PABCSystem.CreateSet(PoliceZoneSet15))
    && PABCSystem.PABCSystem.InSet(PoliceY + 1, PABCSystem.PABCSystem.CreateSet(
new System.Func<object[]>(()=>{System.Array.Resize(ref PoliceZoneSet16, 1);PoliceZoneSet16[0] = PABCSystem.PABCSystem.CreateDiapason(4, 9);return PoliceZoneSet16;})())))
    obstacle = 1;
System.Array.Resize(ref PoliceZoneSet17, 1);
PoliceZoneSet17[0] = PABCSystem.PABCSystem.CreateDiapason(39, 60);
if (PABCSystem.PABCSystem.InSet(PoliceX + 1, PABCSystem.PABCSystem.CreateSet(PoliceZoneSet17))
    && PABCSystem.PABCSystem.InSet(PoliceY - 1, PABCSystem.PABCSystem.CreateSet(
new System.Func<object[]>(()=>{System.Array.Resize(ref PoliceZoneSet18, 1);PoliceZoneSet18[0] = PABCSystem.PABCSystem.CreateDiapason(4, 9);return PoliceZoneSet18;})())))
    obstacle = 2;
System.Array.Resize(ref PoliceZoneSet19, 1);
PoliceZoneSet19[0] = PABCSystem.PABCSystem.CreateDiapason(39, 60);
if (PABCSystem.PABCSystem.InSet(PoliceX - 1, PABCSystem.PABCSystem.CreateSet(PoliceZoneSet19))
    && PABCSystem.PABCSystem.InSet(PoliceY + 1, PABCSystem.PABCSystem.CreateSet(
new System.Func<object[]>(()=>{System.Array.Resize(ref PoliceZoneSet20, 1);PoliceZoneSet20[0] = PABCSystem.PABCSystem.CreateDiapason(4, 9);return PoliceZoneSet20;})())))
    obstacle = 3;
System.Array.Resize(ref PoliceZoneSet21, 1);
PoliceZoneSet21[0] = PABCSystem.PABCSystem.CreateDiapason(39, 60);
if (PABCSystem.PABCSystem.InSet(PoliceX - 1, PABCSystem.PABCSystem.CreateSet(PoliceZoneSet21))
    && PABCSystem.PABCSystem.InSet(PoliceY - 1, PABCSystem.PABCSystem.CreateSet(
new System.Func<object[]>(()=>{System.Array.Resize(ref PoliceZoneSet22, 1);PoliceZoneSet22[0] = PABCSystem.PABCSystem.CreateDiapason(4, 9);return PoliceZoneSet22;})())))
    obstacle = 4;
System.Array.Resize(ref PoliceZoneSet23, 1);
PoliceZoneSet23[0] = PABCSystem.PABCSystem.CreateDiapason(19, 26);
if (PABCSystem.PABCSystem.InSet(PoliceX + 1, PABCSystem.PABCSystem.CreateSet(PoliceZoneSet23))
    && PABCSystem.PABCSystem.InSet(PoliceY + 1, PABCSystem.PABCSystem.CreateSet(
new System.Func<object[]>(()=>{System.Array.Resize(ref PoliceZoneSet24, 1);PoliceZoneSet24[0] = PABCSystem.PABCSystem.CreateDiapason(15, 21);return PoliceZoneSet24;})())))
    obstacle = 1;
System.Array.Resize(ref PoliceZoneSet25, 1);
PoliceZoneSet25[0] = PABCSystem.PABCSystem.CreateDiapason(19, 26);
if (PABCSystem.PABCSystem.InSet(PoliceX + 1, PABCSystem.PABCSystem.CreateSet(PoliceZoneSet25))
    && PABCSystem.PABCSystem.InSet(PoliceY - 1, PABCSystem.PABCSystem.CreateSet(
new System.Func<object[]>(()=>{System.Array.Resize(ref PoliceZoneSet26, 1);PoliceZoneSet26[0] = PABCSystem.PABCSystem.CreateDiapason(15, 21);return PoliceZoneSet26;})())))
    obstacle = 2;
System.Array.Resize(ref PoliceZoneSet27, 1);
PoliceZoneSet27[0] = PABCSystem.PABCSystem.CreateDiapason(19, 26);
if (PABCSystem.PABCSystem.InSet(PoliceX - 1, PABCSystem.PABCSystem.CreateSet(PoliceZoneSet27))
    && PABCSystem.PABCSystem.InSet(PoliceY + 1, PABCSystem.PABCSystem.CreateSet(
new System.Func<object[]>(()=>{System.Array.Resize(ref PoliceZoneSet28, 1);PoliceZoneSet28[0] = PABCSystem.PABCSystem.CreateDiapason(15, 21);return PoliceZoneSet28;})())))
    obstacle = 3;
System.Array.Resize(ref PoliceZoneSet29, 1);
PoliceZoneSet29[0] = PABCSystem.PABCSystem.CreateDiapason(19, 26);
if (PABCSystem.PABCSystem.InSet(PoliceX - 1, PABCSystem.PABCSystem.CreateSet(PoliceZoneSet29))
    && PABCSystem.PABCSystem.InSet(PoliceY - 1, PABCSystem.PABCSystem.CreateSet(
new System.Func<object[]>(()=>{System.Array.Resize(ref PoliceZoneSet30, 1);PoliceZoneSet30[0] = PABCSystem.PABCSystem.CreateDiapason(15, 21);return PoliceZoneSet30;})())))
    obstacle = 4;
// These checks test only the (-X,-Y) neighbour against single rows, so they can only block a move
// that goes left and up together.
System.Array.Resize(ref PoliceZoneSet31, 1);
PoliceZoneSet31[0] = PABCSystem.PABCSystem.CreateDiapason(2, 16);
if (PABCSystem.PABCSystem.InSet(PoliceX - 1, PABCSystem.PABCSystem.CreateSet(PoliceZoneSet31)) && PoliceY - 1 == 6)
    obstacle = 4;
System.Array.Resize(ref PoliceZoneSet32, 1);
PoliceZoneSet32[0] = PABCSystem.PABCSystem.CreateDiapason(17, 23);
if (PABCSystem.PABCSystem.InSet(PoliceX - 1, PABCSystem.PABCSystem.CreateSet(PoliceZoneSet32)) && PoliceY - 1 == 5)
    obstacle = 4;
System.Array.Resize(ref PoliceZoneSet33, 1);
PoliceZoneSet33[0] = PABCSystem.PABCSystem.CreateDiapason(24, 26);
if (PABCSystem.PABCSystem.InSet(PoliceX - 1, PABCSystem.PABCSystem.CreateSet(PoliceZoneSet33)) && PoliceY - 1 == 4)
    obstacle = 4;
System.Array.Resize(ref PoliceZoneSet34, 1);
PoliceZoneSet34[0] = PABCSystem.PABCSystem.CreateDiapason(17, 23);
if (PABCSystem.PABCSystem.InSet(PoliceX - 1, PABCSystem.PABCSystem.CreateSet(PoliceZoneSet34)) && PoliceY - 1 == 5)
    obstacle = 4;
if (PoliceX - 1 == 27 && PoliceY - 1 == 3)
    obstacle = 4;
if (PoliceX - 1 == 28 && PoliceY - 1 == 2)
    obstacle = 4;
System.Array.Resize(ref PoliceZoneSet35, 1);
PoliceZoneSet35[0] = PABCSystem.PABCSystem.CreateDiapason(14, 17);
if (PABCSystem.PABCSystem.InSet(PoliceX + 1, PABCSystem.PABCSystem.CreateSet(PoliceZoneSet35))
    && PABCSystem.PABCSystem.InSet(PoliceY + 1, PABCSystem.PABCSystem.CreateSet(
new System.Func<object[]>(()=>{System.Array.Resize(ref PoliceZoneSet36, 1);PoliceZoneSet36[0] = PABCSystem.PABCSystem.CreateDiapason(13, 17);return PoliceZoneSet36;})())))
    obstacle = 1;
System.Array.Resize(ref PoliceZoneSet37, 1);
PoliceZoneSet37[0] = PABCSystem.PABCSystem.CreateDiapason(14, 17);
if (PABCSystem.PABCSystem.InSet(PoliceX + 1, PABCSystem.PABCSystem.CreateSet(PoliceZoneSet37))
    && PABCSystem.PABCSystem.InSet(PoliceY - 1, PABCSystem.PABCSystem.CreateSet(
new System.Func<object[]>(()=>{System.Array.Resize(ref PoliceZoneSet38, 1);PoliceZoneSet38[0] = PABCSystem.PABCSystem.CreateDiapason(13, 17);return PoliceZoneSet38;})())))
    obstacle = 2;
System.Array.Resize(ref PoliceZoneSet39, 1);
PoliceZoneSet39[0] = PABCSystem.PABCSystem.CreateDiapason(14, 17);
if (PABCSystem.PABCSystem.InSet(PoliceX - 1, PABCSystem.PABCSystem.CreateSet(PoliceZoneSet39))
    && PABCSystem.PABCSystem.InSet(PoliceY + 1, PABCSystem.PABCSystem.CreateSet(
new System.Func<object[]>(()=>{System.Array.Resize(ref PoliceZoneSet40, 1);PoliceZoneSet40[0] = PABCSystem.PABCSystem.CreateDiapason(13, 17);return PoliceZoneSet40;})())))
    obstacle = 3;
System.Array.Resize(ref PoliceZoneSet41, 1);
PoliceZoneSet41[0] = PABCSystem.PABCSystem.CreateDiapason(14, 17);
if (PABCSystem.PABCSystem.InSet(PoliceX - 1, PABCSystem.PABCSystem.CreateSet(PoliceZoneSet41))
    && PABCSystem.PABCSystem.InSet(PoliceY - 1, PABCSystem.PABCSystem.CreateSet(
new System.Func<object[]>(()=>{System.Array.Resize(ref PoliceZoneSet42, 1);PoliceZoneSet42[0] = PABCSystem.PABCSystem.CreateDiapason(13, 17);return PoliceZoneSet42;})())))
    obstacle = 4;
// X step: when PoliceX ≤ PlayerX the police heads right, and code 1 or 2 blocks it; otherwise it
// heads left, and code 3 or 4 blocks it. When PoliceX equals PlayerX, the inequality test keeps X
// unchanged. Example: police at (10,10) and player at (20,5) gives the direction (+X,-Y). If
// (11,9) is in a zone, obstacle is 2 and neither axis moves.
if (!(PoliceX > PlayerX))
{
    if (obstacle != 1 && obstacle != 2 && PoliceX != PlayerX)
        PoliceX = PoliceX + 1;
    CRT.CRT.GotoXY(PoliceX, PoliceY);
}
else
{
    if (obstacle != 3 && obstacle != 4 && PoliceX != PlayerX)
        PoliceX = PoliceX - 1;
    CRT.CRT.GotoXY(PoliceX, PoliceY);
}
// The Y step reuses the obstacle code computed from the position before the X step, so a blocked
// diagonal stops both components of the move. Codes 1 and 3 forbid +Y.
if (PoliceY < PlayerY)
{
    if (obstacle != 1 && obstacle != 3 && PoliceY != PlayerY)
        PoliceY = PoliceY + 1;
    CRT.CRT.GotoXY(PoliceX, PoliceY);
}
else
{
    // This branch also covers PoliceY == PlayerY, where the inequality test prevents a move. Codes
    // 2 and 4 forbid -Y.
    if (obstacle != 2 && obstacle != 4 && PoliceY != PlayerY)
        PoliceY = PoliceY - 1;
    CRT.CRT.GotoXY(PoliceX, PoliceY);
}
// Draws the police at the position just reached, in whatever text colour is current at this point.
PABCSystem.PABCSystem.Write(police);
}
else step = 0;
// Runs on both moving and non-moving calls, redrawing the police in blue at its current cell. On
// moving calls this overwrites the write just above.
CRT.CRT.TextColor(CRT.CRT.Blue);
CRT.CRT.GotoXY(PoliceX, PoliceY);
PABCSystem.PABCSystem.Write(police);
}
/// <summary>
/// Draws the finish string at DollarX/DollarY and alternates its colour between calls, so repeated
/// calls make it blink. It moves nothing, so it should follow changefin.
/// </summary>
public static void SetFin() {
CRT.CRT.GotoXY(DollarX, DollarY);
// stepdollar toggles on each call: 0 selects Red and sets it to 1, and any other value selects
// LightRed and resets it to 0.
if (stepdollar == 0)
{
CRT.CRT.TextColor(CRT.CRT.Red);
stepdollar = 1;
}
else
{
CRT.CRT.TextColor(CRT.CRT.LightRed);
stepdollar = 0;
}
PABCSystem.PABCSystem.Write(finish);
}
}
}
